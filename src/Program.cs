/*
 * Finds attached devices through the Windows SetupAPI and starts the dashboard's main window. Each
 * Find method builds a device information set for one enumerator name and walks its elements by
 * index. For each element it reads the instance ID, and on a substring match it returns the
 * instance ID, setup class GUID and device description through ref parameters. FindComPort also
 * calls GetDeviceName while the set is still open, to read the port name from the device's
 * hardware registry key. Main refuses to start a second copy of the process and otherwise runs
 * MainForm.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.VisualBasic.FileIO;
namespace Dashboard_Professional
{
    /// <summary>
    /// Holds the P/Invoke declarations, native structure layouts and Win32 constants for device
    /// enumeration and device-change notifications, plus static lookup helpers. It has no instance
    /// state, so every call stands alone.
    /// </summary>
    public sealed class DeviceManagement
    {
        //Class to register for, and process Windows device notifications.
        // Win32 DEV_BROADCAST_HDR structure for RegisterDeviceNotification() with Flags = DEVICE_NOTIFY_WINDOW_HANDLE.
        [StructLayout(LayoutKind.Sequential)]
        internal class  DEV_BROADCAST_HDR
        {
            /// <summary>
            /// Sequential layout keeps the three ints in native order, so a header read from a
            /// WM_DEVICECHANGE message lines up byte for byte. dbch_devicetype tells which fuller
            /// structure follows the header.
            /// </summary>
            internal int dbch_size;
            internal int dbch_devicetype;
            internal int dbch_reserved;
            
        }

        // Win32 DEV_BROADCAST_DEVICEINTERFACE structure for RegisterDeviceNotification() with Flags = DEVICE_NOTIFY_WINDOW_HANDLE.
        [StructLayout(LayoutKind.Sequential)]
        internal
            class DEV_BROADCAST_DEVICEINTERFACE
            {
                /// <summary>
                /// dbcc_name is declared as a single short, standing for the first character of a
                /// name that runs on past the end of this managed layout.
                /// </summary>
                internal int dbcc_size;
                internal int dbcc_devicetype;
                internal int dbcc_reserved;
                internal Guid dbcc_classguid;
                internal short dbcc_name;
            }

        // Win32 SP_DEVINFO_DATA structure used by some SetupDixxx() functions.
        internal struct SP_DEVINFO_DATA
            {
                /// <summary>
                /// Callers must set cbSize to Marshal.SizeOf of this struct before passing it to
                /// SetupDiEnumDeviceInfo. DevInst receives the device node handle filled in by the
                /// enumeration.
                /// </summary>
                internal int cbSize;
                internal Guid ClassGuid;
                internal int DevInst;
                internal IntPtr Reserved;
            }
                                     
        // Win32 SP_DEVICE_INTERFACE_DATA structure used by some SetupDixxx() functions.
        internal struct SP_DEVICE_INTERFACE_DATA
                 {
                     /// <summary>
                     /// As with SP_DEVINFO_DATA, cbSize must hold the marshaled size before any
                     /// SetupDiEnumDeviceInterfaces call.
                     /// </summary>
                     internal int cbSize;
                     internal Guid InterfaceClassGuid;
                     internal int Flags;
                     internal IntPtr Reserved;
                 }

        // Win32 SP_DEVICE_INTERFACE_DETAIL_DATA structure used by some SetupDixxx() functions.
                internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
                        {
                            /// <summary>
                            /// cbSize describes the fixed part, while DevicePath is the
                            /// variable-length path the detail call writes after it.
                            /// </summary>
                            internal int cbSize;
                            internal string DevicePath;
                        }

            // Win32 DEV_BROADCAST_DEVICEINTERFACE structure for RegisterDeviceNotification() with Flags = DEVICE_NOTIFY_WINDOW_HANDLE.


                [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
                  internal class DEV_BROADCAST_DEVICEINTERFACE_1
                       {
                           /// <summary>
                           /// Unlike DEV_BROADCAST_DEVICEINTERFACE, the class GUID is marshaled as
                           /// a raw 16-byte array and the name as a fixed 255-character array, so a
                           /// whole notification can be copied into managed fields. CharSet.Auto
                           /// decides how wide each name character is.
                           /// </summary>
                           internal int dbcc_size;
                           internal int dbcc_devicetype;
                           internal int dbcc_reserved;
                           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
                           internal Byte[] dbcc_classguid;
                           [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
                           internal Char[] dbcc_name;
                       }

                       // Win32 RegisterDeviceNotification(), SetupDixxx() and RegQueryValueEx() functions.

                [DllImport(@"user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
                
                internal static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter,
                                                                    Int32 Flags);
                /// <summary>
                /// Returns false once MemberIndex passes the last element, which is how the Find
                /// loops stop.
                /// </summary>
                [DllImport(@"setupapi.dll", SetLastError = true)]                                                          
                internal static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, int MemberIndex,
                                                                ref SP_DEVINFO_DATA DeviceInfoData);
                /// <summary>
                /// DeviceInstanceIdSize is counted in characters. RequiredSize receives the needed
                /// length when the buffer is too small.
                /// </summary>
                [DllImport(@"Setupapi.dll", SetLastError = true)]                                                  
                internal static extern bool SetupDiGetDeviceInstanceId(IntPtr DeviceInfoSet,
                                                                    ref SP_DEVINFO_DATA DeviceInfoData,
                                                                    IntPtr DeviceInstanceId,
                                                                    int DeviceInstanceIdSize,
                                                                    ref int RequiredSize);
                /// <summary>
                /// RequiredSize reports the byte count written or needed. The Find methods pass one
                /// variable for both the size and the required size, so after a successful call it
                /// holds the data length.
                /// </summary>
                [DllImport(@"Setupapi.dll", SetLastError = true)]
                internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet,
                                                                            ref SP_DEVINFO_DATA DeviceInfoData,
                                                                            int Property,
                                                                            ref int PropertyRegDataType,
                                                                            IntPtr PropertyBuffer,
                                                                            int PropertyBufferSize,
                                                                            ref int RequiredSize);
                [DllImport(@"setupapi.dll", SetLastError = true)]                
                internal static extern int SetupDiCreateDeviceInfoList(ref Guid ClassGuid,
                                                                    int hwndParent);
                /// <summary>
                /// Frees a set returned by SetupDiGetClassDevs. The Find methods call it in
                /// finally, so the set is released even when a lookup throws.
                /// </summary>
                [DllImport(@"setupapi.dll", SetLastError = true)]                
                internal static extern int SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);
                [DllImport(@"Setupapi.dll", SetLastError = true)]
                internal static extern bool SetupDiEnumDeviceInterfaces(IntPtr DeviceInfoSet,
                                                                    IntPtr DeviceInfoData,
                                                                    ref Guid InterfaceClassGuid,
                                                                    int MemberIndex,
                                                                    ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData);

                /// <summary>
                /// With an empty class GUID and DIGCF_ALLCLASSES, the class is ignored and the
                /// Enumerator string alone chooses the devices. DIGCF_PRESENT limits them to
                /// devices now attached.
                /// </summary>
                [DllImport(@"Setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
                internal static extern IntPtr SetupDiGetClassDevs(ref Guid ClassGuid,
                                                                    IntPtr Enumerator,
                                                                    IntPtr hwndParent,
                                                                    Int32 Flags);
                [DllImport(@"Setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
                  internal static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr DeviceInfoSet,
                                                                                ref SP_DEVICE_INTERFACE_DATA DeviceInterfaceData,
                                                                                IntPtr DeviceInterfaceDetailData,
                                                                                int DeviceInterfaceDetailDataSize,
                                                                                ref int RequiredSize,
                                                                                IntPtr DeviceInfoData);
            
               /// <summary>
               /// Returns a registry key handle for the device, which must be closed with
               /// RegCloseKey. GetDeviceName checks the handle against IntPtr.Zero.
               /// </summary>
               [DllImport("Setupapi", SetLastError=true, CharSet = CharSet.Auto)]
                   internal static extern IntPtr
                    SetupDiOpenDevRegKey(
                    IntPtr hDeviceInfoSet,
                    ref SP_DEVINFO_DATA deviceInfoData,
                    uint scope,
                    uint hwProfile,
                    uint parameterRegistryValueKind,
                    uint samDesired);


            /// <summary>
            /// lpcbData goes in as the buffer size in bytes and comes back as the number of bytes
            /// written, including the terminator of a string value. A nonzero return is a Win32
            /// error code.
            /// </summary>
            [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
                    internal static extern Int32 RegQueryValueEx(
                       IntPtr hKey,
                       String lpValueName,
                       Int32 lpReserved,
                       out UInt32 lpType,
                       Byte[] lpData,
                       ref UInt32 lpcbData);




            [DllImport("advapi32.dll", CharSet = CharSet.Ansi, SetLastError=true, ExactSpelling=true)]
                      internal static extern Int32 RegCloseKey(IntPtr hKey);

            /// <summary>
            /// Pairs with RegisterDeviceNotification to stop the notifications registered under the
            /// handle it returned.
            /// </summary>
            [DllImport("user32.dll", SetLastError = true)]
                      internal static extern bool UnregisterDeviceNotification(IntPtr Handle);


                // Win32 constants for Windows messages and flags.
                internal const Int32 WM_DEVICECHANGE = 0x0219;

                /// <summary>
                /// wParam values of WM_DEVICECHANGE for a device arriving and for a removal that
                /// has finished.
                /// </summary>
                internal const int DBT_DEVICEARRIVAL = 0x8000;
                internal const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
                /// <summary>
                /// dbch_devicetype values; 5 means the header begins a
                /// DEV_BROADCAST_DEVICEINTERFACE.
                /// </summary>
                internal const int DBT_DEVTYP_DEVICEINTERFACE = 5;
                internal const int DBT_DEVTYP_HANDLE = 6;     // File system handle.

                /// <summary>
                /// Bit flags for SetupDiGetClassDevs that are combined with |, as the Find methods
                /// do with DIGCF_PRESENT | DIGCF_ALLCLASSES (0x02 | 0x04 = 0x06).
                /// </summary>
                internal const int DIGCF_PRESENT = 0x00000002;
                internal const int DIGCF_DEVICEINTERFACE = 16;
                internal const int DIGCF_ALLCLASSES = 0x04;
                /// <summary>
                /// Flags for RegisterDeviceNotification: the recipient kind (window 0 or service
                /// 1), optionally plus 4 to receive every interface class rather than only the one
                /// in the filter.
                /// </summary>
                internal const int DEVICE_NOTIFY_ALL_INTERFACE_CLASSES = 4;
                internal const int DEVICE_NOTIFY_SERVICE_HANDLE = 1;
                internal const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;

                /// <summary>
                /// Property codes for SetupDiGetDeviceRegistryProperty; the Find methods read only
                /// SPDRP_DEVICEDESC.
                /// </summary>
                internal const int SPDRP_DEVICEDESC = 0x00000000;
                internal const int SPDRP_CLASSGUID = 0x00000008;
                internal const int SPDRP_FRIENDLYNAME = 0x0000000C;

                /// <summary>
                /// Win32 error code returned when a supplied buffer is too small for the data.
                /// </summary>
                internal const int ERROR_INSUFFICIENT_BUFFER = 122;

                /// <summary>
                /// Arguments for SetupDiOpenDevRegKey: global scope, the device's hardware key, and
                /// access limited to querying values.
                /// </summary>
                internal const uint DICS_FLAG_GLOBAL = 0x00000001;
                internal const uint DIREG_DEV = 0x00000001;
                internal const uint KEY_QUERY_VALUE = 0x00000001;

                /// <summary>
                /// GetDeviceName reads into BUFFER_SIZE bytes and strips the two-byte UTF-16
                /// terminator counted by utf16terminatorSize_bytes. ERROR_INVALID_DATA is what the
                /// property call reports when the property is not present.
                /// </summary>
                internal const int BUFFER_SIZE = 1024;
                internal const int ERROR_INVALID_DATA = 13;
                internal const int utf16terminatorSize_bytes = 2;
        

   //Find the USB Device

                    internal static bool FindUsbDevice(string vendorId, string productId, ref string deviceDesc, ref string deviceInstanceId, ref Guid classId)
                    {
                        
                        // Scans devices under the "USB" enumerator for an instance ID containing
                        // "USB\VID_{vendorId}&PID_{productId}". For vendorId "1234" and productId
                        // "ABCD" it looks for "USB\VID_1234&PID_ABCD". Returns true if any device
                        // matched; when none does, the ref parameters keep their incoming values.
                        bool returnValue = false;
                        
                        String className = @"USB";
                        

                        // The enumerator name is copied to unmanaged memory because
                        // SetupDiGetClassDevs takes it as a pointer. It is freed in finally.
                        IntPtr classNameBuffer = Marshal.StringToHGlobalAuto(className);
                        Guid classGuid=System.Guid.Empty;
                       IntPtr hDevInfo = new IntPtr();
                        try
                        {
                        hDevInfo = SetupDiGetClassDevs(ref classGuid, classNameBuffer, IntPtr.Zero, DIGCF_PRESENT | DIGCF_ALLCLASSES);   
                        
                        SP_DEVINFO_DATA DeviceInfoData=new SP_DEVINFO_DATA();
                             // cbSize must be set before the first enumeration call. The same
                             // struct is reused and overwritten for each index.
                             DeviceInfoData.cbSize = Marshal.SizeOf(DeviceInfoData);
                             int i = 0;
                             // Index i starts at 0, and the loop ends on the first false return,
                             // normally when the index passes the last device.
                             while (SetupDiEnumDeviceInfo(hDevInfo, i, ref DeviceInfoData))
                            {
                                 int requiredSize=0;
                                 // The buffer is sized from a 259-character string, and that
                                 // length is declared to SetupDiGetDeviceInstanceId as its
                                 // capacity in characters.
                                 string deviceInstanceIdTemp=new string('0',259);
                                IntPtr deviceInstanceIdTempPtr=Marshal.StringToHGlobalAuto(deviceInstanceIdTemp);
                                // On failure the buffer is freed and the device is skipped; the
                                // loop still moves on to the next index.
                                if (!SetupDiGetDeviceInstanceId(hDevInfo, ref DeviceInfoData, deviceInstanceIdTempPtr, deviceInstanceIdTemp.Length, ref requiredSize))
                                  {
                                    Console.WriteLine("SetupDiGetDeviceInstanceId() error");
                                    Marshal.FreeHGlobal(deviceInstanceIdTempPtr);
                                }
                                else
                                {
                                    // The ID is read back up to its terminating null. The
                                    // unmanaged buffer is freed at once in both branches, so
                                    // nothing is left allocated per iteration.
                                    deviceInstanceIdTemp=Marshal.PtrToStringAnsi(deviceInstanceIdTempPtr);
                                    Marshal.FreeHGlobal(deviceInstanceIdTempPtr);
                                    // string.Contains is ordinal and case-sensitive, so the IDs
                                    // must be passed in the letter case used in instance IDs.
                                    // Every match overwrites the outputs, so when several devices
                                    // match, the last one enumerated wins.
                                    if (deviceInstanceIdTemp.Contains(string.Format("USB\\VID_{0}&PID_{1}", vendorId, productId)))
                                    {
                                         // returnValue is set before the description is read. The
                                         // method therefore reports success even when the
                                         // description lookup below fails, and deviceDesc is then
                                         // left unchanged.
                                         returnValue = true;
                                        deviceInstanceId = deviceInstanceIdTemp;
                                        classId = DeviceInfoData.ClassGuid;
                                        int dataType = 0;
                                        String propBuffer= new string('0',259);
                                        IntPtr propBufferPtr=Marshal.StringToHGlobalAuto(propBuffer);
                                        Int32 propBufferSize=259;
                                        // propBufferSize serves as both the buffer size (259) and
                                        // the RequiredSize output, so after a successful call it
                                        // holds the byte count the property actually took.
                                        if (!SetupDiGetDeviceRegistryProperty(hDevInfo, ref DeviceInfoData, SPDRP_DEVICEDESC, ref dataType, propBufferPtr, propBufferSize, ref propBufferSize))
                                         {
                                             
                                             // The last error is read right after the failing
                                             // call, which SetLastError = true on the import makes
                                             // possible.
                                             if (Marshal.GetLastWin32Error() == ERROR_INVALID_DATA)
                                            {
                                                // Data is not present.
                                                 Console.WriteLine("Error invalid data");
                                             }
                                             else
                                            {
                                                Console.WriteLine("error");
                                             }
                                             Marshal.FreeHGlobal(propBufferPtr);
                                         }
                                         else
                                         {
                                         // Reads propBufferSize characters from the buffer as the
                                         // description. The buffer is freed before the value is
                                         // stored.
                                         propBuffer=Marshal.PtrToStringAnsi(propBufferPtr,propBufferSize);
                                         Marshal.FreeHGlobal(propBufferPtr);
                                        deviceDesc = propBuffer;

                                    }
                                    }

                                    
                                }

                                
                               
                                
                                i++;
                             }
                            
                        }
                        catch (Exception exc)
                        {

                            // Whether the scan ends normally or through this rethrow, the finally
                            // block runs and releases the device set and the enumerator string.
                            throw exc;
                        }
                        finally
                        {
                            // Clean up.
                            SetupDiDestroyDeviceInfoList(hDevInfo);
                            Marshal.FreeHGlobal(classNameBuffer);
                        }
                        // Tells only whether some device matched; the outputs hold the last match.
                        return returnValue;
                    } // FindUsbDevice().
                    
                    
                    
                    /// <summary>
                    /// Runs the same scan as FindUsbDevice over the "BTH" enumerator, but matches
                    /// the fixed substring "BTH\MS_BTHBRB" with no caller-supplied IDs. It returns
                    /// true if any present device has that substring in its instance ID, and fills
                    /// the ref outputs from the last such device.
                    /// </summary>
                    internal static bool FindBluetoothDevice( ref string deviceDesc,  ref string deviceInstanceId, ref Guid classId)
                    {
                       
                        
                        bool returnValue = false;
                        
                        
                        String className = @"BTH";
                        

                        IntPtr classNameBuffer = Marshal.StringToHGlobalAuto(className);
                        Guid classGuid=System.Guid.Empty;
                       IntPtr hDevInfo = new IntPtr();
                        try
                        {
                        hDevInfo = SetupDiGetClassDevs(ref classGuid, classNameBuffer, IntPtr.Zero, DIGCF_PRESENT | DIGCF_ALLCLASSES);   
                        
                        SP_DEVINFO_DATA DeviceInfoData=new SP_DEVINFO_DATA();
                             DeviceInfoData.cbSize = Marshal.SizeOf(DeviceInfoData);
                             int i = 0;
                             while (SetupDiEnumDeviceInfo(hDevInfo, i, ref DeviceInfoData))
                            {
                                 int requiredSize=0;
                                 string deviceInstanceIdTemp=new string('0',259);
                                IntPtr deviceInstanceIdTempPtr=Marshal.StringToHGlobalAuto(deviceInstanceIdTemp);
                                if (!SetupDiGetDeviceInstanceId(hDevInfo, ref DeviceInfoData, deviceInstanceIdTempPtr, deviceInstanceIdTemp.Length, ref requiredSize))
                                  {
                                    Console.WriteLine("SetupDiGetDeviceInstanceId() error");
                                    Marshal.FreeHGlobal(deviceInstanceIdTempPtr);
                                }
                                else
                                {
                                    deviceInstanceIdTemp=Marshal.PtrToStringAnsi(deviceInstanceIdTempPtr);
                                    Marshal.FreeHGlobal(deviceInstanceIdTempPtr);
                                    // With no placeholders, string.Format returns the pattern
                                    // unchanged, so this is a plain substring test.
                                    if (deviceInstanceIdTemp.Contains(string.Format("BTH\\MS_BTHBRB")))
                                    {
                                         returnValue = true;
                                        deviceInstanceId = deviceInstanceIdTemp;
                                        classId = DeviceInfoData.ClassGuid;
                                        int dataType = 0;
                                        String propBuffer= new string('0',259);
                                        IntPtr propBufferPtr=Marshal.StringToHGlobalAuto(propBuffer);
                                        Int32 propBufferSize=259;
                                        // As in FindUsbDevice, a failed description read still
                                        // leaves returnValue true.
                                        if (!SetupDiGetDeviceRegistryProperty(hDevInfo, ref DeviceInfoData, SPDRP_DEVICEDESC, ref dataType, propBufferPtr, propBufferSize, ref propBufferSize))
                                         {
                                             
                                             if (Marshal.GetLastWin32Error() == ERROR_INVALID_DATA)
                                            {
                                                // Data is not present.
                                                 Console.WriteLine("Error invalid data");
                                             }
                                             else
                                            {
                                                Console.WriteLine("error");
                                             }
                                             Marshal.FreeHGlobal(propBufferPtr);
                                         }
                                         else
                                         {
                                         propBuffer=Marshal.PtrToStringAnsi(propBufferPtr,propBufferSize);
                                         Marshal.FreeHGlobal(propBufferPtr);
                                        deviceDesc = propBuffer;

                                    }
                                    }

                                    
                                }

                                
                               
                                
                                i++;
                             }
                            
                        }
                        catch (Exception exc)
                        {

                            throw exc;
                        }
                        finally
                        {
                            // Clean up.
                            SetupDiDestroyDeviceInfoList(hDevInfo);
                            Marshal.FreeHGlobal(classNameBuffer);
                        }
                        return returnValue;
                    } // FindBluetoothDevice().
                    
                    
                 //Find ComPort
                 internal static bool FindComPort(string vendorId, string productId, ref string deviceDesc, ref string deviceInstanceId, ref Guid classId,ref string devName)
                 {
                        
                         // Scans the enumerator named in className for an instance ID containing
                         // "VID_{vendorId}+PID_{productId}", joined by '+' rather than the '&'
                         // used by FindUsbDevice. For "1234" and "ABCD" it looks for
                         // "VID_1234+PID_ABCD". Besides the outputs of FindUsbDevice, it returns
                         // the port name through devName.
                         bool returnValue = false;
                         
                         String className = @"FTDIBUS";
                         
 
                         IntPtr classNameBuffer = Marshal.StringToHGlobalAuto(className);
                         Guid classGuid=System.Guid.Empty;
                        IntPtr hDevInfo = new IntPtr();
                         try
                         {
                         hDevInfo = SetupDiGetClassDevs(ref classGuid, classNameBuffer, IntPtr.Zero, DIGCF_PRESENT | DIGCF_ALLCLASSES);   
                         
                         SP_DEVINFO_DATA DeviceInfoData=new SP_DEVINFO_DATA();
                              DeviceInfoData.cbSize = Marshal.SizeOf(DeviceInfoData);
                              int i = 0;
                              while (SetupDiEnumDeviceInfo(hDevInfo, i, ref DeviceInfoData))
                             {
                                  int requiredSize=0;
                                  string deviceInstanceIdTemp=new string('0',259);
                                 IntPtr deviceInstanceIdTempPtr=Marshal.StringToHGlobalAuto(deviceInstanceIdTemp);
                                 if (!SetupDiGetDeviceInstanceId(hDevInfo, ref DeviceInfoData, deviceInstanceIdTempPtr, deviceInstanceIdTemp.Length, ref requiredSize))
                                   {
                                     Console.WriteLine("SetupDiGetDeviceInstanceId() error");
                                     Marshal.FreeHGlobal(deviceInstanceIdTempPtr);
                                 }
                                 else
                                 {
                                     deviceInstanceIdTemp=Marshal.PtrToStringAnsi(deviceInstanceIdTempPtr);
                                     Marshal.FreeHGlobal(deviceInstanceIdTempPtr);
                                     // Uses the same ordinal, case-sensitive Contains as
                                     // FindUsbDevice.
                                     if (deviceInstanceIdTemp.Contains(string.Format("VID_{0}+PID_{1}", vendorId,productId)))
                                     {

                                         // GetDeviceName needs the live set and element, so it is
                                         // called while hDevInfo is still open and before any
                                         // outputs are set. If it throws, none of this device's
                                         // outputs are written, and the exception leaves the
                                         // method after finally frees the set.
                                         devName = GetDeviceName(hDevInfo, DeviceInfoData);
                                         returnValue = true;
                                         deviceInstanceId = deviceInstanceIdTemp;
                                         classId = DeviceInfoData.ClassGuid;

                                         int dataType = 0;
                                         String propBuffer= new string('0',259);
                                         IntPtr propBufferPtr=Marshal.StringToHGlobalAuto(propBuffer);
                                         Int32 propBufferSize=259;
                                         if (!SetupDiGetDeviceRegistryProperty(hDevInfo, ref DeviceInfoData, SPDRP_DEVICEDESC, ref dataType, propBufferPtr, propBufferSize, ref propBufferSize))
                                          {
                                              
                                              if (Marshal.GetLastWin32Error() == ERROR_INVALID_DATA)
                                             {
                                                 // Data is not present.
                                                  Console.WriteLine("Error invalid data");
                                              }
                                              else
                                             {
                                                 Console.WriteLine("error");
                                              }
                                              Marshal.FreeHGlobal(propBufferPtr);
                                          }
                                          else
                                          {
                                          propBuffer=Marshal.PtrToStringAnsi(propBufferPtr,propBufferSize);
                                          Marshal.FreeHGlobal(propBufferPtr);
                                         deviceDesc = propBuffer;

                                     }
                                     }

                                     
                                 }

                                 
                                
                                 
                                 i++;
                              }
                             
                         }
                         catch (Exception exc)
                         {

                             throw exc;
                         }
                         finally
                         {
                             // Clean up.
                             SetupDiDestroyDeviceInfoList(hDevInfo);
                             Marshal.FreeHGlobal(classNameBuffer);
                         }
                         return returnValue;
                     } // FindComPort().
                    
                    /// <summary>
                    /// Opens the device's hardware registry key, reads its "PortName" value into a
                    /// 1024-byte buffer and decodes it as UTF-16. It throws if the key cannot be
                    /// opened or the value cannot be read. Once the key is open, finally closes it.
                    /// </summary>
                    internal static string GetDeviceName(IntPtr pDevInfoSet, DeviceManagement.SP_DEVINFO_DATA deviceInfoData)
                    {
                        // Open registry key: HKLM\SYSTEM\CurrentControlSet\Enum\USB\{VID_XXXX&PID_YYYY}\{SerialNumber}\Device Parameters.
                        IntPtr m_hRegKey = SetupDiOpenDevRegKey(
                                                                pDevInfoSet,
                                                                ref deviceInfoData,
                                                                DIREG_DEV,
                                                                0,
                                                                1,
                                                                KEY_QUERY_VALUE);

                        // A zero handle means the key could not be opened. Nothing has been
                        // allocated yet, so the method throws straight away.
                        if (m_hRegKey == IntPtr.Zero)
                        {

                            throw new Exception("Failed to open a registry key for device-specific configuration information");
                        }


                        // m_valueSize_bytes starts as the capacity (1024), and RegQueryValueEx
                        // replaces it with the number of bytes written.
                        Byte[] m_pValueData = new Byte[BUFFER_SIZE];
                        UInt32 m_valueSize_bytes = (UInt32)(m_pValueData.Length);

                        // Obtain the device name value.
                        // In the case of COM port, this is "PortName" string value.
                        try
                        {

                            UInt32 pType = 0;
                            Int32 result = RegQueryValueEx(
                                                           m_hRegKey,
                                                           "PortName",
                                                           0,
                                                           out pType,
                                                           m_pValueData,
                                                           ref m_valueSize_bytes
                                                          );

                            // Any nonzero result, including a value too long for the buffer, makes
                            // the method throw. The message names the device's class GUID, not its
                            // instance.
                            if (result != 0)
                                throw new Exception("Can not read registry value PortName for device " + deviceInfoData .ClassGuid );


                        }
                        finally
                        {
                            // Closing in finally releases the key handle whether or not the read
                            // succeeded; the close result is not inspected.
                            Int32 result = RegCloseKey(m_hRegKey);
                        }

                        // The name is a null-terminated Unicode string.
                        // Value data = BufferSize_bytes - terminator size in bytes.
                         var result2 = System.Text.Encoding.Unicode.GetString(m_pValueData, 0, (int)(m_valueSize_bytes) - utf16terminatorSize_bytes);
                        // The byte count minus the 2-byte terminator gives the name. "COM3" is
                        // stored as 10 bytes (4 characters × 2, plus 2), so GetString decodes 8
                        // bytes to "COM3".
                        return result2;

                    }



          

    } // DeviceManagement class.

/// <summary>
/// Entry class of the Windows Forms application.
/// </summary>
static class Program
{
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Counts running processes whose name equals the entry assembly's file name without
        // extension. This process is one of them, so a count above 1 means another copy is
        // running. Matching is by name alone, so any process with that name counts.
        if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetEntryAssembly().Location)).Count() > 1)
        {
            MessageBox.Show("Application already running.");
            // Kill ends this process as soon as the message box closes, so the form below is never
            // created.
            Process.GetCurrentProcess().Kill();
        }
        
        // Both settings must be applied before the first window is created. Application.Run then
        // blocks, running the message loop until MainForm closes; the [STAThread] attribute on
        // Main gives Windows Forms the single-threaded apartment it needs.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
        
    }
}
}
