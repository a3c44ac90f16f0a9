/*
 * Console demo that opens a USB device through the GALLARIA library and drives its LCD, LEDs and
 * sound from the device's POS keys. Main creates the API object, subscribes to status changes and
 * opens the first device; after that, all work happens in event handlers and two worker threads.
 * Key 1 starts a progress thread, which then starts an alert thread that loops until it is
 * aborted. Key 2 calls Reset, which aborts both threads, and key 3 resets, closes the device and
 * exits. The device and both thread references are static fields shared by the handlers and
 * threads.
 */
using System;
using System.Threading;

// GALLARIA(.NET)
using GALLARIA;

namespace GALLARIA_LCD_Demo
{
    class Program
    {
        /// <summary>
        /// Created once in Main and kept for the whole run; OpenDevice and the status handler both
        /// go through it.
        /// </summary>
        static GALLARIA_Class myAPI = null;
        /// <summary>
        /// Null while no device is open, so each method that uses it checks it first.
        /// </summary>
        static USB_Device myDevice = null;

        /// <summary>
        /// Kept so Reset and the status handler can abort the thread; null until the first start.
        /// </summary>
        static Thread thStartProgress = null;
        static Thread thStartAlert = null;

        /// <summary>
        /// Compared with e.Key and also printed in the LCD prompts, so changing a value keeps the
        /// prompts in step.
        /// </summary>
        static int POSKEY_START = 1;
        static int POSKEY_STOP = 2;
        static int POSKEY_EXIT = 3;


        static void Main(string[] args)
        {
            try
            {
                // Initialize the GALLARIA
                Console.WriteLine("\nInitialize the GALLARIA");
                myAPI = new GALLARIA_Class();
                Console.WriteLine("GALLARIA.dll Version: " + myAPI.VersionAPI);
                Console.WriteLine("PKTUSBxx.dll Version: " + myAPI.VersionDLL);

                // Set up Event Handler for OnDeviceStatusChanged
                Console.WriteLine("\nSet up Event Handler: OnDeviceStatusChanged");
                // Subscribed before the first OpenDevice call, so a device that only appears later
                // can still be opened through the handler.
                myAPI.OnDeviceStatusChanged += new EventHandler<GALLARIA.EventArguments.OnDeviceStatusChanged>(myAPI_OnDeviceStatusChanged);

                // Open the communication with the device
                Console.WriteLine("\nSearching for ObreLio devices...");
                // If no device is found, myDevice stays null and Main goes on waiting for a key.
                OpenDevice();

                // leave the application
                Console.ReadKey();
            }
            catch (Exception ex)
            {
                // Only catches exceptions raised on Main's own thread, not those in the handlers
                // or worker threads.
                Console.WriteLine("\nEXIT WITH ERROR: " + ex.Message);
            }
        }

        /// <summary>
        /// Event Handler for DeviceStatusChanged
        /// Reopen the device after reconnecting a closed device
        /// </summary>
        static void myAPI_OnDeviceStatusChanged(object sender, GALLARIA.EventArguments.OnDeviceStatusChanged e)
        {
            if (e.ConnectedStatusChanged)
            {
                // Reacts only when the device that is currently open, matched by DevicePath,
                // reports a disconnect.
                if ((myDevice != null) && (e.ChangedDevice.DevicePath.Equals(myDevice.DevicePath)) && e.ChangedDevice.IsConnected == false)
                {
                    Console.WriteLine("\nDevice closed");
                    // The progress and alert threads write to this device: they end before it goes.
                    if (thStartProgress != null)
                        thStartProgress.Abort();
                    if (thStartAlert != null)
                        thStartAlert.Abort();
                    myDevice.Close();
                    myDevice = null;
                }
                // Also runs after a change on another device while nothing is open, so a device
                // plugged in after startup gets opened.
                if (myDevice == null)
                    OpenDevice();
            }
        }

        /// <summary>
        /// Open communication with the USB-device 
        /// </summary>
        static void OpenDevice()
        {
            myDevice = myAPI.OpenDevice();
            if (myDevice != null)
            {
                Console.WriteLine("\n+  +  +  +  +  +  +  +  +  +  +  +  +  +");
                Console.WriteLine("Device opened:");
                Console.WriteLine(myDevice.DevicePath + "\n");
                Console.WriteLine(myDevice.VersionString);

                // Set up Event Handler for OnReceivedPOSkey (event handling for whole device)
                Console.WriteLine("Set up Event Handler: OnReceivedPOSkey");
                // Attached to this device object, so each reopen subscribes the new object.
                myDevice.OnReceivedPOSkey += new EventHandler<GALLARIA.EventArguments.OnReceivedPOSkey>(myDevice_OnReceivedPOSkey);

                Console.WriteLine("+  +  +  +  +  +  +  +  +  +  +  +  +  +");

                // Leaves the LCD showing the start prompt.
                Reset();
            }
        }

