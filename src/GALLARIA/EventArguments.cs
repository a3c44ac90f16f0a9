using System;
using System.Collections.Generic;
using ParseData;

namespace GALLARIA.EventArguments
{
    /// <summary>
    /// A device was plugged in or out, opened or closed. ChangedDevice holds its new flags.
    /// </summary>
    public class OnDeviceStatusChanged : EventArgs
    {
        public List<GALLARIA_Class.DeviceInfo> DeviceList;
        public GALLARIA_Class.DeviceInfo ChangedDevice;
        public bool ConnectedStatusChanged;
        public bool OpenedStatusChanged;

        public OnDeviceStatusChanged(List<GALLARIA_Class.DeviceInfo> deviceList, GALLARIA_Class.DeviceInfo changedDevice, bool connectionChanged, bool openingChanged)
        {
            DeviceList = deviceList;
            ChangedDevice = changedDevice;
            ConnectedStatusChanged = connectionChanged;
            OpenedStatusChanged = openingChanged;
        }
    }

    /// <summary>
    /// A POS key was pressed or released; data holds the report's payload.
    /// </summary>
    public class OnReceivedPOSkey : EventArgs
    {
        public int Key;
        public bool Pressed;
        public byte[] data;
    }

    /// <summary>
    /// The key lock was turned to Position (0 to 4).
    /// </summary>
    public class OnKeyLockChanged : EventArgs
    {
        public int Position;
    }

    /// <summary>
    /// A card was swiped: the three tracks as MSRSentinels and MSRChecksum ask for them.
    /// </summary>
    public class OnReceivedMSR : EventArgs
    {
        public string MSRtrack1 = "";
        public string MSRtrack2 = "";
        public string MSRtrack3 = "";
        public byte[] msrData;
    }

    /// <summary>
    /// Data arrived on the auxiliary port.
    /// </summary>
    public class OnReceivedAUX : EventArgs
    {
        public string DataString = "";
        public byte[] auxData;
    }

    /// <summary>
    /// A document was read: its machine readable zone and the ICAO 9303 fields taken from it.
    /// </summary>
    public class OnReceivedOCR : EventArgs
    {
        public string MRZline1 = "";
        public string MRZline2 = "";
        public string MRZline3 = "";
        public byte[] ocrData;
        public string Type = "";
        public string Code = "";
        public string Surname = "";
        public string Givenname = "";
        public string PassportNo = "";
        public string Nationality = "";
        public string Sex = "";
        public string DateOfBirth = "";
        public string DateOfExpiry = "";
        public string OptionalData1 = "";
        public string OptionalData2 = "";
    }

    /// <summary>
    /// A barcode was scanned. An IATA boarding pass also fills BarcodeData_M or BarcodeData_S.
    /// </summary>
    public class OnReceivedBarcode : EventArgs
    {
        public string BarcodeType = "";
        public string Barcode = "";
        public byte[] barcodeData;
        public string BarcodeData;
        public BCBP_M BarcodeData_M;
        public BCBP_S BarcodeData_S;
    }

    /// <summary>
    /// A keytable transfer moved on: Step is the share done in percent.
    /// </summary>
    public class OnProgressChanged : EventArgs
    {
        public int Step;
        public string StepInfo;

        public OnProgressChanged(int step, string stepInfo)
        {
            Step = step;
            StepInfo = stepInfo;
        }
    }

    /// <summary>
    /// An event of one device forwarded in concentrator mode, with the device that sent it.
    /// </summary>
    public class OnReceivedCommon<T> : EventArgs
    {
        public GALLARIA_Class.DeviceInfo Device;
        public T Data;

        public OnReceivedCommon(GALLARIA_Class.DeviceInfo device, T data)
        {
            Device = device;
            Data = data;
        }
    }

    public class OnCommonKeyLockChanged : OnReceivedCommon<OnKeyLockChanged>
    {
        public OnCommonKeyLockChanged(GALLARIA_Class.DeviceInfo device, OnKeyLockChanged data) : base(device, data) { }
    }

    public class OnReceivedCommonPOSkey : OnReceivedCommon<OnReceivedPOSkey>
    {
        public OnReceivedCommonPOSkey(GALLARIA_Class.DeviceInfo device, OnReceivedPOSkey data) : base(device, data) { }
    }

    public class OnReceivedCommonMSR : OnReceivedCommon<OnReceivedMSR>
    {
        public OnReceivedCommonMSR(GALLARIA_Class.DeviceInfo device, OnReceivedMSR data) : base(device, data) { }
    }

    public class OnReceivedCommonAUX : OnReceivedCommon<OnReceivedAUX>
    {
        public OnReceivedCommonAUX(GALLARIA_Class.DeviceInfo device, OnReceivedAUX data) : base(device, data) { }
    }

    public class OnReceivedCommonOCR : OnReceivedCommon<OnReceivedOCR>
    {
        public OnReceivedCommonOCR(GALLARIA_Class.DeviceInfo device, OnReceivedOCR data) : base(device, data) { }
    }

    public class OnReceivedCommonBarcode : OnReceivedCommon<OnReceivedBarcode>
    {
        public OnReceivedCommonBarcode(GALLARIA_Class.DeviceInfo device, OnReceivedBarcode data) : base(device, data) { }
    }
}
