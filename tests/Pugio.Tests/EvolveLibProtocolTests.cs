using Evolve;
using EvolveLib;
using Xunit;

namespace Pugio.Tests
{
    /// <summary>
    /// The Calibration and Performance pages' device calls, in the order the pages make them.
    /// </summary>
    public class EvolveLibProtocolTests
    {
        private readonly EvolveLibProtocol evolve = EvolveLibProtocol.getInstance();

        public EvolveLibProtocolTests()
        {
            Mouse.Reset();
        }

        [Fact]
        public void CalibrationSave_OnThenOff_ThenShown_ReadsWhatWasSaved()
        {
            Assert.True(evolve.SetCalibration(0, 8, 1));    // list index 1, Mid
            Assert.True(evolve.SetProfile());
            Assert.True(evolve.LoadingSettingsinfo());
            CalibrationInfo info = evolve.GetCalibrationInfo();
            Assert.Equal(new[] { 1, 8, 1 }, new[] { info.iType, info.iSurface, info.iDistance });
            Mouse.Sent(0, 0x51, 0x35, 0x00, 0x00, 8, 1);
            Mouse.Sent(1, 0x50, 0x01, 0x00, 0x00);
            Mouse.Sent(2, 0x12, 0x00);
            Mouse.Sent(3, 0x12, 0x04);
            Mouse.Sent(4, 0x12, 0x06);
            Assert.True(evolve.SetCalibration(255, 0, 0));  // calibration off
            Mouse.Sent(6, 0x51, 0x35, 0xFF, 0x00, 0, 0);
            Assert.Equal(0, evolve.GetCalibrationInfo().iType);
        }

        [Fact]
        public void PerformanceSave_SendsEachSetting_ThenShown_ReadsThemBack()
        {
            Assert.True(evolve.SetPerformance(0x10, 0, 31, 0));
            Assert.True(evolve.SetPerformance(0x10, 1, 7, 0));
            Assert.True(evolve.SetPerformance(0x12, 0, 3, 0));
            Assert.True(evolve.SetPerformance(20, 0, 2, 0));
            Assert.True(evolve.SetPerformance(0x11, 0, 1, 0));
            Assert.True(evolve.SetPerformance(0x13, 0, 2, 1));
            Assert.True(evolve.SetProfile());
            Assert.True(evolve.LoadingSettingsinfo());
            int[] expected = { 31, 7, 3, 2, 1, 2, 1 };      // DPI 1, DPI 2, polling, response, snap, acc, dec
            for (int type = 0; type < 7; ++type)
                Mouse.Sent(type, 0x51, 0x31, type, 0x00, expected[type], 0x00);
            Mouse.Sent(7, 0x50, 0x01, 0x00, 0x00);
            PerformanceInfo info = evolve.GetPerformanceInfo();
            Assert.Equal(expected, new[] { info.iDPI1, info.iDPI2, info.iPollingRate, info.iButtonResponse,
                info.iSnap, info.iAcceleration, info.iDeceleration });
        }
    }
}
