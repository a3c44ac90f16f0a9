/*
 * Wraps a USB HID device layer for COM and .NET callers: it loads shared settings from an INI
 * store, starts a once-a-minute worker that prunes device-file entries left by processes that are
 * no longer running, and keeps a list of connected devices that is refreshed on every
 * device-change callback. OpenDevice overloads and INI aliases pick one device from that list. In
 * concentrator mode the class listens to its own status event, opens each device as it connects
 * and closes it as it leaves, and passes every device's events on through the common events.
 * Settings, filter and stamp are static, so every instance shares them.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Threading;

using GALLARIA.EventArguments;
using ParseData;
using System.Diagnostics;

namespace GALLARIA
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable()]
    public class GALLARIA_Class
    {
        /// <summary>
        /// Device-file path under the roaming application data folder. Only DeviceINI reads or
        /// edits it, in the clean-up worker and the finalizer.
        /// </summary>
        internal static string deviceIniFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ObreLio\\PKTUSB\\Devices.ini");
        internal const string ASSEMBLYVERSION = "5.2.0.01";
        /// <summary>
        /// Stamp of the current process. Each constructor writes it again, but every instance in
        /// one process computes the same value from the same start time and id.
        /// </summary>
        internal static string AppID;

        /// <summary>
        /// Buffer size reported by the device layer once initialisation succeeds; it stays 0 when
        /// that step fails.
        /// </summary>
        internal static int bufferSize = 0;

        /// <summary>
        /// Held in a field so the callback delegate stays referenced for as long as this instance
        /// lives, not only for the registration call.
        /// </summary>
        private USB_HID.DeviceEventCallback deviceEventCallback = null;

        private INI DeviceINI;

        /// <summary>
        /// When true, devices are opened and closed automatically and their events are forwarded
        /// through the common events.
        /// </summary>
        private bool Concentrator = false;

        private BackgroundWorker CleanUpThread;

        /// <summary>
        /// Shared by all instances. Constructors that take no filter leave whatever value is
        /// already there.
        /// </summary>
        internal static ushort[] UsagePageFilter = { 0xfffa };

        /// <summary>
        /// Replaced by each new instance's Initialize, so the last constructed instance's INI
        /// values win for all of them.
        /// </summary>
        internal static SETTINGS settings;

        /// <summary>
        /// Settings loaded from the INI "Common" section. StoreRFID is read at start-up but has no
        /// public setter here.
        /// </summary>
        public class SETTINGS
        {
            public bool ReadRFID;
            public bool StoreRFID;
            public bool MSRSentinels;
            public bool MSRChecksum;
            public string EnabledBarcodes;
        }

        /// <summary>
        /// Snapshot of one device as the device layer reports it. HandleDeviceEvent overwrites
        /// IsConnected and IsOpened on these objects in place.
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        [Serializable()]
        public class DeviceInfo
        {
            public ushort VendorID;
            public ushort ProductID;
            public ushort UsagePage;
            public bool IsConnected;
            public bool IsOpened;
            public string DevicePath = "";
            public string VersionString = "";
            public string Copyright = "";
            public string FirmwareVersion = "";
            public string FirmwareDate = "";
            public string BootloaderVersion = "";
            public string ProductCode = "";
            public string SerialNumber = "";
            public string ProductNumber = "";
        }
        
        #region API variables/properties
        /// <summary>
        /// Each setter updates the shared value and writes it back to the INI at once as the
        /// literal "true" or "false". Devices already open keep the MSR flags that were copied to
        /// them when they were opened.
        /// </summary>
        public bool SettingsReadRFID { get { return settings.ReadRFID; } set { settings.ReadRFID = value; IniFile.Write("Common", "ReadRFID", value? "true" : "false", "");  } }
        public bool SettingsConcentratorMSRSentinels { get { return settings.MSRSentinels; } set { settings.MSRSentinels = value; IniFile.Write("Common", "MSRSentinels", value ? "true" : "false", ""); } }
        public bool SettingsConcentratorMSRChecksum { get { return settings.MSRChecksum; } set { settings.MSRChecksum = value; IniFile.Write("Common", "MSRChecksum", value ? "true" : "false", ""); } }
        /// <summary>
        /// Stored as given, with no checks. An empty string is also the default when the key is
        /// missing.
        /// </summary>
        public string SettingsConcentratorEnabledBarcodes { get { return settings.EnabledBarcodes; } set { settings.EnabledBarcodes = value; IniFile.Write("Common", "EnabledBarcodes", value, ""); } }

        public event EventHandler<OnDeviceStatusChanged> OnDeviceStatusChanged;

        public event EventHandler<OnCommonKeyLockChanged> OnCommonKeyLockChanged;

        public event EventHandler<OnReceivedCommonMSR> OnReceivedCommonMSR;
        public event EventHandler<OnReceivedCommonBarcode> OnReceivedCommonBarcode;
        public event EventHandler<OnReceivedCommonAUX> OnReceivedCommonAUX;
        public event EventHandler<OnReceivedCommonOCR> OnReceivedCommonOCR;
        public event EventHandler<OnReceivedCommonPOSkey> OnReceivedCommonPOSkey;

        #endregion


        

        #region private attributes

        private string version = "";

        /// <summary>
        /// Only concentrator mode fills this list: openConcentratedDevices and deviceHasChanged add
        /// devices, and CloseConcentratorDevices or a disconnect removes them.
        /// </summary>
        private List<USB_Device> openedDevices = new List<USB_Device>();
        
        /// <summary>
        /// Rebuilt from the device layer in Initialize, in SetUsagePageFilter(ushort) and on every
        /// device event. The open and alias lookups search it in list order.
        /// </summary>
        private List<DeviceInfo> connectedDeviceList = new List<DeviceInfo>();

        #endregion

        

        #region API functions

        /// <summary>
        /// Constructor for GALLARIA_Class
        /// </summary>
        /// <param name="usagePageFilter"></param>
        public GALLARIA_Class(ushort[] usagePageFilter)
        {
            // The true filter flag makes Initialize store the given array, null included.
            Initialize(usagePageFilter, false, true);
        }
        /// <summary>
        /// Constructor for GALLARIA_Class
        /// </summary>
        /// <param name="usagePageFilter"></param>
        /// <param name="concentrate"></param>
        public GALLARIA_Class(ushort[] usagePageFilter, bool concentrate)
        {
            Initialize(usagePageFilter, concentrate, true);
        }

        /// <summary>
        /// Constructor for GALLARIA_Class
        /// </summary>
        public GALLARIA_Class()
        {
            // A call with no arguments binds here rather than to the optional-parameter overload
            // below, because C# prefers the candidate that needs no default values.
            Initialize(null, false, false);
        }

        /// <summary>
        /// Constructor for GALLARIA_Class
        /// </summary>
        /// <param name="concentrate"></param>
        public GALLARIA_Class(bool concentrate = false)
        {
            // Passes no filter, so the shared UsagePageFilter keeps its current value.
            Initialize(null, concentrate, false);
        }




        /// <summary>
        /// Handler for changed device status in concentrator mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GALLARIA_Class_OnDeviceStatusChanged(object sender, OnDeviceStatusChanged e)
        {
            // Subscribed in Initialize before any caller can subscribe. A multicast event calls
            // handlers in the order they were added, so this open or close happens before user
            // handlers see the same event.
            deviceHasChanged(ref e);
        }




        /// <summary>
        /// Opens all connected devices on concentrator mode
        /// </summary>
        private void openConcentratedDevices()
        {
            // Opens every device in the list as built during initialisation. Devices that arrive
            // later are opened by deviceHasChanged.
            foreach (DeviceInfo info in connectedDeviceList)
            {
                USB_Device d = OpenDevice(info);
                if (d != null)
                {
                    // Each closure captures the d declared inside this loop body, so every
                    // forwarded event carries the Information of the device that raised it.
                    d.OnKeyLockChanged += delegate (object ob, OnKeyLockChanged ev) { TriggerOnKeyLockChangedEvent(new OnCommonKeyLockChanged(d.Information, ev)); };
                    d.OnReceivedAUX += delegate (object ob, OnReceivedAUX ev) { TriggerOnReceivedAUXEvent(new OnReceivedCommonAUX(d.Information, ev)); };
                    d.OnReceivedMSR += delegate (object ob, OnReceivedMSR ev) { TriggerOnReceivedMSREvent(new OnReceivedCommonMSR(d.Information, ev)); };
                    d.OnReceivedOCR += delegate (object ob, OnReceivedOCR ev) { TriggerOnReceivedOCREvent(new OnReceivedCommonOCR(d.Information, ev)); };
                    d.OnReceivedBarcode += delegate (object ob, OnReceivedBarcode ev) { TriggerOnReceivedBarcodeEvent(new OnReceivedCommonBarcode(d.Information, ev)); };
                    d.OnReceivedPOSkey += delegate (object ob, OnReceivedPOSkey ev) { TriggerOnReceivedPOSkeyEvent(new OnReceivedCommonPOSkey(d.Information, ev)); };
                    // The MSR flags are copied only at open time, so later changes to the settings
                    // do not reach this device.
                    d.MSRChecksum = settings.MSRChecksum;
                    d.MSRSentinels = settings.MSRSentinels;
                    openedDevices.Add(d);
                }
            }
        }
        #endregion

        #region private functions
        /// <summary>
        /// Initializes the instance of GALLARIA_Class
        /// </summary>
        /// <param name="usagePageFilter"></param>
        /// <param name="concentrate"></param>
        /// <param name="filter"></param>
        private void Initialize(ushort[] usagePageFilter, bool concentrate, bool filter)
        {
            // Must be set before the device list is built, because the concentrator branch at the
            // end of this method reads it.
            Concentrator = concentrate;
            // Only the constructors with a filter parameter pass true, which allows a null filter
            // to be stored as well.
            if (filter)
                UsagePageFilter = usagePageFilter;
            
            // Subscribes before the device callback is registered, so concentrator handling is
            // already in place when the first device event arrives.
            if (concentrate)
                OnDeviceStatusChanged += GALLARIA_Class_OnDeviceStatusChanged;
            // A failure in setup is passed on to the caller, which gets no half-initialised object.
            try
            {                

                var myProcess = Process.GetCurrentProcess();
                // The start time joined with the process id gives a stamp unique to this process,
                // in the same format the clean-up loop builds for each running process; the two
                // must stay identical or live entries are deleted. The start time is kept to the
                // minute: under Mono each process reads another's start time a few milliseconds
                // apart.
                AppID = myProcess.StartTime.ToString("yyyyMMddHHmm") + "+060  " + myProcess.Id.ToString();
                // Stored in a field for the clean-up worker and the finalizer. The worker started
                // below reads it at once, so it must be assigned before RunWorkerAsync.
                DeviceINI = new INI(deviceIniFile);
                settings = new SETTINGS();
                IniFile.checkForLocalFile();                
                // The comparison is exact and case-sensitive: only "true" gives true, so a stored
                // "True" reads as false. Defaults are false for StoreRFID and true for the other
                // flags.
                settings.StoreRFID = IniFile.Read("Common", "StoreRFID", "false", "").Equals("true");
                settings.ReadRFID = IniFile.Read("Common", "ReadRFID", "true", "").Equals("true");
                settings.MSRSentinels = IniFile.Read("Common", "MSRSentinels", "true", "").Equals("true");
                settings.MSRChecksum = IniFile.Read("Common", "MSRChecksum", "true", "").Equals("true");
                settings.EnabledBarcodes = IniFile.Read("Common", "EnabledBarcodes", "", "");

                // Started before the device layer is initialised, so stale entries are pruned even
                // when device start-up fails.
                CleanUpThread = new BackgroundWorker();
                CleanUpThread.DoWork += CleanUpThread_DoWork;
                CleanUpThread.WorkerSupportsCancellation = true;
                CleanUpThread.RunWorkerAsync();

                // When this step fails the device list stays empty and no callback is registered.
                // The constructor still returns normally in that case.
                if (USB_HID.InitPKTUSB() == ErrorStatus.Succeeded)
                {                    
                    // Loaded before the callback is registered, so HandleDeviceEvent always has a
                    // baseline list to compare against.
                    connectedDeviceList = USB_HID.GetPKTDeviceList();
                    bufferSize = USB_HID.DataBufferSize();
                    version = USB_HID.GetVersion();

                    //register for device changes
                    deviceEventCallback = new USB_HID.DeviceEventCallback(HandleDeviceEvent);
                    // The empty first argument is passed as given. The delegate comes from the
                    // field above so that it stays referenced.
                    USB_HID.SetDeviceEventCallback("", deviceEventCallback);

                    // Runs last, after the list is loaded and settings are read, because opening
                    // copies the MSR settings onto each device.
                    if(Concentrator)
                    {
                        openConcentratedDevices();
                    }

                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Keeps the device file free of keys whose value is not the stamp of a live process. Keys
        /// are matched by value against stamps built in the same format as AppID.
        /// </summary>
        private void CleanUpThread_DoWork(object sender, DoWorkEventArgs e)
        {

            // Cancellation is checked only between passes. After CancelAsync the worker can still
            // sleep for up to a minute and finish the pass it is in.
            while (!CleanUpThread.CancellationPending)
            {
                // Fetched again on every pass, so a process that exited since the last pass no
                // longer protects its entries.
                Process[] pList = Process.GetProcesses();
                List<string> idList = new List<string>();
                foreach (Process p in pList)
                {
                    // Reading StartTime can throw for some processes. Such a process adds no
                    // stamp, and the loop goes on with the next one.
                    try
                    {
                        idList.Add(p.StartTime.ToString("yyyyMMddHHmm") + "+060  " + p.Id.ToString());
                    }
                    catch
                    {

                    }
                    // Disposed after each attempt, whether or not the stamp could be read, to
                    // release the handle the Process object holds.
                    p.Dispose();
                }
                // Every key in every section is checked. For example, a key whose value is the
                // stamp of a process that has exited is deleted, while a key holding the current
                // AppID survives.
                foreach (INI.iSection s in DeviceINI.GetAllSections())
                {
                    foreach (INI.iKey k in s.Keys)
                    {
                        if (!idList.Contains(k.Value))
                        {
                            DeviceINI.DeleteKey(s.Name, k.Name);
                        }
                    }
                }
                // One pass per minute, which matches the minute resolution of the stamps.
                Thread.Sleep(60000);
            }

        }

        /// <summary>
        /// Closes all devices opened in concentrator mode
        /// </summary>
        public void CloseConcentratorDevices()
        {
            // Each Close has its own guard, so one failing device does not stop the others from
            // closing. The list is cleared afterwards either way.
            try
            {
                foreach (USB_Device d in openedDevices)
                {
                    try
                    {
                        d.Close();
                    }
                    catch
                    {

                    }
                }
                try
                {
                    openedDevices.Clear();
                }
                catch
                {

                }
            }
            catch
            {

            }
        }
        #endregion

        #region destructor
        /// <summary>
        /// Destructor for GALLARIA_Class
        /// </summary>
        ~GALLARIA_Class()
        {
            // Runs on the finalizer thread. Every step is inside one guard, so any exception just
            // ends the clean-up without reaching the runtime.
            try
            {
                CloseConcentratorDevices();

                if (CleanUpThread != null)
                    CleanUpThread.CancelAsync();

                // Removes only keys whose value equals this process's stamp, leaving entries
                // written by other live processes for them to handle.
                foreach (INI.iSection s in DeviceINI.GetAllSections())
                {
                    foreach (INI.iKey k in s.Keys)
                    {
                        if (k.Value.Equals(AppID))
                        {
                            DeviceINI.DeleteKey(s.Name, k.Name);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        #endregion


        #region Properties
        /// <summary>
        /// Represents the version of the DLL
        /// </summary>
        public string VersionDLL
        {
            get { return version; }
        }

        public string VersionAPI
        {
            get
            {                
                return GetApplicationVersion("GALLARIA.dll");
            }
        }
        /// <summary>
        /// Retrieves all connected Devices
        /// </summary>
        public List<DeviceInfo> ConnectedDevices
        {
            // Returns a new list, so callers cannot add to or remove from the internal one. The
            // DeviceInfo objects inside are the same instances, so later status updates show
            // through.
            get
            {
                List<DeviceInfo> deviceList = new List<DeviceInfo>();
                foreach (DeviceInfo info in connectedDeviceList)
                {
                    deviceList.Add(info);
                }
                return deviceList;
            }
        }
        /// <summary>
        /// Returns the amount of devices
        /// </summary>
        public int NumberOfConnectedDevices
        {
            get
            {
                // Counts the list as of its last refresh by Initialize, SetUsagePageFilter(ushort)
                // or a device event.
                return connectedDeviceList.Count;
            }

        }
        #endregion


        #region static functions
        /// <summary>
        /// Returns a 16-bit checksum of a file, or ErrorStatus.Failed when the file does not exist.
        /// Files ending in .mwx (any case) get a byte sum that skips the first 4 bytes. Every other
        /// file gets a CRC16 over the whole content.
        /// </summary>
        public static int GetFileChecksum(string FileName)
        {
            if (File.Exists(FileName))
            {
                byte[] data = File.ReadAllBytes(FileName);
                if (data != null)
                {
                    // The extension is lower-cased first, so ".MWX" also takes this branch.
                    if (Path.GetExtension(FileName).ToLower().Equals(".mwx"))
                    {
                        int checksum = 0;
                        int blocksize = 8;
                        // Works over the bytes after a 4-byte header. For a 14-byte file: (14-4)/8
                        // = 1 full block with 2 bytes left over. A file shorter than 4 bytes gets
                        // 0 blocks, because C# integer division and remainder truncate toward
                        // zero, so the checksum is 0.
                        int numberOfBlocks = (data.Length - 4) / blocksize;
                        int restElements = (data.Length - 4) % blocksize;

                        // A partial last block counts as one more block. In the 14-byte example
                        // that gives 2 blocks.
                        if (restElements > 0)
                            numberOfBlocks++;

                        byte[] block = new byte[blocksize];
                        for (int i = 0; i < numberOfBlocks; i++)
                        {

                            // Only the last block shrinks to the leftover count. The index below
                            // still steps by 8, so in the example block 1 reads bytes 12 and 13.
                            if ((i == (numberOfBlocks - 1)) && restElements > 0)
                                blocksize = restElements;
                            for (int e = 0; e < blocksize; e++)
                            {
                                block[e] = data[i * 8 + e + 4];
                                checksum += block[e];
                            }

                        }
                        // Keeps the low 16 bits. For example, a sum of 70000 gives 70000 & 0xFFFF
                        // = 4464.
                        return checksum & 0xFFFF;
                    }
                    else
                    {
                        // The two zero arguments are passed as given to the CRC helper. Its result
                        // is masked to 16 bits in the same way as the byte sum.
                        return CRC16.buildCRCint(data, 0, 0) & 0xFFFF;
                    }
                }
            }
            return ErrorStatus.Failed;
        }
        
        /// <summary>
        /// Returns the file size in bytes, or ErrorStatus.Failed when the file does not exist. The
        /// whole file is read into memory to get the size.
        /// </summary>
        public static int GetFileLength(string FileName)
        {
            
            if (File.Exists(FileName))
            {
                byte[] data = File.ReadAllBytes(FileName);
                if (data != null)
                {
                    return data.Length;
                }
            }
            return ErrorStatus.Failed;
        }

        /// <summary>
        /// VersionAPI uses this with the library's own file name. Other callers can ask for any
        /// file name.
        /// </summary>
        public static string GetApplicationVersion(string AppName)
        {
            return USB_HID.GetVersionString(AppName);
        }

        public static string ByteArrayToHexString(byte[] Data)
        {
            return USB_HID.ByteToHexString(Data);
        }
        #endregion


        #region INI ALIAS functions
        /// <summary>
        /// Filter values read from one INI alias section. An empty string or a zero field means
        /// that field matches any device.
        /// </summary>
        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        [Serializable()]
        private class ALIAS_ATTRIBUTES
        {
            public string SearchText;
            public string DevicePath;
            public ushort UsagePage;
            public ushort ProductID;
            public ushort VendorID;
        }

        /// <summary>
        /// Retrieves the alias information of a device from the INI file
        /// </summary>
        private static ALIAS_ATTRIBUTES GetIniAlias(int Index)
        {

            // Index 3, for example, reads section "Device3".
            string section = "Device" + Index.ToString();

            string devicePath = IniFile.Read(section, "DevicePath", "", "");
            string vendorID = IniFile.Read(section, "VendorID", "0x0000", "");
            string productID = IniFile.Read(section, "ProductID", "0x0000", "");
            string usagePage = IniFile.Read(section, "UsagePage", "0x0000", "");
            string searchText = IniFile.Read(section, "SearchText", "", "");

            // Returns null only when all five keys are missing or hold their default values. That
            // is how an undefined alias is told apart from a defined one.
            if (devicePath.Equals("") &&
                vendorID.Equals("0x0000") &&
                productID.Equals("0x0000") &&
                usagePage.Equals("0x0000") &&
                searchText.Equals(""))
                return null;

            // The IDs are parsed as base 16, and Convert accepts the "0x" prefix: "0x0A12" becomes
            // 2578. Text that is not hex throws FormatException, and values above 0xFFFF throw
            // OverflowException.
            ALIAS_ATTRIBUTES attributes = new ALIAS_ATTRIBUTES()
            {
                DevicePath = devicePath,
                SearchText = searchText,
                ProductID = Convert.ToUInt16(productID, 16),
                VendorID = Convert.ToUInt16(vendorID, 16),
                UsagePage = Convert.ToUInt16(usagePage, 16)
            };

            return attributes;
        }

        #endregion



        #region open family of functions
        /// <summary>
        /// Wraps the first entry of the device list, or returns null when the list is empty.
        /// </summary>
        public USB_Device OpenDevice()
        {
            foreach (DeviceInfo info in connectedDeviceList)
            {
                USB_Device d = new USB_Device(info);
                if (d != null)
                {
                    return d;
                }
            }
            return null;
        }

        /// <summary>
        /// Used by both concentrator paths. It builds a device from the given info without checking
        /// that the info appears in the list.
        /// </summary>
        public USB_Device OpenDevice(DeviceInfo Info)
        {
            return new USB_Device(Info);
        }

        public USB_Device OpenDevice(ushort UsagePage)
        {
            foreach (DeviceInfo info in connectedDeviceList)
            {
                if (info.UsagePage == UsagePage)
                {
                    USB_Device d = new USB_Device(info);
                    if (d != null)
                    {
                        return d;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Case-insensitive substring match on VersionString, and the first match in list order
        /// wins. An empty SearchText matches the first device, and a null SearchText throws at
        /// ToLower.
        /// </summary>
        public USB_Device OpenDevice(string SearchText)
        {
            foreach (DeviceInfo info in connectedDeviceList)
            {
                if (info.VersionString.ToLower().Contains(SearchText.ToLower()))
                {
                    USB_Device d = new USB_Device(info);
                    if (d != null)
                    {
                        return d;
                    }
                }
            }
            return null;
        }

        public USB_Device OpenDevice(ushort UsagePage, string SearchText)
        {
            foreach (DeviceInfo info in connectedDeviceList)
            {
                if (info.UsagePage == UsagePage && info.VersionString.ToLower().Contains(SearchText.ToLower()))
                {
                    USB_Device d = new USB_Device(info);
                    if (d != null)
                    {
                        return d;
                    }
                }
            }
            return null;
        }



        /// <summary>
        /// Looks up alias Index and returns the first device that passes all five filters in list
        /// order. It returns null when the alias is undefined or nothing matches.
        /// </summary>
        public USB_Device OpenDeviceAlias(int Index)
        {
            ALIAS_ATTRIBUTES attributes = GetIniAlias(Index);
            if (attributes != null)
            {
                foreach (DeviceInfo info in connectedDeviceList)
                {
                    // DevicePath and SearchText are case-insensitive substring tests. The ID
                    // checks below treat 0 as "any", since a ushort is never below zero.
                    if (attributes.DevicePath.Equals("") || info.DevicePath.ToLower().Contains(attributes.DevicePath.ToLower()))
                    {
                        if (attributes.SearchText.Equals("") || info.VersionString.ToLower().Contains(attributes.SearchText.ToLower()))
                        {
                            if (attributes.ProductID <= 0 || info.ProductID == attributes.ProductID)
                            {
                                if (attributes.VendorID <= 0 || info.VendorID == attributes.VendorID)
                                {
                                    if (attributes.UsagePage <= 0 || info.UsagePage == attributes.UsagePage)
                                    {
                                        USB_Device d = new USB_Device(info);
                                        if (d != null)
                                        {
                                            return d;
                                        }
                                    }

                                }

                            }
                        }
                    }
                }

            }
            return null;
        }
        #endregion



        #region Usagepage Filter 
        /// <summary>
        /// Returns the shared array itself, so changes a caller makes to its elements affect every
        /// instance.
        /// </summary>
        public ushort[] GetUsagePageFilter()
        {
            return UsagePageFilter;
        }

        /// <param name="filter"></param>
        public void SetUsagePageFilter(ushort filter)
        {
            // Replaces the filter with a single entry and then rebuilds the device list right
            // away.
            UsagePageFilter = new ushort[] { filter };
            connectedDeviceList = USB_HID.GetPKTDeviceList();

        }

        /// <param name="filter"></param>
        public void SetUsagePageFilter(ushort[] filter)
        {
            // Stores the array as given and leaves the device list unchanged until the next
            // rebuild by a device event or the single-value overload.
            UsagePageFilter = filter;
        }
        #endregion


        #region Device-Logging
        /// <param name="LogFile"></param>
        /// <param name="Append"></param>
        /// <param name="LogLevel"></param>
        /// <returns></returns>
        public int StartLog(string LogFile, bool Append, int LogLevel)
        {
            // An empty name also clears any saved logging settings and returns InvalidValue
            // without starting the device layer's log.
            if (LogFile.Equals(""))
            {
                IniFile.DeleteSection("Logging", "");
                return ErrorStatus.InvalidValue;
            }
            else
            {
                IniFile.Write("Logging", "File", LogFile, "");
                IniFile.Write("Logging", "Level", LogLevel.ToString(), "");
                IniFile.Write("Logging", "FileAppend", (Append) ? "On" : "Off", "");
            }
            // The int level is cast to ushort, which keeps only the low 16 bits. For example,
            // 65537 becomes 1. The start message below is written whatever status comes back.
            int status = USB_HID.StartLog(LogFile, Append, (ushort)LogLevel);
            USB_HID.WriteLog(USB_HID.WriteLog_Info, "Logging PKTUSB API started", "");
            return status;
        }

        /// <returns></returns>
        public int StopLog()
        {
            USB_HID.WriteLog(USB_HID.WriteLog_Info, "Logging PKTUSB API stopped", "");
            USB_HID.StopLog();
            IniFile.DeleteSection("Logging", "");
            return ErrorStatus.Succeeded;
        }

        /// <param name="Message"></param>
        /// <param name="LogLevel"></param>
        /// <returns></returns>
        public int WriteLog(string Message, ushort LogLevel)
        {
            // Turns the device layer's bool into the class's status codes.
            if (USB_HID.WriteLogExtern(LogLevel, Message))
            {
                return ErrorStatus.Succeeded;
            }
            else
            {
                return ErrorStatus.Failed;
            }
        }

        /// <returns></returns>
        public string GetLogFile()
        {
            return IniFile.Read("Logging", "File", "", "");
        }

        /// <returns></returns>
        public int GetLogLevel()
        {
            // Returns 0 when no level is saved. A saved value that is not an integer makes
            // int.Parse throw.
            return int.Parse(IniFile.Read("Logging", "Level", "0", ""));
        }

        /// <returns></returns>
        public bool GetLogFileAppend()
        {
            // Case-insensitive, so "ON" and "On" both count. A missing key reads "Off" and gives
            // false.
            return IniFile.Read("Logging", "FileAppend", "Off", "").ToLower().Equals("on");
        }

        #endregion




        #region HandleDeviceEvent, deviceHasChanged
        /// <summary>
        /// Compares the entry for the changed path before and after rebuilding the list, then
        /// checks the device layer's status bits. It raises a status event only when exactly one of
        /// "connection changed" and "opening changed" is true and an entry for the path exists.
        /// </summary>
        private void HandleDeviceEvent(string device)
        {
            bool connectionChanged = false,
                openingChanged = false;

            GALLARIA_Class.DeviceInfo find = null,
                found = null,
                changedDevice = null;

            // The count before the rebuild, compared below to tell whether the list grew or
            // shrank.
            int foundDevices = connectedDeviceList.Count;


            foreach (DeviceInfo info in connectedDeviceList)
            {
                if (info.DevicePath.Equals(device))
                {
                    find = info;
                    break;
                }
            }
            // The list is replaced here. find still points at the old entry, so both views stay
            // available for the comparison below.
            connectedDeviceList = USB_HID.GetPKTDeviceList();
            
            int foundDevicesAfter = connectedDeviceList.Count;
            
            
            foreach (DeviceInfo info in connectedDeviceList)
            {
                if (info.DevicePath.Equals(device))
                {
                    found = info;
                    break;
                }
            }

            // A missing entry counts as not connected and not opened. For example, unplugging a
            // device that was not open gives find connected and found null, so connectionChanged
            // is true and openingChanged is false.
            connectionChanged = ((find == null) ? false : find.IsConnected) != ((found == null) ? false : found.IsConnected);
            openingChanged = ((find == null) ? false : find.IsOpened) != ((found == null) ? false : found.IsOpened);
            // Only the two bits tested below are used. Any other bits in the status are ignored.
            ushort changeStatus = USB_HID.DeviceChanged(device);
            bool newIsConnected = ((changeStatus & USB_HID.PKT_DEVICE_CONNECTED) != 0x00),
                newIsOpened = ((changeStatus & USB_HID.PKT_DEVICE_OPEN) != 0x00);
            // When the count did not change and the list flags show no difference, the device
            // layer's "connected" bit alone marks the event as a connection change.
            if((foundDevices == foundDevicesAfter) && (connectionChanged == openingChanged))
            {
                if (newIsConnected)
                    connectionChanged = true;
            }
            // Prefers the new entry. It falls back to the old one when the device has left the
            // list, as in the unplug example.
            changedDevice = found;
            if (changedDevice == null)
                changedDevice = find;
             // An event is raised only when exactly one flag is true. The unplug example passes:
             // connection true, opening false.
             if (!(connectionChanged == openingChanged) && !(changedDevice == null))
                 {
                changedDevice.IsOpened = (newIsOpened);
                changedDevice.IsConnected = (newIsConnected);

                // The flags set just above are the device layer's current values, so subscribers
                // see the state after the change, not the list's earlier flags.
                TriggerOnDeviceStatusChangedEvent(new OnDeviceStatusChanged(connectedDeviceList, changedDevice, connectionChanged, openingChanged));

                USB_HID.WriteLog(USB_HID.WriteLog_Debug, "OnDeviceStatusChanged event triggered", "");
            }
        }

        /// <summary>
        /// Concentrator handler for status events. Only connection changes are handled: on connect
        /// it opens and wires the device, and on disconnect it closes it and removes it from
        /// openedDevices. Opening changes are ignored.
        /// </summary>
        private void deviceHasChanged(ref EventArguments.OnDeviceStatusChanged e)
        {
            // Devices are matched by DevicePath. A disconnect for a path that was never opened
            // finds nothing and does nothing.
            if (e.ConnectedStatusChanged)
            {
                if (e.ChangedDevice.IsConnected)
                {
                    //open new device and add event handlers
                    USB_Device tmp = OpenDevice(e.ChangedDevice);
                    if (tmp != null)
                    {
                        tmp.OnKeyLockChanged += delegate (object ob, OnKeyLockChanged ev) { TriggerOnKeyLockChangedEvent(new OnCommonKeyLockChanged(tmp.Information, ev)); };
                        tmp.OnReceivedAUX += delegate (object ob, OnReceivedAUX ev) { TriggerOnReceivedAUXEvent(new OnReceivedCommonAUX(tmp.Information, ev)); };
                        tmp.OnReceivedMSR += delegate (object ob, OnReceivedMSR ev) { TriggerOnReceivedMSREvent(new OnReceivedCommonMSR(tmp.Information, ev)); };
                        tmp.OnReceivedOCR += delegate (object ob, OnReceivedOCR ev) { TriggerOnReceivedOCREvent(new OnReceivedCommonOCR(tmp.Information, ev)); };
                        tmp.OnReceivedBarcode += delegate (object ob, OnReceivedBarcode ev) { TriggerOnReceivedBarcodeEvent(new OnReceivedCommonBarcode(tmp.Information, ev)); };
                        tmp.OnReceivedPOSkey += delegate (object ob, OnReceivedPOSkey ev) { TriggerOnReceivedPOSkeyEvent(new OnReceivedCommonPOSkey(tmp.Information, ev)); };
                        tmp.MSRChecksum = settings.MSRChecksum;
                        tmp.MSRSentinels = settings.MSRSentinels;
                        openedDevices.Add(tmp);
                    }

                }
                else
                {
                    //close and remove device                    
                    string path = e.ChangedDevice.DevicePath;
                    // Takes the first open device with exactly the same path, using a
                    // case-sensitive comparison.
                    USB_Device tmp = openedDevices.Find((USB_Device i) => { return i.DevicePath.Equals(path); });



                    if (tmp != null)
                    {
                        try
                        {
                            tmp.Close();
                        }
                        catch
                        {

                        }
                        try
                        {
                            openedDevices.Remove(tmp);
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }
        #endregion



        #region

        /// <summary>
        /// Copies the delegate into a local before the null check, so a handler removed in between
        /// cannot cause a null call.
        /// </summary>
        protected virtual void TriggerOnDeviceStatusChangedEvent(OnDeviceStatusChanged e)
        {
            EventHandler<OnDeviceStatusChanged> handler = OnDeviceStatusChanged;

            if (handler != null)
            {
                handler(this, e);
            }



        }
        protected virtual void TriggerOnReceivedBarcodeEvent(OnReceivedCommonBarcode e)
        {
            // Forwarded data with no barcode payload is dropped, so subscribers never receive a
            // null payload. The other data triggers below do the same for their own payload field.
            if (e.Data.barcodeData == null)
                return;

            EventHandler<OnReceivedCommonBarcode> handler = OnReceivedCommonBarcode;

            if (handler != null)
            {
                handler(this, e);
            }
        }
        protected virtual void TriggerOnReceivedMSREvent(OnReceivedCommonMSR e)
        {
            if (e.Data.msrData == null)
                return;

            EventHandler<OnReceivedCommonMSR> handler = OnReceivedCommonMSR;

            if (handler != null)
            {
                handler(this, e);
            }
        }
        protected virtual void TriggerOnReceivedAUXEvent(OnReceivedCommonAUX e)
        {
            if (e.Data.auxData == null)
                return;

            EventHandler<OnReceivedCommonAUX> handler = OnReceivedCommonAUX;

            if (handler != null)
            {
                handler(this, e);
            }
        }
        protected virtual void TriggerOnReceivedOCREvent(OnReceivedCommonOCR e)
        {
            if (e.Data.ocrData == null)
                return;

            EventHandler<OnReceivedCommonOCR> handler = OnReceivedCommonOCR;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void TriggerOnReceivedPOSkeyEvent(OnReceivedCommonPOSkey e)
        {
            if (e.Data.data == null)
                return;

            EventHandler<OnReceivedCommonPOSkey> handler = OnReceivedCommonPOSkey;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Key-lock changes carry no payload to check, so every one is passed on to subscribers.
        /// </summary>
        protected virtual void TriggerOnKeyLockChangedEvent(OnCommonKeyLockChanged e)
        {
            EventHandler<OnCommonKeyLockChanged> handler = OnCommonKeyLockChanged;

            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion
    }
}
