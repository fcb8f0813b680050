/*
 * Handles the rain-drop option buttons of the effect customization panel and builds the per-row
 * color record for the selected effect. Each handler reads which radio buttons are checked, writes
 * into the m_settings entry at lvEffect.SelectedIndex and enables btnSave. The color handler also
 * copies a stored RGB triple into the m_colorR/G/B controls, the HSL state and a swatch inside the
 * button's template. inifunction resolves the effect number from m_Effect() and publishes it to
 * ProtocolDefine.iEffect and iEffect_Number. It then fills iEffect_Group and the iCEColorLevel1,
 * iCEColorLevel2 and iCEBackgroundColor rows at iCount from that same settings entry. The handlers
 * and most inifunction cases index m_settings by lvEffect.SelectedIndex, so they need an entry to
 * be selected.
 */
using System;

namespace StrixKB
{
    public partial class Customize_Effect : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Loads the stored color for the active rain-drop part into the shared color editor. Three
        /// independent checks run in order: single sky color, single stars color, then double
        /// stars. When more than one holds, each block repaints its own swatch. The later block
        /// overwrites m_colorR/G/B and the HSL state, so the editor ends up showing the last match.
        /// When none holds, only the two flags and btnSave change.
        /// </summary>
        private void StarsRainDropDoubleColor_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both flags are set before any branch, so they change even when no color block below
            // runs.
            Lighting.getInstance().m_bColorPicker = true;
            m_bRainDropColor = false;
            
            // Save is enabled on every call, including when the stored colors are only being
            // redisplayed.
            btnSave.IsEnabled = true;

