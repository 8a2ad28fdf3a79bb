// Stand-in for the old 32feet.NET Bluetooth API (InTheHand.Net.Personal 3.x names). The served
// InTheHand.Net.Bluetooth calls Windows DLLs and can't run on Linux/Mono. Here the radio is this
// machine and each remote device is a stand-in gauge on 127.0.0.1 (stubs/btgauge): the environment
// variable DASHBOARD_BT_DEVICES lists them as "name=port[:pin][;name=port...]", and a link is a TCP
// connection. An inquiry takes 2 s, as a radio's does (about 10 s). Pairing takes the listed PIN
// (any PIN if none is listed); a device is also paired once connected.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    public sealed class BluetoothAddress
    {
        internal readonly long value;
        public BluetoothAddress(long address) { value = address; }
        internal int Port { get { return (int)(value & 0xFFFF); } }
        public override bool Equals(object obj) { return obj is BluetoothAddress a && a.value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString("X12"); }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public sealed class ClassOfDevice
    {
        internal ClassOfDevice(uint value) { Value = value; }
        public uint Value { get; private set; }
    }

    public static class BluetoothRadio
    {
        /// <summary>
        /// Always true in this stub, whereas 32feet.NET reports true only when the machine has a
        /// usable Bluetooth radio.
        /// </summary>
        public static bool IsSupported { get { return true; } }
    }

    public static class BluetoothSecurity
    {
        internal static readonly HashSet<BluetoothAddress> Paired = new HashSet<BluetoothAddress>();

        public static bool RemoveDevice(BluetoothAddress device)
        {
            lock (Paired) return Paired.Remove(device);
        }

        public static bool PairRequest(BluetoothAddress device, string pin)
        {
            foreach (BluetoothDeviceInfo d in BluetoothClient.StandInDevices())
                if (d.DeviceAddress.Equals(device) && (d.pin == null || d.pin == pin))
                {
                    lock (Paired) Paired.Add(device);
                    return true;
                }
            return false;
        }
    }
}

namespace InTheHand.Net.Sockets
{
    using InTheHand.Net.Bluetooth;

    public class BluetoothDeviceInfo
    {
        internal readonly string pin;

        internal BluetoothDeviceInfo(string name, BluetoothAddress address, string pin)
        {
            this.pin = pin;
            DeviceName = name;
            DeviceAddress = address;
            ClassOfDevice = new ClassOfDevice(0x1F00);
        }

        public string DeviceName { get; private set; }
        public BluetoothAddress DeviceAddress { get; private set; }
        public ClassOfDevice ClassOfDevice { get; private set; }
        public bool Authenticated { get { lock (BluetoothSecurity.Paired) return BluetoothSecurity.Paired.Contains(DeviceAddress); } }
        public int Rssi { get { return -50; } }
        /// <summary>
        /// Does nothing in this stub, whereas the library re-reads the device's cached details from
        /// the radio.
        /// </summary>
        public void Refresh() { }
    }

    public class BluetoothClient
    {
        private TcpClient tcp;

        /// <summary>The stand-in gauges listed in DASHBOARD_BT_DEVICES ("name=port[:pin];...").</summary>
        internal static List<BluetoothDeviceInfo> StandInDevices()
        {
            var list = new List<BluetoothDeviceInfo>();
            string spec = Environment.GetEnvironmentVariable("DASHBOARD_BT_DEVICES") ?? "";
            foreach (string entry in spec.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = entry.LastIndexOf('=');
                string[] portPin = entry.Substring(eq + 1).Split(':');
                int port;
                if (eq > 0 && int.TryParse(portPin[0], out port))
                    list.Add(new BluetoothDeviceInfo(entry.Substring(0, eq), new BluetoothAddress(0x0016A4000000L | (uint)port), portPin.Length > 1 ? portPin[1] : null));
            }
            return list;
        }

        public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown)
        {
            var found = new List<BluetoothDeviceInfo>();
            if (unknown) Thread.Sleep(2000);
            foreach (BluetoothDeviceInfo d in StandInDevices())
                if ((d.Authenticated && (authenticated || remembered)) || (!d.Authenticated && unknown))
                    if (found.Count < maxDevices) found.Add(d);
            return found.ToArray();
        }

        public void Connect(BluetoothAddress address, Guid service)
        {
            tcp = new TcpClient();
            // The service GUID is ignored here, whereas the library connects to that service on
            // the remote device. The link goes instead to the local TCP port held in the address's
            // low 16 bits.
            tcp.Connect("127.0.0.1", address.Port);
            lock (BluetoothSecurity.Paired) BluetoothSecurity.Paired.Add(address);
        }

        public bool Connected { get { return tcp != null && tcp.Connected; } }

        public Stream GetStream() { return tcp.GetStream(); }

        public void Close() { if (tcp != null) tcp.Close(); }
    }
}
