/*
 * Wraps a native USB HID library that ships in 32-bit and 64-bit builds, choosing the build at
 * each call by process pointer size and turning its boolean and integer results into ErrorStatus
 * codes, logging exceptions instead of throwing them. Device listing asks the native side for a
 * count, then fetches each entry by index, converts it into a DeviceInfo, decodes its version text
 * in either of two formats, and drops disconnected devices. Reads and writes first consult a
 * shared INI file of device claims, so a device held by another AppID is left alone. All log
 * output goes through the native logger, tagged with the calling type, method and line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace GALLARIA
{
    /// <summary>
    /// Each instance holds one owning device, but nearly every member is static, so the native
    /// library, the claim INI file and the two held callback delegates are shared across all
    /// instances.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Serializable]
    class USB_HID
    {
        private USB_Device Parent;


        //Native USB DLL access variables
        private const string _32_DLL = "PKTUSB32.dll";
        private const string _64_DLL = "PKTUSB64.dll";

        /// <summary>
        /// Native export names, each shared by a 32-bit and a 64-bit import, so the two
        /// declarations of a pair always bind the same function name.
        /// </summary>
        private const string EP_ByteToHexString = "ByteToHexString";
        private const string EP_CloseDevice = "CloseDevice";
        private const string EP_DataBufferSize = "DataBufferSize";
        private const string EP_DeviceChanged = "DeviceChanged";        
        private const string EP_GetPKTDeviceFromList = "GetPKTDeviceFromList";
        private const string EP_GetPKTDeviceList = "GetPKTDeviceList";
        private const string EP_GetVersion = "GetVersion";
        private const string EP_GetVersionString = "GetVersionString";
        private const string EP_InitPKTUSB = "InitPKTUSB";
        private const string EP_NumberOfPKTDevices = "NumberOfPKTDevices";
        private const string EP_OpenDevice = "OpenDevice";
        private const string EP_PktUsbClean = "PktUsbClean";
        private const string EP_ReadData = "ReadData";
        private const string EP_StartLog = "StartLog";
        private const string EP_StopLog = "StopLog";
        private const string EP_WriteData = "WriteData";
        private const string EP_WriteLog = "WriteLog";
        private const string EP_SetDataEventCallback = "SetDataEventCallback";
        private const string EP_SetDeviceEventCallback = "SetDeviceEventCallback";

        /// <summary>
        /// Level values passed to the native logger. Each is a distinct power of two, and
        /// WriteLogData always logs at WriteLog_Data.
        /// </summary>
        internal const UInt16 WriteLog_Info = 1;
        internal const UInt16 WriteLog_Error = 2;
        internal const UInt16 WriteLog_Debug = 8;
        internal const UInt16 WriteLog_Data = 32;

        /// <summary>
        /// Bit flags tested against PKTHID_ATTRIBUTES.DeviceStatus. A status of 3 sets both, so a
        /// device can be connected and open at once.
        /// </summary>
        internal const UInt16 PKT_DEVICE_CONNECTED = 1;
        internal const UInt16 PKT_DEVICE_OPEN = 2;

        /// <summary>
        /// Control characters of the structured version format. A first character of 0x0E or 0x10
        /// selects that format, and 0x0F or 0x03 ends the scan.
        /// </summary>
        private const char NewVersionPacketStart = '\x0E';
        private const char NewVersionPacketEnd = '\x0F';
        private const char NewVersionEnd = '\x03';
        /// <summary>
        /// 0x10 only ever moves the parser from 'no field yet' to the first field. A later 0x10 has
        /// no effect.
        /// </summary>
        private const char NewVersionArgSeparator = '\x10';
        private const char Param1Sep = '\x11';
        private const char Param2Sep = '\x12';
        private const char Param3Sep = '\x13';
        private const char Param4Sep = '\x14';
        private const char Param5Sep = '\x15';
        private const char Param6Sep = '\x16';
        private const char Param7Sep = '\x17';

        /// <summary>
        /// Mirrors the native attribute record field for field, in sequential layout with UTF-16
        /// string pointers. Changing the order, the integer types or the string marshaling
        /// misaligns every field the native side fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct PKTHID_ATTRIBUTES
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            internal string DevicePath;
            internal UInt16 VendorID;
            internal UInt16 ProductID;
            internal UInt16 UsagePage;
            [MarshalAs(UnmanagedType.LPWStr)]
            internal string VersionString;
            /// <summary>
            /// Bit set made of PKT_DEVICE_CONNECTED and PKT_DEVICE_OPEN.
            /// </summary>
            internal UInt16 DeviceStatus;
        };


        /// <summary>
        /// Registers a native callback for a device path. These callback imports use StdCall while
        /// the other imports use Cdecl; on a 32-bit process a mismatched calling convention
        /// corrupts the stack.
        /// </summary>
        [DllImport(_32_DLL, EntryPoint = EP_SetDeviceEventCallback, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void _32_setDeviceEventCallback([MarshalAs(UnmanagedType.LPWStr)] string device, DeviceEventCallback callback);
        [DllImport(_64_DLL, EntryPoint = EP_SetDeviceEventCallback, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void _64_setDeviceEventCallback([MarshalAs(UnmanagedType.LPWStr)] string device, DeviceEventCallback callback);
        /// <summary>
        /// Delegate type the native side calls with a device path. It is marshaled to an unmanaged
        /// function pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DeviceEventCallback([MarshalAs(UnmanagedType.LPWStr)] string device);

        [DllImport(_32_DLL, EntryPoint = EP_SetDataEventCallback, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void _32_setDataEventCallback([MarshalAs(UnmanagedType.LPWStr)] string device, DataEventCallback callback);
        [DllImport(_64_DLL, EntryPoint = EP_SetDataEventCallback, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void _64_setDataEventCallback([MarshalAs(UnmanagedType.LPWStr)] string device, DataEventCallback callback);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DataEventCallback([MarshalAs(UnmanagedType.LPWStr)] string device);

        /// <summary>
        /// Returns a pointer to UTF-16 text, which GetVersion copies into a managed string with
        /// PtrToStringUni.
        /// </summary>
        [DllImport(_32_DLL, EntryPoint = EP_GetVersion, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _32_getVersion();
        [DllImport(_64_DLL, EntryPoint = EP_GetVersion, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _64_getVersion();

        [DllImport(_32_DLL, EntryPoint = EP_ByteToHexString, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _32_byteToHexString([MarshalAs(UnmanagedType.LPArray)] byte[] data, Int32 length);
        [DllImport(_64_DLL, EntryPoint = EP_ByteToHexString, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _64_byteToHexString([MarshalAs(UnmanagedType.LPArray)] byte[] data, Int32 length);

        [DllImport(_32_DLL, EntryPoint = EP_GetVersionString, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _32_getVersionString([MarshalAs(UnmanagedType.LPWStr)] string FileName);
        [DllImport(_64_DLL, EntryPoint = EP_GetVersionString, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _64_getVersionString([MarshalAs(UnmanagedType.LPWStr)] string FileName);

        [DllImport(_32_DLL, EntryPoint = EP_StartLog, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_startLog(
                [MarshalAs(UnmanagedType.LPWStr)] string FileName, 
                bool Append,  
                UInt16 LogLevel);
        [DllImport(_64_DLL, EntryPoint = EP_StartLog, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_startLog(
                [MarshalAs(UnmanagedType.LPWStr)] string FileName,
                bool Append,
                UInt16 LogLevel);
        [DllImport(_32_DLL, EntryPoint = EP_StopLog, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_stopLog();
        [DllImport(_64_DLL, EntryPoint = EP_StopLog, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_stopLog();

        [DllImport(_32_DLL, EntryPoint = EP_WriteLog, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_writeLog(
                [MarshalAs(UnmanagedType.LPWStr)] string Message,
                UInt16 Level,
                [MarshalAs(UnmanagedType.LPWStr)] string ModuleName);
        [DllImport(_64_DLL, EntryPoint = EP_WriteLog, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_writeLog(
                [MarshalAs(UnmanagedType.LPWStr)]string Message,
                UInt16 Level,
                [MarshalAs(UnmanagedType.LPWStr)] string ModuleName);

        [DllImport(_32_DLL, EntryPoint = EP_GetPKTDeviceList, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_getPKTDeviceList(ref PKTHID_ATTRIBUTES[] DeviceList);
        [DllImport(_64_DLL, EntryPoint = EP_GetPKTDeviceList, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_getPKTDeviceList(ref PKTHID_ATTRIBUTES[] DeviceList);

        /// <summary>
        /// Fills one attribute record by zero-based index. The index range comes from
        /// NumberOfPKTDevices.
        /// </summary>
        [DllImport(_32_DLL, EntryPoint = EP_GetPKTDeviceFromList, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_getPKTDeviceFromList(int index, ref PKTHID_ATTRIBUTES DeviceInfo);
        [DllImport(_64_DLL, EntryPoint = EP_GetPKTDeviceFromList, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_getPKTDeviceFromList(int index, ref PKTHID_ATTRIBUTES DeviceInfo);

        [DllImport(_32_DLL, EntryPoint = EP_NumberOfPKTDevices, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int _32_numberOfPKTDevices();
        [DllImport(_64_DLL, EntryPoint = EP_NumberOfPKTDevices, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int _64_numberOfPKTDevices();

        [DllImport(_32_DLL, EntryPoint = EP_InitPKTUSB, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_initPKTUSB();
        [DllImport(_64_DLL, EntryPoint = EP_InitPKTUSB, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_initPKTUSB();

        [DllImport(_32_DLL, EntryPoint = EP_PktUsbClean, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_pktUsbClean();
        [DllImport(_64_DLL, EntryPoint = EP_PktUsbClean, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_pktUsbClean();

        [DllImport(_32_DLL, EntryPoint = EP_DataBufferSize, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int _32_dataBufferSize();
        [DllImport(_64_DLL, EntryPoint = EP_DataBufferSize, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int _64_dataBufferSize();

        [DllImport(_32_DLL, EntryPoint = EP_WriteData, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_writeData([MarshalAs(UnmanagedType.LPWStr)] string device, [MarshalAs(UnmanagedType.LPArray)] byte[] data, Int32 length);
        [DllImport(_64_DLL, EntryPoint = EP_WriteData, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_writeData([MarshalAs(UnmanagedType.LPWStr)] string device, [MarshalAs(UnmanagedType.LPArray)] byte[] data, Int32 length);

        /// <summary>
        /// Fills the given array and returns the number of bytes read, which ReadData uses as its
        /// copy bound.
        /// </summary>
        [DllImport(_32_DLL, EntryPoint = EP_ReadData, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int _32_readData([MarshalAs(UnmanagedType.LPWStr)] string device,  [MarshalAs(UnmanagedType.LPArray)] byte[] data);
        [DllImport(_64_DLL, EntryPoint = EP_ReadData, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int _64_readData([MarshalAs(UnmanagedType.LPWStr)] string device, [MarshalAs(UnmanagedType.LPArray)] byte[] data);

        [DllImport(_32_DLL, EntryPoint = EP_CloseDevice, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_closeDevice([MarshalAs(UnmanagedType.LPWStr)] string DevicePath);
        [DllImport(_64_DLL, EntryPoint = EP_CloseDevice, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_closeDevice([MarshalAs(UnmanagedType.LPWStr)] string DevicePath);

        [DllImport(_32_DLL, EntryPoint = EP_OpenDevice, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_openDevice([MarshalAs(UnmanagedType.LPWStr)] string DevicePath);

        [DllImport(_64_DLL, EntryPoint = EP_OpenDevice, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_openDevice([MarshalAs(UnmanagedType.LPWStr)] string DevicePath);

        /// <summary>
        /// The return value reports whether a change happened, and the ref argument receives a
        /// status word.
        /// </summary>
        [DllImport(_32_DLL, EntryPoint = EP_DeviceChanged, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _32_deviceChanged([MarshalAs(UnmanagedType.LPWStr)] string DevicePath, ref UInt16 Status);
        [DllImport(_64_DLL, EntryPoint = EP_DeviceChanged, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _64_deviceChanged([MarshalAs(UnmanagedType.LPWStr)] string DevicePath, ref UInt16 Status);
        
        
        /// <summary>
        /// Shared INI store of device claims. It lives under section ClaimedDevices, keyed by
        /// device path, with the claiming AppID as the value, and is opened once when the type is
        /// first used.
        /// </summary>
        static INI DeviceINI = new INI(GALLARIA_Class.deviceIniFile);



        /// <summary>
        /// Only stores the owning device. No native call happens here, so creating an instance does
        /// not load the DLL.
        /// </summary>
        public USB_HID(USB_Device parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// A device counts as claimed only when another AppID holds it. A missing key, or a key
        /// holding this application's AppID, both give false, so the owner can still read and
        /// write.
        /// </summary>
        internal
            static bool IsDeviceClaimed(string Device)
        {
            var key = DeviceINI.ReadKey("ClaimedDevices", Device);
            if (key == null)
                return false;
            else
                return key.Value != GALLARIA_Class.AppID;
        }

        /// <summary>
        /// With c true, records this AppID as the claimant of the path. With c false, scans every
        /// section and deletes only keys whose name is the path and whose value is this AppID, so
        /// another application's claim on the same path stays.
        /// </summary>
        internal
            static void ClaimDevice(string Device, bool c)
        {
            if (c)
            {
                DeviceINI.Write("ClaimedDevices", Device, GALLARIA_Class.AppID);
            }
            else
            { 
                foreach (INI.iSection section in DeviceINI.GetAllSections())
                {
                    foreach (INI.iKey k in section.Keys)
                    {
                        if (k.Name.Equals(Device) && k.Value.Equals(GALLARIA_Class.AppID))
                        {
                            DeviceINI.DeleteKey(section.Name, k.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores a delegate bound to callback in a static field, keeping the callback reachable
        /// from managed code while native code holds only its function pointer. Otherwise the
        /// garbage collector could reclaim it, and a later native call would jump into collected
        /// code. Each call replaces the reference held before.
        /// </summary>
        private static void setDeviceEventCallback([MarshalAs(UnmanagedType.LPWStr)] string device, DeviceEventCallback callback)
        {
            RefDeviceEventCallback = callback.Invoke;
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one. Every private wrapper
            // below uses this same test to pick the 64-bit or 32-bit import.
            if (IntPtr.Size == 8)
                _64_setDeviceEventCallback(device, callback);
            else
                _32_setDeviceEventCallback(device, callback);
        }

        /// <summary>
        /// Failures such as a missing DLL or entry point are logged as errors and not thrown. The
        /// caller gets no return value telling it whether registration worked.
        /// </summary>
        internal
            static void SetDeviceEventCallback(string device, DeviceEventCallback callback)
        {
            try
            {
                setDeviceEventCallback(device, callback);
                WriteLog(WriteLog_Debug, "Set device event callback");
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
        }

        /// <summary>
        /// Same pattern as setDeviceEventCallback: the delegate is held in RefDataEventCallback
        /// before its pointer is handed to the native side.
        /// </summary>
        private static void setDataEventCallback([MarshalAs(UnmanagedType.LPWStr)] string device, DataEventCallback callback)
        {
            RefDataEventCallback = callback.Invoke;
            if (IntPtr.Size == 8)
                _64_setDataEventCallback(device, callback);
            else
                _32_setDataEventCallback(device, callback);
        }

        internal
            static void SetDataEventCallback(string device, DataEventCallback callback)
        {
            try
            {
                setDataEventCallback(device,  callback);
                WriteLog(WriteLog_Debug, "Set data event callback");
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); } 
        }

        /// <summary>
        /// Static holders keeping the most recently registered callbacks reachable. This class
        /// writes them but never calls them.
        /// </summary>
        static DataEventCallback RefDataEventCallback;
        static DeviceEventCallback RefDeviceEventCallback;

        private static IntPtr getVersion()
        {
            if (IntPtr.Size == 8)    
                return _64_getVersion();
            else
                return _32_getVersion();            
        }

        /// <summary>
        /// If the native version text contains 'error' in any letter case, falls back to the file
        /// version of the DLL for the current bitness, giving text such as 'PKTUSB64.dll Version_'
        /// followed by that version. A null pointer from the native call makes ToLower throw, so
        /// the result is then null.
        /// </summary>
        internal
            static string GetVersion()
        {
            try
            {
                string res = Marshal.PtrToStringUni(getVersion());
                if (res.ToLower().Contains("error"))
                {
                    string dll = _32_DLL;
                    if (IntPtr.Size == 8) dll = _64_DLL;
                    // The bare DLL name is resolved against the current directory. If the file is
                    // not there, GetVersionInfo throws and the method returns null.
                    FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(dll);
                    res = dll + " Version_" + fileVersionInfo.FileVersion;
                }
                WriteLog(WriteLog_Debug, "Got PKTUSB DLL Version: " + res);
                return res;
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString());  }
            return null;
        }

        private static IntPtr byteToHexString(byte[] data, Int32 length)
        {
            if (IntPtr.Size == 8)
                return _64_byteToHexString(data, length);
            else
                return _32_byteToHexString(data, length);
        }

        /// <summary>
        /// Hands the whole array and its length to the native converter and copies back its UTF-16
        /// result. A null array throws on Data.Length, and the method returns null.
        /// </summary>
        internal
            static string ByteToHexString(byte[] Data)
        {

            try
            {
                string res = Marshal.PtrToStringUni(byteToHexString(Data, Data.Length));
                WriteLog(WriteLog_Debug, "Converted byte array to HEX string.");
                return res;
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return null;
        }

        private static IntPtr getVersionString([MarshalAs(UnmanagedType.LPWStr)] string FileName)
        {
            if (IntPtr.Size == 8)
                return _64_getVersionString(FileName);
            else
                return _32_getVersionString(FileName);
        }

        /// <summary>
        /// Returns the native text for the named file unchanged, or null when the call throws.
        /// Unlike GetVersion, it neither logs success nor checks for error text.
        /// </summary>
        internal
            static string GetVersionString(string FileName)
        {

            try
            {
                return Marshal.PtrToStringUni(getVersionString(FileName));
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return null;
        }

        private static bool startLog(
                [MarshalAs(UnmanagedType.LPWStr)] string FileName,
                bool Append,
                UInt16 LogLevel)
        {
            if (IntPtr.Size == 8)
                return _64_startLog(FileName, Append, LogLevel);
            else
                return _32_startLog(FileName, Append, LogLevel);
        }

        /// <summary>
        /// Maps the native result to a status: true gives Succeeded, false gives Failed, and an
        /// exception from loading or calling the DLL gives DLLAccessFailed. The success message is
        /// written after the log has started, so it can go into the new log.
        /// </summary>
        internal
            static int StartLog(
                [MarshalAs(UnmanagedType.LPWStr)] string FileName,
                bool Append,
                UInt16 LogLevel)
        {
            try
            {
                if (startLog(FileName, Append, LogLevel))
                {
                    WriteLog(WriteLog_Info, "Logging PKTUSB DLL started");
                    return ErrorStatus.Succeeded;
                }
                else
                {
                    WriteLog(WriteLog_Error, "Starting logging PKTUSB DLL failed");
                    return ErrorStatus.Failed;
                }
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return ErrorStatus.DLLAccessFailed;
        }

        private static bool stopLog()
        {
            if (IntPtr.Size == 8)
                return _64_stopLog();
            else
                return _32_stopLog();

        }

        /// <summary>
        /// Same status mapping as StartLog, but writes no log line for either outcome.
        /// </summary>
        internal
            static int StopLog()
        {
            try
            {
                if (stopLog())
                {
                    return ErrorStatus.Succeeded;
                }
                else {
                    return ErrorStatus.Failed; }
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return ErrorStatus.DLLAccessFailed;
        }

        private static bool writeLog(
                [MarshalAs(UnmanagedType.LPWStr)] string Message,
                UInt16 Level,
                [MarshalAs(UnmanagedType.LPWStr)] string ModuleName)
        {
            if (IntPtr.Size == 8)
                return _64_writeLog(Message, Level, ModuleName);
            else
                return _32_writeLog(Message, Level, ModuleName);
        }

        /// <summary>
        /// When CalledFrom is empty, builds a prefix from the caller one stack frame up, such as
        /// 'Namespace.Type.Method(Line: 42): '. The line number is 0 when no debug symbols are
        /// available. Every message goes out under module name GALLARIA___. Any failure, including
        /// a missing DLL or a null CalledFrom, returns false instead of throwing, so the catch
        /// blocks of this class can call it without raising a second exception.
        /// </summary>
        internal
            static bool WriteLog(UInt16 Level, string Message, string CalledFrom = "")
        {
            try
            {
                if (CalledFrom.Equals(""))
                { 
                    // Frame 1 is the method that called WriteLog, not WriteLog itself. Passing
                    // true asks for file and line information.
                    StackFrame frame = new StackFrame(1, true);
                    System.Reflection.MethodBase t = frame.GetMethod();
                    string name = t.DeclaringType.ToString();
                    string met = t.Name;
                    string line = frame.GetFileLineNumber().ToString();
                    CalledFrom = name + "." + met + "(Line: " + line + "): ";
                }

                // The caller prefix is placed in front of the message text, and the module tag is
                // passed separately to the native logger.
                return writeLog(CalledFrom + Message, Level, "GALLARIA___");
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Logs the message as given, with no caller prefix, under module name USERS_APP___. This
        /// keeps external messages apart from GALLARIA___ ones in the same log.
        /// </summary>
        internal
            static bool WriteLogExtern(UInt16 Level, string Message)
        {
            try
            {
                return writeLog(Message, Level, "USERS_APP___");
            }
            catch(Exception) { return false; }
        }

        /// <summary>
        /// Logs only the byte count, never the bytes. For example, 'Received' with 5 bytes becomes
        /// 'Received (5 bytes)' at level WriteLog_Data. Returns false without logging when data is
        /// null or empty.
        /// </summary>
        internal
            static bool WriteLogData(string Message, byte[] Data, string CalledFrom = "")
        {
            if (Data != null && Data.Length > 0)
            {
                // The prefix is built here and not left to WriteLog because frame 1 seen from
                // WriteLog would name WriteLogData instead of the real caller.
                if (CalledFrom.Equals(""))
                {
                    // Get call stack
                    StackFrame  frame = new StackFrame(1, true);

                    // Get calling method name
                    System.Reflection.MethodBase t = frame.GetMethod();
                    string name = t.DeclaringType.ToString();
                    string met = t.Name;

                    // Get calling file line number
                    string line = frame.GetFileLineNumber().ToString();

                    CalledFrom = name + "." + met + "(Line: " + line + "): ";
                }

                string msg = Message + " (" + Data.Length.ToString() + " bytes)";
                return WriteLog(WriteLog_Data, msg, CalledFrom);
            }
            else
                return false;
        }

        private static bool getPKTDeviceList(ref PKTHID_ATTRIBUTES[] DeviceList)
        {
            if (IntPtr.Size == 8)
                return _64_getPKTDeviceList(ref DeviceList);
            else
                return _32_getPKTDeviceList(ref DeviceList);
        }

        /// <summary>
        /// Lists connected devices without the usage-page filter that GetPKTDeviceList applies. A
        /// count of zero or less gives an empty list. Entries whose conversion threw come back null
        /// and are skipped.
        /// </summary>
        internal
            static List<GALLARIA_Class.DeviceInfo> GetPKTDeviceListBL()
        {
            try
            {
                List<GALLARIA_Class.DeviceInfo> list = new List<GALLARIA_Class.DeviceInfo>();
                int Num = NumberOfPKTDevices();
                for (int index = 0; index < Num; index++)
                {
                    GALLARIA_Class.DeviceInfo d = GetPKTDeviceFromList(index);

                    if (d != null)
                     { if(d.IsConnected)
                        list.Add(d);
                     }
                }
                return list;
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return null;
        }

        /// <summary>
        /// Like GetPKTDeviceListBL, but also keeps only devices whose usage page is in
        /// GALLARIA_Class.UsagePageFilter; a null filter admits every connected device. The count
        /// and the per-index reads are separate native calls, so the loop relies on the count taken
        /// when it starts.
        /// </summary>
        internal
            static List<GALLARIA_Class.DeviceInfo> GetPKTDeviceList()
        {
            try
            {
                List<GALLARIA_Class.DeviceInfo> list = new List<GALLARIA_Class.DeviceInfo>();
                int Num = NumberOfPKTDevices();
                for (int index = 0; index < Num; index++)
                {
                    GALLARIA_Class.DeviceInfo d = GetPKTDeviceFromList(index);

                    if (d != null)
                    {
                        if (d.IsConnected)
                        {
                            if (GALLARIA_Class.UsagePageFilter == null || GALLARIA_Class.UsagePageFilter.Contains(d.UsagePage))
                                list.Add(d);
                        }
                    }
                }
                return list;
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return null;
        }

        private static bool getPKTDeviceFromList(int index, ref PKTHID_ATTRIBUTES DeviceInfo)
        {
            if (IntPtr.Size == 8)
                return _64_getPKTDeviceFromList(index, ref DeviceInfo);
            else
                return _32_getPKTDeviceFromList(index, ref DeviceInfo);
        }

        /// <summary>
        /// Converts the native attributes at one index into a DeviceInfo and splits VersionString
        /// into named fields in one of two formats. Any exception, including one from a null
        /// VersionString, is logged and gives null, which both list methods skip.
        /// </summary>
        private static GALLARIA_Class.DeviceInfo GetPKTDeviceFromList(int index)
        {
            try
            {
                PKTHID_ATTRIBUTES info = new PKTHID_ATTRIBUTES();

                getPKTDeviceFromList(index, ref info);

                GALLARIA_Class.DeviceInfo d = new GALLARIA_Class.DeviceInfo();

                d.DevicePath = info.DevicePath;
                d.VendorID = info.VendorID;
                d.ProductID = info.ProductID;
                d.UsagePage = info.UsagePage;
                // A status of 2 alone gives IsOpened true and IsConnected false. Such a device is
                // then dropped by both list methods.
                d.IsOpened = (info.DeviceStatus & PKT_DEVICE_OPEN) != 0;
                d.IsConnected = (info.DeviceStatus & PKT_DEVICE_CONNECTED) != 0;
                d.VersionString = info.VersionString;

                // Every parsed field starts empty, so the structured parser can append to it
                // character by character, and fields the text lacks read as empty, not null.
                d.Copyright = "";
                d.FirmwareVersion = "";
                d.FirmwareDate = "";
                d.BootloaderVersion = "";
                d.ProductCode = "";
                d.ProductNumber = "";
                d.SerialNumber = "";

                // Structured format: needs at least two characters and a first character of 0x0E
                // or 0x10. That first character is itself skipped, because the scan starts at
                // index 1.
                if (d.VersionString.Length > 1
                    && (d.VersionString[0] == NewVersionPacketStart || d.VersionString[0] == NewVersionArgSeparator))
                {

                    int argId = 0;
                    string v = "";
                    for (int c = 1; c < d.VersionString.Length; c++)
                    {
                        // The scan stops at 0x0F or 0x03, and characters after it are ignored.
                        if (d.VersionString[c] == NewVersionPacketEnd || d.VersionString[c] == NewVersionEnd)
                            break;

                        if (   d.VersionString[c] == NewVersionArgSeparator
                            || d.VersionString[c] == Param1Sep || d.VersionString[c] == Param2Sep || d.VersionString[c] == Param3Sep
                            || d.VersionString[c] == Param4Sep || d.VersionString[c] == Param5Sep || d.VersionString[c] == Param6Sep
                            || d.VersionString[c] == Param7Sep)
                        {
                            // 0x10 can only open the first field. Once a field is open, further
                            // 0x10 characters are passed over.
                            if (d.VersionString[c] == NewVersionArgSeparator) 
                            {
                                if (argId == 0)
                                {
                                    argId++;
                                    if (argId > 1)
                                    {
                                        v += "\n";
                                    }
                                }
                            }
                            else
                            {
                                argId++;
                                if (argId > 1)
                                {
                                    v += "\n";
                                }
                            }
                        }
                        else
                        {
                            // Characters before the first separator (argId 0), or beyond field 7,
                            // match no case and are dropped from both the fields and v.
                            switch (argId)
                            {
                                case 1:
                                    d.Copyright += d.VersionString[c];
                                    v += d.VersionString[c];
                                    break;
                                case 2:
                                    d.FirmwareVersion += d.VersionString[c];
                                    v += d.VersionString[c];
                                    break;
                                case 3:
                                    d.FirmwareDate += d.VersionString[c];
                                    v += d.VersionString[c];
                                    break;
                                case 4:
                                    d.SerialNumber += d.VersionString[c];
                                    v += d.VersionString[c];
                                    break;
                                case 5:
                                    d.BootloaderVersion += d.VersionString[c];
                                    v += d.VersionString[c];
                                    break;
                                case 6:
                                    d.ProductCode += d.VersionString[c];
                                    v += d.VersionString[c];
                                    break;
                                case 7:
                                    d.ProductNumber += d.VersionString[c];
                                    v += d.VersionString[c];
                                    break;
                            }
                        }

                    }
                    // Replaces the raw packet with readable text: the fields joined by newlines,
                    // with the control characters removed.
                    d.VersionString = v;

                }
                else
                {
                    // Legacy format: newline-separated lines. The first three are positional, and
                    // later ones are recognised by a two-letter tag.
                    string[] lsv = d.VersionString.Split('\n');
                    if (lsv != null)
                    {
                        for (int idx = 0; idx < lsv.Length; idx++)
                        {
                            if (idx == 0)
                                d.Copyright = lsv[idx];
                            else if (idx == 1)
                                d.FirmwareVersion = lsv[idx];
                            else if (idx == 2)
                                d.FirmwareDate = lsv[idx];
                            else if (lsv[idx].StartsWith("BL") && lsv[idx].Length > 3)
                                d.BootloaderVersion = lsv[idx].Substring(3); // eliminated BL prefix
                            else if (lsv[idx].StartsWith("ID") && lsv[idx].Length > 3)
                                d.ProductCode = lsv[idx].Substring(3); // eliminated ID prefix
                            else if (lsv[idx].StartsWith("SN") && lsv[idx].Length > 3)
                                d.SerialNumber = lsv[idx].Substring(3); // eliminated SN prefix
                            else if (lsv[idx].StartsWith("HW") && lsv[idx].Length > 3)
                                d.ProductNumber = lsv[idx].Substring(3); // eliminated HW prefix
                        }
                    }

                }
                return d;
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return null;
        }

        private static int numberOfPKTDevices()
        {
            if (IntPtr.Size == 8)
                return _64_numberOfPKTDevices();
            else
                return _32_numberOfPKTDevices();

        }

        /// <summary>
        /// Returns the native device count, or ErrorStatus.DLLAccessFailed when the call throws.
        /// Both list methods loop from 0 up to this value.
        /// </summary>
        internal
            static int NumberOfPKTDevices()
        {
            try
            {
                return numberOfPKTDevices();
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return ErrorStatus.DLLAccessFailed;
        }

        private static bool initPKTUSB()
        {
            if (IntPtr.Size == 8)
                return _64_initPKTUSB();
            else
                return _32_initPKTUSB();

        }

        /// <summary>
        /// Same status mapping as StartLog. Success is logged at debug level and failure at error
        /// level.
        /// </summary>
        internal
            static int InitPKTUSB()
        {
            try
            {
                if (initPKTUSB())
                {
                    WriteLog(WriteLog_Debug, "PKTUSB DLL initialized");
                    return ErrorStatus.Succeeded;
                }
                else
                {
                    WriteLog(WriteLog_Error, "Initializing PKTUSB DLL failed");
                    return ErrorStatus.Failed;
                }
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return ErrorStatus.DLLAccessFailed;
        }

        private static bool pktUsbClean()
        {
            if (IntPtr.Size == 8)
                return _64_pktUsbClean();
            else
                return _32_pktUsbClean();
        }

        /// <summary>
        /// Same status mapping as StartLog, with the result logged at debug level on success and
        /// error level on failure.
        /// </summary>
        internal
            static int PktUsbClean()
        {
            try
            {
                if (pktUsbClean())
                {
                    WriteLog(WriteLog_Debug, "USB cleaned up");
                    return ErrorStatus.Succeeded;
                }
                else
                {
                    WriteLog(WriteLog_Error, "Cleaning up USB failed");
                    return ErrorStatus.Failed;
                }
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }

            return ErrorStatus.DLLAccessFailed;
        }

        private static int dataBufferSize()
        {
            if (IntPtr.Size == 8)
                return _64_dataBufferSize();
            else
                return _32_dataBufferSize();
        }

        /// <summary>
        /// Returns -1 when the native call throws. ReadData uses this size when
        /// GALLARIA_Class.bufferSize is 0; a -1 there makes the array allocation throw, so ReadData
        /// returns null.
        /// </summary>
        internal
            static int DataBufferSize()
        {
            try
            {
                int res = dataBufferSize();
                WriteLog(WriteLog_Debug, "Read data buffer size " + res.ToString());
                return res;
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }

            return -1;
        }

        private static bool writeData([MarshalAs(UnmanagedType.LPWStr)] string device, byte[] data, Int32 length)
        {
            if (IntPtr.Size == 8)
                return _64_writeData(device, data, length);
            else
                return _32_writeData(device, data, length);
        }

        /// <summary>
        /// Returns the number of bytes written (data.Length) on success. Returns
        /// ErrorStatus.DeviceClaimed when another AppID holds the device, ErrorStatus.WriteFailed
        /// when the native write reports failure, and -1 when anything throws, including for a null
        /// data array.
        /// </summary>
        internal
            int WriteData(string device, byte[] data, bool trigger = true)
        {
            try
            {
                // The claim check runs before the write, so a device held by another application
                // is never written.
                if (IsDeviceClaimed(device))
                    return ErrorStatus.DeviceClaimed;

                if (writeData(device, data, data.Length))
                {
                    WriteLogData("Written", data);
                    return data.Length;
                }
                else 
                    return ErrorStatus.WriteFailed;
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }

            return -1;
        }

        private static int readData([MarshalAs(UnmanagedType.LPWStr)] string device, byte[] data)
        {
            if (IntPtr.Size == 8)
                return _64_readData(device, data);
            else
                return _32_readData(device, data);
        }
        
        /// <summary>
        /// Reads one buffer from the device and returns its bytes. Returns null when another AppID
        /// claims the device, when nothing usable arrived, or when a call threw.
        /// </summary>
        internal
            byte[] ReadData(string device, bool zeros = false)
        {
            try
            {
                if (IsDeviceClaimed(device))
                    return null;

                // A configured size of 0 means the native library's own buffer size is used.
                int bufferSize = GALLARIA_Class.bufferSize;
                if (bufferSize == 0)
                    bufferSize = DataBufferSize();

                
                byte[] data = new byte[bufferSize];

                int bytes = readData(device, data);

                List<byte> buffer = new List<byte>();
                // bytes bounds the copy. A zero or negative count leaves the list empty, and the
                // method then returns null.
                for (Int32 j = 0; j < bytes; j++)
                {
                    // Without zeros, every zero byte is removed wherever it sits: a 4-byte read of
                    // 0x41, 0x00, 0x42, 0x00 returns 0x41, 0x42. With zeros true, every byte up to
                    // the count is kept.
                    if (zeros)
                        buffer.Add(data[j]);
                    else
                    {
                        if (data[j] > 0) buffer.Add(data[j]);
                    }
                }

                // With zeros false, an all-zero read also returns null, the same result as no
                // data.
                if (buffer.Count > 0)
                {
                    WriteLogData("Received", buffer.ToArray());
                    return buffer.ToArray();
                }
                else
                    return null;
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }

            return null;
        }

        private static bool closeDevice([MarshalAs(UnmanagedType.LPWStr)] string DevicePath)
        {
            if (IntPtr.Size == 8)
                return _64_closeDevice(DevicePath);
            else
                return _32_closeDevice(DevicePath);
        }

        /// <summary>
        /// Same status mapping as StartLog. There is no claim check here, unlike in WriteData and
        /// ReadData.
        /// </summary>
        internal
            int CloseDevice(string DevicePath)
        {
            try
            {
                if (closeDevice(DevicePath))
                {
                    WriteLog(WriteLog_Debug, "Device '" + DevicePath + "' closed");
                    return ErrorStatus.Succeeded;
                }
                else
                {
                    WriteLog(WriteLog_Error, "Unable to close device '" + DevicePath + "'");
                    return ErrorStatus.Failed; 
                }

            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }

            return ErrorStatus.DLLAccessFailed;
        }

        private static bool openDevice([MarshalAs(UnmanagedType.LPWStr)] string DevicePath)
        {
            if (IntPtr.Size == 8)
                return _64_openDevice(DevicePath);
            else
                return _32_openDevice(DevicePath);
        }

        /// <summary>
        /// Same status mapping as StartLog. Opening neither consults nor records a claim; claiming
        /// is done separately through ClaimDevice.
        /// </summary>
        internal
            int OpenDevice(string DevicePath)
        {
            try
            {

                if (openDevice(DevicePath))
                {
                    WriteLog(WriteLog_Debug, "Device '" + DevicePath + "' opened");
                    return ErrorStatus.Succeeded;
                }
                else
                { 
                    WriteLog(WriteLog_Error, "Unable to open device '" + DevicePath + "'");
                    return ErrorStatus.Failed; 
                }
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }

            return ErrorStatus.DLLAccessFailed;
        }

        private static bool deviceChanged([MarshalAs(UnmanagedType.LPWStr)] string DevicePath, ref UInt16 Status)
        {
            if (IntPtr.Size == 8)
                return _64_deviceChanged(DevicePath, ref Status);
            else
                return _32_deviceChanged(DevicePath, ref Status);
        }

        /// <summary>
        /// Returns the status written by the native call when it reports a change. Returns 0 when
        /// it reports none or throws, so 0 also covers the case where the native library could not
        /// be called.
        /// </summary>
        internal
            static UInt16 DeviceChanged(string DevicePath)
        {
            try
            {
                // Initial value passed by reference. The native side may overwrite it, and it is
                // returned only when the call reports a change.
                UInt16 Status = 4369;

                if (deviceChanged(DevicePath, ref Status))
                {
                    WriteLog(WriteLog_Debug, "Device list changed.");
                    return Status;
                }
                else 
                    return 0;
            }
            catch (Exception e) { USB_HID.WriteLog(WriteLog_Error, e.ToString()); }
            return 0;

        }



    }
}