            // IsChecked is a nullable bool, so comparing it to true treats an indeterminate (null)
            // button as unchecked. The single-sky mode and its color button must both be checked
            // for the sky color to load.
            if ((RbtnSingle_SkyRainDrop.IsChecked == true) == true && (RbtnSingleColor_StarsRainDrop_Sky.IsChecked == true) == true)
            {
                // The three setValue calls push the R, G and B channels of RainDrop_Sky into the
                // slider controls of the selected row.
                m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[0]);
                m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[1]);
                m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[2]);

                // The sky color is mirrored into the background row indexed by
                // lvEffect.SelectedIndex, whereas inifunction writes the same arrays at its iCount
                // argument.
                iCEBackgroundColor[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].RainDrop_Sky[0];
                iCEBackgroundColor[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].RainDrop_Sky[1];
                iCEBackgroundColor[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].RainDrop_Sky[2];
                
                // Recomputes the HSL editor state from the same triple, so it agrees with the RGB
                // sliders just set.
                SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[0], m_settings[lvEffect.SelectedIndex].RainDrop_Sky[1], m_settings[lvEffect.SelectedIndex].RainDrop_Sky[2]);

                // The swatch is looked up by the name Rect inside the button's applied template.
                // The template must be applied and contain a Rectangle of that name; otherwise the
                // as-cast yields null and the Fill assignment throws.
                System.Windows.Shapes.Rectangle rect = RbtnSingleColor_StarsRainDrop_Sky.Template.FindName("Rect", RbtnSingleColor_StarsRainDrop_Sky) as System.Windows.Shapes.Rectangle;
                // Convert.ToByte throws OverflowException for a channel outside 0..255, so stored
                // channels must stay in byte range. For example, (30, 144, 255) becomes
                // Color.FromRgb(30, 144, 255), while a channel of 256 throws before any brush is
                // made.
                rect.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[2])));
            }

            // Single stars mode loads RainDrop_Stars_Single into the level-1 row. This check is
            // independent of the sky check above, so both can apply in one call.
            if ((RbtnSingle_StarsRainDrop.IsChecked == true) == true && (RbtnSingleColor_StarsRainDrop_Stars.IsChecked == true) == true)
            {

                m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[0]);
                m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[1]);
                m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[2]);

                // Single stars and Double01 both use level 1; only Double02 uses level 2.
                iCEColorLevel1[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[0];
                iCEColorLevel1[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[1];
                iCEColorLevel1[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[2];

                SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[0], m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[1], m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[2]);

                System.Windows.Shapes.Rectangle rect = RbtnSingleColor_StarsRainDrop_Stars.Template.FindName("Rect", RbtnSingleColor_StarsRainDrop_Stars) as System.Windows.Shapes.Rectangle;
                rect.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[2])));

            }

            // In double mode only one of the two color buttons is loaded. Double01 takes
            // precedence, and Double02 is tested only when Double01 is not checked. If neither is
            // checked, nothing is loaded.
            if ((RbtnDouble_StarsRainDrop.IsChecked == true) == true)
            {
                if ((RbtnDoubleColor01_StarsRainDrop.IsChecked == true) == true)
                {
                    m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[0]);
                    m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[1]);
                    m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[2]);

                    iCEColorLevel1[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[0];
                    iCEColorLevel1[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[1];
                    iCEColorLevel1[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[2];

                    SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[0], m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[1], m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[2]);

                    System.Windows.Shapes.Rectangle rect = RbtnDoubleColor01_StarsRainDrop.Template.FindName("Rect", RbtnDoubleColor01_StarsRainDrop) as System.Windows.Shapes.Rectangle;
                    rect.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[2])));
                }
                else
                {
                    if ((RbtnDoubleColor02_StarsRainDrop.IsChecked == true) == true)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[2]);

                        // The second color goes to the level-2 row, keeping level 1 for the first
                        // color.
                        iCEColorLevel2[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[0];
                        iCEColorLevel2[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[1];
                        iCEColorLevel2[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[2];
                        
                        SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[0], m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[1], m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[2]);

                        System.Windows.Shapes.Rectangle rect = RbtnDoubleColor02_StarsRainDrop.Template.FindName("Rect", RbtnDoubleColor02_StarsRainDrop) as System.Windows.Shapes.Rectangle;
                        rect.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[2])));
                    }
                }
            }
        }

        /// <summary>
        /// Maps the checked brightness button onto byteBrightness of the selected settings entry.
        /// The five checks are independent, so if several were checked the last match would win. If
        /// none is checked, the stored brightness keeps its value.
        /// </summary>
        private void RainDropBrightness_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;

            if ((RBtnRainDropBrightness_0.IsChecked == true) == true)
            {
                // The zero step is written as the literal 0, while the other steps use the
                // Brightness_ constants.
                m_settings[lvEffect.SelectedIndex].byteBrightness = 0x0;
            }

            if ((RBtnRainDropBrightness_25.IsChecked == true) == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            }

            if ((RBtnRainDropBrightness_50.IsChecked == true) == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            }

            if ((RBtnRainDropBrightness_75.IsChecked == true) == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            }

            if ((RBtnRainDropBrightness_100.IsChecked == true) == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
            }
        }

        /// <summary>
        /// Maps the three duration buttons onto iSpeed of the selected entry: short gives 5, medium
        /// 8 and long 11, in steps of 3. For example, checking medium after long changes iSpeed
        /// from 11 to 8. If none is checked, iSpeed is left unchanged.
        /// </summary>
        private void RainDropSpeed_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;

            if ((RbtnSpeedShort_DURATION_RainDrop.IsChecked == true) == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 5;
            }

            if ((RbtnSpeedMedium_DURATION_RainDrop.IsChecked == true) == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 8;
            }

            if ((RbtnSpeedLong_DURATION_RainDrop.IsChecked == true) == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 11;
            }
        }
        /// <summary>
        /// Resolves the current effect number and records, for row iCount, the effect group and the
        /// colors that row should carry. The iEffect parameter is only a fallback. When m_Effect()
        /// returns a value outside 0–9, no branch runs and ProtocolDefine.iEffect and
        /// iEffect_Number[iCount] keep their values. The switch then uses the caller's iEffect.
        /// </summary>
        private void inifunction(int iProfile, int iEffect, int iCount)
        {
            // m_Effect() is evaluated anew for each comparison, so a value that changed between
            // calls could select a different branch. Each branch writes the same number to the
            // local iEffect, ProtocolDefine.iEffect and iEffect_Number[iCount]. For example,
            // m_Effect() returning 4 sets all three to 4, and the switch then takes case 4.
            if (m_Effect() == 0)
            {
                iEffect = 0;
                ProtocolDefine.iEffect = 0;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }
            else if (m_Effect() == 1)
            {
                iEffect = 1;
                ProtocolDefine.iEffect = 1;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }
            else if (m_Effect() == 2)
            {
                iEffect = 2;
                ProtocolDefine.iEffect = 2;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }
            else if (m_Effect() == 4)
            {
                iEffect = 4;
                ProtocolDefine.iEffect = 4;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }
            else if (m_Effect() == 5)
            {
                iEffect = 5;
                ProtocolDefine.iEffect = 5;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }
            else if (m_Effect() == 3)
            {
                iEffect = 3;
                ProtocolDefine.iEffect = 3;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }
            else if (m_Effect() == 6)
            {
                iEffect = 6;
                ProtocolDefine.iEffect = 6;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }
            else if (m_Effect() == 7)
            {
                iEffect = 7;
                ProtocolDefine.iEffect = 7;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }
            else if (m_Effect() == 8)
            {
                iEffect = 8;
                ProtocolDefine.iEffect = 8;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }
            else if (m_Effect() == 9)
            {
                iEffect = 9;
                ProtocolDefine.iEffect = 9;
                iEffect_Number[iCount] = ProtocolDefine.iEffect;
            }

            // Each case sets its _Group field and copies it into iEffect_Group[iCount]. It then
            // fills the color slots of row iCount from m_settings at lvEffect.SelectedIndex.
            switch (iEffect)
            {
                case 0:
                    // Static alone stores SelectedIndex + 1, while every other case stores
                    // SelectedIndex unchanged. Selecting index 2 therefore gives a static group of
                    // 3 but a breathing group of 2.
                    this.iStatic_Group = this.lvEffect.SelectedIndex + 1;
                    iEffect_Group[iCount] = iStatic_Group;

                    this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].iColor[0];
                    this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].iColor[1];
                    this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].iColor[2];
                    // Only level 1 carries a color here. Level 2 and the background are cleared,
                    // so values left from an earlier effect in this row are not carried over.
                    this.iCEColorLevel2[iCount, 0] = 0;
                    this.iCEColorLevel2[iCount, 1] = 0;
                    this.iCEColorLevel2[iCount, 2] = 0;
                    this.iCEBackgroundColor[iCount, 0] = 0;
                    this.iCEBackgroundColor[iCount, 1] = 0;
                    this.iCEBackgroundColor[iCount, 2] = 0;
                    break;
                case 1:
                    this.iBreath_Group = this.lvEffect.SelectedIndex;
                    iEffect_Group[iCount] = iBreath_Group;

                    // If neither single nor double breathing is checked, none of the nine slots of
                    // row iCount are written and they keep their previous values.
                    if ((this.RbtnSingle_Breathing.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[2];
                        this.iCEColorLevel2[iCount, 0] = 0;
                        this.iCEColorLevel2[iCount, 1] = 0;
                        this.iCEColorLevel2[iCount, 2] = 0;
                        this.iCEBackgroundColor[iCount, 0] = 0;
                        this.iCEBackgroundColor[iCount, 1] = 0;
                        this.iCEBackgroundColor[iCount, 2] = 0;
                    }
                    else if ((this.RbtnDouble_Breathing.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[2];
                        this.iCEColorLevel2[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[0];
                        this.iCEColorLevel2[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[1];
                        this.iCEColorLevel2[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[2];
                        this.iCEBackgroundColor[iCount, 0] = 0;
                        this.iCEBackgroundColor[iCount, 1] = 0;
                        this.iCEBackgroundColor[iCount, 2] = 0;
                    }
                    break;
                case 2:
                    this.iColorcycle_Group = this.lvEffect.SelectedIndex;
                    iEffect_Group[iCount] = iColorcycle_Group;
                    
                    // All nine channels of row iCount are cleared, so this effect records no
                    // colors in the row.
                    this.iCEColorLevel1[iCount, 0] = 0;
                    this.iCEColorLevel1[iCount, 1] = 0;
                    this.iCEColorLevel1[iCount, 2] = 0;
                    this.iCEColorLevel2[iCount, 0] = 0;
                    this.iCEColorLevel2[iCount, 1] = 0;
                    this.iCEColorLevel2[iCount, 2] = 0;
                    this.iCEBackgroundColor[iCount, 0] = 0;
                    this.iCEBackgroundColor[iCount, 1] = 0;
                    this.iCEBackgroundColor[iCount, 2] = 0;
                    break;
                case 4:
                    this.iWave_Group = this.lvEffect.SelectedIndex;
                    iEffect_Group[iCount] = iWave_Group;

                    // Wave reads level 1 from ucColorR_Wave, ucColorG_Wave and ucColorB_Wave
                    // rather than from m_settings. It leaves level 2 and the background of row
                    // iCount untouched.
                    this.iCEColorLevel1[iCount, 0] = this.ucColorR_Wave.getValue();
                    this.iCEColorLevel1[iCount, 1] = this.ucColorG_Wave.getValue();
                    this.iCEColorLevel1[iCount, 2] = this.ucColorB_Wave.getValue();
                    break;
                case 5:
                    this.iRipple_Group = this.lvEffect.SelectedIndex;
                    iEffect_Group[iCount] = iRipple_Group;

                    // Ripple follows the wave pattern with its own controls; level 2 and the
                    // background keep their previous values.
                    this.iCEColorLevel1[iCount, 0] = this.ucColorR_Ripple.getValue();
                    this.iCEColorLevel1[iCount, 1] = this.ucColorG_Ripple.getValue();
                    this.iCEColorLevel1[iCount, 2] = this.ucColorB_Ripple.getValue();
                    break;
                case 3:
                    this.iReactive_Group = this.lvEffect.SelectedIndex;
                    iEffect_Group[iCount] = iReactive_Group;

                    // Uses the same split as breathing. Single clears level 2 and the background,
                    // double fills both levels and clears the background, and with neither checked
                    // nothing is written.
                    if ((this.RbtnSingle_Reactive.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].ReactiveColor_Single[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].ReactiveColor_Single[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].ReactiveColor_Single[2];
                        this.iCEColorLevel2[iCount, 0] = 0;
                        this.iCEColorLevel2[iCount, 1] = 0;
                        this.iCEColorLevel2[iCount, 2] = 0;
                        this.iCEBackgroundColor[iCount, 0] = 0;
                        this.iCEBackgroundColor[iCount, 1] = 0;
                        this.iCEBackgroundColor[iCount, 2] = 0;
                    }
                    else if ((this.RbtnDouble_Reactive.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].ReactiveColor_Double01[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].ReactiveColor_Double01[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].ReactiveColor_Double01[2];
                        this.iCEColorLevel2[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].ReactiveColor_Double02[0];
                        this.iCEColorLevel2[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].ReactiveColor_Double02[1];
                        this.iCEColorLevel2[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].ReactiveColor_Double02[2];
                        this.iCEBackgroundColor[iCount, 0] = 0;
                        this.iCEBackgroundColor[iCount, 1] = 0;
                        this.iCEBackgroundColor[iCount, 2] = 0;
                    }
                    break;
                case 6:
                    this.iStarrynight_Group = this.lvEffect.SelectedIndex;
                    iEffect_Group[iCount] = iStarrynight_Group;

                    // Background and stars colors are decided separately. The background takes
                    // StarryNight_Sky in single-sky mode and is zeroed otherwise.
                    if ((this.RbtnSingle_SkyStarryNight.IsChecked == true) == true)
                    {
                        this.iCEBackgroundColor[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Sky[0];
                        this.iCEBackgroundColor[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Sky[1];
                        this.iCEBackgroundColor[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Sky[2];
                    }
                    else
                    {
                        this.iCEBackgroundColor[iCount, 0] = 0;
                        this.iCEBackgroundColor[iCount, 1] = 0;
                        this.iCEBackgroundColor[iCount, 2] = 0;
                    }

                    // Single stars writes level 1 only, leaving level 2 with any earlier value,
                    // while double writes both levels. With neither checked, the star levels are
                    // not touched.
                    if ((this.RbtnSingle_StarsStarryNight.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Stars_Single[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Stars_Single[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Stars_Single[2];
                    }
                    else if ((this.RbtnDouble_StarsStarryNight.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Stars_Double01[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Stars_Double01[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Stars_Double01[2];
                        this.iCEColorLevel2[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Stars_Double02[0];
                        this.iCEColorLevel2[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Stars_Double02[1];
                        this.iCEColorLevel2[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].StarryNight_Stars_Double02[2];
                    }
                    break;
                case 7:
                    this.iQuicksand_Group = this.lvEffect.SelectedIndex;
                    iEffect_Group[iCount] = iQuicksand_Group;

                    // Quicksand writes six color arrays that are not indexed by iCount. Every call
                    // overwrites the same six colors whatever the row, and none of the iCE arrays
                    // of row iCount change.
                    if ((this.RbtnSingle_Quicksand.IsChecked == true) == true)
                    {
                        this.iColorSandRow1[0] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor01[0];
                        this.iColorSandRow1[1] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor01[1];
                        this.iColorSandRow1[2] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor01[2];
                        this.iColorSandRow2[0] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor02[0];
                        this.iColorSandRow2[1] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor02[1];
                        this.iColorSandRow2[2] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor02[2];
                        this.iColorSandRow3[0] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor03[0];
                        this.iColorSandRow3[1] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor03[1];
                        this.iColorSandRow3[2] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor03[2];
                        this.iColorSandRow4[0] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor04[0];
                        this.iColorSandRow4[1] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor04[1];
                        this.iColorSandRow4[2] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor04[2];
                        this.iColorSandRow5[0] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor05[0];
                        this.iColorSandRow5[1] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor05[1];
                        this.iColorSandRow5[2] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor05[2];
                        this.iColorSandRow6[0] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor06[0];
                        this.iColorSandRow6[1] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor06[1];
                        this.iColorSandRow6[2] = this.m_settings[this.lvEffect.SelectedIndex].iQuicksandColor06[2];
                    }
                    else
                    {
                        // Chained assignment zeroes all three channels of each array in one
                        // statement.
                        this.iColorSandRow1[0] = this.iColorSandRow1[1] = this.iColorSandRow1[2] = 0;
                        this.iColorSandRow2[0] = this.iColorSandRow2[1] = this.iColorSandRow2[2] = 0;
                        this.iColorSandRow3[0] = this.iColorSandRow3[1] = this.iColorSandRow3[2] = 0;
                        this.iColorSandRow4[0] = this.iColorSandRow4[1] = this.iColorSandRow4[2] = 0;
                        this.iColorSandRow5[0] = this.iColorSandRow5[1] = this.iColorSandRow5[2] = 0;
                        this.iColorSandRow6[0] = this.iColorSandRow6[1] = this.iColorSandRow6[2] = 0;
                    }
                    break;
                case 8:
                    this.iCurrent_Group = this.lvEffect.SelectedIndex;
                    iEffect_Group[iCount] = iCurrent_Group;

                    // Current uses the same sky/stars split as starry night, with Current_Sky as
                    // the background source.
                    if ((this.RbtnSingle_SkyCurrent.IsChecked == true) == true)
                    {
                        this.iCEBackgroundColor[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].Current_Sky[0];
                        this.iCEBackgroundColor[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].Current_Sky[1];
                        this.iCEBackgroundColor[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].Current_Sky[2];
                    }
                    else
                    {
                        this.iCEBackgroundColor[iCount, 0] = 0;
                        this.iCEBackgroundColor[iCount, 1] = 0;
                        this.iCEBackgroundColor[iCount, 2] = 0;
                    }

                    // As in starry night, single stars leaves level 2 of row iCount as it was.
                    if ((this.RbtnSingle_StarsCurrent.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].Current_Stars_Single[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].Current_Stars_Single[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].Current_Stars_Single[2];
                    }
                    else if ((this.RbtnDouble_StarsCurrent.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].Current_Stars_Double01[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].Current_Stars_Double01[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].Current_Stars_Double01[2];
                        this.iCEColorLevel2[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].Current_Stars_Double02[0];
                        this.iCEColorLevel2[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].Current_Stars_Double02[1];
                        this.iCEColorLevel2[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].Current_Stars_Double02[2];
                    }
                    break;
                case 9:
                    this.iRainDrop_Group = this.lvEffect.SelectedIndex;
                    iEffect_Group[iCount] = iRainDrop_Group;

                    // Rain drop repeats the starry-night layout using the RainDrop_ settings, the
                    // same fields StarsRainDropDoubleColor_Checked loads into the editor.
                    if ((this.RbtnSingle_SkyRainDrop.IsChecked == true) == true)
                    {
                        this.iCEBackgroundColor[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Sky[0];
                        this.iCEBackgroundColor[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Sky[1];
                        this.iCEBackgroundColor[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Sky[2];
                    }
                    else
                    {
                        this.iCEBackgroundColor[iCount, 0] = 0;
                        this.iCEBackgroundColor[iCount, 1] = 0;
                        this.iCEBackgroundColor[iCount, 2] = 0;
                    }

                    // Single stars again writes only level 1; double mode fills both level rows
                    // from Double01 and Double02.
                    if ((this.RbtnSingle_StarsRainDrop.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Stars_Single[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Stars_Single[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Stars_Single[2];
                    }
                    else if ((this.RbtnDouble_StarsRainDrop.IsChecked == true) == true)
                    {
                        this.iCEColorLevel1[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Stars_Double01[0];
                        this.iCEColorLevel1[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Stars_Double01[1];
                        this.iCEColorLevel1[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Stars_Double01[2];
                        this.iCEColorLevel2[iCount, 0] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Stars_Double02[0];
                        this.iCEColorLevel2[iCount, 1] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Stars_Double02[1];
                        this.iCEColorLevel2[iCount, 2] = this.m_settings[this.lvEffect.SelectedIndex].RainDrop_Stars_Double02[2];
                    }
                    break;
                // Reached only when m_Effect() returned a value outside 0–9 and the caller's
                // iEffect is also none of the handled numbers. It logs a message and leaves every
                // array unchanged.
                default:
                    OutputDebugString("[StrixKB] Customize no Effect color");
                    break;
            }
        }


    }




}
