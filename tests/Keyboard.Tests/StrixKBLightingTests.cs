using System;
using Xunit;

namespace Keyboard.Tests
{
    /// <summary>
    /// StrixKB's Lighting page, through the helpers as the page calls them.
    /// </summary>
    public class StrixKBLightingTests : KeyboardTest
    {
        [Fact]
        public void SaveWritesTheProfileAndSendsTheEffect()
        {
            IniHelper ini = IniHelper.getInstance();
            // OnClick(BtnSave), then SaveEffect's Static branch; every effect's branch takes the
            // same path with its own code (Rain Drop 9, Off 255).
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
            effectModeData[0].byteColorB = 16;
            ini.setProfile("Lighting", "Speed", effectModeData[0].byteSpeed.ToString());
            ini.setProfile("Lighting", "Lightness", effectModeData[0].byteLightness.ToString());
            ini.setProfile("Static", "ColorB", "16");
            effectModeData[0].byteSelectedEffect = Convert.ToByte(0);

            Assert.True(Interface.getInstance().setEffect((byte)0, effectModeData));

            Assert.Contains("[Lighting]\r\nEffect=0\r\nSpeed=255\r\nLightness=75", ProfileFile("Profile1.ini"));
            Assert.Contains("[Static]\r\nColorB=16", ProfileFile("Profile1.ini"));
            Assert.Contains("Name=Profile 1\r\nCustomize Effect=0", ProfileFile("CustomEffect1.ini"));
            byte[] sent = Received(Interface.SET_EFFECT);
            // Code, record count, then record 0: effect, brightness, speed, speed index,
            // direction, width, random, single/double, colour.
            Assert.Equal(new byte[] { 0, 5, 0, 75, 255, 0, 255, 255, 0, 0, 255, 0, 16 }, Slice(sent, 0, 13));
            Assert.True(sent.Length >= 2 + 5 * Interface.RECORD_LENGTH);
        }

        [Fact]
        public void RestoreDefaultsSendsTheProfilesPresetAndAsksForTheCustomEffectDefaults()
        {
            IniHelper ini = IniHelper.getInstance();
            // OnClick(BtnDefault), then LoadDefault for profile 1 (colour cycle).
            ini.setCEProfileIndex(ProtocolDefine.iProfile + 1);
            ini.setCEProfile("Profile", "Customize Effect", "0");
            ini.setCEProfile("Profile", "Default", "1");
            EffectModeData[] tEMD = NewRecords(1);
            ini.setProfile("Lighting", "Effect", "2");
            ini.setProfile("Lighting", "Speed", "2");
            tEMD[0].byteSpeed = 2; tEMD[0].byteSelectedEffect = Convert.ToByte(2);
            tEMD[0].byteLightness = 100;

            Assert.True(Interface.getInstance().setEffect(2, tEMD));

            Assert.Equal(new byte[] { 2, 1, 2, 100, 2, 0 }, Slice(Received(Interface.SET_EFFECT), 0, 6));
            Assert.Contains("[Lighting]\r\nEffect=2\r\nSpeed=2", ProfileFile("Profile1.ini"));
        }

        [Fact]
        public void AChosenProfileHasFilesOfItsOwn()
        {
            // MainPage's profile list sets ProtocolDefine.iProfile; Lighting.LoadProfile then
            // reads that profile's file.
            ProtocolDefine.iProfile = 2;
            try
            {
                IniHelper.getInstance().setProfile("Lighting", "Effect", "3");
                Assert.Contains("Effect=3", ProfileFile("Profile3.ini"));
                ProtocolDefine.iProfile = 0;
                Assert.Null(IniHelper.getInstance().getProfile("Lighting", "Effect"));
            }
            finally
            {
                ProtocolDefine.iProfile = 0;
            }
        }

        [Fact]
        public void TheKeyboardIsReopenedAfterAFirmwareUpdate()
        {
            // Upgrade at 100 calls Protocol.getHidHandle, which opens the keyboard again; the
            // next save goes out through the new handle.
            Assert.True(Interface.getInstance().setEffect(1, NewRecords(1)));
            Assert.True(Interface.getInstance().getHidHandle());
            Assert.True(Interface.getInstance().setEffect(2, NewRecords(1)));

            Assert.Equal(new byte[] { 2, 1 }, Slice(Received(Interface.SET_EFFECT), 0, 2));
        }

        [Fact]
        public void LoadProfileReadsWhatSaveWrote()
        {
            IniHelper ini = IniHelper.getInstance();
            ini.setProfile("Lighting", "Effect", "0");
            ini.setProfile("Static", "ColorR", "200");

            // LoadProfile asks for the colours as "colorR": INI keys are the same in any case.
            Assert.Equal(0, Convert.ToInt32(ini.getProfile("Lighting", "Effect")));
            Assert.Equal(200, Convert.ToInt32(ini.getProfile("Static", "colorR")));
        }

        [Fact]
        public void WhatWasNeverSavedReadsAsNothing()
        {
            // LoadProfile and the custom effect button read through Convert.ToInt32: a missing
            // value must come back null (0), not "" (FormatException, and the editor never
            // opens). Customize_Effect.LoadProfile skips a profile with no stored keys.
            Assert.Null(IniHelper.getInstance().getProfile("Lighting", "Speed"));
            Assert.Equal(0, Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Customize Effect")));
            Assert.Null(XmlHelper.getInstance().ReadCustomEffectProfile(1).customEffectSettings);
        }
    }
}
