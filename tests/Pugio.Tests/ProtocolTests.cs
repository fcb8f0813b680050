using System;
using System.IO;
using System.Linq;
using System.Threading;
using Evolve;
using Xunit;

namespace Pugio.Tests
{
    public class ProtocolTests
    {
        private readonly Protocol protocol = Protocol.getInstance();

        public ProtocolTests()
        {
            Mouse.Reset();
        }

        [Fact]
        public void Start_ReadsTheDeviceStateAndProfileList()
        {
            Assert.Equal(3, MainPage.getInstance().ProfileList.Count);
            DeviceState state = protocol.GetDeviceInfo();
            Assert.Equal("0102", protocol.GetVersion());
            Assert.Equal(3, state.nProfileSize);
            Assert.Equal(5, state.nEffectModeSize);
            Assert.Equal(800, state.iCurrentDPI);           // (15 + 1) * 50
            Mouse.Sent(0, 0x12, 0x00, 0x00, 0x00);
            Mouse.Sent(1, 0x12, 0x00);
        }

        [Fact]
        public void GetKeyStats_ReadsCountsAndDistanceInCentimetres()
        {
            int[] counts = { 0x2C, 0x01, 0x14, 0x00, 0x80, 0x38, 0x01, 0x00 };   // 300, 20, 80000
            for (int i = 0; i < counts.Length; ++i)
                Mouse.p503_poke(0x02, 4 + i, counts[i]);
            KeyCount count = protocol.GetKeyStats();
            Assert.Equal(300, count.iLeftButton);
            Assert.Equal(20, count.iRightButton);
            Assert.Equal(254, count.iDistance);             // 80000 counts at 800 DPI
            Mouse.Sent(0, 0x12, 0x02);
            Mouse.Sent(1, 0x12, 0x00);
        }

        [Fact]
        public void SetEffct_ThenGetEffectInfo_ReadsItBack()
        {
            Assert.True(protocol.SetEffct(2, 1, 3, 1, 4, 10, 20, 30, 1));
            Mouse.Sent(0, 0x51, 0x28, 0x01, 0x00, 2, 3, 10, 20, 30, 1, 1, 4);
            EffectInfo info = protocol.GetEffectInfo();
            Assert.Equal(new[] { 2, 3, 10, 20, 30, 1, 1, 4 }, new[] { info.iMouseWheelEffectIndex, info.iMouseWheelBrightness,
                info.iMouseWheelColorR, info.iMouseWheelColorG, info.iMouseWheelColorB, info.iDirection, info.iCometRandom, info.iWaveSpeed });
            Mouse.Sent(1, 0x12, 0x03);
        }

        [Fact]
        public void ChangeKey_ThenGetKeyInfo_ShowsTheNewCode()
        {
            Mouse.p503_poke(0x05, 8, 0x03);                 // middle button holds code 3
            Mouse.p503_poke(0x05, 9, 0x00);
            Assert.True(protocol.ChangeKey(3, 0x0104));
            Mouse.Sent(0, 0x51, 0x21, 0x00, 0x00, 0x03, 0x00, 0x04, 0x01);
            Assert.Equal(0x0104, protocol.GetKeyInfo().iMiddleButton);
            Mouse.Sent(1, 0x12, 0x05);
        }

        [Fact]
        public void SetKeyLog_SendsTheStateForType1_AndForType0OnlyWhileOn()
        {
            Assert.True(protocol.SetKeyLog(1, true));
            Assert.True(protocol.SetKeyLog(0, false));      // logging is on: type 0 sends it too
            Assert.True(protocol.SetKeyLog(1, false));
            Assert.True(protocol.SetKeyLog(0, true));       // logging is off: byte 5 stays 0
            Mouse.Sent(0, 0x51, 0x36, 0x00, 0x00, 0x01, 0x01);
            Mouse.Sent(1, 0x51, 0x36, 0x00, 0x00, 0x01, 0x00);
            Mouse.Sent(2, 0x51, 0x36, 0x00, 0x00, 0x01, 0x00);
            Mouse.Sent(3, 0x51, 0x36, 0x00, 0x00, 0x01, 0x00);
        }

        [Fact]
        public void SetProfile_SendsTypeAndIndex()
        {
            Assert.True(protocol.SetProfile(3, 2));
            Mouse.Sent(0, 0x50, 0x03, 0x02, 0x00);
        }

        [Fact]
        public void ChangeProfile_ThenSetDPIindicator_AreReadBackInTheDeviceState()
        {
            Assert.True(protocol.ChangeProfile(2));
            Assert.True(protocol.SetDPIindicator(3));
            DeviceState state = protocol.GetDeviceInfo();
            Assert.Equal(2, state.iCurrentProfileIndex);
            Assert.Equal(3, state.iCurrentDPIIndex);
            Mouse.Sent(0, 0x50, 0x02, 0x02, 0x00);
            Mouse.Sent(1, 0x70, 0x00, 0x03, 0x00);
            Assert.True(protocol.ChangeProfile(0));
        }

