using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using GALLARIA.EventArguments;
using ParseData;

namespace GALLARIA
{
    /// <summary>
    /// One opened device. Creating it opens and claims the device; its input reports become the
    /// six events, and each command is one packet (ParseData.Packet; the README lists them). A
    /// reading sends a request named with a trailing '?' and waits AnswerTimeout ms for the
    /// answer, which repeats the name without '?' and the request's first argument.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Serializable()]
    public class USB_Device
    {
        internal const int AnswerTimeout = 1000;
        private const int KeytableBlockSize = 32;

        private GALLARIA_Class.DeviceInfo Info;
        private USB_HID HID;
        private USB_HID.DataEventCallback dataEventCallback;
        private List<byte> received = new List<byte>();
        private readonly object requestLock = new object();
        private string[] expected;
        private string[] answer;
        private AutoResetEvent answered = new AutoResetEvent(false);

        // Off until the caller sets them; GALLARIA_Class sets them from the settings for the
        // devices it opens in concentrator mode.
        public bool MSRSentinels;
        public bool MSRChecksum;

        public event EventHandler<OnReceivedPOSkey> OnReceivedPOSkey;
        public event EventHandler<OnKeyLockChanged> OnKeyLockChanged;
        public event EventHandler<OnReceivedMSR> OnReceivedMSR;
        public event EventHandler<OnReceivedOCR> OnReceivedOCR;
        public event EventHandler<OnReceivedAUX> OnReceivedAUX;
        public event EventHandler<OnReceivedBarcode> OnReceivedBarcode;
        public event EventHandler<OnProgressChanged> OnProgressChanged;

        /// <summary>
        /// Opens the device and claims it for this process, unless another process holds it.
        /// </summary>
        public USB_Device(GALLARIA_Class.DeviceInfo info)
        {
            Info = info;
            HID = new USB_HID(this);
            HID.OpenDevice(Info.DevicePath);
            try
            {
                if (!USB_HID.IsDeviceClaimed(Info.DevicePath))
                    USB_HID.ClaimDevice(Info.DevicePath, true);
            }
            // Another thread may hold the claim file for a moment; the device then stays unclaimed.
            catch (IOException e) { USB_HID.WriteLog(USB_HID.WriteLog_Error, e.ToString()); }
            // The delegate is kept in a field so the native side's callback target is not
            // collected while it is registered.
            dataEventCallback = new USB_HID.DataEventCallback(HandleDataEvent);
            USB_HID.SetDataEventCallback(Info.DevicePath, dataEventCallback);
        }

        /// <summary>
        /// Takes the place of a closed device's callback: the native side keeps a callback a path,
        /// and USB_HID cannot register null.
        /// </summary>
        private static readonly USB_HID.DataEventCallback Closed = delegate (string device) { };

        public void Close()
        {
            USB_HID.SetDataEventCallback(Info.DevicePath, Closed);
            HID.CloseDevice(Info.DevicePath);
            try
            {
                USB_HID.ClaimDevice(Info.DevicePath, false);
            }
            catch (IOException e) { USB_HID.WriteLog(USB_HID.WriteLog_Error, e.ToString()); }
        }

        #region identity
        public GALLARIA_Class.DeviceInfo Information { get { return Info; } }
        public string DevicePath { get { return Info.DevicePath; } }
        public ushort VendorID { get { return Info.VendorID; } }
        public ushort ProductID { get { return Info.ProductID; } }
        public ushort UsagePage { get { return Info.UsagePage; } }
        public string VersionString { get { return Info.VersionString; } }
        public string Copyright { get { return Info.Copyright; } }
        public string FirmwareVersion { get { return Info.FirmwareVersion; } }
        public string FirmwareDate { get { return Info.FirmwareDate; } }
        public string BootloaderVersion { get { return Info.BootloaderVersion; } }
        public string ProductCode { get { return Info.ProductCode; } }
        public string SerialNumber { get { return Info.SerialNumber; } }
        public string ProductNumber { get { return Info.ProductNumber; } }

        /// <summary>
        /// A device whose bootloader runs reports it in place of its firmware version.
        /// </summary>
        public bool IsBootloaderActive { get { return Info.FirmwareVersion.ToLower().Contains("bootloader"); } }
        #endregion