        /// <summary>
        /// Event Handler for OnReceivedPOSkey
        /// </summary>
        static void myDevice_OnReceivedPOSkey(object sender, GALLARIA.EventArguments.OnReceivedPOSkey e)
        {
            // Button is Pressed
            if (e.Pressed)
            {
                // POSkey 1
                if (e.Key == POSKEY_START)
                {
                    Console.WriteLine("POS-Key " + e.Key + " pressed:   Progress thread started");

                    // The message is printed on every press, but a new thread starts only when
                    // neither thread is alive.
                    if ((thStartProgress == null || thStartProgress.IsAlive == false) &&
                         (thStartAlert == null || thStartAlert.IsAlive == false))
                    {
                        thStartProgress = new Thread(StartProgress);
                        thStartProgress.Start();
                    }
                }

                // POSkey 2
                else if (e.Key == POSKEY_STOP)
                {
                    Console.WriteLine("POS-Key " + e.Key + " pressed:   Alert canceled");
                    Reset();
                }

                // POSkey 3
                else if (e.Key == POSKEY_EXIT)
                {
                    Console.WriteLine("POS-Key " + e.Key + " pressed:   Exit application");

                    Reset();

                    if (myDevice != null)
                    {
                        // Reset has just written the start prompt, so this clears it before the
                        // device is closed.
                        myDevice.ClearLCDText();
                        myDevice.Close();
                    }

                    // Ends the whole process, including any worker thread that is still running.
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Demo: some writing from text line 1 to 2
        /// </summary>
        static void StartProgress()
        {
            if (myDevice != null)
            {
                myDevice.SetLEDAcceptOnly(1, 3);
                myDevice.ClearLCDText();
                myDevice.SetLCDTextLine1("Please wait...");

                // Writes one byte at positions 20 through 39, which is 20 writes 200 ms apart and
                // takes about 4 seconds.
                for (int i = 20; i < 40; i++)
                {
                    myDevice.SetLCDTextAt(new byte[] { 0xFF }, i);
                    Thread.Sleep(200);
                }

                // Start alert, if not start before
                if (thStartAlert == null || thStartAlert.IsAlive == false)
                {
                    // Started by the progress thread itself, which then finishes while the alert
                    // keeps running.
                    thStartAlert = new Thread(StartAlert);
                    thStartAlert.Start();
                }
            }
        }

        /// <summary>
        /// Demo: Alert with different tones
        /// </summary>
        static void StartAlert()
        {
            if (myDevice != null)
            {
                myDevice.SetLCDText("Press POS-Key " + POSKEY_STOP, "to stop the alert.");
                myDevice.SetLEDAcceptOnly(3, 1);

                myDevice.InitSound(2500, 3000, 3500, 30, 30, 30);

                bool l_Tone1 = false;
                int l_Duration = 400;           // 400ms

                // Never ends by itself; only an Abort from Reset or the status handler, or process
                // exit, stops it.
                while (true)
                {
                    // Each 400 ms pass swaps tone and brightness (8, then 1), so one full cycle
                    // takes 800 ms.
                    l_Tone1 = !l_Tone1;
                    if (l_Tone1)
                    {
                        myDevice.SetLCDBrightness(8);
                        myDevice.PlayTone1_Duration(l_Duration);
                    }
                    else
                    {
                        myDevice.SetLCDBrightness(1);
                        myDevice.PlayTone2_Duration(l_Duration);
                    }

                    Thread.Sleep(l_Duration);
                }
            }
        }

        /// <summary>
        /// Reset alarm and settings
        /// </summary>
        static void Reset()
        {
            // With no device open, nothing happens and the threads are not aborted either.
            if (myDevice != null)
            {
                // Thread(s) abort, if === NOT null
                if (thStartAlert != null)
                    thStartAlert.Abort();

                if (thStartProgress != null)
                    thStartProgress.Abort();

                // reset LEDs to off, contrast to 40, brightness to 8, clear display
                myDevice.ResetLEDs();
                // Both threads are aborted before this, so neither can overwrite the prompt
                // written below.
                myDevice.SetLCDContrast(40);
                myDevice.SetLCDBrightness(8);
                myDevice.ClearLCDText();
                myDevice.SetLCDText("Press POS-Key " + POSKEY_START, "to start the demo.");
            }
        }
    }
}
