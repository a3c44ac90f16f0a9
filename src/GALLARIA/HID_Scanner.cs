/*
 * Drives a USB HID barcode hand scanner through the Honeywell helper. It opens separate read and
 * write handles on one device path and accepts the device only if a tag query returns a fixed
 * marker string. Once accepted, a BackgroundWorker reads reports in a loop, assembles multi-report
 * barcode packets into dataScanner, parses them with Scanner.ParseRawData, and raises
 * OnReceivedBarcode on the worker thread. A one-second timer clears a partial packet, and the
 * readScanner and dataScanner state is shared between the worker and timer threads. Every
 * configuration command is ASCII text behind a three-byte 0x16 0x4D 0x0D prefix.
 */
using System.Linq;
using System.Threading;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ParseData;
using System.Timers;

namespace GALLARIA
{
    public class HID_Scanner
    {
        private GALLARIA_Class.DeviceInfo Info;
        /// <summary>
        /// The input and output handles are opened separately on the same path: mDevIN is used only
        /// for reads and mDevOUT only for writes.
        /// </summary>
        private Honeywell.HID_DEVICE mDevIN;
        private Honeywell.HID_DEVICE mDevOUT;

        // Variables for async-Reading
        private BackgroundWorker bgw;

        // Variables for Barcode-Scanner (Handscanner)
        List<byte> dataScanner;



        /// <summary>
        /// This flag is true while a barcode packet is being assembled. The worker sets and clears
        /// it, and the timer handler also clears it.
        /// </summary>
        bool readScanner;
        /// <summary>
        /// The timer fires once per started packet. If a packet is not completed within 1000 ms,
        /// its partial bytes are dropped.
        /// </summary>
        System.Timers.Timer timerScanner = new System.Timers.Timer(1000);

        // Callbackfunction
        public event EventHandler<EventArguments.OnReceivedBarcode> OnReceivedBarcode;

        public string DevicePath
        {
            get { return Info.DevicePath; }
        }

        public ushort VendorID
        {
            get { return Info.VendorID; }
        }

        public ushort ProductID
        {
            get { return Info.ProductID; }
        }

        public ushort UsagePage
        {
            get { return Info.UsagePage; }
        }


        public GALLARIA_Class.DeviceInfo Information
        {
            get { return Info; }
        }


        #region public methods

        // Enable or disable Scanner
        public int SetScannerEnabled(bool enable)
        {
            // Enabling turns scanning on before illumination, and disabling turns illumination off
            // before scanning. The result is Succeeded whatever the writes return.
            if (enable)
            {
                WriteData(Constants.INTERN.ENABLE_SCANNING);
                WriteData(Constants.INTERN.ILLUMINATION_ON);
            }
            else
            {
                WriteData(Constants.INTERN.ILLUMINATION_OFF);
                WriteData(Constants.INTERN.DISABLE_SCANNING);
            }
            return ErrorStatus.Succeeded;
        }
        /// <summary>
        /// Enable or disable a single barcode type
        /// </summary>
        public int EnableBarcodeType (int Type, bool Enable)
        {
            string command = "";
            // Type codes 100 to 110 each map to one symbology command. Any other value leaves the
            // command empty and returns InvalidValue.
            switch (Type)
            {
                case 100:
                    command = "I25ENA";
                    break;
                case 101:
                    command = "R25ENA";
                    break;
                case 102:
                    command = "A25ENA";
                    break;
                case 103:
                    command = "C39ENA";
                    break;
                case 104:
                    command = "IDMENA";
                    break;
                case 105:
                    command = "128ENA";
                    break;
                case 106:
                    command = "QRCENA";
                    break;
                case 107:
                    command = "AZTENA";
                    break;
                case 108:
                    command = "PDFENA";
                    break;
                case 109:
                    command = "E13ENA";
                    break;
                case 110:
                    command = "OCRENA";
                    break;
                default:
                    break;
            }
            if (!command.Equals(""))
            {
                // For Type 103 with Enable true, the text is "C39ENA1.", sent as 11 bytes: the 3
                // prefix bytes followed by 8 characters.
                command += Enable ? "1." : "0.";
                try
                {
                    byte[] data = new byte[command.Length + 3];
                    data[0] = 0x16;
                    data[1] = 0x4D;
                    data[2] = 0x0D;

                    for (int i = 3;i< command.Length + 3; i++)
                    {
                        // Each char is cast straight to a byte, so only its low 8 bits are sent.
                        data[i] = (byte)(command[i-3]);
                    }
                    return WriteData(data);
                }
                catch
                {
                    return ErrorStatus.WriteFailed;
                }
            }
            else
            {
                return ErrorStatus.InvalidValue;
            }
        }


