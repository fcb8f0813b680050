using System;
using System.Linq;
using System.Runtime.InteropServices;
using Evolve;
using P703;
using Xunit;

/// <summary>
/// P703's Protocol against the mouse stand-in of MacroControl.dll (pid 0x1703). The stand-in keeps
/// the lighting written to it and answers the read from it; the log shows the reports written.
/// </summary>
public class ProtocolTests
{
    private const int PID = 0x1703;

    [DllImport("libMacroControl.so")]
    private static extern void mc_reset();

    [DllImport("libMacroControl.so")]
    private static extern int mc_written_count();

    [DllImport("libMacroControl.so")]
    private static extern int mc_written(int index, byte[] output);

    private static byte[] Written(int index)
    {
        byte[] report = new byte[64];
        Assert.Equal(PID, mc_written(index, report));
        return report;
    }

    /// <summary>
    /// Save as SetEffect sends it after a comet: static to all areas first, then the chosen effect
    /// to one area, save, read back.
    /// </summary>
    [Fact]
    public void Save_SetsEffectsSavesAndReadsThemBack()
    {
        Protocol protocol = Protocol.getInstance();
        mc_reset();

        Assert.True(protocol.SetEffct(0, 3, 0, 0, 1, 1, 1, false));
        Assert.True(protocol.SetEffct(5, 2, 3, 1, 10, 20, 30, true));
        Assert.True(protocol.SaveProfile());
        EffectInfo info = protocol.GetEffectInfo();

        Assert.Equal(4, mc_written_count());
        Assert.Equal(new byte[] { 0x51, 0x28, 2, 0, 5, 3, 10, 20, 30, 1, 1 }, Written(1).Take(11));
        Assert.Equal(new byte[] { 0x50, 0x03 }, Written(2).Take(2));
        Assert.Equal(new byte[] { 0x12, 0x03 }, Written(3).Take(2));
        Assert.NotNull(info);
        Assert.Equal(new[] { 0, 0, 1, 1, 1 }, new[] { info.iLogoEffectIndex, info.iLogoBrightness, info.iLogoColorR, info.iLogoColorG, info.iLogoColorB });
        Assert.Equal(new[] { 0, 0, 1, 1, 1 }, new[] { info.iMouseWheelEffectIndex, info.iMouseWheelBrightness, info.iMouseWheelColorR, info.iMouseWheelColorG, info.iMouseWheelColorB });
        Assert.Equal(new[] { 5, 3, 10, 20, 30 }, new[] { info.iBaseEffectIndex, info.iBaseBrightness, info.iBaseColorR, info.iBaseColorG, info.iBaseColorB });
        Assert.Equal(1, info.iDirection);
        Assert.True(info.bRandom);
    }

    [Fact]
    public void ColourOutsideAByte_ThrowsBeforeAnythingIsWritten()
    {
        Protocol protocol = Protocol.getInstance();
        mc_reset();

        Assert.Throws<OverflowException>(() => protocol.SetEffct(0, 0, 4, 0, 256, 0, 0, false));
        Assert.Equal(0, mc_written_count());
    }
}
