/*
 * Saves one key group's custom lighting effect. It writes profile header keys and the group's
 * list-view index through IniHelper, then rewrites the per-key CustomEffectSettings entries held
 * in m_customEffectInfo, and finally passes the whole set to XmlHelper. Key position (k, h) maps
 * to list slot 8 * k + h. Only slots whose selected effect in m_protocolInfo.groupMap equals this
 * group's effect number, or equals 254, are touched. The effect number decides which fields get
 * real values; the rest are stored as empty strings. The list is a member that lives across calls,
 * so slots a call skips keep what earlier calls wrote.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Drawing;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;

namespace StrixKB
{
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Takes a zero-based profile number and iKeyCount, the row used in every per-group array
        /// here: iEffect_Number, iEffect_Group, m_settings, iCEColorLevel1, iCEColorLevel2,
        /// iCEBackgroundColor, m_bCheckedKey and effectModeData. It reads m_protocolInfo.groupMap,
        /// lvEffect and m_settings with no null checks, so they must already exist when it is
        /// called. It returns nothing. Its results are the INI writes, the changed entries in
        /// m_customEffectInfo and the single XML write at the end.
        /// </summary>
        private void inifunction_ckKey(int iProfile, int iKeyCount)
        {
            // i and j drive only the list-building loops just below. iOldcbItem is never
            // reassigned, so it stays 0 for the whole call. Wherever it is written, in the
            // list-view Index entry and in strEffect for effect 0, the stored text is "0".
            int i, j, iOldcbItem = 0;
            // Created lazily on the first call. Later calls reuse the same object, so settings
            // that earlier calls wrote for other groups survive here and are written out again
            // with this group's changes.
            if (m_customEffectInfo == null)
                m_customEffectInfo = new CustomEffectInfo();
            // The list is built only when it is absent. Every slot access below uses index 8 * k +
            // h, with k below COL and h below 8, so the list must hold at least COL * 8 entries.
            // Building it here in the same COL-by-8 shape meets that on first use.
            if (m_customEffectInfo.customEffectSettings == null)
            {
                m_customEffectInfo.customEffectSettings = new List<CustomEffectSettings>();
                // This outer loop has the same bounds as the k loop further down, so entry order
                // matches the flat index. For COL = n it adds n blocks of eight, giving slots 0
                // through 8n - 1.
                for (i = 0; i < COL; i++)
                {
                    // Eight entries per k. This matches the fixed second dimension, 0 to 7, used
                    // for byteSelectEffect, m_bCheckedKey and the slot formula below.
                    for (j = 0; j < 8; j++)
                    {
                        // Each slot gets its own new object. Writing one key's fields below
                        // therefore changes only that slot's entry, not its neighbours'.
                        CustomEffectSettings customEffect = new CustomEffectSettings();
                        m_customEffectInfo.customEffectSettings.Add(customEffect);
                    }
                }
            }

            // The index is set before any of the setCEProfile calls that follow. Keep that order
            // when adding writes, because those calls pass only section, key and value and carry
            // no profile number of their own. The stored index is one-based: iProfile 0 gives 1.
            IniHelper.getInstance().setCEProfileIndex(iProfile + 1);
            // The profile name is one-based too, matching the index above. iProfile 0 is stored as
            // "Profile 1" and iProfile 2 as "Profile 3". Each call overwrites any earlier name
            // under this key.
            IniHelper.getInstance().setCEProfile("Profile", "Name", "Profile " + (iProfile + 1).ToString());
            // Writes the literal "1" under "Customize Effect" on every call, whatever the effect
            // number, the checked keys or the group being saved.
            IniHelper.getInstance().setCEProfile("Profile", "Customize Effect", "1");
            // Records how many items lvEffect holds at the moment of saving, as decimal text. With
            // three items the value is "3". The count is read from the control each time, not from
            // m_customEffectInfo.
            IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", lvEffect.Items.Count.ToString());
            // Writes "0" under "Default" each time, so saving through this method always leaves
            // that key at "0" regardless of its earlier value.
            IniHelper.getInstance().setCEProfile("Profile", "Default", "0");

            // Splits on whether this group's effect number is 0. Both branches call GamePresetini
            // first when the flag is set, then write the same Index key. They differ only in where
            // the stored value comes from.
            if (iEffect_Number[iKeyCount] == 0) {
                // Called only when m_bGamePresetflag is set, with the same iKeyCount, and always
                // before the list-view Index entry is written in this branch.
                if (m_bGamePresetflag)
                    GamePresetini(iKeyCount);
                // The key name is one-based: iKeyCount 0 writes "Index1" and iKeyCount 4 writes
                // "Index5". The value comes from iOldcbItem, which is 0, so it equals the effect
                // number this branch just tested.
                IniHelper.getInstance().setCEProfile("List View", "Index" + (iKeyCount + 1).ToString(), iOldcbItem.ToString());
            }
            else {
                // Same call under the same condition as in the zero branch. GamePresetini
                // therefore runs before the Index write whichever branch is taken.
                if (m_bGamePresetflag)
                    GamePresetini(iKeyCount);
                // Stores the effect number itself. For example, iKeyCount 2 with iEffect_Number[2]
                // = 4 writes key "Index3" under section "List View" with value "4".
                IniHelper.getInstance().setCEProfile("List View", "Index" + (iKeyCount + 1).ToString(), iEffect_Number[iKeyCount].ToString());
            }

            // k walks the outer dimension up to COL and h the eight positions inside it. Together
            // they index byteSelectEffect and m_bCheckedKey and give the flat settings slot 8 * k
            // + h.
            int k, h;
            // Every key position is visited on each call, not just those belonging to this group.
            // The 254 reset test below is checked for every position, whichever group is being
            // saved.
            for (k = 0; k < COL; k++)
            {
                // Slot arithmetic: k = 2, h = 5 gives 8 * 2 + 5 = 21. k = 3, h = 7 gives 31, and k
                // = 4, h = 0 gives 32, so slots run contiguously with no gaps or overlaps.
                for (h = 0; h < 8; h++)
                {
                    // A key joins this group only when its selected effect equals the group's
                    // effect number.
                    if (m_protocolInfo.groupMap.byteSelectEffect[k, h] == iEffect_Number[iKeyCount])
                    {
                        // Set before the branch chain and outside the m_bCheckedKey test. A key
                        // whose effect matches but which is not checked for this group still gets
                        // strIscheck "1", while all its other fields keep whatever they held
                        // before this call.
                        m_customEffectInfo.customEffectSettings[8 * k + h].strIscheck = "1";
                        // iEffect_Number[iKeyCount] does not change during the call, so across the
                        // whole loop at most one of these branches can ever fire. Per key, the
                        // m_bCheckedKey[iKeyCount, k, h] test decides whether the full field set
                        // is rewritten. Effect numbers outside 0 to 9 match no branch, so matching
                        // keys then get only strIscheck.
                        if (iEffect_Number[iKeyCount] == 0 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // strEffect is written from iOldcbItem rather than from
                            // iEffect_Number. In this branch both are 0, so the stored text is "0"
                            // either way.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iOldcbItem.ToString();
                            // Each branch puts iEffect_Group[iKeyCount] into exactly one strGroup_
                            // field and "0" into the other nine. For number 0 that field is
                            // strGroup_Static, so a group value of 5 is stored there as "5".
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = iEffect_Group[iKeyCount].ToString();
                            // The nine other group fields are zeroed explicitly. The slot may
                            // still carry a group number in another field from an earlier save
                            // under a different effect, and leaving it would give the slot two
                            // group entries.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                            // Pattern fields are empty strings for number 0. Only the branches
                            // that fill strGroup_Wave and strGroup_Ripple write the model number,
                            // the colour count and the seven pattern slots with real values.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = "";

                            // Colour level 1 is stored as three separate channel strings from row
                            // iKeyCount of iCEColorLevel1: column 0 for R, 1 for G, 2 for B. A row
                            // holding 10, 20, 30 becomes "10", "20", "30".
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            // Colour level 2 uses the same row-and-column layout from
                            // iCEColorLevel2. For example, iCEColorLevel2[iKeyCount, 2] lands in
                            // strColorLevel2B.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            // The background colour follows the same layout from
                            // iCEBackgroundColor. All three colour triples are written from the
                            // arrays by every branch except the two that fill pattern slots, which
                            // blank them; the 254 reset writes fixed values instead.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();

                            // Pattern index, random type and sky setting are all blank for number
                            // 0. Eight of the ten branches at least keep iTypeRandom; only this
                            // one and the strGroup_Colorcycle branch blank it.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = "";
                            // Six sand rows of R, G and B. The strGroup_Quicksand branch fills
                            // them from m_settings and the 254 reset fills them with fixed values.
                            // Every other branch, this one included, writes them as empty strings.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "";

                            // Speed and direction are empty for number 0. Of the last five fields,
                            // brightness is the only one this branch keeps.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = "";
                            // Lightness comes from m_settings[iKeyCount].byteBrightness in every
                            // one of the ten branches. A brightness byte of 3 is stored as "3".
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = "";
                            // Single/double stays empty here. The branches for strGroup_Breath,
                            // Colorcycle, Reactive, Starrynight, Current and RainDrop copy
                            // byteSingleDouble instead.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = "";
                        }
                        else if (iEffect_Number[iKeyCount] == 1 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // From this branch on, strEffect is the effect number itself, so
                            // number 1 is stored as "1". Only the number-0 branch takes the value
                            // from iOldcbItem.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                            // Number 1 stores its group under strGroup_Breath and zeroes every
                            // other group field.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                            // No pattern data for this effect. All 30 pattern fields are cleared:
                            // model number, colour count, and seven slots of property plus R, G, B
                            // (2 + 7 * 4 = 30).
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = "";

                            // Same three colour triples as number 0, from the same iKeyCount row.
                            // Two effects saved from the same row therefore write identical colour
                            // strings.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                            // Random type is the first field where this branch differs from number
                            // 0: m_settings[iKeyCount].iTypeRandom is stored as text.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "";

                            // Speed comes from iSpeed, so an iSpeed of 2 is stored as "2". Every
                            // branch from number 1 to number 9 copies iSpeed. Number 0 blanks it
                            // and the 254 reset writes a fixed "1".
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            // Direction stays empty. Only the branches that fill strGroup_Wave and
                            // strGroup_Quicksand copy byteDirection.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = "";
                            // byteSingleDouble is kept for this effect. As a byte, its text is a
                            // plain decimal with no sign, such as "1".
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = m_settings[iKeyCount].byteSingleDouble.ToString();
                        }
                        else if (iEffect_Number[iKeyCount] == 2 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // Number 2 has the same field layout as number 1 except for the group
                            // field and the random type.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                            // The group number goes into strGroup_Colorcycle, and strGroup_Breath
                            // is zeroed along with the rest.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = "";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                            // Random type is blank for this effect. The strGroup_Breath branch
                            // keeps it, even though both branches keep speed, brightness and
                            // single/double.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "";

                            // Speed, lightness and single/double are copied exactly as in the
                            // number-1 branch, from the same m_settings row.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = m_settings[iKeyCount].byteSingleDouble.ToString();
                        }
                        else if (iEffect_Number[iKeyCount] == 4 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // Number 4 is one of the two pattern branches. It fills the pattern
                            // slots, blanks the colour-level and background triples, and is the
                            // only branch that writes the pattern index.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                            // The group number goes into strGroup_Wave and every other group field
                            // is zeroed.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                            // The model number is iSelectedCombobox, a single member not indexed
                            // by iKeyCount. Every key saved by this call gets the same value,
                            // whatever group is passed.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = iSelectedCombobox.ToString();
                            // The colour count is iPatternCanvasCount_Wave, also not indexed by
                            // group. All seven slots below are written whatever this count is, so
                            // with a count of 3, slots 04 to 07 still carry whatever SeparateColor
                            // rows 3 to 6 hold.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = iPatternCanvasCount_Wave.ToString();
                            // Slot properties come from element n - 1 of
                            // m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation
                            // for slot n: slot 01 reads element 0 and slot 07 reads element 6. The
                            // array must therefore have at least seven elements.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[0].ToString();
                            // Slot colours come from m_settings[iKeyCount].SeparateColor: row n -
                            // 1 for slot n, and columns 0, 1, 2 for R, G, B. For example, slot 03
                            // G reads SeparateColor[2, 1].
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = m_settings[iKeyCount].SeparateColor[0, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = m_settings[iKeyCount].SeparateColor[0, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = m_settings[iKeyCount].SeparateColor[0, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = m_settings[iKeyCount].SeparateColor[1, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = m_settings[iKeyCount].SeparateColor[1, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = m_settings[iKeyCount].SeparateColor[1, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = m_settings[iKeyCount].SeparateColor[2, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = m_settings[iKeyCount].SeparateColor[2, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = m_settings[iKeyCount].SeparateColor[2, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[3].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = m_settings[iKeyCount].SeparateColor[3, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = m_settings[iKeyCount].SeparateColor[3, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = m_settings[iKeyCount].SeparateColor[3, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[4].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = m_settings[iKeyCount].SeparateColor[4, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = m_settings[iKeyCount].SeparateColor[4, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = m_settings[iKeyCount].SeparateColor[4, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[5].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = m_settings[iKeyCount].SeparateColor[5, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = m_settings[iKeyCount].SeparateColor[5, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = m_settings[iKeyCount].SeparateColor[5, 2].ToString();
                            // Slot 07 is the last one. Rows and location elements 0 to 6 cover all
                            // seven slots, and nothing past index 6 is read from either array.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[6].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = m_settings[iKeyCount].SeparateColor[6, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = m_settings[iKeyCount].SeparateColor[6, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = m_settings[iKeyCount].SeparateColor[6, 2].ToString();

                            // Colour levels and background are cleared for the pattern effects, so
                            // this slot's colours are stored only in the pattern fields above.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = "";

                            // The pattern index comes from iColorPatternIndex, another member not
                            // indexed by group. The strGroup_Ripple branch leaves this field
                            // blank.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = iColorPatternIndex.ToString();
                            // The random type is kept here, as in most branches.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            // Direction is copied from byteDirection here and in the
                            // strGroup_Quicksand branch, and nowhere else.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = m_settings[iKeyCount].byteDirection.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            // Thickness comes from byteWidth. Only this branch and the
                            // strGroup_Ripple branch write it; every other path, the 254 reset
                            // included, leaves it empty.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = m_settings[iKeyCount].byteWidth.ToString();
                            // Single/double is empty for this effect, even though m_settings holds
                            // a byteSingleDouble for the same row.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = "";
                        }
                        else if (iEffect_Number[iKeyCount] == 5 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // Number 5 has the same shape as number 4 but reads the _Ripple
                            // versions of the model, count and colour sources. It also leaves
                            // direction and pattern index empty.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                            // The group number goes into strGroup_Ripple and every other group
                            // field is zeroed.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                            // The model number comes from iSelectedCombobox_Ripple and the count
                            // from iPatternCanvasCount_Ripple. The two pattern branches therefore
                            // read separate selection and count members.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = iSelectedCombobox_Ripple.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = iPatternCanvasCount_Ripple.ToString();
                            // Slot locations come from the same effectModeData
                            // byteSeparateLocation array as in the strGroup_Wave branch. Only the
                            // colour source below changes, to SeparateColor_Ripple.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[0].ToString();
                            // SeparateColor_Ripple uses the same layout of one row per slot and
                            // one column per channel. For example, slot 05 G reads
                            // SeparateColor_Ripple[4, 1].
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = m_settings[iKeyCount].SeparateColor_Ripple[0, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = m_settings[iKeyCount].SeparateColor_Ripple[0, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = m_settings[iKeyCount].SeparateColor_Ripple[0, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = m_settings[iKeyCount].SeparateColor_Ripple[1, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = m_settings[iKeyCount].SeparateColor_Ripple[1, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = m_settings[iKeyCount].SeparateColor_Ripple[1, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = m_settings[iKeyCount].SeparateColor_Ripple[2, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = m_settings[iKeyCount].SeparateColor_Ripple[2, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = m_settings[iKeyCount].SeparateColor_Ripple[2, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[3].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = m_settings[iKeyCount].SeparateColor_Ripple[3, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = m_settings[iKeyCount].SeparateColor_Ripple[3, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = m_settings[iKeyCount].SeparateColor_Ripple[3, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[4].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = m_settings[iKeyCount].SeparateColor_Ripple[4, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = m_settings[iKeyCount].SeparateColor_Ripple[4, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = m_settings[iKeyCount].SeparateColor_Ripple[4, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[5].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = m_settings[iKeyCount].SeparateColor_Ripple[5, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = m_settings[iKeyCount].SeparateColor_Ripple[5, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = m_settings[iKeyCount].SeparateColor_Ripple[5, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = m_protocolInfo.groupMap.effectModeData[iKeyCount].byteSeparateLocation[6].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = m_settings[iKeyCount].SeparateColor_Ripple[6, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = m_settings[iKeyCount].SeparateColor_Ripple[6, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = m_settings[iKeyCount].SeparateColor_Ripple[6, 2].ToString();

                            // As in the number-4 branch, the colour-level and background triples
                            // are cleared because this effect stores its colours in the pattern
                            // slots.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = "";

                            // The pattern index is empty here. The strGroup_Wave branch writes
                            // iColorPatternIndex into this field.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                            // The random type is kept from iTypeRandom.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            // Direction is empty for this effect, unlike number 4, although both
                            // keep speed and thickness.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            // Thickness comes from byteWidth, as in the number-4 branch. A width
                            // byte of 2 is stored as "2".
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = m_settings[iKeyCount].byteWidth.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = "";
                        }
                        else if (iEffect_Number[iKeyCount] == 3 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // Number 3 is tested after number 5. Each test names a different
                            // number and iEffect_Number[iKeyCount] does not change during the
                            // call, so the order of these branches does not change which one runs.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                            // The group number goes into strGroup_Reactive and the other nine
                            // group fields are zeroed.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = "";

                            // The colour triples come from the iKeyCount row of the same three
                            // arrays as in the non-pattern branches above.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                            // Random type is kept. Apart from the group field, this branch writes
                            // the same fields as number 1.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = "";
                            // Single/double is kept, as in numbers 1 and 2.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = m_settings[iKeyCount].byteSingleDouble.ToString();
                        }
                        else if (iEffect_Number[iKeyCount] == 6 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // Number 6 keeps the colour triples, random type, speed, brightness
                            // and single/double. It is the first branch in the chain to write the
                            // sky setting.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                            // The group number goes into strGroup_Starrynight and every other
                            // group field is zeroed.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = "";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            // Sky on/off comes from iType3_SkyOnOrSkyOff. The strGroup_Current and
                            // strGroup_RainDrop branches copy the same member; all other paths,
                            // the 254 reset included, leave it empty.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = m_settings[iKeyCount].iType3_SkyOnOrSkyOff.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = m_settings[iKeyCount].byteSingleDouble.ToString();
                        }
                        else if (iEffect_Number[iKeyCount] == 7 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // Number 7 is the only branch that fills the six sand rows from
                            // m_settings. It also keeps direction but drops thickness and
                            // single/double.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                            // The group number goes into strGroup_Quicksand and every other group
                            // field is zeroed.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = "";

                            // The colour triples are still written from the iKeyCount rows here,
                            // alongside the sand rows below.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = "";
                            // Sand row n takes its colour from
                            // m_settings[iKeyCount].iQuicksandColor0n, elements 0, 1 and 2 for R,
                            // G and B; for example, row 4 reads iQuicksandColor04. Each of the six
                            // arrays must hold at least three elements.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = m_settings[iKeyCount].iQuicksandColor01[0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = m_settings[iKeyCount].iQuicksandColor01[1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = m_settings[iKeyCount].iQuicksandColor01[2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = m_settings[iKeyCount].iQuicksandColor02[0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = m_settings[iKeyCount].iQuicksandColor02[1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = m_settings[iKeyCount].iQuicksandColor02[2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = m_settings[iKeyCount].iQuicksandColor03[0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = m_settings[iKeyCount].iQuicksandColor03[1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = m_settings[iKeyCount].iQuicksandColor03[2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = m_settings[iKeyCount].iQuicksandColor04[0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = m_settings[iKeyCount].iQuicksandColor04[1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = m_settings[iKeyCount].iQuicksandColor04[2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = m_settings[iKeyCount].iQuicksandColor05[0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = m_settings[iKeyCount].iQuicksandColor05[1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = m_settings[iKeyCount].iQuicksandColor05[2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = m_settings[iKeyCount].iQuicksandColor06[0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = m_settings[iKeyCount].iQuicksandColor06[1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = m_settings[iKeyCount].iQuicksandColor06[2].ToString();

                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            // Direction comes from byteDirection, as in the number-4 branch.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = m_settings[iKeyCount].byteDirection.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            // Thickness and single/double are both cleared for this effect.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = "";
                        }
                        else if (iEffect_Number[iKeyCount] == 8 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // Current is number 8. It keeps colour levels, random
                            // type, sky on/off, speed, brightness and single/double, with its
                            // group under strGroup_Current.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = iEffect_Group[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                            // Pattern fields and sand rows are empty for this effect, so any
                            // pattern or sand colours from an earlier save of this slot are
                            // removed.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = "";

                            // The colour triples come from the three iCE arrays at row iKeyCount.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = m_settings[iKeyCount].iType3_SkyOnOrSkyOff.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            // Direction and thickness stay empty. This branch writes the same
                            // fields as numbers 6 and 9; the only difference is which group field
                            // receives the group number.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = m_settings[iKeyCount].byteSingleDouble.ToString();
                        }
                        else if (iEffect_Number[iKeyCount] == 9 && m_bCheckedKey[iKeyCount, k, h])
                        {
                            // Number 9 writes the same fields as numbers 6 and 8. The only
                            // difference is that strGroup_RainDrop receives the group number.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = iEffect_Number[iKeyCount].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                            // strGroup_RainDrop holds iEffect_Group[iKeyCount]. The other nine
                            // group fields, strGroup_Current included, are set to "0".
                            m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = iEffect_Group[iKeyCount].ToString();

                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = "";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = iCEColorLevel1[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = iCEColorLevel1[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = iCEColorLevel1[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = iCEColorLevel2[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = iCEColorLevel2[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = iCEColorLevel2[iKeyCount, 2].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = iCEBackgroundColor[iKeyCount, 0].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = iCEBackgroundColor[iKeyCount, 1].ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = iCEBackgroundColor[iKeyCount, 2].ToString();

                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = m_settings[iKeyCount].iTypeRandom.ToString();
                            // The sky setting is copied here too, so every branch that writes it
                            // has the same six kept settings.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = m_settings[iKeyCount].iType3_SkyOnOrSkyOff.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "";

                            m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = m_settings[iKeyCount].iSpeed.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = "";
                            m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = m_settings[iKeyCount].byteBrightness.ToString();
                            m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = "";
                            // This is the last branch of the chain. With an effect number above 9,
                            // matching keys reach this point with only strIscheck changed.
                            m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = m_settings[iKeyCount].byteSingleDouble.ToString();
                        }
                    }
                    else if (m_protocolInfo.groupMap.byteSelectEffect[k, h] == 254)
                    {
                        // Reached only when the key's selected effect is not this group's number
                        // but equals 254. If the group's own number were 254, the first test would
                        // take the key instead. The reset runs whatever m_bCheckedKey says and
                        // whichever group is being saved. A key matching neither test is left
                        // exactly as it was.
                        m_customEffectInfo.customEffectSettings[8 * k + h].strIscheck = "0";
                        // strEffect becomes the literal "999", outside the 0 to 9 range used by
                        // the branches above.
                        m_customEffectInfo.customEffectSettings[8 * k + h].strEffect = "999";
                        // All ten group fields are zeroed, so after the reset the slot holds no
                        // group number in any field.
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Static = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Breath = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Colorcycle = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Wave = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Ripple = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Reactive = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Starrynight = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Quicksand = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_Current = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strGroup_RainDrop = "0";

                        // Pattern data is cleared in the same way as in the non-pattern branches.
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Model_No = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern_Color_Count = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_Color_Proporty = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorR = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorG = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern01_ColorB = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_Color_Proporty = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorR = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorG = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern02_ColorB = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_Color_Proporty = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorR = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorG = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern03_ColorB = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_Color_Proporty = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorR = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorG = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern04_ColorB = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_Color_Proporty = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorR = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorG = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern05_ColorB = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_Color_Proporty = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorR = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorG = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern06_ColorB = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_Color_Proporty = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorR = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorG = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strPattern07_ColorB = "";

                        // Unlike the empty strings used elsewhere, the reset writes concrete
                        // channel values: R "255", G "0", B "0" for colour level 1, colour level 2
                        // and the background alike.
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1R = "255";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1G = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel1B = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2R = "255";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2G = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColorLevel2B = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorR = "255";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorG = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strBackGroundColorB = "0";

                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Partern_Index = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Random = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_Sky_ON_OFF = "";
                        // All six sand rows get the same R 255, G 0, B 0 triple, so a reset slot
                        // never has empty sand-row fields.
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorR = "255";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorG = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow1_ColorB = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorR = "255";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorG = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow2_ColorB = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorR = "255";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorG = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow3_ColorB = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorR = "255";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorG = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow4_ColorB = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorR = "255";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorG = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow5_ColorB = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorR = "255";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorG = "0";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strColor_sandrow6_ColorB = "0";

                        // Speed "1", direction "1" and lightness "2" are fixed literals, not read
                        // from m_settings, so a reset slot's values do not depend on iKeyCount.
                        m_customEffectInfo.customEffectSettings[8 * k + h].strSpeed = "1";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strDirection = "1";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strLightness = "2";
                        // Thickness is the only one of the last five fields left empty in the
                        // reset; single/double is set to "0".
                        m_customEffectInfo.customEffectSettings[8 * k + h].strThickness = "";
                        m_customEffectInfo.customEffectSettings[8 * k + h].strSingleDouble = "0";
                    }
                }
            }

            // Runs once after the loop and passes the whole list, including slots this call never
            // changed. The profile number comes from MainPage.getInstance().iProfileIndex, not
            // from iProfile, and is passed without the + 1 that the INI writes above applied.
            XmlHelper.getInstance().WriteCustomEffectProfile(MainPage.getInstance().iProfileIndex, m_customEffectInfo);
        }
    }
}
