using System;
using Xunit;

namespace Keyboard.Tests
{
    /// <summary>
    /// StrixKB's Lighting page (issue 9), through the helpers as the page calls them.
    /// </summary>
    public class StrixKBLightingTests : KeyboardTest
    {
        private static readonly string[] EFFECTS_IN_SAVE_ORDER =
        {
            "Static", "Breathing", "Color Cycle", "Reactive", "Wave", "Ripple", "Starry Night", "Quicksand", "Current", "Rain Drop"
        };

        [Fact]
        public void SaveStaticWritesTheProfileAndSendsTheEffect()
        {
            ProtocolDefine.iProfile = 1;
            IniHelper ini = IniHelper.getInstance();
            // OnClick(BtnSave), then SaveEffect's Static branch.
            ini.setCEProfileIndex(ProtocolDefine.iProfile + 1);
            ini.setCEProfile("Profile", "Name", "Profile " + (ProtocolDefine.iProfile + 1));
            ini.setCEProfile("Profile", "Customize Effect", "0");
            ini.setProfile("Lighting", "Effect", "0");
            EffectModeData[] effectModeData = NewRecords(5);
            effectModeData[0].byteLightness = 75;
            effectModeData[0].byteSpeed = byte.MaxValue;
            effectModeData[0].byteDirection = byte.MaxValue;
            effectModeData[0].byteWidth = byte.MaxValue;
            effectModeData[0].byteColorR = 255;
            effectModeData[0].byteColorG = 0;
            effectModeData[0].byteColorB = 16;
            ini.setProfile("Lighting", "Lightness", effectModeData[0].byteLightness.ToString());
            ini.setProfile("Static", "ColorB", "16");
            effectModeData[0].byteSelectedEffect = Convert.ToByte((object)0);

            Assert.True(Interface.getInstance().setEffect((byte)0, effectModeData));

            Assert.Contains("[Lighting]\r\nEffect=0\r\nLightness=75", ProfileFile("Profile2.ini"));
            Assert.Contains("[Static]\r\nColorB=16", ProfileFile("Profile2.ini"));
            Assert.Contains("Name=Profile 2\r\nCustomize Effect=0", ProfileFile("CustomEffect2.ini"));
            byte[] sent = Received(Interface.SET_EFFECT);
            // Code, record count, then record 0: effect, brightness, speed, speed index,
            // direction, width, random, single/double, colour.
            Assert.Equal(new byte[] { 0, 5, 0, 75, 255, 0, 255, 255, 0, 0, 255, 0, 16 }, Slice(sent, 0, 13));
            Assert.True(sent.Length >= 2 + 5 * Interface.RECORD_LENGTH);
        }

        [Fact]
        public void EveryRecordGoesOutWithItsStopsAndRowColours()
        {
            // Wave sends its colour stops, Quicksand its six row colours; the records go in order.
            EffectModeData[] effectModeData = NewRecords(2);
            effectModeData[0].byteSelectedEffect = 7;
            effectModeData[0].byteSeparateCount = 3;
            effectModeData[0].byteSeparateLocation[2] = 100;
            effectModeData[0].byteSeparateColor[2, 1] = 200;
            effectModeData[0].byteSeparateColor[6, 2] = 66;
            effectModeData[0].byteColorR_Row1 = 11;
            effectModeData[0].byteColorB_Row6 = 16;
            effectModeData[1].byteSelectedEffect = 9;

            Assert.True(Interface.getInstance().setEffect(7, effectModeData));

            byte[] sent = Received(Interface.SET_EFFECT);
            int record = 2;
            Assert.Equal(7, sent[record]);
            Assert.Equal(3, sent[record + 21]);
            Assert.Equal(100, sent[record + 22 + 2]);
            Assert.Equal(200, sent[record + 29 + 2 * 3 + 1]);
            Assert.Equal(66, sent[record + 29 + 6 * 3 + 2]);
            Assert.Equal(11, sent[record + 50]);
            Assert.Equal(16, sent[record + 67]);
            Assert.Equal(9, sent[record + Interface.RECORD_LENGTH]);
        }

