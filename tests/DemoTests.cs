/*
 * Starts the two console demos as separate processes on three simulated devices and checks them
 * from outside: the concentrator demo by its console output, the LCD demo by the packets it writes
 * to the keyboard path. Events are injected with Sim.Feed, and devices are plugged in or removed
 * by calling Sim.Devices with a new list. Each test kills its process in finally if it is still
 * running, so a failed assertion leaves nothing behind.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading;
using ParseData;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The two console demos, started as a user starts them, on the simulated devices.
    /// </summary>
    public class DemoTests
    {
        public DemoTests()
        {
            Sim.Devices(Sim.Keyboard, Sim.Ocr, Sim.Exetime);
        }

        [Fact]
        public void ConcentratorDemoPrintsTheEventsOfEveryDevice()
        {
            Process demo = Sim.Start("GALLARIAConcentraterDemo.exe");
            try
            {
                // The key lock line is taken as the sign that the demo is up; on timeout the
                // output so far becomes the failure message.
                Assert.True(Sim.WaitFor(() => Sim.OutputOf(demo).Contains("OnCommonKeyLockChanged"), 10000), Sim.OutputOf(demo));
                Sim.Feed("hid-kbd1", Packet.Build("PK", 5, true));
                Sim.Feed("hid-ocr1", Packet.Build("KL", 3));
                Sim.Feed("hid-ocr1", Packet.Build("AUX", "from the reader"));
                Assert.True(Sim.WaitFor(() => Sim.OutputOf(demo).Contains("Data: from the reader")));
                string output = Sim.OutputOf(demo);
                Assert.Contains("GALLARIA.dll Version: 5.2.0.01", output);
                // Each event names its device in braces; the added device whose string ends in SN
                // 9009 shows up below as {9009}.
                Assert.Contains("[POS-Key] {1001}\nKey: 5\nStatus: pressed", output);
                Assert.Contains("[KeyLock] {2002}\nPosition: 3", output);
                Assert.Contains("[AUX] {2002}", output);

                // a device plugged in while the demo runs is opened and heard, an unplugged one closed
                Sim.Devices(Sim.Keyboard, Sim.Ocr, Sim.Exetime, "hid-kbd9;0x0AEA;0x0B07;0xFFFA;A\\nB\\nC\\nSN 9009");
                // The pause gives the demo time to open the new device before a key is fed to it.
                Thread.Sleep(300);
                Sim.Feed("hid-kbd9", Packet.Build("PK", 9, false));
                Assert.True(Sim.WaitFor(() => Sim.OutputOf(demo).Contains("[POS-Key] {9009}\nKey: 9\nStatus: released")));
                // Removing kbd9 and adding it back at once, then feeding key 8, checks that the
                // device is heard again after it reappears.
                Sim.Devices(Sim.Keyboard, Sim.Ocr, Sim.Exetime);
                Sim.Devices(Sim.Keyboard, Sim.Ocr, Sim.Exetime, "hid-kbd9;0x0AEA;0x0B07;0xFFFA;A\\nB\\nC\\nSN 9009");
                Thread.Sleep(300);
                Sim.Feed("hid-kbd9", Packet.Build("PK", 8, true));
                Assert.True(Sim.WaitFor(() => Sim.OutputOf(demo).Contains("Key: 8")));
            }
            finally
            {
                if (!demo.HasExited) demo.Kill();
            }
        }

        [Fact]
        public void LcdDemoShowsThePromptRunsTheAlertAndExits()
        {
            // Cleared first so that packets() starts at the demo's first write.
            Sim.ClearWritten("hid-kbd1");
            string prompt = "LCDTXT|Press POS-Key 1|to start the demo.";
            System.Func<string[]> packets = () => Sim.Written("hid-kbd1").Select(f => string.Join("|", f)).ToArray();
            // The prompt is written each time the demo returns to its start screen, so its count
            // marks each return.
            System.Func<int> prompts = () => packets().Count(p => p == prompt);
            Process demo = Sim.Start("GALLARIALCDDemo.exe", true);
            try
            {
                Assert.True(Sim.WaitFor(() => prompts() == 1, 10000), Sim.OutputOf(demo));
                Assert.True(Sim.WaitFor(() => Sim.OutputOf(demo).Contains("Device opened:\nhid-kbd1")), Sim.OutputOf(demo));
                Assert.Equal(new[] { "LEDRST", "LCDCON|40", "LCDBRI|8", "LCDCLR", prompt }, packets());

                Sim.Feed("hid-kbd1", Packet.Build("PK", 1, true));
                Assert.True(Sim.WaitFor(() => packets().Contains("SNDDUR|2|400"), 10000), Sim.OutputOf(demo));
                string[] written = packets();
                Assert.Equal(new[] { "LEDACC|1|3", "LCDCLR", "LCDL1|Please wait..." }, written.Skip(5).Take(3));
                // Positions 20 to 39 each get one write of the same character, twenty packets
                // after the first eight.
                Assert.Equal(Enumerable.Range(20, 20).Select(i => "LCDAT|" + i + "|\u00FF"), written.Skip(8).Take(20));
                // Skip(28) passes the 5 start packets, the 3 written after key 1 and the 20
                // single-character writes.
                Assert.Equal(new[] { "LCDTXT|Press POS-Key 2|to stop the alert.", "LEDACC|3|1", "SNDINI|2500|3000|3500|30|30|30", "LCDBRI|8", "SNDDUR|1|400", "LCDBRI|1", "SNDDUR|2|400" },
                    written.Skip(28).Take(7));

                Sim.Feed("hid-kbd1", Packet.Build("PK", 2, true));
                Assert.True(Sim.WaitFor(() => prompts() == 2));
                // After the pause the prompt is still the last packet, so the stopped alert wrote
                // nothing more.
                Thread.Sleep(900);
                Assert.Equal(prompt, packets().Last());

                // unplugged while the progress bar runs, it is closed and opened again as it comes back
                Sim.Feed("hid-kbd1", Packet.Build("PK", 1, true));
                Assert.True(Sim.WaitFor(() => packets().Count(p => p == "LCDL1|Please wait...") == 2));
                // The keyboard is dropped from the list while the bar runs; the demo has to report
                // it closed, then show the prompt a third time once it is back.
                Sim.Devices(Sim.Ocr, Sim.Exetime);
                Assert.True(Sim.WaitFor(() => Sim.OutputOf(demo).Contains("Device closed")));
                Thread.Sleep(500);
                Sim.Devices(Sim.Keyboard, Sim.Ocr, Sim.Exetime);
                Assert.True(Sim.WaitFor(() => prompts() == 3), Sim.OutputOf(demo));

                Sim.Feed("hid-kbd1", Packet.Build("PK", 3, true));
                // Key 3 has to end the process within five seconds, leaving a cleared display as
                // the last packet.
                Assert.True(demo.WaitForExit(5000));
                Assert.Contains("POS-Key 3 pressed:   Exit application", Sim.OutputOf(demo));
                Assert.Equal("LCDCLR", packets().Last());
            }
            finally
            {
                if (!demo.HasExited) demo.Kill();
            }
        }
    }
}
