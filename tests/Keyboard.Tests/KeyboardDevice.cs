using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Keyboard.Tests
{
    /// <summary>
    /// What the keyboard stand-in received, and a clean profile folder for each test.
    /// </summary>
    public abstract class KeyboardTest
    {
        [DllImport("libMacroControl.so")]
        private static extern void mc_reset();

        [DllImport("libMacroControl.so")]
        protected static extern int mc_written_count();

        [DllImport("libMacroControl.so")]
        private static extern int mc_written(int index, byte[] report);

        protected KeyboardTest()
        {
            mc_reset();
            if (Directory.Exists(IniHelper.PROFILE_DIR))
                Directory.Delete(IniHelper.PROFILE_DIR, true);
            IniHelper.getInstance().setCEProfileIndex(1);
        }

        /// <summary>
        /// The data of a set command as the keyboard got it: its 60-byte pieces joined in order.
        /// </summary>
        protected static byte[] Received(byte command)
        {
            SortedDictionary<int, byte[]> pieces = new SortedDictionary<int, byte[]>();
            int count = 0;
            byte[] report = new byte[64];
            for (int i = 0; i < mc_written_count(); i++)
            {
                if (mc_written(i, report) != ProtocolDefine.PID || report[0] != 0x51 || report[1] != command)
                    continue;
                byte[] piece = new byte[60];
                Array.Copy(report, 4, piece, 0, 60);
                pieces[report[2]] = piece;
                count = report[3];
            }
            Assert.Equal(count, pieces.Count);
            List<byte> data = new List<byte>();
            foreach (byte[] piece in pieces.Values)
                data.AddRange(piece);
            return data.ToArray();
        }

        protected static string ProfileFile(string name)
        {
            return File.ReadAllText(Path.Combine(IniHelper.PROFILE_DIR, name));
        }

        protected static EffectModeData[] NewRecords(int count)
        {
            EffectModeData[] records = new EffectModeData[count];
            for (int i = 0; i < count; i++)
                records[i] = new EffectModeData();
            return records;
        }

        protected static byte[] Slice(byte[] bytes, int start, int length)
        {
            byte[] slice = new byte[length];
            Array.Copy(bytes, start, slice, 0, length);
            return slice;
        }
    }
}