        [Fact]
        public void RestoreDefaultsSendsTheOnePresetRecord()
        {
            IniHelper ini = IniHelper.getInstance();
            // OnClick(BtnDefault), then LoadDefault for profile 1 (colour cycle).
            ini.setCEProfileIndex(ProtocolDefine.iProfile + 1);
            ini.setCEProfile("Profile", "Customize Effect", "0");
            ini.setCEProfile("Profile", "Default", "1");
            int bAutoCE = Convert.ToInt32(ini.getCEProfile("Profile", "Customize Effect"));
            EffectModeData[] tEMD = NewRecords(1);
            tEMD[0].byteSelectedEffect = 2;
            tEMD[0].byteLightness = 100;
            tEMD[0].iSpeed = 1;

            Assert.True(Interface.getInstance().setEffect(2, tEMD));

            Assert.Equal(0, bAutoCE);
            Assert.Equal(new byte[] { 2, 1, 2, 100, 0, 1 }, Slice(Received(Interface.SET_EFFECT), 0, 6));
            Assert.Contains("Customize Effect=0\r\nDefault=1", ProfileFile("CustomEffect1.ini"));
        }

        [Fact]
        public void CustomEffectChoiceReadsTheFlagsOfItsOwnProfile()
        {
            IniHelper ini = IniHelper.getInstance();
            // Nothing stored yet: Convert.ToInt32 of the missing value is 0, so the editor starts
            // without loading.
            Assert.Null(ini.getCEProfile("Profile", "Customize Effect"));
            Assert.Equal(0, Convert.ToInt32(ini.getCEProfile("Profile", "Customize Effect")));

            // Customize_Effect saved profile 1: "Customize Effect" 1 and "Default" 0 load it.
            ini.setCEProfileIndex(1);
            ini.setCEProfile("Profile", "Customize Effect", "1");
            ini.setCEProfile("Profile", "Default", "0");
            ini.setCEProfileIndex(2);
            Assert.Null(ini.getCEProfile("Profile", "Customize Effect"));
            ini.setCEProfileIndex(1);
            Assert.Equal(1, Convert.ToInt32(ini.getCEProfile("Profile", "Customize Effect")));
            Assert.Equal(0, Convert.ToInt32(ini.getCEProfile("Profile", "Default")));
        }

        [Fact]
        public void LoadProfileReadsTheCurrentProfilesFile()
        {
            IniHelper ini = IniHelper.getInstance();
            ini.setProfile("Lighting", "Effect", "4");
            ProtocolDefine.iProfile = 2;
            ini.setProfile("Lighting", "Effect", "7");
            ini.setProfile("Lighting", "Effect", "8");

            Assert.Equal("8", ini.getProfile("Lighting", "Effect"));
            Assert.Null(ini.getProfile("Lighting", "Speed"));
            ProtocolDefine.iProfile = 0;
            Assert.Equal("4", ini.getProfile("Lighting", "Effect"));
        }

        [Fact]
        public void EffectNamesAreTakenByTheirOwnSaveBranch()
        {
            // SaveEffect and the pages test the names in this order with Contains: no name may
            // contain a name tested before it, in any language.
            foreach (int iLanguageCode in new[] { MultiLang.ENGLISH, 1, 99 })
            {
                for (int i = 0; i < EFFECTS_IN_SAVE_ORDER.Length; i++)
                {
                    string name = MultiLang.getInstance().getLanguageString(iLanguageCode, EFFECTS_IN_SAVE_ORDER[i]);
                    Assert.False(string.IsNullOrEmpty(name));
                    for (int j = 0; j < i; j++)
                        Assert.DoesNotContain(MultiLang.getInstance().getLanguageString(iLanguageCode, EFFECTS_IN_SAVE_ORDER[j]), name);
                }
            }
            Assert.Equal("Color Cycle", MultiLang.getInstance().getLanguageString(99, "Color Cycle"));
        }
    }
}
