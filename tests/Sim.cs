using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using GALLARIA;
using ParseData;

namespace Tests
{
    /// <summary>
    /// Drives the PKTUSB64 stand-in through its simulation folder, as a user would.
    /// </summary>
    static class Sim
    {
        public static readonly string Folder = Environment.GetEnvironmentVariable("PKTUSB_SIM");

        static Sim()
        {
            // Every GALLARIA_Class keeps a pool thread for its clean-up loop, and the tests make
            // many of them. Mono refuses a minimum above its 200 completion port threads.
            int workers, ports;
            ThreadPool.GetMinThreads(out workers, out ports);
            ThreadPool.SetMinThreads(256, ports);
        }

        public const string Keyboard = "hid-kbd1;0x0AEA;0x0B07;0xFFFA;Copyright (c) ObreLio\\nMCI 128 605/3120\\n2026-01-15\\nBL LCD 1.2\\nID MCI128\\nSN 1001\\nHW 42";
        public const string Ocr = "hid-ocr1;0x0AEA;0x0B50;0xFFF9;\\x0E\\x10Copyright (c) ObreLio\\x11OCR 605/3050\\x122025-11-02\\x132002\\x14-\\x15PKT4000\\x16PKT4000-OCR\\x0F";
        public const string Exetime = "hid-kbd2;0x0AEA;0x0910;0xFFE0;Copyright (c) ObreLio\\nVC70 NUM 605/3090\\n2025-06-30\\nID VC70NUM\\nSN 3003";

        /// <summary>
        /// Replaces the connected devices and waits until the stand-in has seen them; with fresh,
        /// they are unplugged first, so none is left open by an earlier test.
        /// </summary>
        public static void Devices(params string[] lines)
        {
            Devices(false, lines);
        }

        public static void Devices(bool fresh, params string[] lines)
        {
            string file = Path.Combine(Folder, "devices.txt");
            if (fresh)
            {
                File.WriteAllText(file, "");
                Thread.Sleep(200);
            }
            // replaced in one step, so that the stand-in never reads a half-written list
            File.WriteAllLines(file + ".new", lines);
            if (File.Exists(file)) File.Replace(file + ".new", file, null);
            else File.Move(file + ".new", file);
            // the library's own threads may hold the claim file for a moment
            WaitFor(() => { try { File.WriteAllText(ClaimFile, ""); return true; } catch (IOException) { return false; } });
            Thread.Sleep(300);
        }

        public static string File_(string path, string extension)
        {
            return Path.Combine(Folder, Regex.Replace(path, "[^A-Za-z0-9]", "_") + extension);
        }

        /// <summary>
        /// Feeds a packet as input reports of at most 64 bytes.
        /// </summary>
        public static void Feed(string path, byte[] packet)
        {
            string hex = string.Join("\n", Enumerable.Range(0, (packet.Length + 63) / 64)
                .Select(i => string.Join(" ", packet.Skip(i * 64).Take(64).Select(b => b.ToString("X2")))));
            File.AppendAllText(File_(path, ".in"), hex + "\n");
        }

        /// <summary>
        /// The packets written to the device, as their fields.
        /// </summary>
        public static List<string[]> Written(string path)
        {
            string file = File_(path, ".out");
            if (!File.Exists(file)) return new List<string[]>();
            return File.ReadAllLines(file).Select(l => Packet.Fields(l.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray())).ToList();
        }

        public static void ClearWritten(string path)
        {
            File.Delete(File_(path, ".out"));
        }

        /// <summary>
        /// Sets the device's answers: each request packet to its reply packet.
        /// </summary>
        public static void Replies(string path, params byte[][] requestThenReply)
        {
            List<string> lines = new List<string>();
            for (int i = 0; i + 1 < requestThenReply.Length; i += 2)
                lines.Add(Hex(requestThenReply[i]) + " => " + Hex(requestThenReply[i + 1]));
            File.WriteAllLines(File_(path, ".replies"), lines);
        }

        public static string Hex(byte[] data)
        {
            return string.Join(" ", data.Select(b => b.ToString("X2")));
        }

        public static byte[] Request(string name, params object[] args)
        {
            return Packet.Build(name + "?", args);
        }

        /// <summary>
        /// Creates the API outside xunit's synchronization context, which would otherwise wait for
        /// GALLARIA_Class's clean-up worker, a loop that never ends.
        /// </summary>
        public static GALLARIA_Class Api(ushort[] filter = null, bool concentrate = false)
        {
            SynchronizationContext.SetSynchronizationContext(null);
            return new GALLARIA_Class(filter, concentrate);
        }

        /// <summary>
        /// Starts one of the suite's programs from out/, with its input and output redirected; with
        /// terminal, on a pseudo-terminal (Mono's Console.ReadKey returns at once without one).
        /// </summary>
        public static Process Start(string exe, bool terminal = false)
        {
            string folder = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Sim).Assembly.Location), ".."));
            ProcessStartInfo info = new ProcessStartInfo(terminal ? "script" : "mono", terminal ? "-qfec \"mono " + exe + "\" /dev/null" : exe)
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            Process process = Process.Start(info);
            foreach (StreamReader stream in new[] { process.StandardOutput, process.StandardError })
                new Thread(() =>
                {
                    string line;
                    while ((line = stream.ReadLine()) != null)
                        lock (Output) Output[process] = OutputOf(process) + line.Replace("\r", "") + "\n";
                }) { IsBackground = true }.Start();
            return process;
        }

        public static readonly Dictionary<Process, string> Output = new Dictionary<Process, string>();

        public static string OutputOf(Process process)
        {
            lock (Output) return Output.ContainsKey(process) ? Output[process] : "";
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// The settings file GALLARIA.dll keeps for this program (IniFile's default).
        /// </summary>
        public static string SettingsFile
        {
            get
            {
                return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ObreLio\\PKTUSB"),
                    Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)), "PKTUSB.ini");
            }
        }

        public static string ClaimFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ObreLio\\PKTUSB\\Devices.ini"); }
        }

        /// <summary>
        /// The claim table, read while the library's threads may be writing it.
        /// </summary>
        public static string Claims()
        {
            using (StreamReader reader = new StreamReader(new FileStream(ClaimFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }
    }
}
