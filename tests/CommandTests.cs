/*
 * Tests USB_Device commands against a simulated device. The constructor registers three simulated
 * devices, clears what was written to the keyboard path and its queued replies, then opens the
 * device by name; Dispose closes it. Replies are queued as pairs of an expected request and its
 * answer packet. What the device wrote is read back per path as field arrays, which Written joins
 * with '|' so expected packets compare as plain strings, with queries showing as the command name
 * followed by '?'.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using GALLARIA;
using GALLARIA.EventArguments;
using ParseData;
using Xunit;

namespace Tests
{
    /// <summary>
    /// USB_Device's commands and readings through the stand-in: packets in the device's output,
    /// answers from its replies file.
    /// </summary>
    public class CommandTests : IDisposable
    {
        /// <summary>
        /// The tests expect the device opened as "mci" to write to and read from this path.
        /// </summary>
        private const string Path_ = "hid-kbd1";
        private USB_Device device;

        public CommandTests()
        {
            Sim.Devices(Sim.Keyboard, Sim.Ocr, Sim.Exetime);
            Sim.ClearWritten(Path_);
            // Called with no pairs, so no reply is queued and any read that a test does not answer
            // itself gets nothing.
            Sim.Replies(Path_);
            device = Sim.Api().OpenDevice("mci");
        }

        public void Dispose()
        {
            device.Close();
        }

        private string[] Written()
        {
            return Sim.Written(Path_).Select(f => string.Join("|", f)).ToArray();
        }

        [Fact]
        public void Backlight()
        {
            Sim.Replies(Path_, Sim.Request("BLLVL"), Packet.Build("BLLVL", 4), Sim.Request("BLTIM"), Packet.Build("BLTIM", 7));
            Assert.Equal(4, device.GetBacklightLevel());
            Assert.Equal(7, device.GetBacklightTimeout());
            Assert.Equal(ErrorStatus.Succeeded, device.SetBacklightLevel(2));
            device.SetBacklightLevelTemporary(5);
            device.SetBacklightTimeout(3);
            Assert.Equal(new[] { "BLLVL?", "BLTIM?", "BLLVL|2", "BLTMP|5", "BLTIM|3" }, Written());
        }

        [Fact]
        public void LedsLcdAndSound()
        {
            // Booleans go out as 1 and 0, so true, false, true becomes 1|0|1 ahead of the two
            // numbers.
            Assert.Equal(ErrorStatus.Succeeded, device.SetLEDs(true, false, true, 2, 3));
            device.SetLCDTextLine2("Total 12.50");
            device.SetLCDTextAt("Hi", 38);
            device.InitSound(1100, 2600, 4000, 15, 20, 25);
            device.PlayTone(3);
            device.StopTone();
            device.PlayExampleTone(1, 50);
            Assert.Equal(new[] { "LEDSET|1|0|1|2|3", "LCDL2|Total 12.50", "LCDAT|38|Hi", "SNDINI|1100|2600|4000|15|20|25", "SNDPLY|3", "SNDSTP", "SNDEX|1|50" }, Written());
        }

        [Fact]
        public void CommandArgumentsAndTextPositions()
        {
            // numbers as ASCII text, booleans as 1 and 0, text one byte a character
            Assert.Equal(new byte[] { 0x0E, (byte)'L', 0x10, (byte)'-', (byte)'7', 0x10, (byte)'1', 0x10, 0xE4, 0x0F }, Packet.Build("L", -7, true, "\u00E4"));
            // Accepted calls keep position plus length at most 40: 39 + 1 = 40 here and 20 + 20 =
            // 40 on the next line.
            Assert.Equal(ErrorStatus.Succeeded, device.SetLCDTextAt(new byte[] { 0xFF }, 39));
            Assert.Equal(ErrorStatus.Succeeded, device.SetLCDTextAt(new byte[20], 20));
            // 40 + 1 and 37 + 4 both reach 41, so both are rejected, as is the negative position
            // after them.
            Assert.Equal(ErrorStatus.InvalidValue, device.SetLCDTextAt(new byte[] { 0xFF }, 40));
            Assert.Equal(ErrorStatus.InvalidValue, device.SetLCDTextAt("line", 37));
            Assert.Equal(ErrorStatus.InvalidValue, device.SetLCDTextAt("x", -1));
            // Only the two accepted calls wrote anything; a rejected call sends no packet.
            Assert.Equal(2, Written().Length);
        }

        [Fact]
        public void Modules()
        {
            Sim.Replies(Path_, Sim.Request("KLPOS"), Packet.Build("KLPOS", 3));
            // 127 is accepted and 128 rejected, and the rejected call leaves no packet in the list
            // checked below.
            Assert.Equal(ErrorStatus.Succeeded, device.SetEasyLayer(127));
            Assert.Equal(ErrorStatus.InvalidValue, device.SetEasyLayer(128));
            device.SetFNLayer(true);
            device.EnableKeyLock(false);
            device.SetFATFingerAlarm(true);
            Assert.Equal(3, device.GetKeyLockPosition());
            Assert.Equal(new[] { "EASY|127", "FNLYR|1", "KLENA|0", "FATFNG|1", "KLPOS?" }, Written());
        }

        [Fact]
        public void Msr()
        {
            // The track carries the check character from MSR.LRC at its end, so the reading has a
            // checksum to drop.
            string track2 = ";12345=2512?" + MSR.LRC(";12345=2512?", 2);
            Sim.Replies(Path_, Sim.Request("MSRRD"), Packet.Build("MSRRD", "", track2, ""));
            device.EnableMSR(true);
            // With sentinels and checksum both off, the reading keeps only the data between ';'
            // and '?', as the expected 12345=2512 shows.
            device.MSRSentinels = false;
            device.MSRChecksum = false;
            OnReceivedMSR msr = device.ReadMSR();
            Assert.Equal("12345=2512", msr.MSRtrack2);
            device.ResetMSR();
            Assert.Equal(new[] { "MSRENA|1", "MSRRD?", "MSRRST" }, Written());
        }

        [Fact]
        public void Tco()
        {
            // A counter request carries its index, and the answer repeats that index before the
            // value.
            Sim.Replies(Path_,
                Sim.Request("TCOVER"), Packet.Build("TCOVER", "MCI 128", "605/3120"),
                Sim.Request("TCOFWL"), Packet.Build("TCOFWL", "3120"),
                Sim.Request("TCOSN"), Packet.Build("TCOSN", "1001"),
                Sim.Request("TCODAT"), Packet.Build("TCODAT", "2024-03-01"),
                Sim.Request("TCOPC"), Packet.Build("TCOPC", "MCI128"),
                Sim.Request("TCOPN"), Packet.Build("TCOPN", "42"),
                Sim.Request("TCOCNT", 2), Packet.Build("TCOCNT", 2, 81234));
            Assert.Equal("MCI 128\n605/3120", device.ReadTCOVersionString());
            Assert.Equal("3120", device.ReadTCOFirmwareLevel());
            Assert.Equal("1001", device.ReadTCOSerialNumber());
            Assert.Equal("2024-03-01", device.ReadTCOManufactureDate());
            Assert.Equal("MCI128", device.ReadTCOProductCode());
            Assert.Equal("42", device.ReadTCOProductNumber());
            Assert.Equal(81234, device.ReadTCOCounter(2));
        }

        [Fact]
        public void ReadingWithoutAnswerFailsAfterAShortWait()
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Nothing is queued, so this read waits and then fails; the bounds allow roughly one
            // to two seconds.
            Assert.Equal(ErrorStatus.Failed, device.GetKeyLockPosition());
            Assert.InRange(watch.ElapsedMilliseconds, 950, 2000);
            // The failure value follows the return type: ErrorStatus.Failed for numbers, null for
            // the MSR reading and an empty string for text.
            Assert.Null(device.ReadMSR());
            Assert.Equal("", device.ReadTCOSerialNumber());
        }

        [Fact]
        public void AnAnswerToAnotherRequestIsNotTaken()
        {
            // Each answer mismatches its request, one by counter index 2 for a request of 1 and
            // the other by command name, and each read fails instead of taking it.
            Sim.Replies(Path_, Sim.Request("TCOCNT", 1), Packet.Build("TCOCNT", 2, 99), Sim.Request("BLLVL"), Packet.Build("BLTIM", 5));
            Assert.Equal(ErrorStatus.Failed, device.ReadTCOCounter(1));
            Assert.Equal(ErrorStatus.Failed, device.GetBacklightLevel());
        }

        /// <summary>
        /// Answers the keytable requests with what was written to the device.
        /// </summary>
        private void AnswerWithWrittenKeytable(int blocks)
        {
            List<string[]> written = Sim.Written(Path_);
            // Single requires exactly one KTWE packet; its fields 1 and 2 answer the length and
            // checksum requests, as the later reads of 100 and of the file checksum confirm.
            string[] end = written.Single(f => f[0] == "KTWE");
            List<byte[]> replies = new List<byte[]> { Sim.Request("KTRS"), Packet.Build("KTRS", end[1]), Sim.Request("KTCS"), Packet.Build("KTCS", end[2]) };
            // Take lets a test answer fewer blocks than were written.
            foreach (string[] block in written.Where(f => f[0] == "KTWB").Take(blocks))
            {
                replies.Add(Sim.Request("KTRB", block[1]));
                replies.Add(Packet.Build("KTRB", block[1], block[2]));
            }
            Sim.Replies(Path_, replies.ToArray());
        }

        [Fact]
        public void KeytableWrittenAndReadBack()
        {
            string file = Path.Combine(Sim.Folder, "layout.mwx"), back = Path.Combine(Sim.Folder, "back.mwx");
            // Values wrap when cast to byte, for example i = 37 gives 259, stored as 3.
            byte[] table = Enumerable.Range(0, 100).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(file, table);
            File.Delete(back);
            List<OnProgressChanged> progress = new List<OnProgressChanged>();
            device.OnProgressChanged += (o, e) => progress.Add(e);

            Assert.Equal(ErrorStatus.Succeeded, device.KeytableWrite(file));
            // The 100 bytes go out as four blocks between the start and end packets, which matches
            // blocks of at most 32 bytes: 32, 32, 32 and 4.
            Assert.Equal(new[] { "KTWS", "KTWB", "KTWB", "KTWB", "KTWB", "KTWE" }, Sim.Written(Path_).Select(f => f[0]));
            Assert.Equal(100, progress.Last().Step);

            progress.Clear();
            AnswerWithWrittenKeytable(4);
            Assert.Equal(ErrorStatus.Succeeded, device.KeytableRead(back));
            Assert.Equal(table, File.ReadAllBytes(back));
            // The steps are 0 before the first block, the bytes done after each block (32, 64, 96,
            // 100) and a final 100.
            Assert.Equal(new[] { 0, 32, 64, 96, 100, 100 }, progress.Select(p => p.Step));

            Assert.Equal(100, device.KeytableReadLength());
            Assert.Equal(table.Take(4), device.KeytableReadStart());
            Assert.Equal(GALLARIA_Class.GetFileChecksum(file), device.KeytableReadChecksum());
        }

        [Fact]
        public void KeytableTransferFailingPartWay()
        {
            string file = Path.Combine(Sim.Folder, "layout.mwx"), back = Path.Combine(Sim.Folder, "partial.mwx");
            File.WriteAllBytes(file, new byte[100]);
            File.Delete(back);
            device.KeytableWrite(file);
            AnswerWithWrittenKeytable(2);
            // Only two of the four blocks are answered, so the read fails and leaves no file
            // behind.
            Assert.Equal(ErrorStatus.Failed, device.KeytableRead(back));
            Assert.False(File.Exists(back));

            Assert.Equal(ErrorStatus.Failed, device.KeytableWrite(Path.Combine(Sim.Folder, "missing.mwx")));
            device.Close();
            // After Close a write fails with WriteFailed, not the Failed given above for a missing
            // file.
            Assert.Equal(ErrorStatus.WriteFailed, device.KeytableWrite(file));
        }
    }
}
