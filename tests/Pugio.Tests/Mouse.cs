using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Pugio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pugio.Tests
{
    /// <summary>
    /// The Pugiop503.dll stand-in's mouse, opened once as the program's start opens it.
    /// </summary>
    static class Mouse
    {
        [DllImport("libPugiop503.so")] static extern void p503_plug(int vid, int pid, int usage, int usagePage);
        [DllImport("libPugiop503.so")] static extern void p503_reset();
        [DllImport("libPugiop503.so")] static extern int p503_written_count();
        [DllImport("libPugiop503.so")] static extern int p503_written(int index, byte[] report);
        [DllImport("libPugiop503.so")] static extern int p503_input(byte[] report, int length);
        [DllImport("libPugiop503.so")] public static extern void p503_mute(int on);
        [DllImport("libPugiop503.so")] public static extern void p503_poke(int page, int offset, int value);
        [DllImport("libuser32.so")] static extern int keybd_count();
        [DllImport("libuser32.so")] static extern int keybd_at(int index, out int key, out int flags);

        public static readonly bool Started;
        public static readonly string Folder = Path.GetDirectoryName(typeof(Protocol).Assembly.Location);

        static Mouse()
        {
            p503_plug(MainPage.VID, MainPage.PID, MainPage.USAGE, MainPage.USAGE_PAGE);
            byte[] info = { 0, 0, 0, 0, (byte)'0', (byte)'1', (byte)'0', (byte)'2', 3, 5, 0, 1, 15 };
            for (int i = 4; i < info.Length; ++i)
                p503_poke(0x00, i, info[i]);
            Started = MainPage.getInstance().Start();
        }

        /// <summary>Clears the log of reports the mouse received.</summary>
        public static void Reset()
        {
            Assert.True(Started);
            p503_reset();
        }

        public static List<byte[]> Written()
        {
            var reports = new List<byte[]>();
            for (int i = 0; i < p503_written_count(); ++i)
            {
                byte[] report = new byte[64];
                p503_written(i, report);
                reports.Add(report);
            }
            return reports;
        }

        /// <summary>Asserts that report number index began with the given bytes.</summary>
        public static void Sent(int index, params int[] bytes)
        {
            byte[] report = Written()[index];
            for (int i = 0; i < bytes.Length; ++i)
                Assert.True(bytes[i] == report[i], $"report {index} byte {i}: {report[i]:X2}, expected {bytes[i]:X2}");
        }

        /// <summary>The mouse sends an input report of 64 bytes with the given bytes set.</summary>
        public static void Input(params (int offset, int value)[] bytes)
        {
            byte[] report = new byte[64];
            foreach (var b in bytes)
                report[b.offset] = (byte)b.value;
            Assert.Equal(1, p503_input(report, 64));
        }

        public static int KeyCount()
        {
            return keybd_count();
        }

        /// <summary>Waits for key events after the first 'from' ones: (virtual key, 2 for up).</summary>
        public static List<(int, int)> Keys(int from, int count)
        {
            for (int i = 0; i < 200 && keybd_count() < from + count; ++i)
                Thread.Sleep(10);
            var keys = new List<(int, int)>();
            for (int i = from; i < keybd_count(); ++i)
            {
                keybd_at(i, out int key, out int flags);
                keys.Add((key, flags));
            }
            return keys;
        }

        /// <summary>Writes the profile settings file IniHelper reads for profile number n.</summary>
        public static void Config(int n, string text)
        {
            Directory.CreateDirectory(Path.Combine(Folder, "Config_Pugio"));
            File.WriteAllText(Path.Combine(Folder, "Config_Pugio", "config" + n + ".ini"), text.Replace("\n", "\r\n"));
        }
    }
}