        public int EnableAllBarcodeTypes(bool Enable)
        {
            string command = "";

            // All eleven settings go in one message, separated by ';' and ended by '.', so a
            // single write changes every type.
            command += "I25ENA" + (Enable ? "1;" : "0;");
            command += "R25ENA" + (Enable ? "1;" : "0;");
            command += "A25ENA" + (Enable ? "1;" : "0;");
            command += "C39ENA" + (Enable ? "1;" : "0;");
            command += "IDMENA" + (Enable ? "1;" : "0;");
            command += "128ENA" + (Enable ? "1;" : "0;");
            command += "QRCENA" + (Enable ? "1;" : "0;");
            command += "AZTENA" + (Enable ? "1;" : "0;");
            command += "PDFENA" + (Enable ? "1;" : "0;");
            command += "E13ENA" + (Enable ? "1;" : "0;");
            command += "OCRENA" + (Enable ? "1." : "0.");
            try
            {
                byte[] data = new byte[command.Length + 3];
                data[0] = 0x16;
                data[1] = 0x4D;
                data[2] = 0x0D;

                for (int i = 3; i < command.Length + 3; i++)
                {
                    data[i] = (byte)(command[i - 3]);
                }
                return WriteData(data);
            }
            catch
            {
                return ErrorStatus.WriteFailed;
            }
        }

        #endregion



        #region Constructors and Destructors
        public HID_Scanner(GALLARIA_Class.DeviceInfo info)
        {
            Info = info;
            // A device that fails the tag check is closed, and no scanner is handed out for it.
            if (!Open())
                throw new InvalidOperationException("No handscanner: " + info.DevicePath);

        }

        ~HID_Scanner()
        {
            Close();
        }

        #endregion Constructors and Destructors


        #region Functions
        private bool Open()
        {
            // Both handles must be open before the tag query, because the query is written on
            // mDevOUT and the reply is read on mDevIN.
            mDevIN = Honeywell.OpenHidDevice(Info.DevicePath);
            mDevOUT = Honeywell.OpenHidDevice(Info.DevicePath);


            // read Tag to check if Device is really HANDSCANNER
            WriteData(Constants.INTERN.READ_TAG);
            // The 50 ms pause gives the device time to answer before checkHANDSCANNER_TAG reads
            // the reply.
            Thread.Sleep(50);

            if (checkHANDSCANNER_TAG())
            {

                // HANDSCANNER verified
                WriteData(Constants.INTERN.ENABLE_SCANNING);
                Thread.Sleep(20);
                WriteData(Constants.INTERN.ILLUMINATION_ON);
                Thread.Sleep(20);
                // One report is read and its content ignored before the worker starts reading.
                Honeywell.Read(mDevIN);
                // Enabling the timer here starts it at once. Its first tick resets the read state
                // and stops it, and after that it runs only when a packet starts.
                timerScanner.Enabled = true;
                timerScanner.Elapsed += delegate {
                    readScanner = false;
                    dataScanner = new List<byte>();
                    timerScanner.Stop();
                };

                bgw = new BackgroundWorker();
                bgw.WorkerSupportsCancellation = true;
                bgw.DoWork += Bgw_DoWork;
                bgw.RunWorkerAsync();
                return true;
                // Not a HANDSCANNER ; so close device
            }
            else
            {
                Close();
                return false;
            }


        }

