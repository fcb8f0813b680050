/*
 * Saves custom lighting-effect settings for a grid of COL columns by 8 rows of keys to an INI
 * profile through IniHelper and to an XML profile through XmlHelper. The grid is held as one flat
 * list in m_customEffectInfo. inifunction_ckKey writes the profile header and one list-view entry
 * for a single effect group, then copies that group's colours, speed, brightness and pattern data
 * into each matching key's entry, and resets unchecked keys. CEDefault sets every key's effect
 * code to 999 in both stores. clearLvitems removes the first effect group from lvEffect together
 * with its entries in m_settings, m_colorPicker, m_colorR/G/B and customEffectIndexList, so those
 * lists must stay index-aligned with lvEffect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace PRIVALIO
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    /// 
    public partial class Customize_Effect : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Saves effect group iKeyCount of profile iProfile. iKeyCount indexes iEffect_Number,
        /// iEffect_Group, m_settings, the three colour arrays, m_bCheckedKey and effectModeData
        /// alike, so it must be a valid index into each of them. iProfile is zero-based but stored
        /// one-based, so iProfile 0 is written as profile index 1 under the name "Profile 1".
        /// </summary>
        private void inifunction_ckKey(int iProfile, int iKeyCount)
        {
            // Effect code written into a key entry for the no-effect case. It is also the
            // list-view value when iEffect_Number is 0.
            int iNoEffect = 0;
            // Created on first use, so the method works even when no profile data has been loaded
            // into this control yet.
            if (m_customEffectInfo == null)
            {
                m_customEffectInfo = new CustomEffectInfo();
            }
            // The list is built only when it is absent. An existing list is used as it stands, so
            // it must already hold at least 8 * COL entries for the 8 * p + q indexing below.
            if (m_customEffectInfo.customEffectSettings == null)
            {
                m_customEffectInfo.customEffectSettings = new List<CustomEffectSettings>();

                // Entries are appended column by column, 8 per column, so the entry for column p,
                // row q lands at index 8 * p + q. For example, p = 2 and q = 3 gives index 19.
                for (int i = 0; i < COL; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        CustomEffectSettings ces = new CustomEffectSettings();
                        m_customEffectInfo.customEffectSettings.Add(ces);

                    }

                }
            }



            // Sets the one-based profile index before the header writes that follow; those
            // setCEProfile calls pass no profile number of their own.
            IniHelper.getInstance().setCEProfileIndex(iProfile + 1);
            IniHelper.getInstance().setCEProfile("Profile", "Name", "Profile " + (iProfile + 1).ToString());
            IniHelper.getInstance().setCEProfile("Profile", "Customize Effect", "1");
            // Stores how many effect groups lvEffect holds at the moment of this call, so adding
            // or deleting a group changes this count on the next save.
            IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", lvEffect.Items.Count.ToString());
            IniHelper.getInstance().setCEProfile("Profile", "Default", "0");

            // Both branches run GamePresetini when m_bGamePresetflag is set, then write key
            // "IndexN" with N = iKeyCount + 1. They differ only in the value: iNoEffect (0) for
            // effect number 0, the effect number otherwise. For example, iKeyCount 2 with effect
            // number 3 writes Index3 = 3.
            if (iEffect_Number[iKeyCount] == 0)
            {
                if (m_bGamePresetflag)
                {
                    GamePresetini(iKeyCount);
                }
                IniHelper.getInstance().setCEProfile("List View", "Index" + (iKeyCount + 1).ToString(), iNoEffect.ToString());
            }
            else
            {
                if (m_bGamePresetflag)
                {
                    GamePresetini(iKeyCount);
                }
                IniHelper.getInstance().setCEProfile("List View", "Index" + (iKeyCount + 1).ToString(), iEffect_Number[iKeyCount].ToString());
            }

            // Walks every key of the grid, with p as the column and q as the row, matching the 8 *
            // p + q layout of the list.
            for (int p = 0; p < COL; p++)
            {
                for (int q = 0; q < 8; q++)
                {
                    // Keys count as matching when their selected effect equals this group's effect
                    // number or is CES.CK. Unchecked keys (CES.NON_CK) also enter so that the last
                    // branch can reset them. Every match gets strIscheck "1", but the effect fields
                    // below are filled only when m_bCheckedKey also marks the key for this group.
                    // Other matching keys keep their earlier values apart from that flag.
                    if (m_protocolInfo.groupMap.byteSelectEffect[p, q] == iEffect_Number[iKeyCount] || m_protocolInfo.groupMap.byteSelectEffect[p, q] == (byte)CES.CK || m_protocolInfo.groupMap.byteSelectEffect[p, q] == (byte)CES.NON_CK)
                    {
                        m_customEffectInfo.customEffectSettings[8 * p + q].strIscheck = "1";
                        // A key's fields are filled only when both its effect number and
                        // m_bCheckedKey[iKeyCount, p, q] hold. Since the group's effect number
                        // picks the branch, at most one of the four effect branches runs for a
                        // given key. This branch stores iNoEffect rather than the effect number
                        // and puts the group number into the static group field.
                        if (iEffect_Number[iKeyCount] == (int)CES.No_Effect && m_bCheckedKey[iKeyCount, p, q])
                        {
                            m_customEffectInfo.customEffectSettings[8 * p + q].strEffect = iNoEffect.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Static = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorB = "";
                            // Row iKeyCount of iCEColorLevel1, iCEColorLevel2 and
                            // iCEBackgroundColor holds this group's colours, with columns 0, 1 and
                            // 2 as red, green and blue.
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Partern_Index = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Random = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSpeed = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strDirection = "";
                            // Brightness is the only per-group setting kept for this effect;
                            // speed, direction, random type, thickness and single/double are
                            // blanked.
                            m_customEffectInfo.customEffectSettings[8 * p + q].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strThickness = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSingleDouble = "";
                        }
                        else if (iEffect_Number[iKeyCount] == (int)CES.Breathing && m_bCheckedKey[iKeyCount, p, q])
                        {
                            // Breathing stores the effect number itself in strEffect and the group
                            // number only in the breath group field, with the other three group
                            // fields set to "0".
                            m_customEffectInfo.customEffectSettings[8 * p + q].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Breath = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Partern_Index = "";
                            // On top of the level and background colours, breathing takes the
                            // random-colour type, speed and single/double setting from
                            // m_settings[iKeyCount].
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strDirection = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strThickness = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSingleDouble = m_settings[iKeyCount].byteSingleDouble.ToString();
                        }
                        else if (iEffect_Number[iKeyCount] == (int)CES.Color_Cycling && m_bCheckedKey[iKeyCount, p, q])
                        {
                            // Colour cycling puts the group number in the colour-cycle field and
                            // keeps speed, brightness and single/double. Unlike breathing, it
                            // blanks the random-colour type.
                            m_customEffectInfo.customEffectSettings[8 * p + q].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Colorcycle = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Partern_Index = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Random = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strDirection = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strThickness = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSingleDouble = m_settings[iKeyCount].byteSingleDouble.ToString();
                        }
                        else if (iEffect_Number[iKeyCount] == (int)CES.Wave && m_bCheckedKey[iKeyCount, p, q])
                        {
                            // Wave fills five pattern slots in place of the level and background
                            // colours. Slot k takes its position from byteSeparateLocation[k] and
                            // its colour from row k of SeparateColor, so both need at least five
                            // entries. For example, slot 03 reads byteSeparateLocation[2] and
                            // SeparateColor[2, 0..2].
                            m_customEffectInfo.customEffectSettings[8 * p + q].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Wave = iEffect_Group[iKeyCount].ToString();
                            // Pattern model, colour count and colour pattern index come from
                            // fields of the control, not from m_settings[iKeyCount], so they
                            // reflect the control's state at the time of the save.
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Model_No = iSelectedCombobox.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Color_Count = iPatternCanvasCount_Wave.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorR = m_settings[iKeyCount].SeparateColor[0, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorG = m_settings[iKeyCount].SeparateColor[0, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorB = m_settings[iKeyCount].SeparateColor[0, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorR = m_settings[iKeyCount].SeparateColor[1, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorG = m_settings[iKeyCount].SeparateColor[1, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorB = m_settings[iKeyCount].SeparateColor[1, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorR = m_settings[iKeyCount].SeparateColor[2, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorG = m_settings[iKeyCount].SeparateColor[2, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorB = m_settings[iKeyCount].SeparateColor[2, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[3].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorR = m_settings[iKeyCount].SeparateColor[3, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorG = m_settings[iKeyCount].SeparateColor[3, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorB = m_settings[iKeyCount].SeparateColor[3, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[4].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorR = m_settings[iKeyCount].SeparateColor[4, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorG = m_settings[iKeyCount].SeparateColor[4, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorB = m_settings[iKeyCount].SeparateColor[4, 2].ToString();
                            // Level and background colours are blanked for wave, which carries its
                            // colours in the pattern slots above.
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1R = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1G = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1B = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2R = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2G = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2B = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Partern_Index = iColorPatternIndex.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            // Wave is the only branch that stores a direction. It leaves
                            // strThickness unassigned, so that field keeps the entry's earlier
                            // value, and it blanks strSingleDouble.
                            m_customEffectInfo.customEffectSettings[8 * p + q].strDirection = m_settings[iKeyCount].byteDirection.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSingleDouble = "";
                        }
                        else if (m_protocolInfo.groupMap.byteSelectEffect[p, q] == (byte)CES.NON_CK)
                        {
                            m_customEffectInfo.customEffectSettings[8 * p + q].strIscheck = "0";
                            // 999 is the same effect code that CEDefault writes to every key.
                            m_customEffectInfo.customEffectSettings[8 * p + q].strEffect = "999";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strPattern05_ColorB = "";
                            // Both colour levels and the background are reset to R 255, G 0, B 0,
                            // independent of any group's colour arrays.
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1R = "255";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1G = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel1B = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2R = "255";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2G = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColorLevel2B = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorR = "255";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorG = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strBackGroundColorB = "0";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Partern_Index = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strColor_Random = "";
                            // Speed 1, direction 1, brightness 2 and single/double 0 are fixed
                            // reset values, not read from m_settings.
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSpeed = "1";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strDirection = "1";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strLightness = "2";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strThickness = "";
                            m_customEffectInfo.customEffectSettings[8 * p + q].strSingleDouble = "0";
                        }
                    }
                }

                // This call sits inside the column loop, so the XML profile is written once per
                // column, each time with the whole list. The last write, after column COL - 1,
                // carries every key's update. The XML target is MainPage's iProfileIndex, not the
                // iProfile argument used for the INI header.
                XmlHelper.getInstance().WriteCustomEffectProfile(MainPage.getInstance().iProfileIndex, m_customEffectInfo);
            }
        }

        /// <summary>
        /// Deletes the first effect group in lvEffect, whatever was selected before, along with its
        /// entries in the lists that run parallel to lvEffect. lvEffect must hold at least one
        /// item, because every step below indexes by SelectedIndex after it is set to 0.
        /// </summary>
        private void clearLvitems()
        {
            // Selecting item 0 fixes the index that all the removals below use.
            lvEffect.SelectedIndex = 0;
            // The group's colour controls are zeroed while they can still be reached through
            // m_colorR, m_colorG and m_colorB; after the RemoveAt calls below they no longer can.
            m_colorR[lvEffect.SelectedIndex].setValue(0);
            m_colorG[lvEffect.SelectedIndex].setValue(0);
            m_colorB[lvEffect.SelectedIndex].setValue(0);
            // EmptyEffectArray runs while index 0 still refers to this group in m_settings and the
            // other lists, before they shift down.
            EmptyEffectArray(lvEffect.SelectedIndex);
            // m_settings, m_colorPicker and the three colour lists each lose the element at the
            // same index, which keeps them aligned with the remaining items of lvEffect.
            m_settings.RemoveAt(lvEffect.SelectedIndex);

            m_colorPicker.RemoveAt(lvEffect.SelectedIndex);
            m_colorR.RemoveAt(lvEffect.SelectedIndex);
            m_colorG.RemoveAt(lvEffect.SelectedIndex);
            m_colorB.RemoveAt(lvEffect.SelectedIndex);

            // Re-enables the first lvAddEffect entry whose text appears anywhere in the selected
            // group's value string. The test is a substring match rather than equality, and the
            // loop stops at the first hit, so at most one entry is enabled.
            for (int i = 0; i < lvAddEffect.Items.Count; i++)
            {
                ListViewItem lvitemAdd = (ListViewItem)lvAddEffect.Items[i];
                if (lvEffect.SelectedValue.ToString().Contains(lvitemAdd.Content.ToString()))
                {
                    lvitemAdd.IsEnabled = true;
                    break;
                }
            }
            // customEffectIndexList is trimmed while SelectedIndex still points at the group. Once
            // the selected item is removed from Items, the selection no longer refers to it.
            customEffectIndexList.RemoveAt(lvEffect.SelectedIndex);
            lvEffect.Items.Remove(lvEffect.SelectedItem);
            // With groups left, the new first group becomes selected. With none left, all four
            // effect canvases are hidden, since no group remains to show.
            if (lvEffect.Items.Count > 0)
            {
                lvEffect.SelectedIndex = 0; //set the selected item to first item in list!
            }
            else
            {
                Canvas_Static.Visibility = Visibility.Hidden;
                Canvas_Breathing.Visibility = Visibility.Hidden;
                Canvas_ColorCycle.Visibility = Visibility.Hidden;
                Canvas_Wave.Visibility = Visibility.Hidden;
            }
            // m_bDeleteEffect is true only for the duration of EmptyCheckBoxState, so that call
            // can tell it runs as part of a deletion; the flag is cleared right after.
            m_bDeleteEffect = true;
            EmptyCheckBoxState(); //go to EmptyCheckBoxState()
            m_bDeleteEffect = false;

        }

        /// <summary>
        /// Sets the effect code of every key to 999, the same code the save routine writes for
        /// unchecked keys, in both the INI profile and the XML profile. All other fields of each
        /// entry are left as they are.
        /// </summary>
        public void CEDefault()
        {
            if (m_customEffectInfo == null)
            {
                m_customEffectInfo = new CustomEffectInfo();
            }
            // As in inifunction_ckKey, a missing list is created with 8 * COL blank entries; an
            // existing list must already hold at least that many.
            if (m_customEffectInfo.customEffectSettings == null)
            {
                m_customEffectInfo.customEffectSettings = new List<CustomEffectSettings>();

                for (int i = 0; i < COL; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        CustomEffectSettings ces = new CustomEffectSettings();
                        m_customEffectInfo.customEffectSettings.Add(ces);

                    }

                }
            }

            // Walks the grid with m as the column and n as the row, so the entry used is 8 * m +
            // n.
            for (int m = 0; m < COL; m++)
            {
                for (int n = 0; n < 8; n++)
                {
                    // Convert.ToInt32 returns 0 for a null string and throws FormatException for
                    // text that is not a number, such as an empty string, so each existing
                    // strEffect must be null or numeric here.
                    int temp = Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * m + n].strEffect);
                    // Only keys not already at 999 get an INI write. For example, the key at m =
                    // 1, n = 5 (list index 13) writes Effect = 999 under section
                    // "KeyAssignment-1,5".
                    if (temp != 999)
                    {
                        IniHelper.getInstance().setCEProfile("KeyAssignment-" + m.ToString() + "," + n.ToString(), "Effect", "999");
                        // The in-memory entry is updated along with the INI key, so the XML write
                        // below carries the same 999 values.
                        m_customEffectInfo.customEffectSettings[8 * m + n].strEffect = "999";
                    }
                }
            }
            // The XML profile is written once, after the whole grid, to the profile given by
            // MainPage's iProfileIndex.
            XmlHelper.getInstance().WriteCustomEffectProfile(MainPage.getInstance().iProfileIndex, m_customEffectInfo);
        }


    }
}
