/*
 * Connects the effect list rows of this control to the option controls of each lighting effect,
 * and keeps the All and zone check boxes consistent with the individual key check boxes.
 * AddColorPicker records which effect's color picker and R, G and B controls belong to a row, in
 * four parallel lists indexed by row. LoadSettings later reads the selected row's stored values
 * from m_settings and the iCEColorLevel arrays back into those registered R, G and B controls and
 * into the effect's speed, brightness and direction radio buttons. For the effects whose colors it
 * loads, AddColorPicker must have filled the lists for a row before LoadSettings runs with that
 * row selected. EmptyCheckBoxState works on its own: it unchecks the All box or a zone box
 * whenever any key in its group is unchecked.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace PRIVALIO
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Registers the color controls of the effect chosen in lvAddEffect for one row, keeping
        /// m_colorPicker, m_colorR, m_colorG and m_colorB parallel so that index i in each list
        /// refers to the same row. When m_bDotSetEffect is true, the four controls are appended as
        /// a new last entry. Otherwise they replace the entry at iSelectedLvEffect, which must
        /// already be a valid index in all four lists. LoadSettings later reads these lists by
        /// lvEffect.SelectedIndex.
        /// </summary>
        private void AddColorPicker(ListView listView, int iSelectedLvEffect)
        {
            // Stays -1 when the selected text contains none of the four localized names; the
            // switch below then matches no case and the lists are left unchanged.
            int EffectItemCode = -1;

            // Matching tests whether the selected value's text contains each name as translated
            // through MultiLang for MainPage's m_iLanguageCode. The names are tried in the order
            // Static, Breathing, Color Cycle, Wave, and the first one found wins. With no
            // selection, SelectedValue is null and the ToString call throws.
            if (lvAddEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
            {
                EffectItemCode = (int)CommonType.EffectType.Static;
            }
            else if (lvAddEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
            {
                EffectItemCode = (int)CommonType.EffectType.Breathing;
            }
            else if (lvAddEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
            {
                EffectItemCode = (int)CommonType.EffectType.Color_Cycle;
            }
            else if (lvAddEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
            {
                EffectItemCode = (int)CommonType.EffectType.Wave;
            }

            // Every case follows the same pattern and differs only in which effect's controls are
            // used. An effect value that has no branch above and no case here leaves its rows with
            // no controls registered.
            switch (EffectItemCode)
            {
                case (int)CommonType.EffectType.Static:
                    // Append mode grows all four lists by one together; growing only some of them
                    // would shift the row-to-control mapping for every later row.
                    if (m_bDotSetEffect == true)
                    {
                        m_colorPicker.Add(ucColorPicker_Static);
                        m_colorR.Add(ucColorR_Static);
                        m_colorG.Add(ucColorG_Static);
                        m_colorB.Add(ucColorB_Static);
                    }
                    else
                    {
                        // Replace mode keeps the list lengths the same and swaps in this effect's
                        // controls, so a row whose effect type changes points at the new effect's
                        // picker.
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Static;
                        m_colorR[iSelectedLvEffect] = ucColorR_Static;
                        m_colorG[iSelectedLvEffect] = ucColorG_Static;
                        m_colorB[iSelectedLvEffect] = ucColorB_Static;
                    }
                    break;

                case (int)CommonType.EffectType.Breathing:
                    if (m_bDotSetEffect == true)
                    {
                        m_colorPicker.Add(ucColorPicker_Breathing);
                        m_colorR.Add(ucColorR_Breathing);
                        m_colorG.Add(ucColorG_Breathing);
                        m_colorB.Add(ucColorB_Breathing);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Breathing;
                        m_colorR[iSelectedLvEffect] = ucColorR_Breathing;
                        m_colorG[iSelectedLvEffect] = ucColorG_Breathing;
                        m_colorB[iSelectedLvEffect] = ucColorB_Breathing;
                    }
                    break;

                // Color Cycle rows register controls here, although LoadSettings writes no R, G or
                // B values for this effect.
                case (int)CommonType.EffectType.Color_Cycle:
                    if (m_bDotSetEffect == true)
                    {
                        m_colorPicker.Add(ucColorPicker_ColorCycle);
                        m_colorR.Add(ucColorR_ColorCycle);
                        m_colorG.Add(ucColorG_ColorCycle);
                        m_colorB.Add(ucColorB_ColorCycle);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_ColorCycle;
                        m_colorR[iSelectedLvEffect] = ucColorR_ColorCycle;
                        m_colorG[iSelectedLvEffect] = ucColorG_ColorCycle;
                        m_colorB[iSelectedLvEffect] = ucColorB_ColorCycle;
                    }
                    break;

                // Wave rows also register controls, and LoadSettings likewise skips the color step
                // for Wave.
                case (int)CommonType.EffectType.Wave:
                    if (m_bDotSetEffect == true)
                    {
                        m_colorPicker.Add(ucColorPicker_Wave);
                        m_colorR.Add(ucColorR_Wave);
                        m_colorG.Add(ucColorG_Wave);
                        m_colorB.Add(ucColorB_Wave);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Wave;
                        m_colorR[iSelectedLvEffect] = ucColorR_Wave;
                        m_colorG[iSelectedLvEffect] = ucColorG_Wave;
                        m_colorB[iSelectedLvEffect] = ucColorB_Wave;
                    }
                    break;
            }
        }

        /// <summary>
        /// Pushes the stored settings of the row selected in lvEffect into the controls of effect
        /// iEffectId: first the R, G and B values for effects that carry colors, then the speed,
        /// brightness and direction radio buttons. Every lookup uses lvEffect.SelectedIndex, so a
        /// row must be selected, since the index is -1 otherwise. m_settings and the arrays or
        /// lists used must also have an entry at that index. Only iEffectId decides which controls
        /// get written; the row's own effect type is not checked here.
        /// </summary>
        private void LoadSettings(int iEffectId)
        {
            // Color_Cycle skips the color step entirely, and Wave is excluded by the final
            // else-if. Only Breathing and the other effects, Static among them, load R, G and B
            // values.
            if (iEffectId != (int)CommonType.EffectType.Color_Cycle)
            {
                if (iEffectId == (int)CommonType.EffectType.Breathing)
                {
                    // In double-color mode both stored colors go into the same R, G and B
                    // controls, one after the other. Color01 is checked, iCEColorLevel1 is
                    // written, Color02 is checked, iCEColorLevel2 is written, and then Color02 is
                    // unchecked. The level-2 values are the ones left in the controls. Setting
                    // IsChecked raises Checked or Unchecked when the value changes, so any
                    // handlers on these buttons run between these writes.
                    if (RbtnDouble_Breathing.IsChecked == true)
                    {
                        if (iEffectId == (int)CommonType.EffectType.Breathing)
                        {
                            RbtnDoubleColor01_Breathing.IsChecked = true;
                        }

                        // Runs right after Color01 is set on the line above; columns 0, 1 and 2 of
                        // iCEColorLevel1 go to the R, G and B controls of the selected row.
                        if (RbtnDoubleColor01_Breathing.IsChecked == true)
                        {
                            m_colorR[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 0]);
                            m_colorG[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 1]);
                            m_colorB[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 2]);

                            if (iEffectId == (int)CommonType.EffectType.Breathing)
                            {
                                RbtnDoubleColor02_Breathing.IsChecked = true;
                            }
                        }

                        // Reached with Color02 just checked by the block above, so iCEColorLevel2
                        // overwrites the level-1 values in the same three controls.
                        if (RbtnDoubleColor02_Breathing.IsChecked == true)
                        {
                            m_colorR[lvEffect.SelectedIndex].setValue(iCEColorLevel2[lvEffect.SelectedIndex, 0]);
                            m_colorG[lvEffect.SelectedIndex].setValue(iCEColorLevel2[lvEffect.SelectedIndex, 1]);
                            m_colorB[lvEffect.SelectedIndex].setValue(iCEColorLevel2[lvEffect.SelectedIndex, 2]);

                            if (iEffectId == (int)CommonType.EffectType.Breathing)
                            {
                                RbtnDoubleColor02_Breathing.IsChecked = false;
                            }
                        }
                    }
                    else if (RbtnSingle_Breathing.IsChecked == true)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 2]);
                    }
                }
                else if (iEffectId != (int)CommonType.EffectType.Wave)
                {
                    m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
            }

            // Each case only ever checks buttons. A stored value that matches none of the listed
            // ones leaves that button group as it was, possibly still showing the previous row's
            // choice. Effect ids outside the four cases change no radio buttons.
            switch (iEffectId)
            {
                case (int)CommonType.EffectType.Static:
                    // Brightness is matched by exact equality against 0 and the Brightness_25 to
                    // Brightness_100 constants; any other stored byte leaves the Static brightness
                    // buttons unchanged.
                    if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                    {
                        RBtnStaticBrightness_0.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                    {
                        RBtnStaticBrightness_25.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                    {
                        RBtnStaticBrightness_50.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                    {
                        RBtnStaticBrightness_75.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                    {
                        RBtnStaticBrightness_100.IsChecked = true;
                    }
                    break;

                case (int)CommonType.EffectType.Breathing:
                    // Breathing speed is compared against the eDuration values cast to uint,
                    // mapping Short, Middle and Long to the three duration buttons.
                    if (m_settings[lvEffect.SelectedIndex].iSpeed == (uint)CommonType.eDuration.Short)
                    {
                        RbtnSpeedShort_DURATION_Breathing.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].iSpeed == (uint)CommonType.eDuration.Middle)
                    {
                        RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].iSpeed == (uint)CommonType.eDuration.Long)
                    {
                        RbtnSpeedLong_DURATION_Breathing.IsChecked = true;
                    }

                    if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                    {
                        RBtnBreathingBrightness_0.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                    {
                        RBtnBreathingBrightness_25.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                    {
                        RBtnBreathingBrightness_50.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                    {
                        RBtnBreathingBrightness_75.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                    {
                        RBtnBreathingBrightness_100.IsChecked = true;
                    }
                    break;

                case (int)CommonType.EffectType.Color_Cycle:
                    // Color Cycle speed uses raw numbers: 4 selects the Slow button, 2 Normal and
                    // 0 Fast. A stored 1 or 3 selects none of them.
                    if (m_settings[lvEffect.SelectedIndex].iSpeed == 4)
                    {
                        rbSpeed_Slow_ColorCycle.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].iSpeed == 2)
                    {
                        rbSpeed_Normal_ColorCycle.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].iSpeed == 0)
                    {
                        rbSpeed_Fast_ColorCycle.IsChecked = true;
                    }

                    if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                    {
                        RBtnColorCycleBrightness_0.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                    {
                        RBtnColorCycleBrightness_25.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                    {
                        RBtnColorCycleBrightness_50.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                    {
                        RBtnColorCycleBrightness_75.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                    {
                        RBtnColorCycleBrightness_100.IsChecked = true;
                    }
                    break;

                case (int)CommonType.EffectType.Wave:
                    // Wave speed has its own raw numbers: 14 selects Slow, 9 Medium and 4 Fast. So
                    // a stored 4 shows as Slow for Color Cycle but as Fast for Wave.
                    if (m_settings[lvEffect.SelectedIndex].iSpeed == 14)
                    {
                        RbtnSpeedSlow_Wave.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].iSpeed == 9)
                    {
                        RbtnSpeedMedium_Wave.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].iSpeed == 4)
                    {
                        RbtnSpeedFast_Wave.IsChecked = true;
                    }

                    if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                    {
                        RBtnWaveBrightness_0.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                    {
                        RBtnWaveBrightness_25.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                    {
                        RBtnWaveBrightness_50.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                    {
                        RBtnWaveBrightness_75.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                    {
                        RBtnWaveBrightness_100.IsChecked = true;
                    }

                    // Direction is compared against the eWaveDirection values cast to uint; only
                    // the Wave case reads byteDirection.
                    if (m_settings[lvEffect.SelectedIndex].byteDirection == (uint)CommonType.eWaveDirection.LEFT)
                    {
                        RbtnDiractionLeft_Wave.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteDirection == (uint)CommonType.eWaveDirection.RIGHT)
                    {
                        RbtnDiractionRight_Wave.IsChecked = true;
                    }
                    else if (m_settings[lvEffect.SelectedIndex].byteDirection == (uint)CommonType.eWaveDirection.SPLIT)
                    {
                        RbtnDiractionSplit_Wave.IsChecked = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Unchecks the All box and each zone box when at least one key in its group is unchecked.
        /// It never sets any of them to true. Each group is tested only while its box is enabled; a
        /// disabled box keeps its state. Zone 5 indexes ckKey with a first index of 15, so that
        /// dimension needs at least 16 entries. IsChecked is a nullable bool, so a key in the null
        /// state does not equal false and never clears a group.
        /// </summary>
        private void EmptyCheckBoxState()
        {
            // Scans first indices 0 to COL-1 against second indices 0 to 7. The break leaves only
            // the inner loop, so the scan continues with the next first index; setting false again
            // changes nothing.
            if (ckAll.IsEnabled == true)
            {
                for (int i = 0; i < Customize_Effect.COL; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        if (ckKey[i, j].IsChecked == false)
                        {
                            ckAll.IsChecked = false;
                            break;
                        }
                    }
                }
            }

            if (ckZone1.IsEnabled == true)
            {
                // Zone 1 is these eleven single keys plus ckKey[0, 0..7] and ckKey[1, 0..4] from
                // the loops below: 11 + 8 + 5 = 24 keys. ckKey[1, 5] is not among them, so if only
                // that key is unchecked, ckZone1 keeps its state.
                if ((ckKey[1, 6].IsChecked == false) || (ckKey[1, 7].IsChecked == false) ||
                    (ckKey[2, 0].IsChecked == false) || (ckKey[2, 1].IsChecked == false) ||
                    (ckKey[2, 6].IsChecked == false) || (ckKey[2, 7].IsChecked == false) ||
                    (ckKey[3, 0].IsChecked == false) || (ckKey[3, 7].IsChecked == false) ||
                    (ckKey[4, 0].IsChecked == false) || (ckKey[4, 6].IsChecked == false) || 
                    (ckKey[4, 7].IsChecked == false))
                {
                    ckZone1.IsChecked = false;
                }
                
                for (int i = 0; i <= 7; i++)
                {
                    if (ckKey[0, i].IsChecked == false)
                    {
                        ckZone1.IsChecked = false;
                        break;
                    }
                }

                for (int i = 0; i <= 4; i++)
                {
                    if (ckKey[1, i].IsChecked == false)
                    {
                        ckZone1.IsChecked = false;
                        break;
                    }
                }
            }

            if (ckZone2.IsEnabled == true)
            {
                // Zone 2 is these two keys plus the loop ranges on second index 0 (first index
                // 5–8), 1 (3–7), 2 and 3 (2–6 each) and 4 (2–5), giving 2 + 4 + 5 + 5 + 5 + 4 = 25
                // keys.
                if ((ckKey[2, 5].IsChecked == false) || (ckKey[3, 5].IsChecked == false))
                {
                    ckZone2.IsChecked = false;
                }

                for (int i = 5; i <= 8; i++)
                {
                    if (ckKey[i, 0].IsChecked == false)
                    {
                        ckZone2.IsChecked = false;
                        break;
                    }
                }

                for (int i = 3; i <= 7; i++)
                {
                    if (ckKey[i, 1].IsChecked == false)
                    {
                        ckZone2.IsChecked = false;
                        break;
                    }
                }
                
                for (int i = 2; i <= 6; i++)
                {
                    if (ckKey[i, 2].IsChecked == false)
                    {
                        ckZone2.IsChecked = false;
                        break;
                    }
                }
                
                for (int i = 2; i <= 6; i++)
                {
                    if (ckKey[i, 3].IsChecked == false)
                    {
                        ckZone2.IsChecked = false;
                        break;
                    }
                }
                
                for (int i = 2; i <= 5; i++)
                {
                    if (ckKey[i, 4].IsChecked == false)
                    {
                        ckZone2.IsChecked = false;
                        break;
                    }
                }                
            }

            if (ckZone3.IsEnabled == true)
            {
                // Zone 3 is these five keys plus the loop ranges on second index 7 (first index
                // 5–7), 1 (8–10), 2 (7–10), 3 (7–9), 4 (6–8) and 5 (7–10), giving 25 keys. On
                // second index 4 it takes 6–8 and 10 but not 9, so ckKey[9, 4] does not affect
                // ckZone3.
                if ((ckKey[9, 0].IsChecked == false) || (ckKey[10, 0].IsChecked == false) ||
                    (ckKey[5, 6].IsChecked == false) || (ckKey[7, 6].IsChecked == false) || 
                    (ckKey[10, 4].IsChecked == false))
                {
                    ckZone3.IsChecked = false;
                }

                for (int i = 5; i <= 7; i++)
                {
                    if (ckKey[i, 7].IsChecked == false)
                    {
                        ckZone3.IsChecked = false;
                        break;
                    }
                }
                
                for (int i = 8; i <= 10; i++)
                {
                    if (ckKey[i, 1].IsChecked == false)
                    {
                        ckZone3.IsChecked = false;
                        break;
                    }
                }
                
                for (int i = 7; i <= 10; i++)
                {
                    if (ckKey[i, 2].IsChecked == false)
                    {
                        ckZone3.IsChecked = false;
                        break;
                    }
                }
                
                for (int i = 7; i <= 9; i++)
                {
                    if (ckKey[i, 3].IsChecked == false)
                    {
                        ckZone3.IsChecked = false;
                        break;
                    }
                }
                
                for (int i = 6; i <= 8; i++)
                {
                    if (ckKey[i, 4].IsChecked == false)
                    {
                        ckZone3.IsChecked = false;
                        break;
                    }
                }
                
                for (int i = 7; i <= 10; i++)
                {
                    if (ckKey[i, 5].IsChecked == false)
                    {
                        ckZone3.IsChecked = false;
                        break;
                    }
                }
            }

            if (ckZone4.IsEnabled == true)
            {
                // Zone 4 is these two keys, ckKey[11, 0..2], and first index 8–11 on second
                // indices 6 and 7: 2 + 3 + 4 + 4 = 13 keys. ckKey[11, 3] is outside it.
                if ((ckKey[11, 4].IsChecked == false) || (ckKey[11, 5].IsChecked == false))
                {
                    ckZone4.IsChecked = false;
                }
                
                for (int i = 0; i <= 2; i++)
                {
                    if (ckKey[11, i].IsChecked == false)
                    {
                        ckZone4.IsChecked = false;
                        break;
                    }
                }

                for (int i = 8; i <= 11; i++)
                {
                    if (ckKey[i, 6].IsChecked == false)
                    {
                        ckZone4.IsChecked = false;
                        break;
                    }
                }

                for (int i = 8; i <= 11; i++)
                {
                    if (ckKey[i, 7].IsChecked == false)
                    {
                        ckZone4.IsChecked = false;
                        break;
                    }
                }
            }

            if (ckZone5.IsEnabled == true)
            {
                // Zone 5 is these four keys plus ckKey[12, 0..2], ckKey[13, 0..4] and ckKey[14,
                // 0..4]: 4 + 3 + 5 + 5 = 17 keys. ckKey[12, 3], ckKey[15, 1] and ckKey[15, 3] are
                // not tested.
                if ((ckKey[12, 4].IsChecked == false) || (ckKey[15, 0].IsChecked == false) || 
                    (ckKey[15, 2].IsChecked == false) || (ckKey[15, 4].IsChecked == false))
                {
                    ckZone5.IsChecked = false;
                }

                for (int i = 0; i <= 2; i++)
                {
                    if (ckKey[12, i].IsChecked == false)
                    {
                        ckZone5.IsChecked = false;
                        break;
                    }
                }

                for (int i = 0; i <= 4; i++)
                {
                    if (ckKey[13, i].IsChecked == false)
                    {
                        ckZone5.IsChecked = false;
                        break;
                    }
                }
                
                for (int i = 0; i <= 4; i++)
                {
                    if (ckKey[14, i].IsChecked == false)
                    {
                        ckZone5.IsChecked = false;
                        break;
                    }
                }
            }
        }
    }
}
