using Xunit;

namespace Keyboard.Tests
{
    /// <summary>
    /// PRIVALIO's Lighting and Customize_Effect pages (issue 11), through the helpers as the
    /// pages call them.
    /// </summary>
    public class PRIVALIOTests : KeyboardTest
    {
        [Fact]
        public void SaveWaveSendsItsFiveStopsAndDirection()
        {
            // SaveEffect's Wave branch, single colour, three stops on the canvas.
            EffectModeData[] effectModeMsg = NewRecords(5);
            effectModeMsg[0].iSpeed = 9;
            effectModeMsg[0].byteLightness = 100;
            effectModeMsg[0].byteDirection = (byte)CommonType.eWaveDirection.LEFT;
            effectModeMsg[0].byteSelectedEffect = 4;
            effectModeMsg[0].byteSeparateCount = 3;
            effectModeMsg[0].byteSeparateLocation[1] = 40;
            effectModeMsg[0].byteSeparateLocation[2] = 100;
            effectModeMsg[0].byteSeparateColor[4, 0] = 5;
            IniHelper.getInstance().setProfile("Lighting", "Effect", "3");
            IniHelper.getInstance().setProfile("Wave", "Direction", effectModeMsg[0].byteDirection.ToString());

            Assert.True(Interface.getInstance().setEffect(4, effectModeMsg));

            Assert.Contains("[Wave]\r\nDirection=4", ProfileFile("Profile1.ini"));
            byte[] sent = Received(Interface.SET_EFFECT);
            Assert.Equal(new byte[] { 4, 5, 4, 100, 0, 9, 4 }, Slice(sent, 0, 7));
            Assert.Equal(new byte[] { 3, 0, 40, 100 }, Slice(sent, 2 + 21, 4));
            Assert.Equal(5, sent[2 + 29 + 4 * 3]);
        }

        [Fact]
        public void SaveSendsTheZoneColoursAndTheGroups()
        {
            // SetEffectGroupParameters with the zones' multi static colours, then TaskCEEvent.
            ProtocolInfo m_protocolInfo = new ProtocolInfo();
            ZoneMultiColorInfo m_multiColor = new ZoneMultiColorInfo();
            m_protocolInfo.groupMap.byteSelectEffect[15, 7] = (byte)CES.Wave;
            m_protocolInfo.groupMap.iEffectGroupIndex = 1;
            m_protocolInfo.multiColor = m_multiColor;
            m_multiColor.byteLightness[5] = 25;
            m_multiColor.byteColor[5, 2] = 200;
            m_multiColor.byteColor[0, 0] = 1;

            Assert.True(Interface.getInstance().setMultiStatic(m_protocolInfo));
            Assert.True(Interface.getInstance().setEffectGroup(m_protocolInfo));

            byte[] colours = Received(Interface.SET_MULTI_STATIC);
            Assert.Equal(new byte[] { 1, 0, 0, 0 }, Slice(colours, 0, 4));
            Assert.Equal(new byte[] { 0, 0, 200, 25 }, Slice(colours, 5 * 4, 4));
            Assert.Equal((byte)CES.Wave, Received(Interface.SET_EFFECT_GROUP)[2 + 8 * 15 + 7]);
        }

        [Fact]
        public void LoadProfileReadsTheStoredEffectsAndZones()
        {
            // Nothing saved for profile 3 yet.
            Assert.Null(XmlHelper.getInstance().ReadCustomEffectProfile(3).customEffectSettings);

            CustomEffectInfo saved = new CustomEffectInfo();
            saved.customEffectSettings = new System.Collections.Generic.List<CustomEffectSettings>();
            for (int i = 0; i < 16 * 8; i++)
                saved.customEffectSettings.Add(new CustomEffectSettings { strEffect = "999" });
            saved.customEffectSettings[9].strEffect = "2";
            saved.customEffectSettings[9].strSpeed = "4";
            XmlHelper.getInstance().WriteCustomEffectProfile(3, saved);
            IniHelper.getInstance().setCEProfileIndex(3);
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone1", "2");

            CustomEffectInfo m_customEffectInfo = XmlHelper.getInstance().ReadCustomEffectProfile(3);
            Assert.Equal(128, m_customEffectInfo.customEffectSettings.Count);
            Assert.Equal("2", m_customEffectInfo.customEffectSettings[9].strEffect);
            Assert.Equal("4", m_customEffectInfo.customEffectSettings[9].strSpeed);
            Assert.Equal(2, System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone1")));
            Assert.Equal(0, System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone2")));
        }
    }
}
