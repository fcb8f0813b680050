/*
 * Loads one stored lighting-effect configuration back into the customisation panel's controls.
 * LoadSettings takes an effect id but reads every stored value from the row currently selected in
 * lvEffect. That means m_settings, iCEColorLevel1, iCEColorLevel2, iCEBackgroundColor and the
 * m_colorR, m_colorG and m_colorB setters are all indexed by that selection, not by the id. A
 * first switch ticks colour-slot radio buttons and sends red, green and blue values through
 * setValue. A second switch then ticks the speed, brightness, width, direction and mode buttons
 * from stored codes. The method itself only assigns IsChecked on controls and calls setValue; it
 * never assigns to the stored arrays.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Microsoft.Win32;

namespace StrixKB
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : UserControl
    {

        /// <summary>
        /// Restores the controls for effect iEffectId from the stored settings of the selected
        /// lvEffect row. Precondition: lvEffect.SelectedIndex must be a valid index into
        /// m_settings, the iCE colour arrays and the m_color setters, because every read uses it.
        /// The id only chooses which branches run and which effect's buttons are touched. The
        /// colour switch runs to the end before the option switch starts. Any handler raised by
        /// ticking a speed or brightness button therefore runs after all colours have been sent.
        /// </summary>
        private void LoadSettings(int iEffectId)
        {
            // First pass restores colours. Each branch ticks the colour-slot button it is about to
            // fill, then sends the stored red, green and blue through setValue. When several slots
            // are filled in a row, the m_color setters end up holding the values of the last slot
            // sent.
            switch (iEffectId)
            {
                // ColorCycle has no colour to load; only its speed and brightness are restored in
                // the second switch.
                case 2:     //ColorCycle
                    break;

                // StarryNight, RainDrop and Current share one body. Every test inside pairs
                // iEffectId with that effect's own buttons, so a tick left on another effect's
                // button does not enter a block. The sky step runs before the stars step. With
                // both single buttons ticked, the setters therefore finish holding iCEColorLevel1,
                // not the background colour.
                case 6:   //StarryNight
                case 9:      //RainDrop
                case 8:      //Current
                    // The sky-single button of the effect being loaded enables this block.
                    if ((iEffectId == 6 && RbtnSingle_SkyStarryNight.IsChecked == true) || (iEffectId == 8 && RbtnSingle_SkyCurrent.IsChecked == true) || (iEffectId == 9 && RbtnSingle_SkyRainDrop.IsChecked == true))
                    {
                        // Ticks the loaded effect's sky colour slot before the background colour
                        // is sent.
                        if (iEffectId == 6)
                        {
                            // Setting false first makes the following true a real change, so WPF
                            // raises Checked for this button even if it was already ticked. The
                            // RainDrop and Current lines below only assign true, which raises
                            // nothing when the button is already ticked.
                            RbtnSingleColor_StarsStarryNight_Sky.IsChecked = false;
                            RbtnSingleColor_StarsStarryNight_Sky.IsChecked = true;
                        }
                        else if (iEffectId == 9)
                        {
                            RbtnSingleColor_StarsRainDrop_Sky.IsChecked = true;
                        }
                        else if (iEffectId == 8)
                        {
                            RbtnSingleColor_StarsCurrent_Sky.IsChecked = true;
                        }

                        // Column 0, 1 and 2 of iCEBackgroundColor feed red, green and blue for the
                        // selected row. A stars step later in this case overwrites these values if
                        // either stars button of the effect is ticked.
                        m_colorR[lvEffect.SelectedIndex].setValue(iCEBackgroundColor[lvEffect.SelectedIndex, 0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(iCEBackgroundColor[lvEffect.SelectedIndex, 1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(iCEBackgroundColor[lvEffect.SelectedIndex, 2]);

                    }

                    // The single and double buttons of the effect being loaded are tested here,
                    // and each effect picks its own colour buttons by iEffectId inside.
                    if ((iEffectId == 6 && RbtnSingle_StarsStarryNight.IsChecked == true) || (iEffectId == 9 && RbtnSingle_StarsRainDrop.IsChecked == true) || (iEffectId == 8 && RbtnSingle_StarsCurrent.IsChecked == true))
                    {
                        // Single-colour stars fill one slot, read from iCEColorLevel1 with the
                        // same column order as the sky step.
                        if (iEffectId == 6)
                        {
                            RbtnSingleColor_StarsStarryNight_Stars.IsChecked = true;
                        }
                        else if (iEffectId == 9)
                        {
                            RbtnSingleColor_StarsRainDrop_Stars.IsChecked = true;
                        }
                        else if (iEffectId == 8)
                        {
                            RbtnSingleColor_StarsCurrent_Stars.IsChecked = true;
                        }

                        m_colorR[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 2]);
                    }
                    else if ((iEffectId == 6 && RbtnDouble_StarsStarryNight.IsChecked == true) || (iEffectId == 9 && RbtnDouble_StarsRainDrop.IsChecked == true) || (iEffectId == 8 && RbtnDouble_StarsCurrent.IsChecked == true))
                    {
                        // Double-colour stars tick the first slot and fill it from iCEColorLevel1,
                        // then tick the second slot and fill it from iCEColorLevel2. Example:
                        // level1 (255,0,0) then level2 (0,0,255) sends red first, so the last
                        // values sent are 0, 0, 255.
                        if (iEffectId == 6)
                        {
                            RbtnDoubleColor01_StarsStarryNight.IsChecked = true;
                        }
                        else if (iEffectId == 9)
                        {
                            RbtnDoubleColor01_StarsRainDrop.IsChecked = true;
                        }
                        else if (iEffectId == 8)
                        {
                            RbtnDoubleColor01_StarsCurrent.IsChecked = true;
                        }

                        m_colorR[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 2]);

                        // This tick sits after the first slot's three setValue calls, so each
                        // colour is sent while its own slot is the one just ticked.
                        if (iEffectId == 6)
                        {
                            RbtnDoubleColor02_StarsStarryNight.IsChecked = true;
                        }
                        else if (iEffectId == 9)
                        {
                            RbtnDoubleColor02_StarsRainDrop.IsChecked = true;
                        }
                        else if (iEffectId == 8)
                        {
                            RbtnDoubleColor02_StarsCurrent.IsChecked = true;
                        }

                        // Second colour row, same red, green, blue column order as the first.
                        m_colorR[lvEffect.SelectedIndex].setValue(iCEColorLevel2[lvEffect.SelectedIndex, 0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(iCEColorLevel2[lvEffect.SelectedIndex, 1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(iCEColorLevel2[lvEffect.SelectedIndex, 2]);
                    }
                    // If neither the single nor the double stars button of the effect is ticked,
                    // only the sky step, when it ran, has touched the setters in this case.
                    break;

                // Quicksand loads six colours by walking a chain. Each step ticks slot n, tests
                // that it reads back ticked, sends colour n, then ticks slot n+1. Each test reads
                // the button the block above just ticked, so the chain runs through all six slots
                // as long as every tick reads back as true.
                case 7:   //Quicksand
                    RbtnQuicksand_Color1.IsChecked = true;
                    // Reads back the tick just made; the block is skipped only if Color1 did not
                    // end up ticked.
                    if (RbtnQuicksand_Color1.IsChecked == true)
                    {
                        // Quicksand colours come from m_settings per slot, iQuicksandColor01 to
                        // iQuicksandColor06, with element 0, 1 and 2 as red, green and blue.
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[2]);
                        // Ticking Color2 here is what lets the next test pass.
                        RbtnQuicksand_Color2.IsChecked = true;
                    }
                    // From here each block tests the slot ticked by the block above. If one link
                    // is skipped, the later tests depend on whatever those buttons held before the
                    // call.
                    if (RbtnQuicksand_Color2.IsChecked == true)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[2]);
                        RbtnQuicksand_Color3.IsChecked = true;
                    }
                    if (RbtnQuicksand_Color3.IsChecked == true)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[2]);
                        RbtnQuicksand_Color4.IsChecked = true;
                    }
                    if (RbtnQuicksand_Color4.IsChecked == true)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[2]);
                        RbtnQuicksand_Color5.IsChecked = true;
                    }
                    if (RbtnQuicksand_Color5.IsChecked == true)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[2]);
                        RbtnQuicksand_Color6.IsChecked = true;
                    }
                    // The last link sends the sixth colour and unticks Color6 instead of ticking a
                    // seventh button. After a full run the setters hold iQuicksandColor06 and
                    // Color6 is left unticked.
                    if (RbtnQuicksand_Color6.IsChecked == true)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[2]);
                        RbtnQuicksand_Color6.IsChecked = false;
                    }
                    break;

                // Breathing and Reactive share one body. Double mode fills two slots from
                // iCEColorLevel1 and iCEColorLevel2. Single mode sends iCEColorLevel1 without
                // ticking any colour-slot button.
                case 1:    //Breathing
                case 3:    //Reactive
                    // The double button of the effect being loaded enables this block. The
                    // buttons ticked inside are chosen by iEffectId.
                    if ((iEffectId == 1 && RbtnDouble_Breathing.IsChecked == true) || (iEffectId == 3 && RbtnDouble_Reactive.IsChecked == true))
                    {
                        // Ticks the current effect's first slot; the test below relies on this
                        // tick.
                        if (iEffectId == 1)
                        {
                            RbtnDoubleColor01_Breathing.IsChecked = true;
                        }
                        else if (iEffectId == 3)
                        {
                            RbtnDoubleColor01_Reactive.IsChecked = true;
                        }


                        // This test accepts the first-slot button of either effect. The matching
                        // one was ticked just above, so it passes whenever the enclosing
                        // double-mode block is entered.
                        if (RbtnDoubleColor01_Breathing.IsChecked == true || RbtnDoubleColor01_Reactive.IsChecked == true)
                        {
                            m_colorR[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 0]);
                            m_colorG[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 1]);
                            m_colorB[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 2]);

                            // Ticks the current effect's second slot so the next test passes.
                            if (iEffectId == 1)
                            {
                                RbtnDoubleColor02_Breathing.IsChecked = true;
                            }
                            else if (iEffectId == 3)
                            {
                                RbtnDoubleColor02_Reactive.IsChecked = true;
                            }
                        }

                        // Like the first test, this accepts either effect's second-slot button and
                        // passes after the tick above. Example: Breathing with level1 (0,255,0)
                        // and level2 (255,255,0) sends green, then yellow, so the setters end on
                        // 255, 255, 0.
                        if (RbtnDoubleColor02_Breathing.IsChecked == true || RbtnDoubleColor02_Reactive.IsChecked == true)
                        {
                            m_colorR[lvEffect.SelectedIndex].setValue(iCEColorLevel2[lvEffect.SelectedIndex, 0]);
                            m_colorG[lvEffect.SelectedIndex].setValue(iCEColorLevel2[lvEffect.SelectedIndex, 1]);
                            m_colorB[lvEffect.SelectedIndex].setValue(iCEColorLevel2[lvEffect.SelectedIndex, 2]);

                            // Once the second colour is sent, the current effect's second-slot
                            // button is cleared, so it is left unticked when this block finishes.
                            if (iEffectId == 1)
                            {
                                RbtnDoubleColor02_Breathing.IsChecked = false;
                            }
                            else if (iEffectId == 3)
                            {
                                RbtnDoubleColor02_Reactive.IsChecked = false;
                            }
                        }


                    }
                    else if ((iEffectId == 1 && RbtnSingle_Breathing.IsChecked == true) || (iEffectId == 3 && RbtnSingle_Reactive.IsChecked == true))
                    {
                        // Single mode sends one colour, iCEColorLevel1, and touches no colour-slot
                        // button. If the effect has neither double nor single ticked, the setters
                        // keep whatever they held before the call.
                        m_colorR[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(iCEColorLevel1[lvEffect.SelectedIndex, 2]);
                    }
                    break;

                // Wave and Ripple load no colours here; their speed, brightness and width are
                // restored in the second switch.
                case 4:  //Wave
                case 5:    //Ripple
                    break;

                // Every id without its own case takes this branch, which includes Static (0) and
                // any id outside 0-9. It sends m_settings iColor, element 0, 1 and 2 as red, green
                // and blue. Example: id 0 with iColor {10,20,30} calls setValue(10), setValue(20)
                // and setValue(30) on the red, green and blue setters.
                default:
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iColor[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iColor[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iColor[2]);
                    }
                    break;
            }

            // Second pass restores speed, brightness, width, direction and mode. Each option is a
            // chain of exact-match tests against a stored code. A code that matches none of them
            // ticks nothing, so whichever button was ticked before the call stays as it was. Speed
            // codes differ per effect, so each case uses its own constants. Ids outside 0-9 match
            // no case and change nothing here.
            switch (iEffectId)
            {
                // Static restores brightness only.
                case 0:    //Static
                    {
                        // byteBrightness is tested against 0 first, then against Brightness_25,
                        // Brightness_50, Brightness_75 and Brightness_100. The same five-way
                        // mapping recurs in every case below, each time on that effect's own
                        // brightness buttons.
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
                    }
                    break;

                // Breathing maps iSpeed 0, 1 and 2 to the short, medium and long duration buttons.
                case 1:    //Breathing
                    {
                        if (m_settings[lvEffect.SelectedIndex].iSpeed == 0)
                        {
                            RbtnSpeedShort_DURATION_Breathing.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 1)
                        {
                            RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 2)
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
                    }
                    break;

                // ColorCycle uses descending codes: iSpeed 4 is slow, 2 normal and 0 fast.
                // In-between values such as 1 or 3 tick no speed button.
                case 2:     //ColorCycle
                    {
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
                    }
                    break;

                // Wave restores speed, brightness, width and direction. Its speed codes are 14 for
                // slow, 9 for medium and 4 for fast, five apart.
                case 4:  //Wave
                    {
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

                        // byteWidth 0, 1 and 2 tick RbtnWidthNarrow_Wave, RbtnWidthMedium_Wave and
                        // RbtnWidthWidth_Wave. Any other value leaves the width buttons untouched.
                        if (m_settings[lvEffect.SelectedIndex].byteWidth == 0)
                        {
                            RbtnWidthNarrow_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteWidth == 1)
                        {
                            RbtnWidthMedium_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteWidth == 2)
                        {
                            RbtnWidthWidth_Wave.IsChecked = true;
                        }

                        // Direction codes follow the button names: 6 Up, 2 Down, 4 Left, 0 Right,
                        // 8 Split, 3 Dl, 1 Dr, 7 Ur and 5 Ul. Each of the codes 0-8 is used once,
                        // so a byteDirection above 8 ticks no direction button.
                        if (m_settings[lvEffect.SelectedIndex].byteDirection == 6)
                        {
                            RbtnDiractionUp_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteDirection == 2)
                        {
                            RbtnDiractionDown_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteDirection == 4)
                        {
                            RbtnDiractionLeft_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteDirection == 0)
                        {
                            RbtnDiractionRight_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteDirection == 8)
                        {
                            RbtnDiractionSplit_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteDirection == 3)
                        {
                            RbtnDiractionDl_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteDirection == 1)
                        {
                            RbtnDiractionDr_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteDirection == 7)
                        {
                            RbtnDiractionUr_Wave.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteDirection == 5)
                        {
                            RbtnDiractionUl_Wave.IsChecked = true;
                        }

                    }
                    break;

                // Ripple speed codes are 2 for slow, 1 for medium and 0 for fast. The buttons
                // ticked are Ripple's own speed buttons.
                case 5:    //Ripple
                    {
                        if (m_settings[lvEffect.SelectedIndex].iSpeed == 2)
                        {
                            RbtnSpeedSlow_Ripple.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 1)
                        {
                            RbtnSpeedMedium_Ripple.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 0)
                        {
                            RbtnSpeedFast_Ripple.IsChecked = true;
                        }

                        // Ripple restores brightness and width with the same codes as Wave, but
                        // has no direction to restore.
                        if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                        {
                            RBtnRippleBrightness_0.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                        {
                            RBtnRippleBrightness_25.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                        {
                            RBtnRippleBrightness_50.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                        {
                            RBtnRippleBrightness_75.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                        {
                            RBtnRippleBrightness_100.IsChecked = true;
                        }

                        if (m_settings[lvEffect.SelectedIndex].byteWidth == 0)
                        {
                            RbtnWidthNarrow_Ripple.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteWidth == 1)
                        {
                            RbtnWidthMedium_Ripple.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteWidth == 2)
                        {
                            RbtnWidthWidth_Ripple.IsChecked = true;
                        }

                    }
                    break;

                case 3:    //Reactive
                    {
                        // Reactive duration codes match Breathing's: 0 is short, 1 medium and 2
                        // long.
                        if (m_settings[lvEffect.SelectedIndex].iSpeed == 0)
                        {
                            RbtnSpeedShort_DURATION_Reactive.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 1)
                        {
                            RbtnSpeedMedium_DURATION_Reactive.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 2)
                        {
                            RbtnSpeedLong_DURATION_Reactive.IsChecked = true;
                        }

                        if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                        {
                            RBtnReactiveBrightness_0.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                        {
                            RBtnReactiveBrightness_25.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                        {
                            RBtnReactiveBrightness_50.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                        {
                            RBtnReactiveBrightness_75.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                        {
                            RBtnReactiveBrightness_100.IsChecked = true;
                        }
                    }
                    break;

                case 6:   //StarryNight
                    {
                        // StarryNight uses the same 0, 1, 2 short, medium, long duration codes as
                        // Breathing and Reactive.
                        if (m_settings[lvEffect.SelectedIndex].iSpeed == 0)
                        {
                            RbtnSpeedShort_DURATION_StarryNight.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 1)
                        {
                            RbtnSpeedMedium_DURATION_StarryNight.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 2)
                        {
                            RbtnSpeedLong_DURATION_StarryNight.IsChecked = true;
                        }

                        if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                        {
                            RBtnStarryNightBrightness_0.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                        {
                            RBtnStarryNightBrightness_25.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                        {
                            RBtnStarryNightBrightness_50.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                        {
                            RBtnStarryNightBrightness_75.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                        {
                            RBtnStarryNightBrightness_100.IsChecked = true;
                        }
                    }
                    break;

                // Quicksand restores colour mode, speed, direction and brightness.
                case 7:   //Quicksand
                    {
                        // iType2_ColorOrRandom 0 ticks the single-colour button and 1 the random
                        // button. The six-colour chain in the first switch has already run for
                        // Quicksand whatever this mode is.
                        if (m_settings[lvEffect.SelectedIndex].iType2_ColorOrRandom == 0)
                        {
                            RbtnSingle_Quicksand.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iType2_ColorOrRandom == 1)
                        {
                            RbtnRandom_Quicksand.IsChecked = true;
                        }

                        // Quicksand speed runs the opposite way from Ripple: 0 is slow, 1 medium
                        // and 2 fast.
                        if (m_settings[lvEffect.SelectedIndex].iSpeed == 0)
                        {
                            RbtnSpeedSlow_Quicksand.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 1)
                        {
                            RbtnSpeedMedium_Quicksand.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 2)
                        {
                            RbtnSpeedFast_Quicksand.IsChecked = true;
                        }

                        // Only the up (6) and down (2) codes have Quicksand buttons. The other
                        // direction codes used by Wave tick nothing here.
                        if (m_settings[lvEffect.SelectedIndex].byteDirection == 6)
                        {
                            RbtnDiractionUp_Quicksand.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteDirection == 2)
                        {
                            RbtnDiractionDown_Quicksand.IsChecked = true;
                        }

                        if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                        {
                            RBtnQuicksandBrightness_0.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                        {
                            RBtnQuicksandBrightness_25.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                        {
                            RBtnQuicksandBrightness_50.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                        {
                            RBtnQuicksandBrightness_75.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                        {
                            RBtnQuicksandBrightness_100.IsChecked = true;
                        }
                    }
                    break;

                case 8:    //Current
                    {
                        // Current duration codes step by three: 1 is short, 4 medium and 7 long.
                        // Values in between, such as 2 or 5, tick no duration button.
                        if (m_settings[lvEffect.SelectedIndex].iSpeed == 1)
                        {
                            RbtnSpeedShort_DURATION_Current.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 4)
                        {
                            RbtnSpeedMedium_DURATION_Current.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 7)
                        {
                            RbtnSpeedLong_DURATION_Current.IsChecked = true;
                        }

                        if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                        {
                            RBtnCurrentBrightness_0.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                        {
                            RBtnCurrentBrightness_25.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                        {
                            RBtnCurrentBrightness_50.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                        {
                            RBtnCurrentBrightness_75.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                        {
                            RBtnCurrentBrightness_100.IsChecked = true;
                        }
                    }
                    break;

                // RainDrop duration codes are 5 for short, 8 for medium and 11 for long. The
                // buttons ticked are RainDrop's own duration buttons.
                case 9:      //RainDrop
                    {
                        if (m_settings[lvEffect.SelectedIndex].iSpeed == 5)
                        {
                            RbtnSpeedShort_DURATION_RainDrop.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 8)
                        {
                            RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].iSpeed == 11)
                        {
                            RbtnSpeedLong_DURATION_RainDrop.IsChecked = true;
                        }

                        // RainDrop ends with the same five-way brightness mapping; a
                        // byteBrightness matching none of the five values leaves its brightness
                        // buttons as they were.
                        if (m_settings[lvEffect.SelectedIndex].byteBrightness == 0)
                        {
                            RBtnRainDropBrightness_0.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_25)
                        {
                            RBtnRainDropBrightness_25.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_50)
                        {
                            RBtnRainDropBrightness_50.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_75)
                        {
                            RBtnRainDropBrightness_75.IsChecked = true;
                        }
                        else if (m_settings[lvEffect.SelectedIndex].byteBrightness == Brightness_100)
                        {
                            RBtnRainDropBrightness_100.IsChecked = true;
                        }
                    }
                    break;
            }

        }
    }
}
