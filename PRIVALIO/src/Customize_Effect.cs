/*
 * Turns the settings chosen in this control into lighting protocol data for the selected effect,
 * and keeps the zone checkboxes' enabled state in step with the key checkboxes.
 * SetEffectGroupParameters fills the shared m_protocolInfo field in place from the effect list's
 * selection, the radio buttons and the per-effect m_settings entry, then returns that same object.
 * It writes colours first and then the effect code, brightness, speed and other flags.
 * CheckGamingPreset only reads and sets IsEnabled on checkboxes and does not touch the protocol
 * data.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Linq;

namespace PRIVALIO
{
    /// <summary>
    /// Customize_Effect.xaml 的交互逻辑
    /// </summary>
    public partial class Customize_Effect : UserControl
    {

        #region Private method


        /// <summary>
        /// Fills m_protocolInfo for the effect currently selected in lvEffect and returns the same
        /// instance, not a copy. The effect is found by a substring match of the selected item's
        /// text against the localized names "Breathing", "Color Cycle" and "Wave", tested in that
        /// order. An item must be selected, because a null SelectedValue would throw on ToString.
        /// Any field whose radio-button group has nothing checked keeps whatever value it held from
        /// an earlier call.
        /// </summary>
        private ProtocolInfo SetEffectGroupParameters()
        {
            // The group header is set before any per-effect data, and iEffectGroupIndex is always
            // 1 here whatever effect is chosen.
            m_protocolInfo.groupMap.byteSelectEffect = this.m_byteSelectEffectArray;
            m_protocolInfo.groupMap.iEffectGroupIndex = 1;
            m_protocolInfo.multiColor = m_multiColor;

            // Runs before the per-effect branches below, so anything those branches write into
            // effectModeData comes after this call.
            SetMultiStaticColor();
            // Every write in the loop body goes to effectModeData at lvEffect.SelectedIndex, and
            // the matching m_settings entry is read at that same index.
            for (int i = 0; i < lvEffect.Items.Count; i++)
            {
                //Breathing
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                {
                    // In single mode only the first colour comes from settings, and the second
                    // colour is zeroed. If neither Single nor Double is checked, both colour slots
                    // keep their previous bytes.
                    if (this.RbtnSingle_Breathing.IsChecked == true)
                    {
                        // Convert.ToByte throws OverflowException if a stored channel is outside
                        // 0–255, which stops the whole build.
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].BreathingColor_Single[0]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].BreathingColor_Single[1]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].BreathingColor_Single[2]);

                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = 0x00;
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = 0x00;
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0x00;
                    }
                    else if (this.RbtnDouble_Breathing.IsChecked == true)
                    {
                        // In double mode the first colour comes from BreathingColor_Double01 and
                        // the second from BreathingColor_Double02, each as three channel bytes.
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[0]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[1]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[2]);

                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[0]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[1]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[2]);
                    }
                    // The Breathing background is zeroed whether single or double mode is checked.
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = 0x00;
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = 0x00;
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0x00;
                }
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
                {
                    // Color Cycle sends no colours of its own, so both colour slots and the
                    // background are cleared to zero. This stops bytes left over from an earlier
                    // effect at this index from being sent.
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = 0x00;
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = 0x00;
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = 0x00;

                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = 0x00;
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = 0x00;
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0x00;

                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = 0x00;
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = 0x00;
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0x00;
                }
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                {
                    
                    // Must run before the canvas children are counted on the next line, because
                    // the separator count is taken from PatternWaveCanvas.Children at this point.
                    this.waveColorPatternData();
                    // The number of shapes on PatternWaveCanvas becomes the separator count.
                    // Convert.ToByte throws if there are more than 255.
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateCount = Convert.ToByte(PatternWaveCanvas.Children.Count);
                    
                    // Locations, colours and background are copied only in single-colour Wave
                    // mode. In random mode these fields keep their earlier values.
                    if (this.RbtnSingle_Wave.IsChecked == true)
                    {
                        // All five location slots are copied, whatever the canvas count is. Slots
                        // beyond the count still carry the stored settings.
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[0] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateLocation[0]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[1] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateLocation[1]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[2] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateLocation[2]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[3] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateLocation[3]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[4] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateLocation[4]);

                        // SeparateColor is a 5×3 table: the row is the separator and the column is
                        // the channel. All fifteen entries are copied.
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[0, 0] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[0, 0]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[0, 1] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[0, 1]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[0, 2] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[0, 2]);

                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[1, 0] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[1, 0]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[1, 1] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[1, 1]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[1, 2] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[1, 2]);

                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[2, 0] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[2, 0]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[2, 1] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[2, 1]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[2, 2] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[2, 2]);

                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[3, 0] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[3, 0]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[3, 1] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[3, 1]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[3, 2] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[3, 2]);

                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[4, 0] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[4, 0]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[4, 1] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[4, 1]);
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[4, 2] = Convert.ToByte(this.m_settings[lvEffect.SelectedIndex].SeparateColor[4, 2]);

                        // Forces the last used separator's location to 100. For example, with 3
                        // canvas children, index 2 becomes 100 and indices 3 and 4 keep their
                        // copied values. With 0 children the index is -1, which would throw
                        // IndexOutOfRangeException.
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[PatternWaveCanvas.Children.Count - 1] = 100;

                        // In this method the Wave background is cleared only in single-colour
                        // mode.
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = 0x00;
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = 0x00;
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0x00;

                        
                    }
                }

                //Effect Setting
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                {
                    // Breathing writes effect code 0x01 and always sets direction to 0xFF, because
                    // it has no direction buttons.
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = Convert.ToByte(0x01);
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 0xFF;

                    // The five brightness radio buttons map to 0 or the Brightness_25/50/75/100
                    // values. This same five-way pattern is repeated for Color Cycle and Wave with
                    // their own buttons.
                    if (this.RBtnBreathingBrightness_0.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    }
                    else if (this.RBtnBreathingBrightness_25.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    }
                    else if (this.RBtnBreathingBrightness_50.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    }
                    else if (this.RBtnBreathingBrightness_75.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    }
                    else if (this.RBtnBreathingBrightness_100.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    }

                    // Breathing duration maps Short→0, Medium→1 and Long→2.
                    if (this.RbtnSpeedShort_DURATION_Breathing.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0;
                    }
                    else if (this.RbtnSpeedMedium_DURATION_Breathing.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 1;
                    }
                    else if (this.RbtnSpeedLong_DURATION_Breathing.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 2;
                    }

                    // These are two separate ifs, not if/else. If both buttons reported checked,
                    // the second one would win and write 0x01.
                    if (this.RbtnSingle_Breathing.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 0x00;
                    }
                    if (this.RbtnDouble_Breathing.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 0x01;
                    }
                }
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
                {
                    // Color Cycle writes effect code 0x02. It does not set byteDirection here, so
                    // the previous direction byte stays.
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = Convert.ToByte(0x02);
                    if (this.RBtnColorCycleBrightness_0.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    }
                    else if (this.RBtnColorCycleBrightness_25.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    }
                    else if (this.RBtnColorCycleBrightness_50.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    }
                    else if (this.RBtnColorCycleBrightness_75.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    }
                    else if (this.RBtnColorCycleBrightness_100.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    }

                    // The Color Cycle speed byte falls as the speed rises: Slow→0x04, Normal→0x02
                    // and Fast→0x00.
                    if (this.rbSpeed_Slow_ColorCycle.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0x04;
                    }
                    else if (this.rbSpeed_Normal_ColorCycle.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0x02;
                    }
                    else if (this.rbSpeed_Fast_ColorCycle.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0x00;
                    }
                }
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                {
                    // Wave writes effect code 0x04.
                    this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = Convert.ToByte(0x04);

                    if (this.RBtnWaveBrightness_0.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    }
                    else if (this.RBtnWaveBrightness_25.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    }
                    else if (this.RBtnWaveBrightness_50.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    }
                    else if (this.RBtnWaveBrightness_75.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    }
                    else if (this.RBtnWaveBrightness_100.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    }

                    // The Wave speed byte falls as the speed rises: Slow→0x0E, Medium→0x09 and
                    // Fast→0x04.
                    if (this.RbtnSpeedSlow_Wave.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0x0E;
                    }
                    else if (this.RbtnSpeedMedium_Wave.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0x09;
                    }
                    else if (this.RbtnSpeedFast_Wave.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0x04;
                    }


                    // Wave direction maps Right→0, Left→4 and Split→8. With none checked, the
                    // previous byte stays, which could be 0xFF left by an earlier Breathing build
                    // at this index.
                    if (this.RbtnDiractionRight_Wave.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 0;
                    }
                    else if (this.RbtnDiractionLeft_Wave.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 4;
                    }
                    else if (this.RbtnDiractionSplit_Wave.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 8;
                    }


                    // Random sets byteRandColor to 0x01 and Single sets it to 0x00. These are
                    // independent ifs, so Single is applied last.
                    if (this.RbtnRandom_Wave.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 0x01;
                    }
                    if (this.RbtnSingle_Wave.IsChecked == true)
                    {
                        this.m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 0x00;
                    }
                }
            }

            // Returns the field itself, so later changes to m_protocolInfo are visible to anyone
            // holding this result.
            return m_protocolInfo;
        }

        /// <summary>
        /// 畅玩预设全选/全不选的多选框联动
        /// </summary>
        private void CheckGamingPreset()
        {
            // Each zone checkbox's enabled state follows one key checkbox: All and Zone1 follow
            // ckKey[0,0], Zone2 follows [5,0], Zone3 follows [9,0], Zone4 follows [11,0] and Zone5
            // follows [12,4]. Only checked zone boxes are changed, and unchecked ones keep their
            // current state. When All is checked and ckKey[0,0] is disabled, all six boxes are
            // disabled first.
            if (!ckKey[0, 0].IsEnabled && ckAll.IsChecked == true)
            {
                ckAll.IsEnabled = false;
                ckZone1.IsEnabled = false;
                ckZone2.IsEnabled = false;
                ckZone3.IsEnabled = false;
                ckZone4.IsEnabled = false;
                ckZone5.IsEnabled = false;
            }

            // When All is checked and ckKey[0,0] is enabled, all six boxes are re-enabled, whether
            // or not each zone is checked.
            if (ckKey[0, 0].IsEnabled && ckAll.IsChecked == true)
            {
                ckAll.IsEnabled = true;
                ckZone1.IsEnabled = true;
                ckZone2.IsEnabled = true;
                ckZone3.IsEnabled = true;
                ckZone4.IsEnabled = true;
                ckZone5.IsEnabled = true;
            }

            // The per-zone blocks run after the All blocks and can override them. For example,
            // with All checked, ckKey[0,0] disabled, ckKey[5,0] enabled and Zone2 checked, Zone2
            // is first disabled above and then enabled again below.
            if (!ckKey[0, 0].IsEnabled && ckZone1.IsChecked == true)
            {
                ckZone1.IsEnabled = false;
            }

            if (ckKey[0, 0].IsEnabled && ckZone1.IsChecked == true)
            {
                ckZone1.IsEnabled = true;
            }

            // Zone2 uses key row 5, column 0 as its reference.
            if (!ckKey[5, 0].IsEnabled && ckZone2.IsChecked == true)
            {
                ckZone2.IsEnabled = false;
            }

            if (ckKey[5, 0].IsEnabled && ckZone2.IsChecked == true)
            {
                ckZone2.IsEnabled = true;
            }

            if (!ckKey[9, 0].IsEnabled && ckZone3.IsChecked == true)
            {
                ckZone3.IsEnabled = false;
            }

            if (ckKey[9, 0].IsEnabled && ckZone3.IsChecked == true)
            {
                ckZone3.IsEnabled = true;
            }

            if (!ckKey[11, 0].IsEnabled && ckZone4.IsChecked == true)
            {
                ckZone4.IsEnabled = false;
            }

            if (ckKey[11, 0].IsEnabled && ckZone4.IsChecked == true)
            {
                ckZone4.IsEnabled = true;
            }

            // Zone5 is the only zone whose reference key is not in column 0; it uses ckKey[12,4].
            if (!ckKey[12, 4].IsEnabled && ckZone5.IsChecked == true)
            {
                ckZone5.IsEnabled = false;
            }
            if (ckKey[12, 4].IsEnabled && ckZone5.IsChecked == true)
            {
                ckZone5.IsEnabled = true;
            }
        }
        #endregion

        #region Initialize

        public void Customize_init()
        {
        }

        #endregion
    }
}
