using System;
using System.Collections.Generic;
using Xunit;

namespace Keyboard.Tests
{
    /// <summary>
    /// PRIVALIO's Lighting and Customize_Effect pages, through the helpers as the
    /// pages call them.
    /// </summary>
    public class PRIVALIOTests : KeyboardTest
    {
        [Fact]
        public void LightingSaveOfWaveSendsItsStopsAndDirection()
        {
            // SaveEffect's Wave branch, single colour, three stops on the canvas.
            IniHelper.getInstance().setProfile("Lighting", "Effect", "3");
            EffectModeData[] effectModeMsg = NewRecords(5);
            effectModeMsg[0].iSpeed = 9;
            effectModeMsg[0].byteLightness = 100;
            effectModeMsg[0].byteDirection = (byte)CommonType.eWaveDirection.LEFT;
            effectModeMsg[0].byteSelectedEffect = 4;
            effectModeMsg[0].byteSeparateCount = 3;
            effectModeMsg[0].byteSeparateLocation[1] = 40;
            effectModeMsg[0].byteSeparateLocation[2] = 100;
            effectModeMsg[0].byteSeparateColor[4, 0] = 5;
            IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeMsg[0].byteDirection.ToString());
            IniHelper.getInstance().setProfile("SeparateLocation", "SeparateCount", effectModeMsg[0].byteSeparateCount.ToString());

            Assert.True(Interface.getInstance().setEffect(4, effectModeMsg));

            Assert.Contains("[Lighting]\r\nEffect=3\r\nDirection=4", ProfileFile("Profile1.ini"));
            byte[] sent = Received(Interface.SET_EFFECT);
            Assert.Equal(new byte[] { 4, 5, 4, 100, 0, 9, 4 }, Slice(sent, 0, 7));
            Assert.Equal(new byte[] { 3, 0, 40, 100 }, Slice(sent, 2 + 21, 4));
            Assert.Equal(5, sent[2 + 29 + 4 * 3]);
        }

        [Fact]
        public void CustomEffectSaveSendsTheZoneColoursAndLoadsBack()
        {
            // GetMultiStaticParameters for zone 1 ticked, SetEffectGroupParameters.
            ProtocolInfo m_protocolInfo = new ProtocolInfo();
            ZoneMultiColorInfo m_multiColor = new ZoneMultiColorInfo();
            m_protocolInfo.groupMap.byteSelectEffect[15, 7] = (byte)CES.Wave;
            m_protocolInfo.groupMap.iEffectGroupIndex = 1;
            m_protocolInfo.multiColor = m_multiColor;
            m_multiColor.byteColor[1, 2] = 200;
            m_multiColor.byteLightness[1] = 25;
            // TaskCEEvent: inifunction_ckKey (GamePresetini, INI, XML), then the device.
            IniHelper.getInstance().setCEProfileIndex(ProtocolDefine.iProfile + 1);
            IniHelper.getInstance().setCEProfile("Profile", "Customize Effect", "1");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone1", (0 + 1).ToString());
            CustomEffectInfo m_customEffectInfo = new CustomEffectInfo();
            m_customEffectInfo.customEffectSettings = new List<CustomEffectSettings>();
            for (int i = 0; i < 16 * 8; i++)
                m_customEffectInfo.customEffectSettings.Add(new CustomEffectSettings());
            m_customEffectInfo.customEffectSettings[8 * 15 + 7].strEffect = "4";
            m_customEffectInfo.customEffectSettings[8 * 15 + 7].strPattern_Model_No = "";
            XmlHelper.getInstance().WriteCustomEffectProfile(1, m_customEffectInfo);

            Assert.True(Interface.getInstance().setMultiStatic(m_protocolInfo));
            Assert.True(Interface.getInstance().setEffectGroup(m_protocolInfo));

            Assert.Equal(new byte[] { 0, 0, 200, 25 }, Slice(Received(Interface.SET_MULTI_STATIC), 1 * 4, 4));
            Assert.Equal((byte)CES.Wave, Received(Interface.SET_EFFECT_GROUP)[2 + 8 * 15 + 7]);
            // LoadProfile: ticks zone 1 and reads the key's entry back.
            Assert.Equal(1, Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone1")));
            CustomEffectSettings stored = XmlHelper.getInstance().ReadCustomEffectProfile(1).customEffectSettings[8 * 15 + 7];
            Assert.Equal(new[] { "4", "" }, new[] { stored.strEffect, stored.strPattern_Model_No });
        }
    }
}
