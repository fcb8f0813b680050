using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Threading;
using SPATHALib;
using Xunit;

/// <summary>
/// Lib as the Lighting page and its host call it, against the mouse stand-in (stubs/hid/feature.c).
/// The device path is a file standing for the device node. Lib is static, so the tests run one
/// after the other in this one class, and each WriteData needs a LoadSettings before it.
/// </summary>
public class LibTests
{
    [DllImport("libhid.so")] static extern void hid_feature_reset();
    [DllImport("libhid.so")] static extern int hid_feature_written_count();
    [DllImport("libhid.so")] static extern int hid_feature_written(int index, byte[] report);
    [DllImport("libhid.so")] static extern int hid_feature_memory(int address);
    [DllImport("libhid.so")] static extern void hid_feature_store(int address, int value);
    [DllImport("libhid.so")] static extern void hid_feature_profile(int value);
    [DllImport("libhid.so")] static extern void hid_feature_status(int index, int value);
    [DllImport("libhid.so")] static extern int hid_feature_input(byte[] report, int length);

    static readonly string Device = Path.Combine(Path.GetTempPath(), "hid-device-" + Guid.NewGuid().ToString("N"));
    static bool loaded;
    readonly List<byte[]> replies = new List<byte[]>();

    public LibTests()
    {
        File.WriteAllText(Device, "");
        if (!loaded)
        {
            hid_feature_reset();
            hid_feature_profile(0x01);
            Load();
            loaded = true;
        }
    }

    static byte[][] Load(string path = null)
    {
        byte[] a, b, c, d, logo, wheel, side, cal, power;
        Lib.LoadSettings(path ?? Device, out a, out b, out c, out d, out logo, out wheel, out side, out cal, out power);
        return new[] { a, b, c, d, logo, wheel, side, cal, power };
    }

    void Reply(string strDevicePath, byte[] byteIn) { replies.Add((byte[])byteIn.Clone()); }

    static byte[] Command(params byte[] head)
    {
        byte[] byteOut = new byte[64];
        head.CopyTo(byteOut, 0);
        return byteOut;
    }

    /// <summary>A command, then 0x72 as the page sends it; returns the reply to the command.</summary>
    byte[] WriteAndSave(byte[] byteOut)
    {
        Lib.WriteData(Device, byteOut, Reply);
        Lib.WriteData(Device, Command(0x72), Reply);
        return replies[0];
    }

    /// <summary>Device memory of the active profile's block (profile 1: 0x200).</summary>
    static int Block(int offset) { return hid_feature_memory(0x200 + offset); }

    static List<byte[]> Written()
    {
        var list = new List<byte[]>();
        for (int i = 0; i < hid_feature_written_count(); i++)
        {
            byte[] report = new byte[64];
            hid_feature_written(i, report);
            list.Add(report);
        }
        return list;
    }

    static bool Sent(params byte[] head)
    {
        return Written().Exists(r => { for (int i = 0; i < head.Length; i++) if (r[i] != head[i]) return false; return true; });
    }

    [Fact]
    public void LoadSettings_ReadsTheActiveProfileAndSendsTheStartSeries()
    {
        hid_feature_reset();
        hid_feature_profile(0x21);
        // profile 1, logo: colour cycle, wired 100 / wireless 25; wheel: reactive; side: static
        int[] logo = { 0x05, (int)(1 * 3.5 * 16 + 4 * 3.5) };
        for (int i = 0; i < 2; i++) hid_feature_store(0x200 + 0x5D + i, logo[i]);
        for (int i = 0; i < 36; i++) hid_feature_store(0x200 + 0x5D + 2 + i, i + 1);
        hid_feature_store(0x200 + 0x37, 0x0C);
        hid_feature_store(0x200 + 0x37 + 2, 0x11);
        hid_feature_store(0x200 + 0x11, 0x01);
        hid_feature_store(0x200 + 0x11 + 4, 0x33);
        hid_feature_store(0x200 + 0xD0, 3 + 2);

        byte[][] info = Load();
        hid_feature_profile(0x01);

        Assert.Equal(new byte[] { 0x01, 2, 2, 0, 4, 1 }, Sub(info[4], 0, 6));
        Assert.Equal(1, info[4][15]);
        Assert.Equal(36, info[4][50]);
        Assert.Equal(new byte[] { 0x02, 4 }, Sub(info[5], 0, 2));
        Assert.Equal(0x11, info[5][51]);
        Assert.Equal(new byte[] { 0x03, 0, 0, 0 }, Sub(info[6], 0, 4));
        Assert.Equal(0x33, info[6][8]);
        Assert.Equal(new byte[] { 1, 2 }, Sub(info[0], 0, 2));
        Assert.Equal(3, info[7][4]);
        // the fixed series went into device memory, and the mode was entered and left
        Assert.Equal(2, hid_feature_memory(140));
        Assert.Equal(0x27, hid_feature_memory(0xE8));
        Assert.True(Sent(0x0C, 0xC4, 0x14, 0, 0x02, 0));
        Assert.True(Sent(0x0C, 0xC4, 0x14, 0, 0x01, 0x01));
    }

