/*
 * Calls GALLARIA_Class the way a client program would. It covers device enumeration and the ways
 * OpenDevice picks a device, aliases read from the settings file, plug and unplug events, the log,
 * settings that outlive an instance, and the static file helpers. It also covers the claim table
 * that keeps a second process from driving a claimed device, and version-string parsing. Every
 * test creates its own API through Sim.Api after the constructor has defined hid-kbd1, hid-ocr1
 * and hid-kbd2 in that order. Status changes are reported asynchronously, so tests poll with
 * Sim.WaitFor or pause before acting on them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using GALLARIA;
using GALLARIA.EventArguments;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GALLARIA_Class called as another program would, on the stand-in's simulated devices.
    /// </summary>
    public class LibraryTests
    {
        public LibraryTests()
        {
            // xUnit runs this before each test, so every test starts from the same three devices.
            Sim.Devices(true, Sim.Keyboard, Sim.Ocr, Sim.Exetime);
        }

        [Fact]
        public void FindsAndOpensDevices()
        {
            GALLARIA_Class api = Sim.Api();
            Assert.Equal(3, api.NumberOfConnectedDevices);
            Assert.Equal(new[] { "hid-kbd1", "hid-ocr1", "hid-kbd2" }, api.ConnectedDevices.Select(d => d.DevicePath));

            // Without arguments the first connected device is opened; a DeviceInfo, a usage page
            // or a search text selects the others.
            Assert.Equal("hid-kbd1", api.OpenDevice().DevicePath);
            Assert.Equal("hid-ocr1", api.OpenDevice(api.ConnectedDevices[1]).DevicePath);
            Assert.Equal("hid-ocr1", api.OpenDevice((ushort)0xFFF9).DevicePath);
            Assert.Equal("hid-kbd2", api.OpenDevice("vc70").DevicePath);
            // With a usage page and a search text, both must match: 0xFFFA with "mci" finds the
            // keyboard, while 0xFFF9 with "mci" finds nothing and returns null rather than
            // throwing.
            Assert.Equal("hid-kbd1", api.OpenDevice((ushort)0xFFFA, "mci").DevicePath);
            Assert.Null(api.OpenDevice("no such device"));
            Assert.Null(api.OpenDevice((ushort)0xFFF9, "mci"));

            // the opened status of the devices above comes back first
            Thread.Sleep(300);
            // Once the filter is set, only devices on usage page 0xFFF9 are listed, which leaves
            // the single OCR device.
            api.SetUsagePageFilter((ushort)0xFFF9);
            Assert.Equal(new ushort[] { 0xFFF9 }, api.GetUsagePageFilter());
            Assert.Equal("hid-ocr1", api.ConnectedDevices.Single().DevicePath);
        }

        [Fact]
        public void OpensTheDeviceOfAnAlias()
        {
            GALLARIA_Class api = Sim.Api();
            // Device1 matches by search text alone, and "VC70" reaches hid-kbd2 just as "vc70"
            // does above. Device2 combines a usage page with a product id. Device3 pairs a path
            // text found in both keyboard paths with the product id that Device2 shows to belong
            // to the OCR device.
            File.AppendAllText(Sim.SettingsFile, "\n[Device1]\nSearchText=VC70\n[Device2]\nUsagePage=0xFFF9\nProductID=0x0B50\n[Device3]\nDevicePath=kbd\nProductID=0x0B50\n");
            Assert.Equal("hid-kbd2", api.OpenDeviceAlias(1).DevicePath);
            Assert.Equal("hid-ocr1", api.OpenDeviceAlias(2).DevicePath);
            // every field of the alias must match the same device
            Assert.Null(api.OpenDeviceAlias(3));
            // An alias number that has no section returns null.
            Assert.Null(api.OpenDeviceAlias(9));
        }

        [Fact]
        public void ReportsPlugAndUnplug()
        {
            GALLARIA_Class api = Sim.Api();
            List<OnDeviceStatusChanged> changes = new List<OnDeviceStatusChanged>();
            // The list is locked because the handler and the polling predicate below may run on
            // different threads; the predicate looks only at connection changes of hid-kbd2.
            api.OnDeviceStatusChanged += (o, e) => { lock (changes) changes.Add(e); };
            Func<bool, bool> reported = connected => { lock (changes) return changes.Any(e => e.ConnectedStatusChanged && e.ChangedDevice.DevicePath == "hid-kbd2" && e.ChangedDevice.IsConnected == connected); };

            // Redefining the devices without the third one unplugs hid-kbd2, and defining it again
            // plugs it back. Each change must raise an event and also update the count.
            Sim.Devices(Sim.Keyboard, Sim.Ocr);
            Assert.True(Sim.WaitFor(() => reported(false)));
            Assert.Equal(2, api.NumberOfConnectedDevices);

            Sim.Devices(Sim.Keyboard, Sim.Ocr, Sim.Exetime);
            Assert.True(Sim.WaitFor(() => reported(true)));
            Assert.Equal(3, api.NumberOfConnectedDevices);
        }

        [Fact]
        public void UnpluggingAnOpenedDeviceIsReported()
        {
            GALLARIA_Class api = Sim.Api();
            USB_Device device = api.OpenDevice("vc70");
            OnDeviceStatusChanged unplugged = null;
            api.OnDeviceStatusChanged += (o, e) => { if (e.ConnectedStatusChanged && e.ChangedDevice.DevicePath == device.DevicePath && !e.ChangedDevice.IsConnected) unplugged = e; };
            // The pause lets status reports from the open settle before the device is removed.
            Thread.Sleep(300);

            Sim.Devices(Sim.Keyboard, Sim.Ocr);
            Assert.True(Sim.WaitFor(() => unplugged != null));
            Assert.Equal(2, api.NumberOfConnectedDevices);
        }

        [Fact]
        public void LogsToTheChosenFile()
        {
            GALLARIA_Class api = Sim.Api();
            string log = Path.Combine(Sim.Folder, "api.log");
            // Logging is started with level 63 and append false, and the getters return these same
            // values while it runs.
            Assert.Equal(ErrorStatus.Succeeded, api.StartLog(log, false, 63));
            Assert.Equal(log, api.GetLogFile());
            Assert.Equal(63, api.GetLogLevel());
            Assert.False(api.GetLogFileAppend());
            api.WriteLog("hello from the test", 1);
            // The file holds the API's own start line as well as the test's line, and after
            // StopLog the log file reads back as empty.
            api.StopLog();
            Assert.Contains("hello from the test", File.ReadAllText(log));
            Assert.Contains("Logging PKTUSB API started", File.ReadAllText(log));
            Assert.Equal("", api.GetLogFile());

            // An empty path is refused with InvalidValue.
            Assert.Equal(ErrorStatus.InvalidValue, api.StartLog("", true, 3));
        }

        [Fact]
        public void LogKeepsOnlyTheChosenLevels()
        {
            GALLARIA_Class api = Sim.Api();
            string log = Path.Combine(Sim.Folder, "levels.log");
            // At level 3, a line at level 1 is written and reported as Succeeded, while a line at
            // level 32 is refused with Failed and never reaches the file.
            api.StartLog(log, true, 3);
            Assert.Equal(ErrorStatus.Succeeded, api.WriteLog("info line", 1));
            Assert.Equal(ErrorStatus.Failed, api.WriteLog("data line", 32));
            api.StopLog();
            Assert.Contains("info line", File.ReadAllText(log));
            Assert.DoesNotContain("data line", File.ReadAllText(log));
        }

        [Fact]
        public void SettingsAreKept()
        {
            GALLARIA_Class api = Sim.Api();
            api.SettingsReadRFID = false;
            api.SettingsConcentratorMSRSentinels = false;
            api.SettingsConcentratorMSRChecksum = true;
            api.SettingsConcentratorEnabledBarcodes = "EAN13;QR";

            // A new instance reads back what the first instance set, so each setter stores its
            // value beyond the instance; the last check shows that a later change is picked up
            // too.
            GALLARIA_Class again = Sim.Api();
            Assert.False(again.SettingsReadRFID);
            Assert.False(again.SettingsConcentratorMSRSentinels);
            Assert.True(again.SettingsConcentratorMSRChecksum);
            Assert.Equal("EAN13;QR", again.SettingsConcentratorEnabledBarcodes);

            again.SettingsConcentratorMSRSentinels = true;
            Assert.True(Sim.Api().SettingsConcentratorMSRSentinels);
        }

        [Fact]
        public void FileHelpers()
        {
            string table = Path.Combine(Sim.Folder, "table.mwx");
            // The .mwx checksum skips the first four bytes and adds the rest: 1+2+…+8 = 36, plus
            // 200 and 100, gives 336. The length counts all 14 bytes.
            File.WriteAllBytes(table, new byte[] { 9, 9, 9, 9, 1, 2, 3, 4, 5, 6, 7, 8, 200, 100 });
            Assert.Equal(336, GALLARIA_Class.GetFileChecksum(table));
            Assert.Equal(14, GALLARIA_Class.GetFileLength(table));

            string other = Path.Combine(Sim.Folder, "check.bin");
            // For this .bin file the result is a CRC rather than the byte sum used for the .mwx
            // table.
            File.WriteAllText(other, "123456789");
            // CRC-16 with the CCITT polynomial from 0 (XMODEM) of "123456789"
            Assert.Equal(0x31C3, GALLARIA_Class.GetFileChecksum(other));

            // For a missing file both helpers return ErrorStatus.Failed instead of throwing.
            Assert.Equal(ErrorStatus.Failed, GALLARIA_Class.GetFileChecksum("missing.mwx"));
            Assert.Equal(ErrorStatus.Failed, GALLARIA_Class.GetFileLength("missing.mwx"));
            // Each byte becomes two upper-case hex digits, separated by single spaces with none at
            // the end.
            Assert.Equal("01 AB FF", GALLARIA_Class.ByteArrayToHexString(new byte[] { 1, 0xAB, 0xFF }));
            Assert.Equal("5.2.0.01", GALLARIA_Class.GetApplicationVersion("GALLARIA.dll"));
            // A missing file gives null for its version.
            Assert.Null(GALLARIA_Class.GetApplicationVersion("missing.dll"));
        }

        [Fact]
        public void MwxChecksumKeepsSixteenBits()
        {
            string table = Path.Combine(Sim.Folder, "big.mwx");
            // The four zero bytes are skipped, then 281 bytes of 250 sum to 70250, which overflows
            // 16 bits and is kept as 70250 - 65536 = 4714.
            File.WriteAllBytes(table, new byte[4].Concat(Enumerable.Repeat((byte)250, 281)).ToArray());
            Assert.Equal((250 * 281) & 0xFFFF, GALLARIA_Class.GetFileChecksum(table));
        }

        [Fact]
        public void DeviceClaimedByAnotherProcessRefusesIo()
        {
            // the concentrator demo claims every device it opens
            Process demo = Sim.Start("GALLARIAConcentraterDemo.exe");
            try
            {
                // All three devices must show a claim line before the test goes on, and the demo's
                // output becomes the failure message.
                Assert.True(Sim.WaitFor(() => new[] { "hid-kbd1=", "hid-ocr1=", "hid-kbd2=" }.All(Sim.Claims().Contains), 10000), Sim.OutputOf(demo));
                string claims = Sim.Claims();
                // an API's clean-up runs as it starts, and keeps the claims of a running process
                GALLARIA_Class api = Sim.Api();
                // The pause gives the new API's clean-up time to run before the claim table is
                // compared.
                Thread.Sleep(500);
                Assert.Equal(claims, Sim.Claims());
                USB_Device device = api.OpenDevice("vc70");
                // A device claimed by another running process can still be opened, but commands to
                // it are refused: the write with DeviceClaimed and the read with Failed.
                Assert.Equal(ErrorStatus.DeviceClaimed, device.SetLCDTextLine1("claimed"));
                Assert.Equal(ErrorStatus.Failed, device.GetBacklightLevel());
                device.Close();
            }
            finally
            {
                demo.Kill();
                demo.WaitForExit();
            }

            // the next API to start drops the claims of the demo, which has ended
            GALLARIA_Class next = Sim.Api();
            // Waits until no claim line for the devices is left.
            Assert.True(Sim.WaitFor(() => !Sim.Claims().Contains("hid-")));
            // Opening writes this process's claim, and Close removes it again.
            USB_Device own = next.OpenDevice("vc70");
            Assert.Contains("hid-kbd2=", Sim.Claims());
            Assert.Equal(ErrorStatus.Succeeded, own.SetLCDTextLine1("mine"));
            own.Close();
            Assert.DoesNotContain("hid-kbd2", Sim.Claims());
        }

        [Fact]
        public void ClaimTableKeepsTheLinesItDoesNotOwn()
        {
            // a comment first and a key ahead of the first section, as an edited file may hold them,
            // and the claim of an ended process whose value holds '='
            File.WriteAllText(Sim.ClaimFile, "; devices claimed by the programs\nowner=front desk\n[ClaimedDevices]\nhid-ocr1=ended=1\n");
            // Starting the API drops the ended process's claim even though its value holds '='.
            // Opening hid-kbd2 then adds a claim directly under the section header, while the
            // comment and the key before the section stay where they were.
            GALLARIA_Class api = Sim.Api();
            Assert.True(Sim.WaitFor(() => !Sim.Claims().Contains("hid-ocr1")), Sim.Claims());
            USB_Device device = api.OpenDevice("vc70");
            Assert.Equal(ErrorStatus.Succeeded, device.SetLCDTextLine1("mine"));
            Assert.StartsWith("; devices claimed by the programs\nowner=front desk\n[ClaimedDevices]\nhid-kbd2=", Sim.Claims());
            device.Close();
        }

        [Fact]
        public void ParsesBothVersionStringFormats()
        {
            // The keyboard's version string carries tagged lines (BL, ID, HW, SN, as the device
            // view shows) that fill the bootloader version, product code, product number and
            // serial number.
            GALLARIA_Class.DeviceInfo keyboard = Sim.Api().ConnectedDevices[0];
            Assert.Equal("Copyright (c) ObreLio", keyboard.Copyright);
            Assert.Equal("MCI 128 605/3120", keyboard.FirmwareVersion);
            Assert.Equal("2026-01-15", keyboard.FirmwareDate);
            Assert.Equal("LCD 1.2", keyboard.BootloaderVersion);
            Assert.Equal("MCI128", keyboard.ProductCode);
            Assert.Equal("1001", keyboard.SerialNumber);
            Assert.Equal("42", keyboard.ProductNumber);

            GALLARIA_Class.DeviceInfo ocr = Sim.Api().ConnectedDevices[1];
            Assert.Equal("Copyright (c) ObreLio", ocr.Copyright);
            Assert.Equal("OCR 605/3050", ocr.FirmwareVersion);
            Assert.Equal("2025-11-02", ocr.FirmwareDate);
            Assert.Equal("2002", ocr.SerialNumber);
            Assert.Equal("PKT4000", ocr.ProductCode);
            Assert.Equal("PKT4000-OCR", ocr.ProductNumber);
            Assert.Equal("Copyright (c) ObreLio\nOCR 605/3050\n2025-11-02\n2002\n-\nPKT4000\nPKT4000-OCR", ocr.VersionString);
        }
    }
}