        private bool checkHANDSCANNER_TAG()
        {
            // Up to three reports are checked. Non-printable bytes are dropped so the marker can
            // be found across binary content, and the method returns false if none of the three
            // matches.
            for (int i = 0; i < 3; i++)
            {
                byte[] ReceiveData = null;

                if ((ReceiveData = Honeywell.Read(mDevIN)) != null)
                {
                    string asciiData = "";
                    for (int j = 0; j < ReceiveData.Length; j++)
                    {
                        if (ReceiveData[j] >= 32 && ReceiveData[j] <= 126)
                        {
                            asciiData += ((char)ReceiveData[j]).ToString();
                        }
                    }
                    if (asciiData.Contains("ObreLioPKT4000053a0b09"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        private void Bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // CancelAsync in Close sets CancellationPending, which this loop checks once per
            // iteration.
            while (!bgw.CancellationPending)
            {

                try
                {
                    byte[] ReceiveData = Honeywell.Read(mDevIN);
                    if (ReceiveData != null && ReceiveData.Length > 0)
                    {
                        // A packet starts with byte 0x02, holds its payload length in byte 1 and
                        // has 0x5D in byte 2. The report must also be long enough to hold 5 +
                        // length bytes.
                        if (!readScanner && ReceiveData[0] == 0x02 && ReceiveData[2] == 0x5D && ReceiveData.Length >= (5 + ReceiveData[1]))
                        {
                            readScanner = true;
                            dataScanner = new List<byte>();
                            timerScanner.Start();
                        }

                        if (readScanner)
                        {
                            if (dataScanner.Count == 0)
                            {
                                // Bytes 2 and 3 go in front of the payload, but only for the first
                                // report of a packet.
                                dataScanner.Add(ReceiveData[2]);
                                dataScanner.Add(ReceiveData[3]);
                            }
                            // The payload starts at offset 5. For example, a length byte of 10
                            // copies bytes 5 to 14, and continuation reports are read the same
                            // way.
                            for (int i = 5; i < (5 + ReceiveData[1]); i++)
                            {
                                dataScanner.Add(ReceiveData[i]);
                            }

                            if (dataScanner.Count > 0)
                            {
                                // A full 64-byte report whose last byte is 0x01 means more reports
                                // follow. A shorter report, or one with any other last byte, ends
                                // the barcode.
                                if (ReceiveData.Length == 64 && ReceiveData[63] != 0x01 || ReceiveData.Length < 64)
                                {
                                    // End of Barcode

                                    ParseData.Scanner.Data scanData = Scanner.ParseRawData(dataScanner.ToArray());
                                    if (scanData != null && scanData.Barcode != null)
                                    {
                                        // No event is raised once cancellation has been requested,
                                        // so listeners are not called during Close.
                                        if (!bgw.CancellationPending)
                                            TriggerOnReceivedBarcodeEvent(new EventArguments.OnReceivedBarcode(scanData.Barcode));
                                    }
                                    readScanner = false;
                                    timerScanner.Stop();
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// sends data to the USB-Device
        /// </summary>
        /// <param name="data"> Data to transmit</param>
        /// <returns>successful or not</returns>
        public int WriteData(byte[] data)
        {
            try
            {
                // The Honeywell status code is passed through unchanged, and an exception becomes
                // WriteFailed.
                return Honeywell.Write(mDevOUT, data);
                
            }
            catch
            {
                return ErrorStatus.WriteFailed;
            }
        }

        public int SendInitString()
        {
            try
            {
                return WriteData(AsciiToByteArray(Constants.INTERN.strInitStringHandscanner));
            }
            catch
            {
                return ErrorStatus.WriteFailed;
            }
        }

        private byte[] AsciiToByteArray(string ascii)
        {
            try
            {
                // The layout matches the command frames built above: three prefix bytes and then
                // the text. A null string ends up as a null result.
                byte[] data = new byte[ascii.Length + 3];
                data[0] = 0x16;
                data[1] = 0x4D;
                data[2] = 0x0D;
                for (int i = 3; i < data.Length; i++)
                {
                    data[i] = (byte)ascii[i - 3];
                }
                return data;
            }
            catch
            {
                return null;
            }
        }



        protected virtual void TriggerOnReceivedBarcodeEvent(EventArguments.OnReceivedBarcode e)
        {
            // The event is not raised when either barcodeData or BarcodeData is null. Handlers run
            // on the worker thread and must marshal to a UI thread themselves.
            if (e.barcodeData == null || e.BarcodeData == null)
                return;
            OnReceivedBarcode?.Invoke(this, e);
        }
        #endregion Functions




        // Close and Dispose device
        public void Close()
        {
            // bgw is null when Close runs from a failed Open, so the null check is needed there.
            if (bgw != null)
                bgw.CancelAsync();
            // The illumination-off and disable commands go out before the write handle is closed,
            // since they are sent through it.
            WriteData(Constants.INTERN.ILLUMINATION_OFF);
            WriteData(Constants.INTERN.DISABLE_SCANNING);
            Honeywell.CloseHidDevice(mDevOUT);
            Honeywell.CloseHidDevice(mDevIN);
            // Closed once: the finalizer does not close it again.
            GC.SuppressFinalize(this);
        }
    }
}