        [Fact]
        public void SetFrame_ThenGetFrame_ReadsItBack()
        {
            Assert.True(protocol.SetFrame(5));
            Assert.Equal(5, protocol.GetFrame());
            Mouse.Sent(0, 0x60, 0x01, 0x00, 0x00, 5);
            Mouse.Sent(1, 0x60, 0x00, 0x00, 0x00);
        }

        [Fact]
        public void CheckLocalFwVersion_ComparesVersionIniWithTheDevice()
        {
            string folder = Path.Combine(Mouse.Folder, "Upgrade_Pugio");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Version.ini"), "[App]\r\nVersion=0103\r\n");
            Assert.True(protocol.CheckLocalFwVersion());
            File.WriteAllText(Path.Combine(folder, "Version.ini"), "[App]\r\nVersion=0102\r\n");
            Assert.False(protocol.CheckLocalFwVersion());
            Assert.True(protocol.CheckLiveUpdate("103"));
            Assert.False(protocol.CheckLiveUpdate("102"));
        }

        [Fact]
        public void EnableBootloaderMode_SendsTheCommand()
        {
            Assert.True(protocol.EnableBootloaderMode());
            Mouse.Sent(0, 0x51, 0x00, 0x00, 0x00);
        }

        [Fact]
        public void ButtonPress_SendsTheCombinationKeys_ButNotASingleKey()
        {
            Mouse.Config(1, "[Button 1]\nFunction index=1\nKeyboardKeyCount=2\nKeyboardKeyCode_1=162\nKeyboardKeyCode_2=67\n"
                + "[Button 2]\nFunction index=1\nKeyboardKeyCount=1\nKeyboardKeyCode_1=65\n");
            int before = Mouse.KeyCount();
            Mouse.Input((0, 0x12), (1, 0x01), (5, 0x01));   // right button: one key, sends nothing
            Mouse.Input((0, 0x12), (1, 0x01), (4, 0x01));   // left button: Ctrl+C
            Assert.Equal(new[] { (162, 0), (67, 0), (67, 2), (162, 2) }, Mouse.Keys(before, 4));
        }

        [Fact]
        public void ButtonPress_SendsTheWindowsShortcut()
        {
            Mouse.Config(1, "[Button 9]\nFunction index=3\nWindows shortcut index=1\n"
                + "[Button 10]\nFunction index=3\nWindows shortcut index=0\n");
            int before = Mouse.KeyCount();
            Mouse.Input((0, 0x12), (1, 0x01), (12, 0x01)); // FN lock button: show desktop
            Assert.Equal(new[] { (0x5B, 0), (0x44, 0), (0x44, 2), (0x5B, 2) }, Mouse.Keys(before, 4));
            Mouse.Input((0, 0x12), (1, 0x01), (13, 0x01)); // wheel mode button: switch app, Alt+Tab
            Assert.Equal(new[] { (0xA4, 0), (0x09, 0), (0x09, 2), (0xA4, 2) }, Mouse.Keys(before + 4, 4));
        }

        [Fact]
        public void ButtonPress_DpiLockWithDpiButtonReverse_ChangesToProfile2()
        {
            Mouse.Config(1, "");
            Mouse.Input((0, 0x12), (1, 0x01), (8, 0x01), (9, 0x01));
            for (int i = 0; i < 300 && MainPage.getInstance().iProfileIndex != 1; ++i)
                Thread.Sleep(10);
            Assert.Equal(1, MainPage.getInstance().iProfileIndex);
            Mouse.Sent(0, 0x50, 0x02, 0x01, 0x00);
            Assert.Equal(1, protocol.GetDeviceInfo().iCurrentProfileIndex);
            Assert.True(protocol.ChangeProfile(0));
            MainPage.getInstance().iProfileIndex = 0;
        }

        [Fact]
        public void NoReply_ReadsReturnNull_AndSetsFalse_AfterTheTimeout()
        {
            Assert.True(protocol.ChangeProfile(0));
            Mouse.p503_mute(1);
            try
            {
                Assert.False(protocol.SetDPIindicator(1));  // waits for its own reply, not a profile change's
                Assert.Null(protocol.GetCalibrationInfo()); // waits TIME_OUT in WAIT_TIME steps
                Assert.Equal(3, Mouse.Written().Count);
                Assert.False(protocol.CheckLocalFwVersion()); // no device version, no update
            }
            finally
            {
                Mouse.p503_mute(0);
            }
        }
    }
}