    [Fact]
    public void LoadSettings_DeviceThatDoesNotAnswer_GivesMarkedArrays()
    {
        byte[][] info = Load(Device + "-missing");
        Load();
        foreach (byte[] section in info)
            Assert.Equal(new byte[] { 0xFF, 0xAA }, Sub(section, 0, 2));
    }

    static byte[] Sub(byte[] array, int start, int length)
    {
        byte[] part = new byte[length];
        Array.Copy(array, start, part, 0, length);
        return part;
    }

    [Fact]
    public void Command10_LeftLedSingleColour()
    {
        byte[] reply = WriteAndSave(Command(0x10, 0x00, 0x00, 0x00, 0, 0, 0x03));
        Assert.Equal(0x10, reply[0]);
        Assert.Equal(new[] { 0x20, 4, 4 }, new[] { Block(3), Block(4), Block(5) });
    }

    [Fact]
    public void Command11_BreathingType()
    {
        WriteAndSave(Command(0x11, 0, 0, 0, 0x02));
        Assert.Equal(0x82, Block(1));
    }

    [Fact]
    public void Command12_LeftLedColour()
    {
        WriteAndSave(Command(0x12, 0x00, 0, 0, 0x04));
        Assert.Equal(16, Block(0));
    }

    [Fact]
    public void Command13_HyperLeftLed()
    {
        WriteAndSave(Command(0x13, 0, 0, 0, 0x02, 0x03));
        Assert.Equal(0x32, Block(0x0C));
    }

    [Fact]
    public void Command14_HyperRightLed()
    {
        WriteAndSave(Command(0x14, 0, 0, 0, 0x05));
        Assert.Equal(0x38, Block(0xC9));
    }

    [Fact]
    public void Command20_SyncBreathing_WritesAllThreeZones()
    {
        // the page's seteffecttest packet: sync, breathing, wired 100, wireless 50, two colours
        byte[] byteOut = Command(0x20, 0x00, 0x01, 0x00, 0x04, 0x02, 0, 0, 0, 0x10, 0x20, 0x30, 0x40, 0x50, 0x60);
        WriteAndSave(byteOut);
        foreach (int entry in new[] { 0x11, 0x37, 0x5D })
        {
            Assert.Equal(0x0A, Block(entry));
            Assert.Equal(0x7E, Block(entry + 1));
            Assert.Equal(0x60, Block(entry + 7));
        }
    }

    [Fact]
    public void Command20_LogoColourCycle_WritesTheLogoEntryOnly()
    {
        int wheel = Block(0x37);
        byte[] byteOut = Command(0x20, 0x01, 0x02, 0x00, 0x00, 0x00);
        for (int i = 0; i < 36; i++) byteOut[15 + i] = (byte)(0xA0 + i);
        WriteAndSave(byteOut);
        Assert.Equal(0x05, Block(0x5D));
        Assert.Equal(0xA0, Block(0x5D + 2));
        Assert.Equal(0xA0 + 35, Block(0x5D + 37));
        Assert.Equal(wheel, Block(0x37));
    }

    [Fact]
    public void Command20_UnknownZone_RepliesWithTheErrorArray()
    {
        Assert.Equal(new byte[64], WriteAndSave(Command(0x20, 0x07, 0x00)));
    }