        #region packets
        /// <summary>
        /// Sends one command packet: Succeeded, or the error WriteData gave.
        /// </summary>
        private int Send(string name, params object[] args)
        {
            int written = HID.WriteData(Info.DevicePath, Packet.Build(name, args));
            return (written > 0) ? ErrorStatus.Succeeded : (written < 0 ? written : ErrorStatus.WriteFailed);
        }

        /// <summary>
        /// Sends a request and returns the answer's values, or null when none came in time.
        /// </summary>
        private string[] Request(string name, params object[] args)
        {
            lock (requestLock)
            {
                string[] want = (args.Length > 0) ? new string[] { name, Convert.ToString(args[0]) } : new string[] { name };
                lock (received)
                {
                    expected = want;
                    answer = null;
                    answered.Reset();
                }
                string[] result = null;
                if (HID.WriteData(Info.DevicePath, Packet.Build(name + "?", args)) > 0 && answered.WaitOne(AnswerTimeout))
                {
                    result = new string[answer.Length - want.Length];
                    Array.Copy(answer, want.Length, result, 0, result.Length);
                }
                lock (received)
                    expected = null;
                return result;
            }
        }

        private int RequestNumber(string name, params object[] args)
        {
            string[] values = Request(name, args);
            int number;
            return (values != null && values.Length > 0 && int.TryParse(values[0], out number)) ? number : ErrorStatus.Failed;
        }

        /// <summary>
        /// The answer's values as lines; "" when none came, as the TCO tab shows the text it gets.
        /// </summary>
        private string RequestText(string name)
        {
            string[] values = Request(name);
            return (values == null) ? "" : string.Join("\n", values);
        }

        /// <summary>
        /// Called by the native library when input reports wait for this device: collects them,
        /// hands an awaited answer to its request and raises an event for every other packet.
        /// </summary>
        private void HandleDataEvent(string device)
        {
            try
            {
                List<byte[]> packets;
                lock (received)
                {
                    byte[] report;
                    while ((report = HID.ReadData(Info.DevicePath)) != null)
                        received.AddRange(report);
                    packets = Packet.Extract(received);
                }
                foreach (byte[] packet in packets)
                {
                    string[] fields = Packet.Fields(packet);
                    if (fields == null)
                        continue;
                    lock (received)
                    {
                        if (expected != null && answer == null && IsAnswer(fields, expected))
                        {
                            answer = fields;
                            answered.Set();
                            continue;
                        }
                    }
                    Raise(fields, packet);
                }
            }
            catch (Exception e) { USB_HID.WriteLog(USB_HID.WriteLog_Error, e.ToString()); }
        }

        private static bool IsAnswer(string[] fields, string[] want)
        {
            if (fields.Length < want.Length)
                return false;
            for (int i = 0; i < want.Length; i++)
                if (fields[i] != want[i])
                    return false;
            return true;
        }

        /// <summary>
        /// Raises the event a report carries; a malformed report raises nothing.
        /// </summary>
        private void Raise(string[] fields, byte[] packet)
        {
            string[] args = new string[fields.Length - 1];
            Array.Copy(fields, 1, args, 0, args.Length);
            int number;
            switch (fields[0])
            {
                case "PK":
                    if (args.Length == 2 && int.TryParse(args[0], out number) && (args[1] == "1" || args[1] == "0"))
                        Trigger(OnReceivedPOSkey, new OnReceivedPOSkey { Key = number, Pressed = args[1] == "1", data = packet });
                    break;
                case "KL":
                    if (args.Length == 1 && int.TryParse(args[0], out number))
                        Trigger(OnKeyLockChanged, new OnKeyLockChanged { Position = number });
                    break;
                case "MSR":
                    Trigger(OnReceivedMSR, MSR.Parse(args, MSRSentinels, MSRChecksum, packet));
                    break;
                case "OCR":
                    Trigger(OnReceivedOCR, MRZ.Parse(args, packet));
                    break;
                case "AUX":
                    if (args.Length == 1 && args[0].Length > 0)
                        Trigger(OnReceivedAUX, new OnReceivedAUX { DataString = args[0], auxData = packet });
                    break;
                case "BC":
                    if (args.Length == 2 && args[1].Length > 0)
                        Trigger(OnReceivedBarcode, new OnReceivedBarcode
                        {
                            BarcodeType = args[0],
                            Barcode = args[1],
                            BarcodeData = args[1],
                            barcodeData = packet,
                            BarcodeData_M = BCBP.ParseM(args[1]),
                            BarcodeData_S = BCBP.ParseS(args[1])
                        });
                    break;
            }
        }

