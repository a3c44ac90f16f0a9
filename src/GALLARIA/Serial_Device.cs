/*
 * Drives a device on a serial port at 115200 baud, 8 data bits, no parity and one stop bit by
 * sending it framed byte commands. Open makes up to four attempts, and each attempt creates and
 * opens the port, clears both buffers and sends the enable command through Write. Write wraps each
 * payload in a fixed header and a trailing '!', and returns a negative code instead of throwing.
 * SetDataListener subscribes to COM, so it needs a successful Open first. Close and the finalizer
 * unsubscribe that handler, send the disable command and release the port.
 */
using System; using System.IO; using System.IO.Ports; using System.Threading;
namespace GALLARIA { 
    internal class Serial_Device {
        public string PortName { get { return PORT; } }
        internal SerialPort COM;

        /// <summary>
        /// Only stores the port name; nothing touches the hardware until Open is called.
        /// </summary>
        public Serial_Device(string Port = "COM12")
        { PORT = Port; }
        ~Serial_Device()
        {
            Close();
        }
       
        /// <summary>
        /// Each step has its own try so that one failure still lets the later steps run; setting
        /// COM to null makes a later Write return -1 and a repeated Close do nothing.
        /// </summary>
        public void Close()
        {
            try {
            if (COM != null) {
                
                    try { COM.DataReceived -= DataEvent; } catch { }
                    try { Write(DISABLE_SCANNING); } catch { }
                try { COM.DiscardInBuffer(); } catch { }
                try { COM.DiscardOutBuffer(); } catch { }
                try { COM.Close(); } catch { }
                COM = null;
            }
            }
            catch { }
        }
        /// <summary>
        /// The handler is kept so that Close can remove it; COM is dereferenced here, so a call
        /// before a successful Open throws.
        /// </summary>
        public void SetDataListener(SerialDataReceivedEventHandler DataEvent)
        {
            this.DataEvent = DataEvent;
            COM.DataReceived += DataEvent;
        }
        public bool Open()
        {
            // A failed attempt calls Close, which nulls COM, then sleeps 800 ms; the sleep also
            // runs after the fourth failure, so a total failure waits 3.2 s plus any timeouts.
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    COM = new SerialPort(PORT, BAUDRATE, PARITY, DATABIT, STOPBIT);
                    // Only the opening phase uses 500 ms; after Open succeeds, writes get 2000 ms
                    // and reads 5000 ms.
                    COM.WriteTimeout = 500;
                    COM.Handshake = Handshake.None;
                    COM.Open();
                    
                    COM.WriteTimeout = 2000;
                    COM.ReadTimeout = 5000;
                    COM.DiscardInBuffer();
                    COM.DiscardOutBuffer();

                    // Success returns the payload length, 2 here, so a result of zero or less is
                    // thrown to reach the catch, which closes the port before the retry.
                    if (Write(ENABLE_SCANNING) <= 0)
                    {
                        throw new Exception();
                    }
                    
                    return true;
                }
                catch
                {
                  this.Close();
                }
                System.Threading.Thread.Sleep(800);
            }
            return false;
        }
        public static byte[] REVINF = new byte[] { 0x52, 0x45, 0x56, 0x49, 0x4E, 0x46 };


        public static byte[] ENABLE_SCANNING = new byte[] { (byte)'!', (byte)'E' };
        public static byte[] DISABLE_SCANNING = new byte[] { (byte)'!', (byte)'D' };
        public static byte[] MANUAL_TRIGGER_MODE = new byte[] { (byte)'P', (byte)'A', (byte)'P', (byte)'H', (byte)'H', (byte)'F' };
        public static byte[] ACTIVATE_TRIGGER = new byte[] { 0x16, 0x54,0x0D };
        public static byte[] DEACTIVATE_TRIGGER = new byte[] { 0x16, 0x55, 0x0D };
        public static byte[] ENABLE_OCR = new byte[] {(byte)'O',(byte)'C',(byte)'R',(byte)'E',(byte)'N',(byte)'A',(byte)'1'};
        public static byte[] DISABLE_OCR = new byte[] { (byte)'O', (byte)'C', (byte)'R', (byte)'E', (byte)'N', (byte)'A', (byte)'0' };
        

        public static byte[] BEEP_OFF = new byte[] { (byte)'B', (byte)'E', (byte)'P', (byte)'L', (byte)'V', (byte)'L', (byte)'0' };
        public static byte[] BEEP_ON = new byte[] {(byte)'B',(byte)'E',(byte)'P',(byte)'L',(byte)'V',(byte)'L',(byte)'3'};
        public static byte[] BEEP = new byte[] { 7 };
        private string PORT = "COM12";
        private const int BAUDRATE = 115200;
        private Parity PARITY = Parity.None;
        private const int DATABIT = 8;
        private StopBits STOPBIT = StopBits.One;
        private SerialDataReceivedEventHandler DataEvent;

        
        public  int Write(byte[] send)
        {

            try
            {

                // Example: ENABLE_SCANNING gives a 3 + 2 + 1 = 6 byte frame: 0x16, 'M', 0x0D, '!',
                // 'E', '!'.
                byte[] header = { 0x16, (byte)'M', 0x0D };
                // Codes: -1 no port, -2 null payload, -3 empty payload, -6 port not open or both
                // send attempts failed, -7 an exception from anywhere else, such as a discard in
                // the retry path.
                if (COM == null)
                {
                    return -1;
                }
                if (send == null)
                {
                    return -2;
                }
                if (COM.IsOpen == true)
                {
                    if (send.Length == 0)
                    {
                        return -3;
                    }

                    byte[] data = new byte[header.Length + send.Length + 1];
        
                    System.Buffer.BlockCopy(header, 0, data, 0, header.Length);
                    System.Buffer.BlockCopy(send, 0, data, header.Length, send.Length);
                    System.Buffer.SetByte(data, data.Length - 1, (byte)'!');
                    
                    // Two attempts; clearing both buffers after a failure keeps a partly written
                    // frame from going out ahead of the retry.
                    for (int i = 0; i < 2; i++)
                    {
                        try
                        {
                            COM.Write(data,0,data.Length);
                            // Waits until the frame is sent; discarding here could drop it unsent.
                            COM.BaseStream.Flush();
                            // Reports the payload length, not the longer frame length.
                            return send.Length;
                        }
                        catch
                        {
                            COM.DiscardInBuffer();
                            COM.DiscardOutBuffer();
                            continue;
                        }
                    }

                }

                return -6;
            }
            catch (Exception)
            {
                return -7;
            }


        }
    }
}
