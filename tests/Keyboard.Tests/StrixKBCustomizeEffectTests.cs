using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MacroAgent;
using Xunit;

namespace Keyboard.Tests
{
    /// <summary>
    /// StrixKB's Customize_Effect page, through the helpers as the page calls them.
    /// </summary>
    public class StrixKBCustomizeEffectTests : KeyboardTest
    {
        private static CustomEffectInfo NewCustomEffectInfo(string strEffect)
        {
            CustomEffectInfo customEffectInfo = new CustomEffectInfo();
            customEffectInfo.customEffectSettings = new List<CustomEffectSettings>();
            for (int i = 0; i < 16 * 8; i++)
                customEffectInfo.customEffectSettings.Add(new CustomEffectSettings { strIscheck = "0", strEffect = strEffect });
            return customEffectInfo;
        }

        [Fact]
        public void SaveWritesTheProfileAndSendsColoursAndGroups()
        {
            // SetEffectGroupParameters: key (3, 2) runs Breathing (1) as group 0; the other keys none.
            ProtocolInfo m_protocolInfo = new ProtocolInfo();
            KeyMultiColorInfo m_multiColor = new KeyMultiColorInfo();
            byte[,] m_byteSelectEffectArray = new byte[16, 8];
            for (int col = 0; col < 16; col++)
                for (int row = 0; row < 8; row++)
                    m_byteSelectEffectArray[col, row] = 254;
            m_byteSelectEffectArray[3, 2] = 1;
            m_protocolInfo.groupMap.byteSelectEffect = m_byteSelectEffectArray;
            m_protocolInfo.groupMap.iEffectGroupIndex = 1;
            m_protocolInfo.multiColor = m_multiColor;
            m_multiColor.byteColor[3, 2, 0] = 250;
            m_multiColor.byteLightness[3, 2] = 50;
            m_protocolInfo.groupMap.effectModeData[0].byteSelectedEffect = 1;
            m_protocolInfo.groupMap.effectModeData[0].byteColorLevel1[2] = 128;
            // inifunction(ProtocolDefine.iProfile, ...), then inifunction_ckKey's XML.
            IniHelper.getInstance().setCEProfileIndex(ProtocolDefine.iProfile + 1);
            IniHelper.getInstance().setCEProfile("Profile", "Customize Effect", "1");
            IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", "1");
            IniHelper.getInstance().setCEProfile("List View", "Index1", "1");
            CustomEffectInfo m_customEffectInfo = NewCustomEffectInfo("999");
            m_customEffectInfo.customEffectSettings[8 * 3 + 2].strIscheck = "1";
            m_customEffectInfo.customEffectSettings[8 * 3 + 2].strEffect = "1";
            m_customEffectInfo.customEffectSettings[8 * 3 + 2].strColorLevel1B = "128";
            XmlHelper.getInstance().WriteCustomEffectProfile(1, m_customEffectInfo);
            // TaskCEEvent.
            Assert.True(Interface.getInstance().setMultiStatic(m_protocolInfo));
            Assert.True(Interface.getInstance().setEffectGroup(m_protocolInfo));

            Assert.Contains("[List View]\r\nIndex1=1", ProfileFile("CustomEffect1.ini"));
            CustomEffectSettings stored = XmlHelper.getInstance().ReadCustomEffectProfile(1).customEffectSettings[8 * 3 + 2];
            Assert.Equal(new[] { "1", "1", "128" }, new[] { stored.strIscheck, stored.strEffect, stored.strColorLevel1B });
            byte[] colours = Received(Interface.SET_MULTI_STATIC);
            Assert.Equal(new byte[] { 250, 0, 0, 50 }, Slice(colours, (8 * 3 + 2) * 4, 4));
            byte[] groups = Received(Interface.SET_EFFECT_GROUP);
            Assert.Equal(new byte[] { 1, 16 }, Slice(groups, 0, 2));
            Assert.Equal(254, groups[2]);
            Assert.Equal(1, groups[2 + 8 * 3 + 2]);
            Assert.Equal(GroupMap.EFFECT_SIZE, groups[2 + 128]);
            int record = 2 + 128 + 1;
            Assert.Equal(1, groups[record]);
            Assert.Equal(128, groups[record + 14 + 2]);
            Assert.True(groups.Length >= record + GroupMap.EFFECT_SIZE * Interface.RECORD_LENGTH);
        }

        [Fact]
        public void DeletingTheLastEffectAndSavingClearsTheKeysAndSendsStatic()
        {
            IniHelper ini = IniHelper.getInstance();
            CustomEffectInfo m_customEffectInfo = NewCustomEffectInfo("1");
            m_customEffectInfo.customEffectSettings[8 * 3 + 2].strIscheck = "1";
            // OnClick(btnDelete) removes the only group and stores the new count.
            ini.setCEProfile("Profile", "Group Listview Count", "0");
            // OnClick(btnSave) with nothing selected: deleteLvItems, then the plain static effect.
            m_customEffectInfo.customEffectSettings[8 * 3 + 2].strIscheck = "0";
            XmlHelper.getInstance().WriteCustomEffectProfile(1, m_customEffectInfo);
            ini.setCEProfile("GamingPresets", "ckAll", "0");
            EffectModeData[] tempEffect = NewRecords(5);
            tempEffect[0].byteLightness = 100;
            tempEffect[0].byteSpeed = 255;
            ini.setCEProfile("Profile", "Customize Effect", "2");
            ini.setProfile("Lighting", "Effect", "0");

            Assert.True(Interface.getInstance().setEffect(0, tempEffect));

            Assert.Equal("0", XmlHelper.getInstance().ReadCustomEffectProfile(1).customEffectSettings[8 * 3 + 2].strIscheck);
            // Lighting's custom effect button then opens the editor without loading.
            Assert.Equal(2, Convert.ToInt32(ini.getCEProfile("Profile", "Customize Effect")));
            Assert.Equal(new byte[] { 0, 5, 0, 100, 255 }, Slice(Received(Interface.SET_EFFECT), 0, 5));
        }

        [Fact]
        public void BackTellsTheAgentWindow()
        {
            Assert.False(SendDataToAgent.getInstance().SendCopyData(28681, "0"));
            List<string> received = new List<string>();
            MessageReceiver receiver = new MessageReceiver(Define.Message.CLASS_NAME, Define.Message.AGENT_NAME);
            receiver.WndProc += (sender, e) =>
            {
                Receive.COPYDATASTRUCT copyData = (Receive.COPYDATASTRUCT)Marshal.PtrToStructure(e.lParam, typeof(Receive.COPYDATASTRUCT));
                received.Add(e.Message + " " + copyData.dwData + " " + Marshal.PtrToStringUni(copyData.lpData, copyData.cbData / 2 - 1));
            };

            Assert.True(SendDataToAgent.getInstance().SendCopyData(28681, "0"));

            Assert.Equal(new[] { SendDataToAgent.WM_COPYDATA + " 28681 0" }, received);
        }
    }
}
