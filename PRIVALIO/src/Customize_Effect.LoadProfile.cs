/*
 * Loads a saved custom lighting profile into the Customize_Effect page, and handles the effect
 * lists and the colour-bar drag on the wave pattern canvas. LoadProfile reads the per-slot effect
 * records from the XML profile and the list layout and zone presets from the INI profile. It then
 * drives the UI by assigning SelectedIndex on lvAddEffect and lvEffect. OnSelectionChanged reacts
 * to those selections: it builds rows, keeps lvEffect, customEffectIndexList and m_settings in
 * step, and copies the loaded values into the selected row's Setting. The m_bLoad* flags and the
 * i* fields written by LoadProfile are the state the two methods share. Each flag stays true until
 * a checked record has selected its row.
 */
namespace PRIVALIO
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using Debug = System.Diagnostics.Debug;
    using System.Linq;

    public partial class Customize_Effect
    {
        /// <summary>
        /// Rebuilds the effect rows first and then fills them from the profile, so the row and
        /// group indexes used in the second loop already exist. Nothing here catches parse errors.
        /// A non-numeric INI or XML value stops the load part-way, and whatever was set before it
        /// stays in place.
        /// </summary>
        public void LoadProfile()
        {
            // One record per slot, taken from the profile that MainPage currently has selected.
            // The slot loop below reads records 0 to Customize_Effect.Count - 1.
            m_customEffectInfo  = XmlHelper.getInstance().ReadCustomEffectProfile(MainPage.getInstance().iProfileIndex);

            // iStatic, iBreath, iColorCycle and iWave are lvEffect and m_settings row indexes.
            // Static group numbers are stored 1-based and are reduced by one below, while the
            // other three groups are used as stored.
            int iEffect = 0;
            int iCheck = 0;
            int iStatic = 0;
            int iBreath = 0;
            int iColorCycle = 0;
            int iWave = 0;
            String id = null;

            // 遊戲iList個數
            int iGameGroupCount = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));

            // load 靜態 總組數
            int load_StaticGroup = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[0].strGroup_Static);

            // 載入列表
            for (int i = 0; i < iGameGroupCount; i++)
            {
                // Each INI entry "IndexN" names the effect of row N. Selecting it in lvAddEffect
                // lets OnSelectionChanged append a row, a Setting and an index entry while
                // m_bDotSetEffect is true. Ids other than "0", "1", "2" and "4" add nothing.
                id = IniHelper.getInstance().getCEProfile("List View", "Index" + System.Convert.ToString(i + 1));

                // 靜態
                if (id == "0")
                {
                    lvAddEffect.SelectedIndex = 0;       // Static
                }
                // 呼吸
                else if (id == "1")
                {
                    lvAddEffect.SelectedIndex = 1;       // Breathing
                }
                // 跳色
                else if (id == "2")
                {
                    lvAddEffect.SelectedIndex = 2;       // Color Cycle
                }
                else if (id == "4")
                {
                    // Stored id 4 maps to list position 3. OnSelectionChanged turns position 3
                    // back into effect code 4, so a wave row round-trips as 4 -> 3 -> 4.
                    lvAddEffect.SelectedIndex = 3;       // Wave
                }
            }

            // Clears the selection so that each later assignment of a row index counts as a
            // change, including row 0.
            lvEffect.SelectedIndex = -1;

            // Each slot holds one record. Its effect code picks which block below reads it, and
            // its check flag decides whether it selects a row and ticks its zone box.
            for (int ibynumber = 0; ibynumber < Customize_Effect.Count; ibynumber++)
            {
                // Convert.ToInt32 on the record text throws FormatException for non-numeric text.
                // An empty effect field therefore ends the load.
                iEffect = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strEffect);
                iCheck = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strIscheck);

                // 靜態
                if (iEffect == 0)
                {
                    load_i = ibynumber;
                    m_bLoadStatic = true;

                    // Convert.ToByte limits lightness to 0..255 and throws OverflowException
                    // outside that range.
                    iBrightness = System.Convert.ToByte(m_customEffectInfo.customEffectSettings[load_i].strLightness);

                    // Moves to a new static row when this record's group differs from the last one
                    // seen. Slot 0 with a non-zero group also moves, which covers the first
                    // record. Example: groups "1" then "2" give iStatic 0 for slot 0 and iStatic 1
                    // for slot 1.
                    if (load_StaticGroup != System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strGroup_Static) ||
                        ibynumber == 0 && load_StaticGroup != 0)
                    {
                        load_StaticGroup = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strGroup_Static);
                        iStatic = load_StaticGroup - 1;
                    }

                    // C# WPF 和WindoForm有個特色  modifyCEColorPicker裡面的setvalue 會觸及lvDebt的onselectchangeover 兩個都會有ColorPicker事件扒有滑鼠

                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorG_Static.bDoNotTriggerTextChange = true;
                    ucColorB_Static.bDoNotTriggerTextChange = true;

                    // With zero rows from the INI list there is no Setting to receive the colour,
                    // so the copy is skipped.
                    if (iGameGroupCount != 0)
                    {
                        // 取出來的值是在 setting裡面
                        // 取出存储到 customEffectSetting的 EffectColor1R
                        m_settings[iStatic].iColor[0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel1R);
                        m_settings[iStatic].iColor[1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel1G);
                        m_settings[iStatic].iColor[2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel1B);
                    }

                    // 解除滑鼠
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                    ucColorG_Static.bDoNotTriggerTextChange = false;
                    ucColorB_Static.bDoNotTriggerTextChange = false;


                    // A checked record selects its effect entry, which shows and loads it, and
                    // then ticks the zone box for this slot. Slot 0 ticks no box here; slot 4
                    // ticks ckZone4 and slot 5 ckZone5.
                    if (iCheck == 1)
                    {
                        // After the update above, load_StaticGroup already equals this record's
                        // group. Either branch ends by selecting row iStatic.
                        if (load_StaticGroup != System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strGroup_Static) ||
                            ibynumber == 0 && load_StaticGroup != 0)
                        {
                            load_StaticGroup = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strGroup_Static);
                            iStatic = load_StaticGroup - 1;

                            // The row is selected while m_bLoadStatic is still true, so
                            // OnSelectionChanged applies iBrightness to that row. Clearing the
                            // flag afterwards stops later selections from reapplying it.
                            lvEffect.SelectedIndex = iStatic;
                            m_bLoadStatic = false;
                        }
                        else
                        {
                            lvEffect.SelectedIndex = iStatic;
                            m_bLoadStatic = false;
                        }

                        if (ibynumber == 1)
                        {
                            ckZone1.IsChecked = true;
                        }
                        if (ibynumber == 2)
                        {
                            ckZone2.IsChecked = true;
                        }
                        if (ibynumber == 3)
                        {
                            ckZone3.IsChecked = true;
                        }
                        if (ibynumber == 4)
                        {
                            ckZone4.IsChecked = true;
                        }
                        if (ibynumber == 5)
                        {
                            ckZone5.IsChecked = true;
                        }
                        
                    }
                }

                // Code 999 marks a slot that clears m_bLoadStatic. It matches none of the effect
                // blocks below.
                if (iEffect == 999)
                {
                    m_bLoadStatic = false;
                }

                // 呼吸
                if (iEffect == 1)
                {
                    load_i = ibynumber;

                    // These values stay in the shared fields until OnSelectionChanged copies them
                    // into the breathing row's Setting.
                    iSpeed_Breath = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strSpeed);
                    iRandom = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColor_Random);
                    iSingleDouble = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strSingleDouble);
                    iBrightness = System.Convert.ToByte(m_customEffectInfo.customEffectSettings[load_i].strLightness);

                    m_bLoadBreathing = true;

                    // The flag was set on the line above, so the breathing group is always read.
                    // Unlike static, it is used as a 0-based row index without adjustment.
                    if (m_bLoadBreathing == true)
                    {
                        iBreath = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strGroup_Breath);
                    }

                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorG_Breathing.bDoNotTriggerTextChange = true;
                    ucColorB_Breathing.bDoNotTriggerTextChange = true;

                    if (iGameGroupCount != 0)
                    {
                        // Single mode ("0") fills only the single colour. Double mode ("1") fills
                        // both colours. Any other value leaves the colours as they were.
                        if (m_customEffectInfo.customEffectSettings[ibynumber].strSingleDouble == "0")
                        {
                            iCEColorLevel1[iBreath, 0] = m_settings[iBreath].BreathingColor_Single[0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel1R);
                            iCEColorLevel1[iBreath, 1] = m_settings[iBreath].BreathingColor_Single[1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel1G);
                            iCEColorLevel1[iBreath, 2] = m_settings[iBreath].BreathingColor_Single[2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel1B);
                        }
                        else if (m_customEffectInfo.customEffectSettings[ibynumber].strSingleDouble == "1")
                        {
                            iCEColorLevel1[iBreath, 0] = m_settings[iBreath].BreathingColor_Double01[0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel1R);
                            iCEColorLevel1[iBreath, 1] = m_settings[iBreath].BreathingColor_Double01[1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel1G);
                            iCEColorLevel1[iBreath, 2] = m_settings[iBreath].BreathingColor_Double01[2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel1B);

                            iCEColorLevel2[iBreath, 0] = m_settings[iBreath].BreathingColor_Double02[0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel2R);
                            iCEColorLevel2[iBreath, 1] = m_settings[iBreath].BreathingColor_Double02[1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel2G);
                            iCEColorLevel2[iBreath, 2] = m_settings[iBreath].BreathingColor_Double02[2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColorLevel2B);
                        }

                        // Random mode overwrites both double colours with 0 after the copy above,
                        // whatever the single/double mode is.
                        if (m_customEffectInfo.customEffectSettings[ibynumber].strColor_Random == "1")
                        {
                            iCEColorLevel1[iBreath, 0] = m_settings[iBreath].BreathingColor_Double01[0] = 0;
                            iCEColorLevel1[iBreath, 1] = m_settings[iBreath].BreathingColor_Double01[1] = 0;
                            iCEColorLevel1[iBreath, 2] = m_settings[iBreath].BreathingColor_Double01[2] = 0;

                            iCEColorLevel2[iBreath, 0] = m_settings[iBreath].BreathingColor_Double02[0] = 0;
                            iCEColorLevel2[iBreath, 1] = m_settings[iBreath].BreathingColor_Double02[1] = 0;
                            iCEColorLevel2[iBreath, 2] = m_settings[iBreath].BreathingColor_Double02[2] = 0;
                        }
                    }

                    // 解除滑鼠
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;
                    ucColorG_Breathing.bDoNotTriggerTextChange = false;
                    ucColorB_Breathing.bDoNotTriggerTextChange = false;

                    // An unchecked breathing record leaves m_bLoadBreathing true. The next
                    // breathing row selected in lvEffect then still receives these speed, random
                    // and brightness values.
                    if (iCheck == 1)
                    {
                        lvEffect.SelectedIndex = iBreath;
                        m_bLoadBreathing = false;

                        if (ibynumber == 1)
                        {
                            ckZone1.IsChecked = true;
                        }
                        if (ibynumber == 2)
                        {
                            ckZone2.IsChecked = true;
                        }
                        if (ibynumber == 3)
                        {
                            ckZone3.IsChecked = true;
                        }
                        if (ibynumber == 4)
                        {
                            ckZone4.IsChecked = true;
                        }
                        if (ibynumber == 5)
                        {
                            ckZone5.IsChecked = true;
                        }
                        
                    }
                }

                // 變色
                if (iEffect == 2)
                {
                    load_i = ibynumber;

                    // Colour cycle keeps no colours in the record. Only speed, lightness and the
                    // group row are loaded.
                    iSpeed_ColorCycle = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strSpeed);
                    iBrightness = System.Convert.ToByte(m_customEffectInfo.customEffectSettings[load_i].strLightness);

                    m_bLoadColorCycle = true;

                    if (m_bLoadColorCycle == true)
                    {
                        iColorCycle = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strGroup_Colorcycle);
                    }

                    // Same order as the other effects: select the row while the load flag is true,
                    // then clear it and tick the slot's zone box.
                    if (iCheck == 1)
                    {
                        lvEffect.SelectedIndex = iColorCycle;
                        m_bLoadColorCycle = false;

                        if (ibynumber == 1)
                        {
                            ckZone1.IsChecked = true;
                        }
                        if (ibynumber == 2)
                        {
                            ckZone2.IsChecked = true;
                        }
                        if (ibynumber == 3)
                        {
                            ckZone3.IsChecked = true;
                        }
                        if (ibynumber == 4)
                        {
                            ckZone4.IsChecked = true;
                        }
                        if (ibynumber == 5)
                        {
                            ckZone5.IsChecked = true;
                        }
                        
                    }
                }

                // 水波
                if (iEffect == 4)
                {
                    load_i = ibynumber;

                    // Pattern number and colour count are kept for ColorPattern_LoadProfile, which
                    // the wave branch of OnSelectionChanged calls. Brightness is parsed with
                    // ToInt32 here and narrowed to a byte only when applied.
                    iColorPatternIndex = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern_Model_No);
                    iColorPatternRbtnCount = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern_Color_Count);

                    iDirection = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strDirection);
                    iSpeed_Wave = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strSpeed);
                    iRandom_Wave = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strColor_Random);
                    iBrightness = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[load_i].strLightness);
                    iWidth = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[load_i].strThickness);

                    m_bLoadWave = true;

                    if (m_bLoadWave == true)
                    {
                        // The wave group is used as a 0-based row index, like breathing and colour
                        // cycle.
                        iWave = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strGroup_Wave);
                    }

                    // Set Separate Location and Color
                    m_settings[iWave].SeparateLocation[0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern01_Color_Proporty);
                    m_settings[iWave].SeparateLocation[1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern02_Color_Proporty);
                    m_settings[iWave].SeparateLocation[2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern03_Color_Proporty);
                    m_settings[iWave].SeparateLocation[3] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern04_Color_Proporty);
                    m_settings[iWave].SeparateLocation[4] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern05_Color_Proporty);

                    ucColorR_Wave.bDoNotTriggerTextChange = true;
                    ucColorG_Wave.bDoNotTriggerTextChange = true;
                    ucColorB_Wave.bDoNotTriggerTextChange = true;

                    // Only the five pattern colours depend on the group count. The five separator
                    // locations above are written even when the count is zero.
                    if (iGameGroupCount != 0)
                    {
                        m_settings[iWave].SeparateColor[0, 0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern01_ColorR);
                        m_settings[iWave].SeparateColor[0, 1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern01_ColorG);
                        m_settings[iWave].SeparateColor[0, 2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern01_ColorB);

                        m_settings[iWave].SeparateColor[1, 0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern02_ColorR);
                        m_settings[iWave].SeparateColor[1, 1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern02_ColorG);
                        m_settings[iWave].SeparateColor[1, 2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern02_ColorB);

                        m_settings[iWave].SeparateColor[2, 0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern03_ColorR);
                        m_settings[iWave].SeparateColor[2, 1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern03_ColorG);
                        m_settings[iWave].SeparateColor[2, 2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern03_ColorB);

                        m_settings[iWave].SeparateColor[3, 0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern04_ColorR);
                        m_settings[iWave].SeparateColor[3, 1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern04_ColorG);
                        m_settings[iWave].SeparateColor[3, 2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern04_ColorB);

                        m_settings[iWave].SeparateColor[4, 0] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern05_ColorR);
                        m_settings[iWave].SeparateColor[4, 1] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern05_ColorG);
                        m_settings[iWave].SeparateColor[4, 2] = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[ibynumber].strPattern05_ColorB);
                    }

                    // 解除滑鼠
                    ucColorR_Wave.bDoNotTriggerTextChange = false;
                    ucColorG_Wave.bDoNotTriggerTextChange = false;
                    ucColorB_Wave.bDoNotTriggerTextChange = false;

                    // Clears the pattern combo box before the row is selected. The loaded pattern
                    // is then restored through ColorPattern_LoadProfile rather than by this
                    // selection.
                    cbColorPattern_Wave.SelectedIndex = -1;

                    // As with the other effects, a checked record selects its row before
                    // m_bLoadWave is cleared, so the wave values above reach that row's Setting.
                    if (iCheck == 1)
                    {
                        lvEffect.SelectedIndex = iWave;
                        m_bLoadWave = false;

                        if (ibynumber == 1)
                        {
                            ckZone1.IsChecked = true;
                        }
                        if (ibynumber == 2)
                        {
                            ckZone2.IsChecked = true;
                        }
                        if (ibynumber == 3)
                        {
                            ckZone3.IsChecked = true;
                        }
                        if (ibynumber == 4)
                        {
                            ckZone4.IsChecked = true;
                        }
                        if (ibynumber == 5)
                        {
                            ckZone5.IsChecked = true;
                        }
                    }
                }
            }
            // end of load proflie

            // Areas
            if (System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckAll")) > 0)
            {
                // Preset values are 1-based row numbers and 0 means unused. Example: ckAll = "2"
                // selects lvEffect row 1 and then ticks ckAll.
                int iCKAll = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckAll"));

                lvEffect.SelectedIndex = iCKAll - 1;
                ckAll.IsChecked = true;
            }

            // Set after the ckAll preset and before the zone presets are applied.
            m_bLoadProfile_or_Not = true;
            // Each zone preset selects its row before ticking its box. When several zones are set,
            // the last positive one (ckZone5 first to last) leaves its row selected.
            if (System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone1")) > 0)
            {
                int iCK01 = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone1"));
                lvEffect.SelectedIndex = iCK01 - 1;
                ckZone1.IsChecked = true;
            }
            if (System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone2")) > 0)
            {
                int iCK02 = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone2"));
                lvEffect.SelectedIndex = iCK02 - 1;
                ckZone2.IsChecked = true;
            }
            if (System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone3")) > 0)
            {
                int iCK03 = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone3"));
                lvEffect.SelectedIndex = iCK03 - 1;
                ckZone3.IsChecked = true;
            }
            if (System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone4")) > 0)
            {
                int iCK04 = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone4"));
                lvEffect.SelectedIndex = iCK04 - 1;
                ckZone4.IsChecked = true;
            }
            if (System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone5")) > 0)
            {
                int iCK05 = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("GamingPresets", "ckZone5"));
                lvEffect.SelectedIndex = iCK05 - 1;
                ckZone5.IsChecked = true;
            }
        }

        // Sortie pour colorpicker dans la fonction de déplacement de barre
        private void canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Stores where the press landed inside the element that received it. canvas_MouseMove
            // subtracts this offset so the dragged bar keeps its grab point.
            IInputElement ce = e.Source as IInputElement;
            if (ce != null)
            {
                targetPoint = e.GetPosition(ce);
            }
        }

        private void canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags on PatternWaveCanvas move anything, and only while the left button is
            // down and some element holds mouse capture. That captured element is the one
            // repositioned.
            if ((Canvas)sender == PatternWaveCanvas)
            {
                UIElement ui = Mouse.Captured as UIElement;

                // 針對滑鼠左鍵為拖曳狀態(pressd) 及 監聽有無mouse-up的情況
                if (e.LeftButton == MouseButtonState.Pressed && ui != null)
                {
                    Point colorPoint = e.GetPosition(PatternWaveCanvas);
                    dSelectElement = colorPoint.X;
                    // New left edge of the dragged element = pointer X in the canvas minus the
                    // grab offset from canvas_MouseDown. Example: pointer 60, offset 8 gives 52.
                    dColorLenght = (colorPoint.X - targetPoint.X);

                    // With m_bMoveFlag set, the bar stays between its neighbouring bars in
                    // rbbtnColorBar. A border index of -1 means no neighbour on that side, and the
                    // canvas edge 0 or 130 applies instead.
                    if (m_bMoveFlag == true)
                    {
                        if (iLeftBorder > -1)
                        {
                            // Coming within 10 of the left neighbour snaps the bar to 16 past it.
                            // Example: neighbour at 40, proposed 45 < 50, so the bar goes to 56,
                            // while 52 would stay at 52.
                            if (colorPoint.X - targetPoint.X < Canvas.GetLeft(rbbtnColorBar[iLeftBorder]) + 10.0)
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar[iLeftBorder]) + 16.0;

                                if (dColorLenght < 0)
                                {
                                    dColorLenght = 0;
                                }
                            }
                        }
                        else
                        {
                            if (colorPoint.X - targetPoint.X < 0)
                            {
                                dColorLenght = 0;
                            }
                        }

                        if (iRightBorder > -1)
                        {
                            // Coming within 10 of the right neighbour snaps the bar to 16 before
                            // it, capped at 130. Example: neighbour at 100, proposed 95 > 90, so
                            // the bar goes to 84.
                            if (colorPoint.X - targetPoint.X > Canvas.GetLeft(rbbtnColorBar[iRightBorder]) - 10.0)
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar[iRightBorder]) - 16.0;

                                if (dColorLenght > 130.0)
                                {
                                    dColorLenght = 130.0;
                                }
                            }
                        }
                        else
                        {
                            if (colorPoint.X - targetPoint.X > 130.0)
                            {
                                dColorLenght = 130.0;
                            }
                        }
                    }
                    else
                    {
                        // Without m_bMoveFlag the bar is only kept inside the 0..130 range of the
                        // canvas.
                        if (colorPoint.X - targetPoint.X < 0)
                        {
                            dColorLenght = 0;
                        }
                        else
                        {
                            if (colorPoint.X - targetPoint.X > 130.0)
                            {
                                dColorLenght = 130.0;
                            }
                        }
                    }

                    // LineBrushSlider runs with dSelectElement and dColorLenght already updated.
                    // The captured element is moved only after it returns.
                    LineBrushSlider();
                    Canvas.SetLeft(ui, dColorLenght); //重新定位x軸軸位子
                }
            }
        }

        private void OnCheck_CheckBox(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Shared handler for both lists. lvAddEffect picks an effect to add or to swap into a row.
        /// lvEffect loads the chosen row's settings into the editing controls.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Set on every call, including the early returns below.
                Lighting.getInstance().m_bColorPicker = true;
                if ((ListView)sender == lvAddEffect) //加速效果選單
                {
                    if (lvAddEffect.Items.Count <= 0)
                        return;

                    // Deselecting the item further down leaves no selection. A call with index -1
                    // stops here.
                    if (lvAddEffect.SelectedIndex < 0)
                        return;

                    //add new effect to current device profile & device member list
                    ProtocolDefine.iEffect = lvAddEffect.SelectedIndex;

                    // 調整Effect代號
                    if (ProtocolDefine.iEffect == (int)CEEffect.Static)
                    {
                        ProtocolDefine.iEffect = (int)CEEffect.Static;
                    }
                    else if (ProtocolDefine.iEffect == 3)
                    {
                        // List positions 0-2 are used as effect codes unchanged, while 3 becomes 4
                        // and 4 becomes 5. This matches LoadProfile's mapping of stored id 4 to
                        // position 3.
                        ProtocolDefine.iEffect++;
                    }
                    else if (ProtocolDefine.iEffect == 4)
                    {
                        ProtocolDefine.iEffect++;
                    }

                    Setting setting = new Setting();
                    int iSelectIndex = -1;

                    // Append mode adds one entry to each of customEffectIndexList, lvEffect and
                    // m_settings. Row i in lvEffect therefore keeps index i in the other two
                    // lists.
                    if (m_bDotSetEffect == true)
                    {
                        customEffectIndexList.Add(lvAddEffect.SelectedIndex);

                        ListViewItem listViewItem = new ListViewItem();
                        listViewItem.Content = EFFECT[lvAddEffect.SelectedIndex];
                        lvEffect.Items.Add(listViewItem);

                        m_settings.Add(setting);

                        // With iSelectIndex left at -1, the new last row is selected further down.
                        AddColorPicker(lvAddEffect, 0);
                    }
                    else
                    {
                        // Replace mode needs a row selected in lvEffect. With none, the index
                        // lookup throws and the catch below only logs it. The row keeps its
                        // existing Setting, and the new one built above is not stored.
                        int iTemp = customEffectIndexList[lvEffect.SelectedIndex];        // later display it at list view lvAddEffect
                        int iTemp02 = lvEffect.SelectedIndex;        // record where to put color picker iTemp列表改到右邊
                        iSelectIndex = iTemp02;

                        customEffectIndexList[lvEffect.SelectedIndex] = lvAddEffect.SelectedIndex;
                        lvEffect.Items[lvEffect.SelectedIndex] = EFFECT[lvAddEffect.SelectedIndex];

                        AddColorPicker(lvAddEffect, iTemp02);



                        // 把被加到右邊的效果項目 增加到列表
                        ListViewItem listViewItem = (ListViewItem)lvAddEffect.Items[iTemp];
                        // The effect that was replaced becomes selectable again in lvAddEffect.
                        listViewItem.IsEnabled = true;

                        // Only one replacement is made. The next pick appends again.
                        m_bDotSetEffect = true;
                    }

                    ListViewItem item = (ListViewItem)lvAddEffect.Items[lvAddEffect.SelectedIndex];

                    // 除了靜態固定一個欄位，Effect是不變色的
                    if (!lvAddEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                    {
                        // Any effect other than Static is disabled once it is in use. Static can
                        // therefore be added to several rows, while the others can appear only
                        // once.
                        item.IsEnabled = false;
                    }

                    // Read before the item is deselected, because the default controls below are
                    // chosen from this text after the selection is cleared.
                    string strTest = lvAddEffect.SelectedValue.ToString();


                    item.IsSelected = false;

                    // Switches back to lvEffect. The next line selects the replaced row, or the
                    // new last row in append mode (three rows after adding to two gives row 2),
                    // which runs the lvEffect branch for it.
                    lvAddEffect.Visibility = Visibility.Hidden;
                    lvEffect.Visibility = Visibility.Visible;

                    // 目標裡面選的最後一個
                    lvEffect.SelectedIndex = iSelectIndex >= 0 ? iSelectIndex : lvEffect.Items.Count - 1;

                    // A newly added effect gets default controls: full brightness, medium speed
                    // and single colour; wave also gets the last colour pattern, and breathing gets red
                    // for single and red plus magenta for double.
                    if (strTest.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                    {
                        RBtnWaveBrightness_100.IsChecked = true;
                        RbtnSpeedMedium_Wave.IsChecked = true;
                        RbtnSingle_Wave.IsChecked = true;

                        cbColorPattern_Wave.SelectedIndex = 3;
                    }
                    else if (strTest.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                    {
                        RbtnSingle_Breathing.IsChecked = true;
                        RBtnBreathingBrightness_100.IsChecked = true;
                        RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;

                        RbtnSingleColor_Breathing.Background = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor01_Breathing.Background = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor02_Breathing.Background = new SolidColorBrush(Color.FromRgb(255, 0, 255));
                    }
                    else if (strTest.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
                    {
                        RBtnColorCycleBrightness_100.IsChecked = true;
                        rbSpeed_Normal_ColorCycle.IsChecked = true;
                    }

                    btnSave.IsEnabled = true;
                }
                else if ((ListView)sender == lvEffect) // setting效果
                {
                    // Stops when lvEffect is empty or has nothing selected. Everything below
                    // assumes SelectedIndex is a valid row.
                    if (lvEffect.Items.Count <= 0)
                        return;

                    if (lvEffect.SelectedItem == null)
                        return;

                    //enable set to flash button! editing item..
                    btnSave.IsEnabled = true;

                    //監聽key會發生的次數為兩次
                    ckKeyCheck();
                    // Counts calls that reach this point after ckKeyCheck.
                    iKeyCheckCount++;

                    if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                    {
                        GradientSlider();

                        m_iEffectId[lvEffect.SelectedIndex] = (int)CEEffect.Static;
                        ShowEffect((int)CEEffect.Static);

                        if (m_bLoadStatic == true)
                        {
                            // Applies the brightness read by LoadProfile only while the static
                            // load flag is set, before LoadSettings reads the row.
                            m_settings[lvEffect.SelectedIndex].byteBrightness = System.Convert.ToByte(iBrightness);
                        }

                        m_bStaticColor = false;

                        LoadSettings((int)CEEffect.Static);

                        // Syncs the HSL fields with the RGB values now in the static colour
                        // controls after LoadSettings.
                        SetHSLParamsFromRGB(System.Convert.ToInt32(ucColorR_Static.getValue()), System.Convert.ToInt32(ucColorG_Static.getValue()), System.Convert.ToInt32(ucColorB_Static.getValue()));
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                    {
                        GradientSlider();

                        m_iEffectId[lvEffect.SelectedIndex] = (int)CEEffect.Breathing;
                        ShowEffect((int)CEEffect.Breathing);

                        if (m_bLoadBreathing == true)
                        {
                            // The random flag takes precedence over the single/double choice. With
                            // iRandom 1, the single/double setting is not applied to the radio
                            // buttons.
                            if (iRandom == 1)
                            {
                                RbtnRandom_Breathing.IsChecked = true;
                            }
                            else
                            {
                                if (iSingleDouble == 0)
                                {
                                    RbtnSingle_Breathing.IsChecked = true;
                                }
                                else if (iSingleDouble == 1)
                                {
                                    RbtnDouble_Breathing.IsChecked = true;
                                }
                            }

                            m_settings[lvEffect.SelectedIndex].byteBrightness = System.Convert.ToByte(iBrightness);
                            // Speed and random flag as LoadProfile read them from the breathing record.
                            m_settings[lvEffect.SelectedIndex].iSpeed = System.Convert.ToByte(iSpeed_Breath);
                            m_settings[lvEffect.SelectedIndex].iTypeRandom = System.Convert.ToByte(iRandom);
                        }

                        LoadSettings((int)CEEffect.Breathing);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
                    {
                        GradientSlider();

                        m_iEffectId[lvEffect.SelectedIndex] = (int)CEEffect.Color_Cycle;
                        ShowEffect((int)CEEffect.Color_Cycle);

                        if (m_bLoadColorCycle == true)
                        {
                            m_settings[lvEffect.SelectedIndex].byteBrightness = System.Convert.ToByte(iBrightness);
                            m_settings[lvEffect.SelectedIndex].iSpeed = System.Convert.ToByte(iSpeed_ColorCycle);
                        }

                        LoadSettings((int)CEEffect.Color_Cycle);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                    {
                        // 值0的情況下，調出來的顏色是紅色
                        if(ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0)
                        {
                            // All-zero wave controls are replaced with red (255, 0, 0) before
                            // GradientSlider runs.
                            ucColorR_Wave.setValue(255);
                            ucColorG_Wave.setValue(0);
                            ucColorB_Wave.setValue(0);
                        }

                        GradientSlider();

                        m_iEffectId[lvEffect.SelectedIndex] = (int)CEEffect.Wave;
                        ShowEffect((int)CEEffect.Wave);

                        //讀取光譜效果
                        if (m_bLoadWave == true)
                        {
                            if (iRandom_Wave == 0)
                            {
                                RbtnSingle_Wave.IsChecked = true;
                            }
                            else
                            {
                                RbtnRandom_Wave.IsChecked = true;
                            }

                            // Rebuilds the colour pattern from the count and pattern number that
                            // LoadProfile read. This happens only while m_bLoadWave is still set.
                            ColorPattern_LoadProfile(iColorPatternRbtnCount, iColorPatternIndex);

                            // Unlike the breathing and colour cycle branches, wave speed is stored
                            // without conversion to a byte.
                            m_settings[lvEffect.SelectedIndex].iSpeed = iSpeed_Wave;
                            m_settings[lvEffect.SelectedIndex].byteDirection = System.Convert.ToByte(iDirection);
                            m_settings[lvEffect.SelectedIndex].byteBrightness = System.Convert.ToByte(iBrightness);
                        }
                        LoadSettings((int)CEEffect.Wave);
                    }

                    // Runs for every lvEffect selection that got this far, after the row's Setting
                    // and controls were updated.
                    if (lvEffect.SelectedIndex > -1)
                    {
                        // 要把set的值給array-like 來存
                        SetEffectArray();
                    }
                }
            }
            catch(Exception exception)
            {
                // Any exception in either branch is written to the debug output and then ignored.
                // Updates made before the failure stay in place.
                Customize_Effect.OutputDebugString(
                    "[PRIVALIO][Customize_Effect][OnSelectionChanged] Exception: " + exception.Message);
            }
        }
    }
}
