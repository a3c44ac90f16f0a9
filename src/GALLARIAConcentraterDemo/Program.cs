/*
 * A console demo that creates one GALLARIA_Class instance, prints its two version strings and
 * subscribes five static handlers to its device events, then waits forever. Each handler writes a
 * bracketed tag holding the reporting device's serial number, then prints that event's data
 * fields. The handlers must be attached before the loop starts, because no code runs after it.
 */
using System;
using GALLARIA;
using GALLARIA.EventArguments;

namespace GALLARIA_Concentrater_Demo
{
    class Program
    {
        static void Main(string[] args)
        {
            try {
                Console.WriteLine("\nInitialize the GALLARIA");
                // The constructor arguments are passed as given, and any exception thrown while
                // constructing the instance or reading its versions is caught below.
                GALLARIA_Class myAPI = new GALLARIA_Class(null, true);
                Console.WriteLine("GALLARIA.dll Version: " + myAPI.VersionAPI);
                Console.WriteLine("PKTUSBxx.dll Version: " + myAPI.VersionDLL);

                Console.WriteLine("\nSet up Event Handler: OnReceivedCommonOCR");
                // Each subscription pairs one event with the static handler for the same event
                // type. Dropping a subscription only stops that kind of input from being printed.
                myAPI.OnReceivedCommonOCR += new EventHandler<OnReceivedCommonOCR>(myAPI_OnReceivedCommonOCR);

                Console.WriteLine("\nSet up Event Handler: OnReceivedCommonMSR");
                myAPI.OnReceivedCommonMSR += new EventHandler<OnReceivedCommonMSR>(myAPI_OnReceivedCommonMSR);

                Console.WriteLine("\nSet up Event Handler: OnReceivedCommonAUX");
                myAPI.OnReceivedCommonAUX += new EventHandler<OnReceivedCommonAUX>(myAPI_OnReceivedCommonAUX);

                Console.WriteLine("Set up Event Handler: OnReceivedCommonPOSkey");
                myAPI.OnReceivedCommonPOSkey += new EventHandler<OnReceivedCommonPOSkey>(myAPI_OnReceivedCommonPOSkey);

                Console.WriteLine("Set up Event Handler: OnCommonKeyLockChanged");
                myAPI.OnCommonKeyLockChanged += new EventHandler<OnCommonKeyLockChanged>(myAPI_OnCommonKeyLockChanged);

                // The empty loop never ends, so it keeps the process alive to receive events. Main
                // returns only if setup throws.
                while (true)
                {
                    // Waiting...
                }
            } catch (Exception e) {
                // Only the exception message is printed, not the stack trace, and the program then
                // ends.
                Console.WriteLine(e.Message);
            }
        }

        static void myAPI_OnCommonKeyLockChanged(object sender, OnCommonKeyLockChanged e)
        {
            // The braces around the serial number are literal text, so a device with serial number
            // 123 prints "[KeyLock] {123}".
            Console.WriteLine("\n[KeyLock] {" + e.Device.SerialNumber + "}");
            Console.WriteLine("Position: " + e.Data.Position);
        }

        static void myAPI_OnReceivedCommonPOSkey(object sender, OnReceivedCommonPOSkey e)
        {
            Console.WriteLine("\n[POS-Key] {" + e.Device.SerialNumber + "}");
            Console.WriteLine("Key: " + e.Data.Key);
            // Any Pressed value other than true prints "released".
            Console.WriteLine("Status: " + ((e.Data.Pressed == true) ? "pressed" : "released"));
        }

        static void myAPI_OnReceivedCommonMSR(object sender, OnReceivedCommonMSR e)
        {
            Console.WriteLine("\n[MSR] {" + e.Device.SerialNumber + "}");
            // The three tracks are printed in order, each on its own line.
            Console.WriteLine("Track 1: " + e.Data.MSRtrack1);
            Console.WriteLine("Track 2: " + e.Data.MSRtrack2);
            Console.WriteLine("Track 3: " + e.Data.MSRtrack3);
        }

        static void myAPI_OnReceivedCommonOCR(object sender, OnReceivedCommonOCR e)
        {
            Console.WriteLine("\n[OCR] {" + e.Device.SerialNumber + "}");
            // The three MRZ lines are printed in order, from 1 to 3.
            Console.WriteLine("MRZ line 1: " + e.Data.MRZline1);
            Console.WriteLine("MRZ line 2: " + e.Data.MRZline2);
            Console.WriteLine("MRZ line 3: " + e.Data.MRZline3);
        }

        static void myAPI_OnReceivedCommonAUX(object sender, OnReceivedCommonAUX e)
        {
            Console.WriteLine("\n[AUX] {" + e.Device.SerialNumber + "}");
            // An AUX event carries a single string, which is printed after "Data: ".
            Console.WriteLine("Data: " + e.Data.DataString);
        }
    }

}