    [Fact]
    public void Command30_EffectAndSpeed()
    {
        WriteAndSave(Command(0x30, 0, 0, 0, 0x04, 0x02));
        Assert.Equal(new[] { 0x0A, 0x14 }, new[] { Block(0xCA), Block(0xCB) });
    }

    [Fact]
    public void Command40_LogoOn_ForwardsInputReports_UntilLogoOff()
    {
        var got = new List<byte[]>();
        var arrived = new ManualResetEventSlim();
        Lib.WriteData(Device, Command(0x40, 0, 0, 0, 0x01), (p, b) => { lock (got) got.Add((byte[])b.Clone()); if (b[1] == 0x01) arrived.Set(); });
        Assert.True(Sent(0x0C, 0x04, 0x06, 0x02, 0xFF));
        hid_feature_input(new byte[] { 0x0C, 0x01, 0x03 }, 3);
        Assert.True(arrived.Wait(5000));
        Lib.WriteData(Device, Command(0x40, 0, 0, 0, 0x00), Reply);
        Assert.True(Sent(0x0C, 0x04, 0x06, 0x02, 0x00));
        int count;
        lock (got) count = got.Count;
        hid_feature_input(new byte[] { 0x0C, 0x05 }, 2);
        Thread.Sleep(300);
        lock (got) Assert.Equal(count, got.Count);
    }

    [Fact]
    public void Command42_Shortcut_And_Key()
    {
        // Ctrl+C (0x1F6) on button 0x1E0 (slot 6), the key A (VK 0x41) on button 0x1F1 (slot 1)
        WriteAndSave(Command(0x42, 0, 0, 0, 0xE0, 0x01, 0xF6, 0x01));
        Assert.Equal(new[] { 0x02, 0x01, 0x06 }, new[] { Block(131 + 30), Block(132 + 30), Block(133 + 30) });
        replies.Clear();
        WriteAndSave(Command(0x42, 0, 0, 0, 0xF1, 0x01, 0x41, 0x00));
        Assert.Equal(new[] { 0x02, 0x00, 0x04 }, new[] { Block(131 + 5), Block(132 + 5), Block(133 + 5) });
    }

    [Fact]
    public void Command43_Combination_SumsTheModifiers()
    {
        // Ctrl + Shift + A on button 0xFB (slot 7)
        WriteAndSave(Command(0x43, 0, 0, 0, 0xFB, 0x00, 0x11, 0x00, 0x10, 0x00, 0x41, 0x00));
        Assert.Equal(new[] { 0x02, 0x03, 0x04 }, new[] { Block(131 + 35), Block(132 + 35), Block(133 + 35) });
        // a combination that starts with a plain key (A + B) is answered as well
        Lib.WriteData(Device, Command(0x43, 0, 0, 0, 0xFB, 0x00, 0x41, 0x00, 0x42, 0x00), Reply);
        Assert.Equal(0x43, replies[replies.Count - 1][0]);
    }

    [Fact]
    public void Command50_Surface()
    {
        WriteAndSave(Command(0x50, 0, 0x00, 0, 0x01, 0x02));
        Assert.Equal(new[] { 0x03, 0x8D }, new[] { Block(0xD0), Block(0x02) });
    }

    [Fact]
    public void Command50_Calibration_EndsSevenSecondsLater()
    {
        var frame = new DispatcherFrame();
        Lib.ReadData ended = (p, b) => { Reply(p, b); if (b[0] == 0x50 && b[1] == 0x01) frame.Continue = false; };
        Lib.WriteData(Device, Command(0x50, 0, 0x01, 0, 0, 0x01), ended);
        Assert.True(Sent(0x0C, 0xC4, 0x04, 0x00));
        Assert.False(Sent(0x0C, 0xC4, 0x04, 0x01));
        // Lib's own timer, checked for its 7 seconds and then run early to keep the test short
        FieldInfo cal = typeof(Lib).GetField("Cal", BindingFlags.NonPublic | BindingFlags.Static);
        var timer = (DispatcherTimer)cal.GetValue(null);
        Assert.Equal(TimeSpan.FromSeconds(7), timer.Interval);
        // started again: the first timer stops, the new one ends it
        Lib.WriteData(Device, Command(0x50, 0, 0x01, 0, 0, 0x01), ended);
        Assert.False(timer.IsEnabled);
        timer = (DispatcherTimer)cal.GetValue(null);
        timer.Stop();
        timer.Interval = TimeSpan.FromMilliseconds(50);
        timer.Start();
        Dispatcher.PushFrame(frame);
        Assert.True(Sent(0x0C, 0xC4, 0x04, 0x01));
        Assert.Equal(0x50, replies[replies.Count - 1][0]);
    }