        private void Trigger<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler != null && e != null)
                handler(this, e);
        }
        #endregion

        #region LCD
        public int ClearLCDText() { return Send("LCDCLR"); }
        public int SetLCDText(string line1, string line2) { return Send("LCDTXT", line1, line2); }
        public int SetLCDTextLine1(string text) { return Send("LCDL1", text); }
        public int SetLCDTextLine2(string text) { return Send("LCDL2", text); }
        public int SetLCDContrast(int contrast) { return Send("LCDCON", contrast); }
        public int SetLCDBrightness(int brightness) { return Send("LCDBRI", brightness); }

        /// <summary>
        /// Writes the characters from position 0 to 39: line 1 holds 0 to 19, line 2 20 to 39.
        /// </summary>
        public int SetLCDTextAt(byte[] data, int position)
        {
            if (position < 0 || position + data.Length > 40)
                return ErrorStatus.InvalidValue;
            return Send("LCDAT", position, data);
        }

        public int SetLCDTextAt(string text, int position)
        {
            return SetLCDTextAt(System.Text.Encoding.GetEncoding(28591).GetBytes(text), position);
        }
        #endregion

        #region LEDs, sound
        public int SetLEDs(bool num, bool caps, bool scroll, int colour, int flash) { return Send("LEDSET", num, caps, scroll, colour, flash); }
        public int SetLEDAcceptOnly(int colour, int flash) { return Send("LEDACC", colour, flash); }
        public int ResetLEDs() { return Send("LEDRST"); }

        public int InitSound(int frequency1, int frequency2, int frequency3, int volume1, int volume2, int volume3)
        {
            return Send("SNDINI", frequency1, frequency2, frequency3, volume1, volume2, volume3);
        }

        public int PlayTone1_Duration(int milliseconds) { return Send("SNDDUR", 1, milliseconds); }
        public int PlayTone2_Duration(int milliseconds) { return Send("SNDDUR", 2, milliseconds); }

        /// <summary>
        /// Plays tone 1, 2 or 3 as InitSound set it, until StopTone.
        /// </summary>
        public int PlayTone(int tone) { return Send("SNDPLY", tone); }
        public int StopTone() { return Send("SNDSTP"); }

        /// <summary>
        /// Plays example tone 0 to 4 (Acceptance, Attention, Call, Error, Beep) at a volume.
        /// </summary>
        public int PlayExampleTone(int example, int volume) { return Send("SNDEX", example, volume); }
        #endregion

        #region backlight, modules
        public int GetBacklightLevel() { return RequestNumber("BLLVL"); }
        public int SetBacklightLevel(int level) { return Send("BLLVL", level); }
        public int SetBacklightLevelTemporary(int level) { return Send("BLTMP", level); }
        public int GetBacklightTimeout() { return RequestNumber("BLTIM"); }
        public int SetBacklightTimeout(int timeout) { return Send("BLTIM", timeout); }

        public int SetEasyLayer(int layer)
        {
            if (layer < 0 || layer > 127)
                return ErrorStatus.InvalidValue;
            return Send("EASY", layer);
        }

        public int SetFNLayer(bool active) { return Send("FNLYR", active); }
        public int EnableKeyLock(bool enable) { return Send("KLENA", enable); }
        public int GetKeyLockPosition() { return RequestNumber("KLPOS"); }
        public int SetFATFingerAlarm(bool enable) { return Send("FATFNG", enable); }
        #endregion

        #region MSR, TCO
        public int EnableMSR(bool enable) { return Send("MSRENA", enable); }
        public int ResetMSR() { return Send("MSRRST"); }

        /// <summary>
        /// Asks for the last swipe; null when none came.
        /// </summary>
        public OnReceivedMSR ReadMSR()
        {
            string[] tracks = Request("MSRRD");
            return (tracks == null) ? null : MSR.Parse(tracks, MSRSentinels, MSRChecksum, Packet.Build("MSR", tracks));
        }

        public string ReadTCOVersionString() { return RequestText("TCOVER"); }
        public string ReadTCOFirmwareLevel() { return RequestText("TCOFWL"); }
        public string ReadTCOSerialNumber() { return RequestText("TCOSN"); }
        public string ReadTCOManufactureDate() { return RequestText("TCODAT"); }
        public string ReadTCOProductCode() { return RequestText("TCOPC"); }
        public string ReadTCOProductNumber() { return RequestText("TCOPN"); }
        public int ReadTCOCounter(int counter) { return RequestNumber("TCOCNT", counter); }
        #endregion

        #region keytable
        private void Progress(int step, string info)
        {
            Trigger(OnProgressChanged, new OnProgressChanged(step, info));
        }

        /// <summary>
        /// Sends the keytable file: its length, the blocks, then its length and checksum.
        /// </summary>
        public int KeytableWrite(string FileName)
        {
            if (!File.Exists(FileName))
                return ErrorStatus.Failed;
            byte[] data = File.ReadAllBytes(FileName);
            Progress(0, "Writing keytable (" + data.Length + " bytes)");
            int result = Send("KTWS", data.Length);
            for (int offset = 0; result == ErrorStatus.Succeeded && offset < data.Length; offset += KeytableBlockSize)
            {
                byte[] block = new byte[Math.Min(KeytableBlockSize, data.Length - offset)];
                Array.Copy(data, offset, block, 0, block.Length);
                result = Send("KTWB", offset, Packet.ToHex(block));
                Progress((offset + block.Length) * 100 / data.Length, "Written " + (offset + block.Length) + " of " + data.Length + " bytes");
            }
            if (result == ErrorStatus.Succeeded)
                result = Send("KTWE", data.Length, GALLARIA_Class.GetFileChecksum(FileName));
            Progress(100, (result == ErrorStatus.Succeeded) ? "Keytable written" : "Writing keytable failed");
            return result;
        }

        /// <summary>
        /// Reads the device's keytable block by block into the file, which is written only once
        /// every block has come.
        /// </summary>
        public int KeytableRead(string FileName)
        {
            int length = KeytableReadLength();
            if (length < 0)
                return length;
            Progress(0, "Reading keytable (" + length + " bytes)");
            byte[] data = new byte[length];
            for (int offset = 0; offset < length; offset += KeytableBlockSize)
            {
                byte[] block = ReadBlock(offset);
                if (block == null || block.Length != Math.Min(KeytableBlockSize, length - offset))
                {
                    Progress(100, "Reading keytable failed");
                    return ErrorStatus.Failed;
                }
                Array.Copy(block, 0, data, offset, block.Length);
                Progress((offset + block.Length) * 100 / length, "Read " + (offset + block.Length) + " of " + length + " bytes");
            }
            File.WriteAllBytes(FileName, data);
            Progress(100, "Keytable read");
            return ErrorStatus.Succeeded;
        }

        private byte[] ReadBlock(int offset)
        {
            string[] values = Request("KTRB", offset);
            return (values == null || values.Length != 1) ? null : Packet.FromHex(values[0]);
        }

        /// <summary>
        /// The keytable's header: its first four bytes.
        /// </summary>
        public byte[] KeytableReadStart()
        {
            byte[] block = ReadBlock(0);
            if (block == null)
                return null;
            byte[] header = new byte[Math.Min(4, block.Length)];
            Array.Copy(block, header, header.Length);
            return header;
        }

        public int KeytableReadLength() { return RequestNumber("KTRS"); }

        /// <summary>
        /// The checksum the device reports for its keytable, computed as GetFileChecksum does
        /// for a keytable file.
        /// </summary>
        public int KeytableReadChecksum() { return RequestNumber("KTCS"); }
        #endregion
    }
}
