/*
 * Drives a serial Bluetooth dongle in two layers. The first is text commands (command mode,
 * pairing, inquiry, SPP connect and disconnect), exchanged through classicBTSendCmd. The second is
 * a binary packet protocol to gauges over SPP links: btStackSendData builds each packet as a
 * command byte, a two-byte big-endian length and up to 512 payload bytes, and btStackHandleWrite
 * splits it around carriage returns into spp write commands. Each received packet in rxBuff is
 * handled by btStackProcessData, which acts on the reply code and usually sends the next request,
 * so reads of CONFIG.DAT, diagnostics, setup and the job list run as chains of replies. The public
 * btStack* methods start those chains, often by setting protocolState and entering the gauge's USB
 * mode first. State is shared through static fields: btDevices slots indexed by handle minus one,
 * the job lists and cursors, the read-target flags and btStatusString.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Dashboard_Professional
{
    /// <summary>
    /// Holds only static state around a single classicBTPort; every command and every packet for
    /// all eight device slots goes through that one port.
    /// </summary>
    public class BluetoothClassic
    {
        /// <summary>
        /// Per-slot state for one gauge link; the slot at index n in btDevices is addressed with
        /// handle n+1, which is also the number placed in the spp write and spp writex commands.
        /// </summary>
        public class BtDevice
        {
            public bool available;
            public int rssi;
            public string deviceName;
            public string macId;
            /// <summary>
            /// Status byte from the SET_WELLHEAD reply; 0 (STATUS_GCON) makes the btStack* entry
            /// points go through USB mode first, while STATUS_PSG_LIVE and STATUS_PSG_PAUSED drive
            /// live and pause handling.
            /// </summary>
            public int deviceStatus;
            /// <summary>
            /// True while a request chain runs; setCONFIG raises it, and btStackProcessData clears
            /// it when the chain's last reply arrives, so it stays true if a reply never comes or a
            /// handler throws.
            /// </summary>
            public bool busy;
            /// <summary>
            /// Holds 0 or a command byte constant (GET_CONFIG, SET_CONFIG, GET_DATA, GET_DELETE,
            /// GET_DELETEALL, STOP_LIVE); it is set before GET_USB_CONNECT goes out and read when
            /// SET_USB_CONNECT arrives to pick the action to run in USB mode.
            /// </summary>
            public int protocolState;
            /// <summary>
            /// Text payload of the SET_CONTROLLER reply; when it is non-empty, characters 248 to
            /// 258 are compared with "BT_CON v1.1" to choose the list command, so it must then be
            /// at least 259 characters long.
            /// </summary>
            public string setup_dat;
            /// <summary>
            /// btStackHandleWrite resets rxHandleBuffSize to 0 before each packet is sent.
            /// </summary>
            public byte[] rxHandleBuff;
            public int rxHandleBuffSize;
            /// <summary>
            /// Filled by SET_SAMPLE replies; the object must already exist, since the handler
            /// assigns its fields without creating it.
            /// </summary>
            public LiveSample liveData;
            public int pendingAction;

            /// <summary>
            /// Writes cur_con to this slot's gauge (btStackSaveConfig) and waits for the chain to end:
            /// 1 when the gauge took all four chunks, 0 when the link dropped first.
            /// </summary>
            public int setCONFIG()
            {
                // Raised before sending so the SET_CONFIG reply handler can mark completion by
                // clearing it after the fourth chunk.
                busy = true;
                // Array.IndexOf gives the zero-based slot; adding 1 turns it into the one-based
                // handle that btStackSaveConfig expects.
                btStackSaveConfig(Array.IndexOf(btDevices, this) + 1);
                // Polls every 5 ms; only another thread can clear busy or available while this
                // loops, so packet processing must not run on the thread that calls setCONFIG.
                while (busy && available)
                    Thread.Sleep(5);
                return busy ? 0 : 1;
            }
        }
        /// <summary>
        /// Eight device slots; handles 1 to 8 map to indexes 0 to 7 through handle - 1 everywhere
        /// below.
        /// </summary>
        public static BtDevice[] btDevices = new BtDevice[8];
        /// <summary>
        /// Last progress text written by the packet handlers, such as "&lt;device&gt; -&gt; Saving
        /// Configuration..."; nothing here clears it.
        /// </summary>
        public static string btStatusString = "";
        /// <summary>
        /// Single dongle port shared by command exchanges and packet writes; classicDongle replaces
        /// it each time it is called.
        /// </summary>
        public static SerialPort classicBTPort;
        /// <summary>
        /// Raised for the span of each command exchange and each packet write, then lowered again.
        /// </summary>
        public static bool classicCmdMode;
        /// <summary>
        /// True while btStackProcessData runs; it is lowered after that method's catch, so a
        /// throwing handler still clears it.
        /// </summary>
        public static bool classicProcessDataBusy;
        public static int classicWriteHandle;
        /// <summary>
        /// Last received packet: byte 0 is the reply code, bytes 1 and 2 the big-endian length, and
        /// the payload starts at byte 3; its 515 bytes match MAX_PKT_SIZE.
        /// </summary>
        public static byte[] rxBuff = new byte[515];
        /// <summary>
        /// The last packet array built by btStackSendData, written again unchanged when the gauge
        /// answers RESEND_DATA.
        /// </summary>
        private static byte[] prevBuff = new byte[515];
        /// <summary>
        /// Memory figure from SET_MEM_SIZE, assembled from four big-endian payload bytes.
        /// </summary>
        public static float mem_used;
        /// <summary>
        /// When set, the next SET_USB_DISCONNECT reply lowers it along with busy.
        /// </summary>
        public static bool resetBattery;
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
        /// Parallel lists filled from gaugeJobs after sorting; the same index gives a job's name
        /// and its size text.
        /// </summary>
        public static List<string> job_names = new List<string>(), job_sizes = new List<string>();
        /// <summary>
        /// Entries parsed from SET_FILE_LIST or SET_FILE_LISTX replies, accumulated across list
        /// pages until they are sorted.
        /// </summary>
        public static List<GaugeJob> gaugeJobs = new List<GaugeJob>();
        /// <summary>
        /// cur_job_pos selects the job in job_names for download and delete; cur_job_ptr is the
        /// byte offset reached in the current GET_DATA read, advanced by each reply's length field.
        /// </summary>
        public static int cur_job_pos = 0, cur_job_ptr = 0;
        public static List<string> device_job_names = new List<string>();
        /// <summary>
        /// Choose where SET_DATA payloads go, tested in this order: con_flag appends to cur_con,
        /// hw_flag replaces hw_diag, psg_flag appends to psg_setup, and with none set the payload
        /// is appended to fileName.
        /// </summary>
        private static bool con_flag = false, hw_flag = false, psg_flag = false;
        public static bool downloadJob = false;
        /// <summary>
        /// cur_con is the configuration text read from or written to the gauge in 512-character
        /// chunks; fileName is the file a job download appends to.
        /// </summary>
        public static string cur_con = "", hw_diag = "", psg_setup = "", fileName = "";
        public static int selected_job_index = -1;

        /// <summary>
        /// Packet codes placed in byte 0; most requests have a matching reply one higher (GET_TIME
        /// 0x90, SET_TIME 0x91), and btStackProcessData switches on the reply codes.
        /// </summary>
        private const byte RESEND_DATA = 0x80;
        private const byte GET_USB_CONNECT = 0x81;
        private const byte SET_USB_CONNECT = 0x82;
        private const byte GET_USB_DISCONNECT = 0x83;
        private const byte SET_USB_DISCONNECT = 0x84;
        private const byte GET_FILE_LIST = 0x87;
        private const byte SET_FILE_LIST = 0x88;
        private const byte GET_DATA = 0x89;
        private const byte SET_DATA = 0x8A;
        private const byte GET_CONFIG = 0x8B;
        private const byte SET_CONFIG = 0x8C;
        private const byte GET_WELLHEAD = 0x8D;
        private const byte SET_WELLHEAD = 0x8E;
        private const byte START_WELLHEAD = 0x8F;
        private const byte GET_TIME = 0x90;
        private const byte SET_TIME = 0x91;
        private const byte GET_MEM_SIZE = 0x92;
        private const byte SET_MEM_SIZE = 0x93;
        private const byte GET_DELETE = 0x94;
        private const byte SET_DELETE = 0x95;
        private const byte GET_DELETEALL = 0x96;
        private const byte GET_CONTROLLER = 0x98;
        private const byte SET_CONTROLLER = 0x99;
        private const byte GET_FILE_LISTX = 0x9A;
        private const byte SET_FILE_LISTX = 0x9B;
        private const byte SET_SAMPLE = 0x9C;
        private const byte GET_SETUP = 0x9D;
        private const byte SET_SETUP = 0x9E;
        /// <summary>
        /// Used only as a protocolState tag, never sent as a packet code.
        /// </summary>
        private const byte STOP_LIVE = 0x45;
        private const byte DOWNLOAD_DATA = 0xF0;
        private const byte SAVE_DATA = 0xF1;

        /// <summary>
        /// Values of deviceStatus; 0 is the G-CON case that needs USB mode before file access.
        /// </summary>
        public const int STATUS_GCON = 0;
        public const int STATUS_PSG_LIVE = 3;
        public const int STATUS_PSG_PAUSED = 4;
        /// <summary>
        /// Every packet written is exactly this size: three header bytes plus 512 payload bytes.
        /// </summary>
        public const int MAX_PKT_SIZE = 515;

        /// <summary>
        /// Writes a command and polls the port: every waitMs it appends ReadExisting to the reply,
        /// for at most retry polls. It stops early when replySuccess is empty (after the first
        /// poll) or when either reply text appears, then waits once more to catch trailing output.
        /// The collected text is returned whether or not a match came, so callers test it with
        /// Contains. Example: waitMs 50 and retry 10 allow about 500 ms before giving up.
        /// </summary>
        private static string classicBTSendCmd(string command, string replySuccess, string replyFailure, int waitMs, int retry)
        {
            string _data = "";
            try
            {
                if (classicBTPort != null && classicBTPort.IsOpen)
                {
                    // ReadTimeout is set for the exchange and put back to 30000 ms on every exit
                    // path.
                    classicBTPort.ReadTimeout = waitMs * retry;
                    Thread.Sleep(20);
                    classicBTPort.Write(command);
                    for (int i = 0; i < retry; i++)
                    {
                        Thread.Sleep(waitMs);
                        _data = _data + classicBTPort.ReadExisting();
                        if ((replySuccess == "") || _data.Contains(replySuccess) || ((replyFailure != "") && _data.Contains(replyFailure)))
                        {
                            Thread.Sleep(waitMs);
                            _data = _data + classicBTPort.ReadExisting();
                            classicBTPort.ReadTimeout = 30000;
                            return _data;
                        }
                    }
                }
                classicBTPort.ReadTimeout = 30000;
                return _data;
            }
            catch
            {
                classicBTPort.ReadTimeout = 30000;
                return _data;
            }
        }

        /// <summary>
        /// Opens the dongle on comPort (classicDongle, up to retry tries) and lists its paired
        /// addresses: "+SPPREMOTEADD:" + addresses + "\r\nOK\r\n>". null when the dongle does not answer.
        /// </summary>
        public static string connectBtClassicDevice(string comPort, int retry)
        {
            string reply = null;
            // Repeats the whole dongle setup until a reply contains the OK prompt or retry runs
            // out; retry 0 skips the loop and returns null.
            for (int i = 0; i < retry && (reply == null || !reply.Contains("OK\r\n>")); i++)
                reply = classicDongle(comPort);
            if (reply == null || !reply.Contains("OK\r\n>"))
                return null;
            // The list is wrapped in the same prefix and prompt a dongle reply would carry; if
            // classicPairedAddresses returns null, the concatenation treats it as an empty list.
            return "+SPPREMOTEADD:" + classicPairedAddresses() + "\r\nOK\r\n>";
        }

        /// <summary>
        /// Reopens classicBTPort on comPort at 115200 baud with RTS/CTS flow control and an
        /// 8192-byte read buffer. It then runs three commands, each only if the previous reply had
        /// the expected prompt: enter command mode, make the dongle pairable, configure inquiry. It
        /// returns the last reply, so a caller checks it for "OK\r\n&gt;"; null means the port
        /// could not be opened or a call threw.
        /// </summary>
        public static string classicDongle(string comPort)
        {
            try
            {
                // Any earlier port is closed first so the new SerialPort can claim the same COM
                // name.
                if (classicBTPort != null && classicBTPort.IsOpen)
                    classicBTPort.Close();
                classicBTPort = new SerialPort(comPort, 115200);
                classicBTPort.NewLine = "\n";
                classicBTPort.WriteTimeout = 1000;
                classicBTPort.RtsEnable = true;
                classicBTPort.DtrEnable = true;
                classicBTPort.Handshake = Handshake.RequestToSend;
                classicBTPort.ReadBufferSize = 8192;
                classicBTPort.Open();
                if (classicBTPort.IsOpen)
                {
                    string reply = "";
                    classicCmdMode = true;
                    reply = classicBTSendCmd("cmd\r", "\r\n>", "", 50, 10);
                    if (reply.Contains("\r\n>"))
                        reply = classicBTSendCmd("btc setpairable 1\r", "OK\r\n>", "ERROR", 50, 10);
                    if (reply.Contains("OK\r\n>"))
                        reply = classicBTSendCmd("inquiry config 1 2\r", "OK\r\n>", "ERROR", 50, 10);
                    classicCmdMode = false;
                    return reply;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Walks the dongle's bond list with getfirst and then getnext until a reply contains
        /// ERROR, taking from each reply the text after the first '=' up to the next space.
        /// Addresses are joined with single spaces: replies "...=A1 x" and "...=B2 y" give "A1 B2".
        /// An immediate ERROR returns an empty string, and a reply without '=' throws, which the
        /// catch turns into null.
        /// </summary>
        public static string classicPairedAddresses()
        {
            try
            {
                if (classicBTPort.IsOpen)
                {
                    string reply = "", addrlist = "";
                    bool error = false;
                    classicCmdMode = true;
                    reply = classicBTSendCmd("btc bond getfirst\r", "\r\n>", "", 50, 10);
                    if (reply.Contains("ERROR"))
                        error = true;
                    else
                        addrlist = addrlist + reply.Split('=')[1].Split(' ')[0];
                    while (!error)
                    {
                        reply = classicBTSendCmd("btc bond getnext\r", "\r\n>", "", 50, 10);
                        if (reply.Contains("ERROR"))
                            error = true;
                        else
                            addrlist = addrlist + " " + reply.Split('=')[1].Split(' ')[0];
                    }
                    classicCmdMode = false;
                    return addrlist;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Starts an inquiry and waits for the prompt for up to (seconds + 1) s in 100 ms polls. It
        /// then sleeps seconds - 2 more seconds, sends a bare carriage return and collects output
        /// until "OK\r\n&gt;" or 10 s pass. Example: seconds 10 gives at most 11 s, then 8 s, then
        /// up to 10 s. When the prompt arrives with seconds below 2, the sleep value is negative;
        /// Thread.Sleep rejects it and the catch returns null.
        /// </summary>
        public static string classicScan(int seconds)
        {
            try
            {
                if (classicBTPort.IsOpen)
                {
                    string reply = "";
                    classicCmdMode = true;
                    reply = classicBTSendCmd("inquiry start " + seconds + "\r", "\r\n>", "ERROR", 100, ((seconds + 1) * 10));
                    if (reply.Contains("\r\n>"))
                    {
                        Thread.Sleep((seconds - 2) * 1000);
                        reply = classicBTSendCmd("\r", "OK\r\n>", "", 100, 100);
                    }
                    classicCmdMode = false;
                    return reply;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Checks for a stored link key. With a key, it tries a pairing: on Pair Result 0 or 4 it
        /// reads the key again, otherwise it deletes the key and then reads again. The result is
        /// true only when the last reply contains "OK", so a slot with no stored key returns false
        /// without any pairing attempt.
        /// </summary>
        public static bool classicIsPaired(string btMacId)
        {
            try
            {
                if (classicBTPort.IsOpen)
                {
                    string reply = "";
                    classicCmdMode = true;
                    reply = classicBTSendCmd("btc bond getkey " + btMacId + "\r", "\r\n>", "ERROR", 50, 10);
                    if (reply.Contains("OK"))
                    {
                        reply = classicBTSendCmd("btc pair " + btMacId + " 1\r", "Pair Result:", "ERROR", 100, 150);
                        if (reply.Contains("Pair Result: 0 ") || reply.Contains("Pair Result: 4 "))
                        {
                            reply = classicBTSendCmd("btc bond getkey " + btMacId + "\r", "\r\n>", "ERROR", 50, 10);
                        }
                        else
                        {
                            reply = classicBTSendCmd("btc bond delkey " + btMacId + "\r", "\r\n>", "ERROR", 50, 10);
                            if (reply.Contains("OK"))
                            {
                                reply = classicBTSendCmd("btc bond getkey " + btMacId + "\r", "\r\n>", "ERROR", 50, 10);
                            }
                        }
                    }
                    classicCmdMode = false;
                    return reply.Contains("OK");
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Asks the dongle to pair and waits up to 15 s (150 polls of 100 ms) for "PIN Req:" or
        /// "Pair Req:". A "Pair Req:" is accepted with pairresp 1 and the pair result is returned;
        /// a "PIN Req:" reply is returned unanswered, and classicPin is the method here that sends
        /// a PIN. An empty string means the port was closed or the exchange threw.
        /// </summary>
        public static string classicPair(string btMacId)
        {
            try
            {
                if(classicBTPort.IsOpen)
                {
                    string reply = "";
                    classicCmdMode = true;
                    reply = classicBTSendCmd("btc pair " + btMacId + " 1\r", "PIN Req:", "Pair Req:", 100, 150);
                    if (reply.Contains("Pair Req:"))
                    {
                        reply = classicBTSendCmd("btc pairresp 1\r", "Pair Result:", "ERROR", 100, 50);
                    }
                    classicCmdMode = false;
                    return reply;
                }
                else
                    return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Sends the PIN and waits up to 5 s for "Pair Result:" or ERROR; the raw reply is returned
        /// for the caller to inspect.
        /// </summary>
        public static string classicPin(string btPin)
        {
            try
            {
                if (classicBTPort.IsOpen)
                {
                    string reply = "";
                    classicCmdMode = true;
                    reply = classicBTSendCmd("btc sendpin " + btPin + "\r", "Pair Result:", "ERROR", 100, 50);
                    classicCmdMode = false;
                    return reply;
                }
                else
                    return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Opens an SPP link to btMacId, waiting up to 20 s (200 polls of 100 ms) for the connect
        /// notice; the reply is returned unparsed.
        /// </summary>
        public static string classicConnect(string btMacId)
        {
            try
            {
                if(classicBTPort.IsOpen)
                {
                    string reply = "";
                    classicCmdMode = true;
                    reply = classicBTSendCmd("spp connect " + btMacId + "\r", "--- SPP Connect: ", "ERROR", 100, 200);
                    classicCmdMode = false;
                    return reply;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Closes the SPP link with the given handle, waiting up to 5 s for the disconnect notice;
        /// null means the port was closed or the call threw.
        /// </summary>
        public static string classicDisConnect(int handle)
        {
            try
            {
                if (classicBTPort.IsOpen)
                {
                    string reply = "";
                    classicCmdMode = true;
                    reply = classicBTSendCmd("spp disconnect " + handle + "\r", "--- Spp Disconnect: handle=", "ERROR", 50, 100);
                    classicCmdMode = false;
                    return reply;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a fixed 515-byte packet: cmd, then count as two big-endian bytes, then count
        /// payload bytes, with the rest left zero. Example: count 12 gives header bytes 0x00 0x0C;
        /// count 512 gives 0x02 0x00. The packet is then handed to btStackHandleWrite for the link
        /// with the same handle.
        /// </summary>
        private static void btStackSendData(byte cmd, byte[] data, int count, int handle)
        {
            try
            {
                int offset = -1;
                byte[] newBuff = new byte[MAX_PKT_SIZE];
                newBuff[++offset] = cmd;
                newBuff[++offset] = (byte)(count / 256);
                newBuff[++offset] = (byte)(count % 256);
                if (data != null)
                {
                    for (int i = 0; i < count; i++)
                        newBuff[++offset] = data[i];
                }
                // Kept before writing so a RESEND_DATA reply can send the identical bytes again.
                prevBuff = newBuff;
                btStackHandleWrite(newBuff, handle);
            }
            catch { };
        }

        /// <summary>
        /// Sends a 515-byte packet over SPP link handle through dongle text commands. Dongle
        /// commands end with a carriage return, so the packet is split at every 0x0D byte. Each
        /// segment before one goes as "spp write &lt;handle&gt; " plus its bytes, closed by a
        /// carriage return and a wait for "OK\r\n&gt;"; the bytes after the last 0x0D go in "spp
        /// writex &lt;handle&gt; ". Example: 0x0D at positions 5 and 9 sends bytes 0-4, then 6-8,
        /// then 10-514. A packet with no 0x0D goes in one spp writex command.
        /// </summary>
        private static void btStackHandleWrite(byte[] data, int handle)
        {
            List<int> index = new List<int>();
            int i, previndex, j;
            string myStr;
            byte[] str = new byte[50];
            try
            {
                // Clears the slot's receive count before the reply to this packet can arrive.
                btDevices[handle - 1].rxHandleBuffSize = 0;
                for (i = 0; i < MAX_PKT_SIZE; i++)
                    if (data[i] == '\r')
                        index.Add(i);
                classicCmdMode = true;
                if (index.Count == 0)
                {
                    myStr = "spp writex " + handle + " ";
                    for (i = 0; i < myStr.Count(); i++)
                        str[i] = (byte)myStr[i];
                    classicBTPort.Write(str, 0, myStr.Count());
                    classicBTPort.Write(data, 0, MAX_PKT_SIZE);
                }
                else
                {
                    previndex = 0;
                    for (i = 0; i < index.Count(); i++)
                    {
                        myStr = "spp write " + handle + " ";
                        for (j = 0; j < myStr.Count(); j++)
                            str[j] = (byte)myStr[j];
                        classicBTPort.Write(str, 0, myStr.Count());
                        if (previndex == 0)
                            classicBTPort.Write(data, previndex, index[i] - previndex);
                        else
                            classicBTPort.Write(data, previndex + 1, index[i] - (previndex + 1));
                        // This carriage return ends the spp write command, and the call waits for
                        // the dongle's OK before the next segment is written.
                        classicBTSendCmd("\r", "OK\r\n>", "ERROR", 50, 10);
                        previndex = index[i];
                    }
                    myStr = "spp writex " + handle + " ";
                    for (i = 0; i < myStr.Count(); i++)
                        str[i] = (byte)myStr[i];
                    classicBTPort.Write(str, 0, myStr.Count());
                    classicBTPort.Write(data, previndex + 1, MAX_PKT_SIZE - (previndex + 1));
                }
                classicCmdMode = false;
                // Ends the final spp writex command.
                classicBTPort.Write("\r");

            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles one received packet in rxBuff for the slot at handle and usually sends the next
        /// request, so each reply moves its chain forward. The length field is read big-endian from
        /// bytes 1 and 2 (0x01 0x2C gives 300), and at most 512 payload bytes are copied into data.
        /// count_buff keeps the uncapped value, which some cases use as a counter rather than a
        /// length. An exception inside any case is swallowed and the chain stops there, leaving
        /// busy as it was.
        /// </summary>
        public static void btStackProcessData(int handle)
        {
            byte[] data = new byte[512];
            int i, cnt;
            string myStr;
            int hr, mn, yr, dy, mh, mx;
            BinaryWriter writer;
            classicProcessDataBusy = true;
            try
            {
                int count_buff = (rxBuff[1] << 8 | rxBuff[2]);
                if (count_buff > 512)
                    cnt = 512;
                else
                    cnt = count_buff;
                for (i = 0; i < cnt; i++)
                    data[i] = rxBuff[3 + i];
                switch (rxBuff[0])
                {
                    // The gauge asked for the last packet again, so prevBuff is rewritten
                    // unchanged.
                    case RESEND_DATA:
                        btStatusString = btDevices[handle - 1].deviceName + " -> Resending data...";
                        btStackHandleWrite(prevBuff, handle);
                        break;

                    // Reply to the GET_TIME sent by btStackInitialize; the chain continues by
                    // asking for the device status.
                    case SET_TIME:
                        btStatusString = btDevices[handle - 1].deviceName + " -> Getting device type...";
                        btStackSendData(GET_WELLHEAD, null, 0, handle);
                        break;

                    // data[0] is the device status and decides the next step.
                    case SET_WELLHEAD:
                        btDevices[handle - 1].deviceStatus = data[0];
                        switch (btDevices[handle - 1].deviceStatus)
                        {
                            // G-CON status: the controller data is read into setup_dat next.
                            case 0:
                                btStatusString = btDevices[handle - 1].deviceName + " -> Acquiring G-CON...";
                                btStackSendData(GET_CONTROLLER, null, 0, handle);
                                break;
                            case STATUS_PSG_LIVE:
                                // MainForm.btPausedHandle is compared with the zero-based slot,
                                // not the one-based handle. A live gauge that is not the paused
                                // one gets START_WELLHEAD, and its slot is released at once
                                // without waiting for any reply.
                                if (handle - 1 != MainForm.btPausedHandle)
                                {
                                    btDevices[handle - 1].protocolState = 0;
                                    btStackSendData(START_WELLHEAD, null, 0, handle);
                                    btDevices[handle - 1].busy = false;
                                }
                                else
                                    btDevices[handle - 1].busy = false;
                                break;
                            case STATUS_PSG_PAUSED:
                                // Only the slot chosen for pausing enters USB mode; protocolState
                                // GET_CONFIG makes the SET_USB_CONNECT reply start reading
                                // CONFIG.DAT.
                                if (handle - 1 == MainForm.btPausedHandle)
                                {
                                    btStatusString = btDevices[handle - 1].deviceName + " -> Entering pause mode...";
                                    btDevices[handle - 1].protocolState = GET_CONFIG;
                                    btStackUSBEnable(true, handle);
                                }
                                else
                                    btDevices[handle - 1].busy = false;
                                break;
                            default:
                                btDevices[handle - 1].busy = false;
                                break;
                        }
                        break;

                    case SET_CONTROLLER:
                        // The whole payload is kept as text, and clearing busy ends the
                        // initialisation chain for a G-CON gauge.
                        btDevices[handle - 1].setup_dat = Encoding.UTF8.GetString(data, 0, cnt);
                        btDevices[handle - 1].busy = false;
                        break;

                    // Live sample. Bytes 3-8 hold day, month, year minus 2000, hour, minute and
                    // second in BCD, so 0x25 decodes to 2*10+5 = 25. Floats follow at offsets 9
                    // (pressure), 13 (temperature), 17 (RTD temperature), 21 (battery) and 25
                    // (memory), read with BitConverter in the machine's byte order; battery and
                    // memory are divided by 100. Bytes 29, 30 and 39 are flags where 1 means set.
                    // A date that DateTime rejects throws, so this sample is dropped and available
                    // is not set by it.
                    case SET_SAMPLE:
                        dy = ((int)(data[3] >> 4) * 10) + (data[3] & 0x0F);
                        mn = ((int)(data[4] >> 4) * 10) + (data[4] & 0x0F);
                        yr = ((int)(data[5] >> 4) * 10) + (data[5] & 0x0F) + 2000;
                        hr = ((int)(data[6] >> 4) * 10) + (data[6] & 0x0F);
                        mh = ((int)(data[7] >> 4) * 10) + (data[7] & 0x0F);
                        mx = ((int)(data[8] >> 4) * 10) + (data[8] & 0x0F);
                        btDevices[handle - 1].liveData.dateTime = new DateTime(yr, mn, dy, hr, mh, mx);
                        btDevices[handle - 1].liveData.pressure = BitConverter.ToSingle(data, 9);
                        btDevices[handle - 1].liveData.temperature = BitConverter.ToSingle(data, 13);
                        btDevices[handle - 1].liveData.battLevel = BitConverter.ToSingle(data, 21) / 100d;
                        btDevices[handle - 1].liveData.memLevel = BitConverter.ToSingle(data, 25) / 100d;
                        btDevices[handle - 1].liveData.acqGPSdata = data[29].Equals(1);
                        btDevices[handle - 1].liveData.gpsFound = data[30].Equals(1);
                        btDevices[handle - 1].liveData.gpsLatitude = BitConverter.ToSingle(data, 31);
                        btDevices[handle - 1].liveData.gpsLongitude = BitConverter.ToSingle(data, 35);
                        btDevices[handle - 1].liveData.rtdAvailable = data[39].Equals(1);
                        // The RTD value is read only when byte 39 says it is present; otherwise 0
                        // is stored.
                        if (btDevices[handle - 1].liveData.rtdAvailable)
                            btDevices[handle - 1].liveData.rtdTemperature = BitConverter.ToSingle(data, 17);
                        else
                            btDevices[handle - 1].liveData.rtdTemperature = 0;
                        btDevices[handle - 1].liveData.available = true;
                        break;

                    // The gauge is now in USB mode; protocolState, set by the entry point that
                    // sent GET_USB_CONNECT, chooses the action.
                    case SET_USB_CONNECT:
                        switch (btDevices[handle - 1].protocolState)
                        {
                            // Starts reading CONFIG.DAT from offset 0 into an emptied cur_con;
                            // con_flag routes the SET_DATA replies there.
                            case GET_CONFIG:
                                i = 0;
                                data[i++] = 0x43;   //C
                                data[i++] = 0x4F;   //O
                                data[i++] = 0x4E;   //N
                                data[i++] = 0x46;   //F
                                data[i++] = 0x49;   //I
                                data[i++] = 0x47;   //G
                                data[i++] = 0x2E;   //.
                                data[i++] = 0x44;   //D
                                data[i++] = 0x41;   //A
                                data[i++] = 0x54;   //T
                                data[i++] = 0x20;   //<space>
                                data[i++] = 0x30;   //0
                                cur_job_ptr = 0;
                                cur_con = "";
                                con_flag = true;
                                btStackSendData(GET_DATA, data, i, handle);
                                break;
                            // Sends the first 512 characters of cur_con; the SET_CONFIG replies
                            // send the remaining three chunks. Each char is cast to byte, which
                            // keeps only its low 8 bits.
                            case SET_CONFIG:
                                btStatusString = btDevices[handle - 1].deviceName + " -> Saving Configuration...";
                                for (i = 0; i < (512); i++)
                                {
                                    data[i] = (byte)cur_con[i];
                                }
                                btStackSendData(GET_CONFIG, data, 512, handle);
                                break;
                            // Requests the selected job from offset 0 as "<name> 0"; with no read
                            // flag set, the SET_DATA replies are appended to fileName.
                            case GET_DATA:
                                btStatusString = btDevices[handle - 1].deviceName + " -> " + job_names[cur_job_pos] + " @ 0% ...";
                                cnt = -1;
                                for (i = 0; i < job_names[cur_job_pos].Count(); i++)
                                    data[++cnt] = (byte)job_names[cur_job_pos][i];
                                data[++cnt] = 0x20;   //<space>
                                data[++cnt] = 0x30;   //0
                                cur_job_ptr = 0;
                                btStackSendData(GET_DATA, data, cnt + 1, handle);
                                break;
                            // Requests deletion of the selected job; the name is followed by a
                            // space and no offset.
                            case GET_DELETE:
                                btStatusString = btDevices[handle - 1].deviceName + " -> Deleting " + job_names[cur_job_pos] + "...";
                                cnt = -1;
                                for (i = 0; i < job_names[cur_job_pos].Count(); i++)
                                    data[++cnt] = (byte)job_names[cur_job_pos][i];
                                data[++cnt] = 0x20;   //<space>
                                btStackSendData(GET_DELETE, data, cnt + 1, handle);
                                break;
                            case GET_DELETEALL:
                                btStatusString = btDevices[handle - 1].deviceName + " -> Deleting all job(s)...";
                                btStackSendData(GET_DELETEALL, null, 0, handle);
                                break;
                            // A live gauge is marked paused locally before USB mode is left; the
                            // SET_USB_DISCONNECT reply then clears busy.
                            case STOP_LIVE:
                                if (btDevices[handle - 1].deviceStatus == STATUS_PSG_LIVE)
                                    btDevices[handle - 1].deviceStatus = STATUS_PSG_PAUSED;
                                btStatusString = btDevices[handle - 1].deviceName + " -> Stopping live mode...";
                                btStackSendData(GET_USB_DISCONNECT, null, 0, handle);
                                break;
                            case SET_DATA:
                                // SAVE OK!
                                break;
                            case SET_DELETE:
                                // DELETE OK!
                                break;
                        }
                        break;

                    // End of USB mode: busy is cleared either way, and resetBattery is lowered if
                    // it was raised.
                    case SET_USB_DISCONNECT:
                        if (resetBattery)
                        {
                            resetBattery = false;
                            btDevices[handle - 1].busy = false;
                        }
                        else
                        {
                            btDevices[handle - 1].busy = false;
                        }  
                        break;

                    // Job list as text with comma-separated "NAME SIZE" entries. Only names ending
                    // in .KC3 (any case) with a size above 0 are kept, and entries that do not
                    // parse are skipped by the inner catch. Example: "A.KC3 1024,B.TXT 10,C.kc3 0"
                    // keeps only A.KC3. A length of 8 or less is treated as an empty list. Either
                    // way USB mode is left next, and the disconnect reply clears busy.
                    case SET_FILE_LIST:
                        if(count_buff > 8)
                        {
                            List<string> temp = new List<string>();
                            temp.AddRange(Encoding.UTF8.GetString(data, 0, cnt).Split(','));
                            for (i = 0; i < temp.Count; i++)
                            {
                                try
                                {
                                    if (temp[i].Split(' ')[0].EndsWith(".KC3", StringComparison.CurrentCultureIgnoreCase) && (int.Parse(temp[i].Split(' ')[1]) > 0))
                                        gaugeJobs.Add(new GaugeJob(temp[i].Split(' ')[0], temp[i].Split(' ')[1]));
                                }
                                catch
                                { }
                            }
                            // Sorted by name, then appended to the parallel name and size lists;
                            // both lists are emptied before the list request, so they end up
                            // holding just this list.
                            gaugeJobs = gaugeJobs.OrderBy(x => x.jName).ToList();
                            for (i = 0; i < gaugeJobs.Count; i++)
                            {
                                job_names.Add(gaugeJobs[i].jName);
                                job_sizes.Add(gaugeJobs[i].jSize);
                            }
                            btStackUSBEnable(false, handle);
                        }
                        else btStackUSBEnable(false, handle);
                        break;

                    // Paged variant of the job list. With a length above 512, the parsed entries
                    // stay in gaugeJobs and another GET_FILE_LISTX is sent; sorting waits for a
                    // reply of 512 or less. A length of 8 or less, or 65535, finishes the list
                    // with no new entries. When the list is finished it is sorted into job_names
                    // and job_sizes, USB mode is left only for a G-CON gauge, and busy is cleared
                    // here rather than by the disconnect reply.
                    case SET_FILE_LISTX:
                        if ((count_buff > 8) && (count_buff != 65535))
                        {
                            List<string> temp = new List<string>();
                            temp.AddRange(Encoding.UTF8.GetString(data, 0, cnt).Split(','));
                            for (i = 0; i < temp.Count; i++)
                            {
                                try
                                {
                                    if (temp[i].Split(' ')[0].EndsWith(".KC3", StringComparison.CurrentCultureIgnoreCase) && (int.Parse(temp[i].Split(' ')[1]) > 0))
                                        gaugeJobs.Add(new GaugeJob(temp[i].Split(' ')[0], temp[i].Split(' ')[1]));
                                }
                                catch
                                { }
                            }
                            if (count_buff > 512)
                                btStackSendData(GET_FILE_LISTX, null, job_names.Count, handle);
                            else
                            {
                                gaugeJobs = gaugeJobs.OrderBy(x => x.jName).ToList();
                                for (i = 0; i < gaugeJobs.Count; i++)
                                {
                                    job_names.Add(gaugeJobs[i].jName);
                                    job_sizes.Add(gaugeJobs[i].jSize);
                                }
                                if (btDevices[handle - 1].deviceStatus == 0)
                                    btStackUSBEnable(false, handle);
                                btDevices[handle - 1].busy = false;
                            }
                        }
                        else
                        {
                            gaugeJobs = gaugeJobs.OrderBy(x => x.jName).ToList();
                            for (i = 0; i < gaugeJobs.Count; i++)
                            {
                                job_names.Add(gaugeJobs[i].jName);
                                job_sizes.Add(gaugeJobs[i].jSize);
                            }
                            if (btDevices[handle - 1].deviceStatus == 0)
                                btStackUSBEnable(false, handle);
                            btDevices[handle - 1].busy = false;
                        }
                        break;

                    // Reply during a configuration write; its length field counts the
                    // 512-character chunks accepted so far. After 1, 2 or 3, the next chunk of
                    // cur_con is sent from offset 512, 1024 or 1536. After 4 (2048 characters) the
                    // write is done: USB mode is left for a G-CON gauge and busy is cleared, which
                    // ends setCONFIG's wait. cur_con must hold 2048 characters, or the indexing
                    // throws and the chain stops with busy still set.
                    case SET_CONFIG:
                        switch (count_buff)
                        {
                            case 1:
                                for (i = 0; i < (512); i++)
                                {
                                    data[i] = (byte)cur_con[i + 512];
                                }
                                btStackSendData(GET_CONFIG, data, 512, handle);
                                break;
                            case 2:
                                for (i = 0; i < (512); i++)
                                {
                                    data[i] = (byte)cur_con[i + 1024];
                                }
                                btStackSendData(GET_CONFIG, data, 512, handle);
                                break;
                            case 3:
                                for (i = 0; i < (512); i++)
                                {
                                    data[i] = (byte)cur_con[i + 1536];
                                }
                                btStackSendData(GET_CONFIG, data, 512, handle);
                                break;
                            case 4:
                                if (btDevices[handle - 1].deviceStatus == 0)
                                    btStackUSBEnable(false, handle);
                                btDevices[handle - 1].busy = false;
                                break;
                        }
                        break;

                    // Reply during a setup write. A length field of 1 leads to sending psg_setup
                    // from offset 512 up to 838 or 877 characters, as MainForm.isPSGv327()
                    // decides; the rest of the 512-byte payload stays zero. Any other value ends
                    // the write and clears busy.
                    case SET_SETUP:
                        if(count_buff == 1)
                        {
                            int setupsize;
                            if (MainForm.isPSGv327())
                                setupsize = 838; else setupsize = 877;
                            for (i = 0; i < (setupsize - 512); i++)
                            {
                                data[i] = (byte)psg_setup[i + 512];
                            }
                            btStackSendData(GET_SETUP, data, 512, handle);
                        }
                        else
                        {
                            btDevices[handle - 1].busy = false;
                        }
                        break;

                    // Memory figure from four big-endian bytes, so 00 00 10 00 gives 4096. The
                    // chain then reads HW_DIAG.TXT from offset 0 with hw_flag set.
                    case SET_MEM_SIZE:
                        mem_used = data[3] | data[2] << 8 | data[1] << 16 | data[0] << 24;
                        btDevices[handle - 1].protocolState = 0;
                        i = 0;
                        data[i++] = 0x48;   //H
                        data[i++] = 0x57;   //W
                        data[i++] = 0x5F;   //_
                        data[i++] = 0x44;   //D
                        data[i++] = 0x49;   //I
                        data[i++] = 0x41;   //A
                        data[i++] = 0x47;   //G
                        data[i++] = 0x2E;   //.
                        data[i++] = 0x54;   //T
                        data[i++] = 0x58;   //X
                        data[i++] = 0x54;   //T
                        data[i++] = 0x20;   //<space>
                        data[i++] = 0x30;   //0
                        cur_job_ptr = 0;
                        hw_diag = "";
                        hw_flag = true;
                        btStackSendData(GET_DATA, data, i, handle);
                        break;

                    // File data reply. For a job download, dt is the job's size text parsed as an
                    // integer; if that parse fails, dt stays 0 and the download ends after this
                    // packet.
                    case SET_DATA:
                        int dt = 0;
                        if (con_flag)
                            dt = 2048;
                        else if (hw_flag)
                            dt = 512;
                        else if (psg_flag)
                        {
                            // cur_con must hold at least 93 characters for this substring.
                            if (MainForm.isPSGv327(cur_con.Substring(82, 11)))
                                dt = 838; else dt = 877;
                        }
                        else
                        {
                            try
                            {
                                dt = int.Parse(job_sizes[cur_job_pos]);
                            }
                            catch
                            { }
                        }
                        // The status text is set only on the first packet of each read.
                        if (cur_job_ptr == 0)
                        {
                            if (con_flag)
                                btStatusString = btDevices[handle - 1].deviceName + " -> Acquiring configuration...";
                            else if (hw_flag)
                                btStatusString = btDevices[handle - 1].deviceName + " -> Acquiring diagnostics...";
                            else if (psg_flag)
                                btStatusString = btDevices[handle - 1].deviceName + " -> Acquiring setup...";
                        }
                        if (con_flag)
                        {
                            // Configuration and setup text are appended chunk by chunk, while
                            // diagnostics keep only the latest payload.
                            cur_con = cur_con + Encoding.UTF8.GetString(data, 0, cnt);
                        }
                        else if (hw_flag)
                        {
                            hw_diag = Encoding.UTF8.GetString(data, 0, cnt);
                        }
                        else if (psg_flag)
                        {
                            psg_setup = psg_setup + Encoding.UTF8.GetString(data, 0, cnt);
                        }
                        else
                        {
                            // File.OpenWrite opens or creates the file and the writer seeks to its
                            // end, so each chunk is appended; a file that already exists keeps its
                            // old content ahead of the new data.
                            writer = new BinaryWriter(File.OpenWrite(fileName));
                            writer.Seek((int)writer.BaseStream.Length, SeekOrigin.Begin);
                            writer.Write(data, 0, cnt);
                            writer.Close();
                            // Progress uses cur_job_ptr before this chunk is added: 1024 of 2048
                            // shows 50.00 %, and the first chunk shows 0.00 %.
                            btStatusString = btDevices[handle - 1].deviceName + " -> " + job_names[cur_job_pos] + " @ " + ((cur_job_ptr * 1.0 / Convert.ToInt32(job_sizes[cur_job_pos])) * 100).ToString("0.00") + "% ...";
                        }
                        // Advanced by the uncapped length field, which becomes the offset in the
                        // next request.
                        cur_job_ptr += count_buff;
                        // Configuration read: "CONFIG.DAT <offset>" is requested until 2048
                        // characters are in. With 512-byte replies the offsets are 0, 512, 1024
                        // and 1536, then GET_MEM_SIZE follows.
                        if (con_flag)
                        {
                            if (cur_job_ptr < 2048)
                            {
                                cnt = -1;
                                data[++cnt] = 0x43;   //C
                                data[++cnt] = 0x4F;   //O
                                data[++cnt] = 0x4E;   //N
                                data[++cnt] = 0x46;   //F
                                data[++cnt] = 0x49;   //I
                                data[++cnt] = 0x47;   //G
                                data[++cnt] = 0x2E;   //.
                                data[++cnt] = 0x44;   //D
                                data[++cnt] = 0x41;   //A
                                data[++cnt] = 0x54;   //T
                                data[++cnt] = 0x20;   //<space>
                                // The offset is sent as decimal text, so 1024 becomes the
                                // characters "1024".
                                myStr = cur_job_ptr.ToString("0");
                                for (i = 0; i < myStr.Count(); i++)
                                    data[++cnt] = (byte)myStr[i];
                                con_flag = true;
                                btStackSendData(GET_DATA, data, cnt + 1, handle);
                            }
                            else
                            {
                                con_flag = false;
                                btStackSendData(GET_MEM_SIZE, null, 0, handle);
                            }
                        }
                        else if (hw_flag)
                        {
                            // Diagnostics take a single reply. A G-CON gauge then gets a fresh job
                            // list; other gauges first read SETUP.DAT.
                            hw_flag = false;
                            if(btDevices[handle - 1].deviceStatus == 0)
                            {
                                gaugeJobs = new List<GaugeJob>();
                                job_names = new List<string>();
                                job_sizes = new List<string>();
                                // An empty setup_dat falls back to GET_FILE_LISTX; otherwise
                                // characters 248-258 equal to "BT_CON v1.1" select GET_FILE_LIST.
                                if (btDevices[handle - 1].setup_dat.Equals(""))
                                    btStackSendData(GET_FILE_LISTX, null, 0, handle);
                                else
                                {
                                    if (btDevices[handle - 1].setup_dat.Substring(248, 11).Equals("BT_CON v1.1"))
                                        btStackSendData(GET_FILE_LIST, null, 0, handle); else btStackSendData(GET_FILE_LISTX, null, 0, handle);
                                }
                            }
                            else
                            {
                                btDevices[handle - 1].protocolState = 0;
                                i = 0;
                                data[i++] = 0x53;   //S
                                data[i++] = 0x45;   //E
                                data[i++] = 0x54;   //T
                                data[i++] = 0x55;   //U
                                data[i++] = 0x50;   //P
                                data[i++] = 0x2E;   //.
                                data[i++] = 0x44;   //D
                                data[i++] = 0x41;   //A
                                data[i++] = 0x54;   //T
                                data[i++] = 0x20;   //<space>
                                data[i++] = 0x30;   //0
                                cur_job_ptr = 0;
                                // psg_flag is raised only for live or paused gauges; it routes the
                                // following SET_DATA replies into psg_setup.
                                if (btDevices[handle - 1].deviceStatus == STATUS_PSG_LIVE || btDevices[handle - 1].deviceStatus == STATUS_PSG_PAUSED)
                                {
                                    psg_setup = "";
                                    psg_flag = true;
                                }
                                btStackSendData(GET_DATA, data, i, handle);
                            }
                        }
                        else if (psg_flag)
                        {
                            int setupsize;
                            // The setup read continues at the current offset until 838 or 877
                            // characters are in, chosen from cur_con characters 82-92; then the
                            // job list is requested as in the diagnostics step.
                            if (MainForm.isPSGv327(cur_con.Substring(82, 11)))
                                setupsize = 838; else setupsize = 877;
                            if (cur_job_ptr < setupsize)
                            {
                                cnt = -1;
                                data[++cnt] = 0x53;   //S
                                data[++cnt] = 0x45;   //E
                                data[++cnt] = 0x54;   //T
                                data[++cnt] = 0x55;   //U
                                data[++cnt] = 0x50;   //P
                                data[++cnt] = 0x2E;   //.
                                data[++cnt] = 0x44;   //D
                                data[++cnt] = 0x41;   //A
                                data[++cnt] = 0x54;   //T
                                data[++cnt] = 0x20;   //<space>
                                myStr = cur_job_ptr.ToString("0");
                                for (i = 0; i < myStr.Count(); i++)
                                    data[++cnt] = (byte)myStr[i];
                                psg_flag = true;
                                btStackSendData(GET_DATA, data, cnt + 1, handle);
                            }
                            else
                            {
                                psg_flag = false;
                                gaugeJobs = new List<GaugeJob>();
                                job_names = new List<string>();
                                job_sizes = new List<string>();
                                if (btDevices[handle - 1].setup_dat.Equals(""))
                                    btStackSendData(GET_FILE_LISTX, null, 0, handle);
                                else
                                {
                                    if (btDevices[handle - 1].setup_dat.Substring(248, 11).Equals("BT_CON v1.1"))
                                        btStackSendData(GET_FILE_LIST, null, 0, handle); else btStackSendData(GET_FILE_LISTX, null, 0, handle);
                                }
                            }
                        }
                        else
                        {
                            // Job download: "<name> <offset>" is requested until the offset
                            // reaches the job size. Then a G-CON gauge leaves USB mode, with a 200
                            // ms pause after that request, and busy is cleared.
                            if (cur_job_ptr < dt)
                            {
                                cnt = -1;
                                for (i = 0; i < job_names[cur_job_pos].Count(); i++)
                                    data[++cnt] = (byte)job_names[cur_job_pos][i];
                                data[++cnt] = 0x20;   //<space>
                                myStr = cur_job_ptr.ToString("0");
                                for (i = 0; i < myStr.Count(); i++)
                                    data[++cnt] = (byte)myStr[i];
                                btStackSendData(GET_DATA, data, cnt + 1, handle);
                            }
                            else
                            {
                                if(btDevices[handle - 1].deviceStatus == 0)
                                {
                                    btStackUSBEnable(false, handle);
                                    Thread.Sleep(200);
                                }
                                btDevices[handle - 1].busy = false;
                            }
                        }
                        break;

                    // After a delete, the gauge's data is read again from CONFIG.DAT offset 0,
                    // which runs on through memory size, diagnostics and a new job list.
                    case SET_DELETE:
                        i = 0;
                        data[i++] = 0x43;   //C
                        data[i++] = 0x4F;   //O
                        data[i++] = 0x4E;   //N
                        data[i++] = 0x46;   //F
                        data[i++] = 0x49;   //I
                        data[i++] = 0x47;   //G
                        data[i++] = 0x2E;   //.
                        data[i++] = 0x44;   //D
                        data[i++] = 0x41;   //A
                        data[i++] = 0x54;   //T
                        data[i++] = 0x20;   //<space>
                        data[i++] = 0x30;   //0
                        cur_job_ptr = 0;
                        cur_con = "";
                        con_flag = true;
                        btStackSendData(GET_DATA, data, i, handle);
                        break;
                }
            }
            catch
            { }
            classicProcessDataBusy = false;
            return;
        }

        /// <summary>
        /// Sends GET_USB_CONNECT to enter the gauge's USB mode or GET_USB_DISCONNECT to leave it,
        /// with a matching status text. The reply arrives later in btStackProcessData:
        /// SET_USB_CONNECT runs the action in protocolState, and SET_USB_DISCONNECT clears busy.
        /// </summary>
        public static void btStackUSBEnable(bool enable, int handle)
        {
            try
            {
                if (enable)
                {
                    btStatusString = btDevices[handle - 1].deviceName + " -> Entering pause mode...";
                    btStackSendData(GET_USB_CONNECT, null, 0, handle);
                }
                else
                {
                    btStatusString = btDevices[handle - 1].deviceName + " -> Exiting pause mode...";
                    btStackSendData(GET_USB_DISCONNECT, null, 0, handle);
                }
            }
            catch
            { };
        }

        /// <summary>
        /// Starts the connection chain by sending the PC clock as six plain binary bytes: day,
        /// month, year minus 2000, hour, minute, second. A time of 14:05:09 gives 14, 5, 9 in the
        /// last three. The SET_TIME reply then leads to the device status request.
        /// </summary>
        public static void btStackInitialize(int handle)
        {
            try
            {
                byte[] data = new byte[512];
                DateTime timeStamp = System.DateTime.Now;
                data = new byte[6];
                data[0] = (byte)(timeStamp.Day);
                data[1] = (byte)(timeStamp.Month);
                data[2] = (byte)(timeStamp.Year - 2000);
                data[3] = (byte)(timeStamp.Hour);
                data[4] = (byte)(timeStamp.Minute);
                data[5] = (byte)(timeStamp.Second);
                btStackSendData(GET_TIME, data, 6, handle);
            }
            catch
            { }
        }

        /// <summary>
        /// Enters USB mode with protocolState GET_CONFIG, so the gauge data is read starting at
        /// CONFIG.DAT.
        /// </summary>
        public static void btStackUSBMode(int handle)
        {
            btDevices[handle - 1].protocolState = GET_CONFIG;
            btStackUSBEnable(true, handle);
        }

        /// <summary>
        /// Downloads job_names[cur_job_pos] into fileName; both must be set before the call, and
        /// SET_DATA writes to the file only when con_flag, hw_flag and psg_flag are all clear. A
        /// G-CON gauge is first put in USB mode, and the request goes out from the SET_USB_CONNECT
        /// reply; other gauges get the "&lt;name&gt; 0" request at once.
        /// </summary>
        public static void btStackDownload(int handle)
        {
            if (btDevices[handle - 1].deviceStatus == 0)
            {
                btDevices[handle - 1].protocolState = GET_DATA;
                btStackUSBEnable(true, handle);
            }
            else
            {
                byte[] data = new byte[512];
                int cnt = -1;
                for (int i = 0; i < job_names[cur_job_pos].Count(); i++)
                    data[++cnt] = (byte)job_names[cur_job_pos][i];
                data[++cnt] = 0x20;   //<space>
                data[++cnt] = 0x30;   //0
                cur_job_ptr = 0;
                btStatusString = btDevices[handle - 1].deviceName + " -> " + job_names[cur_job_pos] + " @ 0% ...";
                btStackSendData(GET_DATA, data, cnt + 1, handle);
            }
        }

        /// <summary>
        /// Deletes job_names[cur_job_pos], through USB mode for a G-CON gauge and directly
        /// otherwise; the SET_DELETE reply then rereads the gauge data.
        /// </summary>
        public static void btStackDelete(int handle)
        {
            if (btDevices[handle - 1].deviceStatus == 0)
            {
                btDevices[handle - 1].protocolState = GET_DELETE;
                btStackUSBEnable(true, handle);
            }
            else
            {
                byte[] data = new byte[512];
                int cnt = -1;
                for (int i = 0; i < job_names[cur_job_pos].Count(); i++)
                    data[++cnt] = (byte)job_names[cur_job_pos][i];
                data[++cnt] = 0x20;   //<space>
                btStatusString = btDevices[handle - 1].deviceName + " -> Deleting " + job_names[cur_job_pos] + "...";
                btStackSendData(GET_DELETE, data, cnt + 1, handle);
            }
        }

        /// <summary>
        /// Deletes every job, through USB mode for a G-CON gauge and directly otherwise.
        /// </summary>
        public static void btStackDeleteAll(int handle)
        {
            if (btDevices[handle - 1].deviceStatus == 0)
            {
                btDevices[handle - 1].protocolState = GET_DELETEALL;
                btStackUSBEnable(true, handle);
            }
            else
            {
                btStatusString = btDevices[handle - 1].deviceName + " -> Deleting all job(s)...";
                btStackSendData(GET_DELETEALL, null, 0, handle);
            }
        }

        /// <summary>
        /// Starts the four-chunk configuration write of cur_con; the SET_CONFIG replies send the
        /// other chunks, so cur_con must hold at least 2048 characters.
        /// </summary>
        public static void btStackSaveConfig(int handle)
        {
            if (btDevices[handle - 1].deviceStatus == 0)
            {
                btDevices[handle - 1].protocolState = SET_CONFIG;
                btStackUSBEnable(true, handle);
            }
            else
            {
                byte[] data = new byte[512];
                for (int i = 0; i < (512); i++)
                {
                    data[i] = (byte)cur_con[i];
                }
                btStatusString = btDevices[handle - 1].deviceName + " -> Saving Configuration...";
                btStackSendData(GET_CONFIG, data, 512, handle);
            }
        }

        /// <summary>
        /// Sends the first 512 characters of psg_setup, which must therefore hold at least that
        /// many; a SET_SETUP reply with length 1 sends the rest. No USB mode step is taken here.
        /// </summary>
        public static void btStackSaveSetup(int handle)
        {
            byte[] data = new byte[512];
            for (int i = 0; i < (512); i++)
            {
                data[i] = (byte)psg_setup[i];
            }
            btStatusString = btDevices[handle - 1].deviceName + " -> Saving Setup...";
            btStackSendData(GET_SETUP, data, 512, handle);
        }

        /// <summary>
        /// Enters USB mode with protocolState STOP_LIVE. The SET_USB_CONNECT handler marks a live
        /// gauge paused and leaves USB mode, and the disconnect reply clears busy.
        /// </summary>
        public static void btStackStopLiveMode(int handle)
        {
            btDevices[handle - 1].protocolState = STOP_LIVE;
            btStackUSBEnable(true, handle);
        }

        /// <summary>
        /// One entry from the gauge's job list: the file name, and its size kept as the text the
        /// gauge sent, parsed with int.Parse where a number is needed.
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

            public string getName()
            {
                return jName;
            }

            public void setName(string namej)
            {
                jName = namej;
            }
        }
    }
}