    [Fact]
    public void Command6E_Query()
    {
        hid_feature_status(0, 0x07);
        Lib.WriteData(Device, Command(0x6E), Reply);
        Assert.Equal(0x07, replies[0][4]);
    }

    [Fact]
    public void Command6F_Battery()
    {
        hid_feature_status(1, 80);
        hid_feature_status(2, 1);
        Lib.WriteData(Device, Command(0x6F), Reply);
        Assert.Equal(new byte[] { 0x01, 1, 80 }, Sub(replies[0], 4, 3));
    }

    [Fact]
    public void Command70_RestoresTheActiveProfileFromTheFactoryImage()
    {
        WriteAndSave(Command(0x20, 0x01, 0x00, 0x00, 0x04, 0x04, 1, 2, 3));
        replies.Clear();
        WriteAndSave(Command(0x70, 0x01));
        // profile 1 factory lighting: breathing magenta, wired 100 / wireless 50
        Assert.Equal(new[] { 0x0A, 0x7E, 0xFF, 0x00, 0xFF }, new[] { Block(0x5D), Block(0x5E), Block(0x5F), Block(0x60), Block(0x61) });
    }

    [Fact]
    public void Command71_ChangesProfile_AndLaterEditsGoThere()
    {
        Lib.WriteData(Device, Command(0x71, 0, 0x03), Reply);
        Assert.Equal(0x71, replies[0][0]);
        WriteAndSave(Command(0x14, 0, 0, 0, 0x06));
        hid_feature_profile(0x01);
        Assert.Equal(0x40, hid_feature_memory(0x400 + 0xC9));
    }

    [Fact]
    public void Command72_WritesOnlyChangedBytes_ThenAppliesThem()
    {
        WriteAndSave(Command(0x13, 0, 0, 0, 0x01, 0x01));
        int before = hid_feature_written_count();
        Lib.WriteData(Device, Command(0x13, 0, 0, 0, 0x01, 0x02), Reply);
        Lib.WriteData(Device, Command(0x72), Reply);
        List<byte[]> written = Written().GetRange(before, hid_feature_written_count() - before);
        Assert.Equal(new byte[] { 0x0C, 0xDE, 0x0C, 0x02, 0x21 }, Sub(Assert.Single(written.FindAll(r => r[1] == 0xDE)), 0, 5));
        Assert.Contains(written, r => r[1] == 0xC4 && r[2] == 0x14 && r[4] == 0x01 && r[5] == 0x01);
    }

    [Fact]
    public void SetMacro_WritesTheMacroAndPointsTheSlotAtIt()
    {
        string[] macro = { "Press,65", "Delay,300", "Release,65", "1" };
        Assert.True(Lib.setMacro(Device, 0x1F2, macro));
        Lib.WriteData(Device, Command(0x72), Reply);
        int start = 0x800 + 0x1C00 * 1 + 2 * 0x200;
        byte[] expected = { 1, 0x01, 0x04, 0x03, 0x2C, 0x01, 0x02, 0x04, 0x00 };
        for (int i = 0; i < expected.Length; i++)
            Assert.Equal(expected[i], hid_feature_memory(start + i));
        Assert.Equal(0x06, Block(131 + 10));
        // The last slot, 13, stays inside profile 1's area, below profile 2's first slot.
        Assert.True(Lib.setMacro(Device, 0x1E9, macro));
        Assert.Equal(1, hid_feature_memory(0x800 + 0x1C00 * 1 + 13 * 0x200));
    }

    [Fact]
    public void SetMacro_Empty_ReturnsFalse()
    {
        Assert.False(Lib.setMacro(Device, 0x1F0, new string[0]));
    }
}
