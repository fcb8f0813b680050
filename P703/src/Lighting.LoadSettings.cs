/*
 * Mirrors the lighting state read from the device into this control and writes default or synced
 * effects back to it. LoadEffectSettings fetches the state into m_effectInfo through
 * Protocol.getInstance().GetEffectInfo(). It then ticks the sync box and picks the effect list
 * slot from the logo zone. LoadEffectSettings_Base fills the brightness, direction, random and
 * colour controls from the base zone. LoadDefault and SetSyncEffect push an effect with SetEffct,
 * call SaveProfile and re-read m_effectInfo, so the field tracks what was last saved. Every method
 * catches its own exceptions and logs them with OutputDebugString, so a failure stops the method
 * partway with no error raised to the caller.
 */
namespace P703
{
    using System;
    using System.Management;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Lighting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Fills the per-effect brightness buttons, the Wave and Comet direction buttons, the Comet
        /// random/colour choice and four sets of RGB pickers from the base-zone fields of
        /// m_effectInfo. It only sets controls and writes nothing to the device. It needs
        /// m_effectInfo to be loaded first, by LoadEffectSettings, LoadDefault or SetSyncEffect.
        /// </summary>
        private void LoadEffectSettings_Base()
        {
            try
            {
                // Without loaded effect data the method leaves every control as it is, instead of
                // relying on the catch block below.
                if (m_effectInfo == null)
                {
                    return;
                }
                // The cases are device effect indices, not list slots, so 3 is Wave and 4 is
                // Reactive. The base zone's effect index picks the panel and its own brightness
                // is shown.
                switch (m_effectInfo.iBaseEffectIndex)
                {
                    case 0: //Stastic
                        {
                            // Brightness is stored as a level from 0 to 4, and each level ticks
                            // one button, with the buttons named 0, 25, 50, 75 and 100. For
                            // example, iBaseBrightness 3 ticks the _75 button. A value outside
                            // 0..4 ticks none, so the previous selection stays. The same ladder is
                            // used in each case below.
                            if (m_effectInfo.iBaseBrightness == 0)
                            {
                                RBtnStaticBrightness_0.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 1)
                            {
                                RBtnStaticBrightness_25.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 2)
                            {
                                RBtnStaticBrightness_50.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 3)
                            {
                                RBtnStaticBrightness_75.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 4)
                            {
                                RBtnStaticBrightness_100.IsChecked = true;
                            }
                        }
                        break;
                    case 1: //Breathing
                        {
                            if (m_effectInfo.iBaseBrightness == 0)
                            {
                                RBtnBreathingBrightness_0.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 1)
                            {
                                RBtnBreathingBrightness_25.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 2)
                            {
                                RBtnBreathingBrightness_50.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 3)
                            {
                                RBtnBreathingBrightness_75.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 4)
                            {
                                RBtnBreathingBrightness_100.IsChecked = true;
                            }
                        }
                        break;
                    case 2: //Color Cycle
                        {
                            if (m_effectInfo.iBaseBrightness == 0)
                            {
                                RBtnColorCycleBrightness_0.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 1)
                            {
                                RBtnColorCycleBrightness_25.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 2)
                            {
                                RBtnColorCycleBrightness_50.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 3)
                            {
                                RBtnColorCycleBrightness_75.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 4)
                            {
                                RBtnColorCycleBrightness_100.IsChecked = true;
                            }
                        }
                        break;
                    case 4: //Reactive
                        {
                            if (m_effectInfo.iBaseBrightness == 0)
                            {
                                RBtnReactiveBrightness_0.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 1)
                            {
                                RBtnReactiveBrightness_25.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 2)
                            {
                                RBtnReactiveBrightness_50.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 3)
                            {
                                RBtnReactiveBrightness_75.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 4)
                            {
                                RBtnReactiveBrightness_100.IsChecked = true;
                            }
                        }
                        break;
                    case 3: //Wave
                        {
                            if (m_effectInfo.iBaseBrightness == 0)
                            {
                                RBtnWaveBrightness_0.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 1)
                            {
                                RBtnWaveBrightness_25.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 2)
                            {
                                RBtnWaveBrightness_50.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 3)
                            {
                                RBtnWaveBrightness_75.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 4)
                            {
                                RBtnWaveBrightness_100.IsChecked = true;
                            }
                            // Direction 0 selects clockwise, and any other value, such as 1 or -1,
                            // selects counterclockwise. So this pair of buttons is always set once
                            // the Wave case runs.
                            if (m_effectInfo.iDirection == 0)
                            {
                                RBtnWaveClockwise.IsChecked = true;
                            }
                            else
                            {
                                RBtnWaveCounterclockwise.IsChecked = true;
                            }
                        }
                        break;
                    case 5: //Comet
                        {
                            if (m_effectInfo.iBaseBrightness == 0)
                            {
                                RBtnCometBrightness_0.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 1)
                            {
                                RBtnCometBrightness_25.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 2)
                            {
                                RBtnCometBrightness_50.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 3)
                            {
                                RBtnCometBrightness_75.IsChecked = true;
                            }
                            else if (m_effectInfo.iBaseBrightness == 4)
                            {
                                RBtnCometBrightness_100.IsChecked = true;
                            }
                            // Same direction rule as Wave: only 0 is clockwise, and everything
                            // else falls to counterclockwise.
                            if (m_effectInfo.iDirection == 0)
                            {
                                RBtnCometClockwise.IsChecked = true;
                            }
                            else
                            {
                                RBtnCometCounterclockwise.IsChecked = true;
                            }
                        }
                        break;
                    // An effect index outside 0..5 changes no brightness or direction button, but
                    // the random and colour steps below still run.
                    default:
                        break;
                }

                // This runs whatever the base effect is. The Comet random/colour buttons are
                // updated even when the base zone is on Static or Wave.
                if (m_effectInfo.bRandom == true)
                {
                    RBtnCometRandom.IsChecked = true;
                }
                else
                {
                    RBtnCometColor.IsChecked = true;
                }
                // A base colour of (0,0,0) is not copied into the pickers. Instead the profile's
                // default colour below is used. Any non-zero channel counts as a real colour, so
                // (0,0,1) is copied as it stands. Only the Static, Breathing, Reactive and Comet
                // pickers are filled, and the Color Cycle and Wave panels get no colour here.
                if (m_effectInfo.iBaseColorR != 0 || m_effectInfo.iBaseColorG != 0 || m_effectInfo.iBaseColorB != 0)
                {
                    // Only the R control's bDoNotTriggerTextChange is raised before the three
                    // setValue calls and lowered after them. The same bracket is repeated for each
                    // picker set in this method and in LoadDefaultUI.
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorR_Static.setValue(m_effectInfo.iBaseColorR);
                    ucColorG_Static.setValue(m_effectInfo.iBaseColorG);
                    ucColorB_Static.setValue(m_effectInfo.iBaseColorB);
                    ucColorR_Static.bDoNotTriggerTextChange = false;

                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorR_Breathing.setValue(m_effectInfo.iBaseColorR);
                    ucColorG_Breathing.setValue(m_effectInfo.iBaseColorG);
                    ucColorB_Breathing.setValue(m_effectInfo.iBaseColorB);
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;

                    ucColorR_Reactive.bDoNotTriggerTextChange = true;
                    ucColorR_Reactive.setValue(m_effectInfo.iBaseColorR);
                    ucColorG_Reactive.setValue(m_effectInfo.iBaseColorG);
                    ucColorB_Reactive.setValue(m_effectInfo.iBaseColorB);
                    ucColorR_Reactive.bDoNotTriggerTextChange = false;

                    ucColorR_Comet.bDoNotTriggerTextChange = true;
                    ucColorR_Comet.setValue(m_effectInfo.iBaseColorR);
                    ucColorG_Comet.setValue(m_effectInfo.iBaseColorG);
                    ucColorB_Comet.setValue(m_effectInfo.iBaseColorB);
                    ucColorR_Comet.bDoNotTriggerTextChange = false;
                }
                else
                {
                    // The fallback colour depends on the selected profile row: row 0 gives
                    // (255,0,0), row 1 gives (255,0,255) and row 2 gives (0,0,255). Each colour
                    // goes to all four picker sets. LoadDefaultUI uses the same three colours.
                    switch(MainPage.getInstance().LvProfile.SelectedIndex)
                    {
                        case 0:
                            {
                                ucColorR_Static.bDoNotTriggerTextChange = true;
                                ucColorR_Static.setValue(255);
                                ucColorG_Static.setValue(0);
                                ucColorB_Static.setValue(0);
                                ucColorR_Static.bDoNotTriggerTextChange = false;

                                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                                ucColorR_Breathing.setValue(255);
                                ucColorG_Breathing.setValue(0);
                                ucColorB_Breathing.setValue(0);
                                ucColorR_Breathing.bDoNotTriggerTextChange = false;

                                ucColorR_Reactive.bDoNotTriggerTextChange = true;
                                ucColorR_Reactive.setValue(255);
                                ucColorG_Reactive.setValue(0);
                                ucColorB_Reactive.setValue(0);
                                ucColorR_Reactive.bDoNotTriggerTextChange = false;

                                ucColorR_Comet.bDoNotTriggerTextChange = true;
                                ucColorR_Comet.setValue(255);
                                ucColorG_Comet.setValue(0);
                                ucColorB_Comet.setValue(0);
                                ucColorR_Comet.bDoNotTriggerTextChange = false;                             
                            }
                            break;
                        case 1:
                            {
                                ucColorR_Static.bDoNotTriggerTextChange = true;
                                ucColorR_Static.setValue(255);
                                ucColorG_Static.setValue(0);
                                ucColorB_Static.setValue(255);
                                ucColorR_Static.bDoNotTriggerTextChange = false;

                                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                                ucColorR_Breathing.setValue(255);
                                ucColorG_Breathing.setValue(0);
                                ucColorB_Breathing.setValue(255);
                                ucColorR_Breathing.bDoNotTriggerTextChange = false;

                                ucColorR_Reactive.bDoNotTriggerTextChange = true;
                                ucColorR_Reactive.setValue(255);
                                ucColorG_Reactive.setValue(0);
                                ucColorB_Reactive.setValue(255);
                                ucColorR_Reactive.bDoNotTriggerTextChange = false;

                                ucColorR_Comet.bDoNotTriggerTextChange = true;
                                ucColorR_Comet.setValue(255);
                                ucColorG_Comet.setValue(0);
                                ucColorB_Comet.setValue(255);
                                ucColorR_Comet.bDoNotTriggerTextChange = false;
                            }
                            break;
                        case 2:
                            {
                                ucColorR_Static.bDoNotTriggerTextChange = true;
                                ucColorR_Static.setValue(0);
                                ucColorG_Static.setValue(0);
                                ucColorB_Static.setValue(255);
                                ucColorR_Static.bDoNotTriggerTextChange = false;

                                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                                ucColorR_Breathing.setValue(0);
                                ucColorG_Breathing.setValue(0);
                                ucColorB_Breathing.setValue(255);
                                ucColorR_Breathing.bDoNotTriggerTextChange = false;

                                ucColorR_Reactive.bDoNotTriggerTextChange = true;
                                ucColorR_Reactive.setValue(0);
                                ucColorG_Reactive.setValue(0);
                                ucColorB_Reactive.setValue(255);
                                ucColorR_Reactive.bDoNotTriggerTextChange = false;

                                ucColorR_Comet.bDoNotTriggerTextChange = true;
                                ucColorR_Comet.setValue(0);
                                ucColorG_Comet.setValue(0);
                                ucColorB_Comet.setValue(255);
                                ucColorR_Comet.bDoNotTriggerTextChange = false;
                            }
                            break;
                        // Any other row, including -1 when the profile list has nothing selected,
                        // leaves the pickers holding their previous values.
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged. Controls set before the failure keep their new
                // values, and the rest stay unchanged.
                OutputDebugString("[GladiusII][Lighting][LoadEffectSettings_Base] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Public entry point that re-reads the device state and updates the sync box, the enabled
        /// state of list items 4 and 5, and the selected effect slot. At the end it disables
        /// BtnSave.
        /// </summary>
        public void LoadEffectSettings()
        {
            try
            {
                // This fetch has to come first, because CheckSync and the selection mapping below
                // both read m_effectInfo.
                m_effectInfo = Protocol.getInstance().GetEffectInfo();

                // When the logo, wheel and base zones match, the sync box is ticked and list items
                // 4 and 5 are enabled. Otherwise the box is cleared and both items are disabled,
                // so the list offers those slots only in the synced state.
                if (CheckSync() == true)
                {
                    CkSync.IsChecked = true;
                    // If either item is not a ListViewItem, the as cast gives null and the next
                    // line throws. The catch then logs it and skips the selection and BtnSave
                    // steps.
                    ListViewItem iStatic = getInstance().LvEffect.Items[4] as ListViewItem;
                    iStatic.IsEnabled = true;
                    ListViewItem iComet = getInstance().LvEffect.Items[5] as ListViewItem;
                    iComet.IsEnabled = true;
                }
                else
                {
                    CkSync.IsChecked = false;
                    ListViewItem iStatic = getInstance().LvEffect.Items[4] as ListViewItem;
                    iStatic.IsEnabled = false;
                    ListViewItem iComet = getInstance().LvEffect.Items[5] as ListViewItem;
                    iComet.IsEnabled = false;
                }

                // Clearing the selection first means the assignment below is always a change, even
                // when the slot is the same one as before. WPF raises SelectionChanged only when
                // SelectedIndex actually changes. If the logo index matches none of the branches,
                // the list stays with no selection.
                LvEffect.SelectedIndex = -1;
                // Device indices become list slots here, and 3 and 4 are swapped. For example, a
                // logo index of 4 (Reactive) selects slot 3, and 3 (Wave) selects slot 4. Indices
                // 0, 1, 2 and 5 keep the same number.
                if (m_effectInfo.iLogoEffectIndex == 0)
                {
                    LvEffect.SelectedIndex = 0;
                }
                else if (m_effectInfo.iLogoEffectIndex == 1)
                {
                    LvEffect.SelectedIndex = 1;
                }
                else if (m_effectInfo.iLogoEffectIndex == 2)
                {
                    LvEffect.SelectedIndex = 2;
                }
                else if (m_effectInfo.iLogoEffectIndex == 4)
                {
                    LvEffect.SelectedIndex = 3; //Reactive
                }
                else if (m_effectInfo.iLogoEffectIndex == 3)
                {
                    LvEffect.SelectedIndex = 4; //Wave
                }
                else if (m_effectInfo.iLogoEffectIndex == 5)
                {
                    LvEffect.SelectedIndex = 5; //Comet
                }
                // BtnSave is disabled last, after the selection writes above.
                BtnSave.IsEnabled = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[GladiusII][Lighting][LoadEffectSettings] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Puts every control into its default state without reading from or writing to the device.
        /// All brightness buttons go to 100, both directions to clockwise, and Comet to a fixed
        /// colour. Then the effect slot and picker colours are chosen by profile, and sync is
        /// turned on.
        /// </summary>
        private void LoadDefaultUI()
        {
            try
            {
                CkLogoArea.IsChecked = true;
                RBtnStaticBrightness_100.IsChecked = true;
                RBtnBreathingBrightness_100.IsChecked = true;
                RBtnColorCycleBrightness_100.IsChecked = true;
                RBtnReactiveBrightness_100.IsChecked = true;
                RBtnWaveBrightness_100.IsChecked = true;
                RBtnCometBrightness_100.IsChecked = true;
                RBtnWaveClockwise.IsChecked = true;
                RBtnCometClockwise.IsChecked = true;
                RBtnCometColor.IsChecked = true;
                // Each profile row picks a list slot and a colour. Row 0 gives slot 4 (Wave, in
                // the mapping used by LoadEffectSettings) in (255,0,0). Row 1 gives slot 2 in
                // (255,0,255). Row 2 gives slot 5 in (0,0,255). Any other row leaves the slot and
                // the pickers unchanged.
                switch (MainPage.getInstance().LvProfile.SelectedIndex)
                {
                    case 0:
                        {
                            LvEffect.SelectedIndex = 4;

                            ucColorR_Static.bDoNotTriggerTextChange = true;
                            ucColorR_Static.setValue(255);
                            ucColorG_Static.setValue(0);
                            ucColorB_Static.setValue(0);
                            ucColorR_Static.bDoNotTriggerTextChange = false;

                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            ucColorR_Breathing.setValue(255);
                            ucColorG_Breathing.setValue(0);
                            ucColorB_Breathing.setValue(0);
                            ucColorR_Breathing.bDoNotTriggerTextChange = false;

                            ucColorR_Reactive.bDoNotTriggerTextChange = true;
                            ucColorR_Reactive.setValue(255);
                            ucColorG_Reactive.setValue(0);
                            ucColorB_Reactive.setValue(0);
                            ucColorR_Reactive.bDoNotTriggerTextChange = false;

                            ucColorR_Comet.bDoNotTriggerTextChange = true;
                            ucColorR_Comet.setValue(255);
                            ucColorG_Comet.setValue(0);
                            ucColorB_Comet.setValue(0);
                            ucColorR_Comet.bDoNotTriggerTextChange = false;                           
                        }                  
                        break;
                    case 1:
                        {
                            LvEffect.SelectedIndex = 2;

                            ucColorR_Static.bDoNotTriggerTextChange = true;
                            ucColorR_Static.setValue(255);
                            ucColorG_Static.setValue(0);
                            ucColorB_Static.setValue(255);
                            ucColorR_Static.bDoNotTriggerTextChange = false;

                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            ucColorR_Breathing.setValue(255);
                            ucColorG_Breathing.setValue(0);
                            ucColorB_Breathing.setValue(255);
                            ucColorR_Breathing.bDoNotTriggerTextChange = false;

                            ucColorR_Reactive.bDoNotTriggerTextChange = true;
                            ucColorR_Reactive.setValue(255);
                            ucColorG_Reactive.setValue(0);
                            ucColorB_Reactive.setValue(255);
                            ucColorR_Reactive.bDoNotTriggerTextChange = false;

                            ucColorR_Comet.bDoNotTriggerTextChange = true;
                            ucColorR_Comet.setValue(255);
                            ucColorG_Comet.setValue(0);
                            ucColorB_Comet.setValue(255);
                            ucColorR_Comet.bDoNotTriggerTextChange = false;
                        }
                        break;
                    case 2:
                        {
                            LvEffect.SelectedIndex = 5;

                            ucColorR_Static.bDoNotTriggerTextChange = true;
                            ucColorR_Static.setValue(0);
                            ucColorG_Static.setValue(0);
                            ucColorB_Static.setValue(255);
                            ucColorR_Static.bDoNotTriggerTextChange = false;

                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            ucColorR_Breathing.setValue(0);
                            ucColorG_Breathing.setValue(0);
                            ucColorB_Breathing.setValue(255);
                            ucColorR_Breathing.bDoNotTriggerTextChange = false;

                            ucColorR_Reactive.bDoNotTriggerTextChange = true;
                            ucColorR_Reactive.setValue(0);
                            ucColorG_Reactive.setValue(0);
                            ucColorB_Reactive.setValue(255);
                            ucColorR_Reactive.bDoNotTriggerTextChange = false;

                            ucColorR_Comet.bDoNotTriggerTextChange = true;
                            ucColorR_Comet.setValue(0);
                            ucColorG_Comet.setValue(0);
                            ucColorB_Comet.setValue(255);
                            ucColorR_Comet.bDoNotTriggerTextChange = false;
                        }
                        break;
                    default:
                        break;
                }

                // Sync is ticked and items 4 and 5 are enabled whatever the profile, so the
                // default UI always matches the synced state that LoadEffectSettings shows.
                CkSync.IsChecked = true;
                ListViewItem iStatic = getInstance().LvEffect.Items[4] as ListViewItem;
                iStatic.IsEnabled = true;
                ListViewItem iComet = getInstance().LvEffect.Items[5] as ListViewItem;
                iComet.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[GladiusII][Lighting][LoadUIDefault] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Writes the profile's default effect to the device, saves it and reloads m_effectInfo.
        /// The effect index follows the profile row: row 0 sends 3, row 1 sends 2 and row 2 sends
        /// 5. These match the slots LoadDefaultUI selects for the same rows.
        /// </summary>
        private void LoadDefault()
        {
            try
            {
                if(MainPage.getInstance().LvProfile.SelectedIndex == 0)
                {
                    // The colour sent is whatever the Breathing pickers hold at call time. If
                    // LoadDefaultUI has just run, that is the profile's default colour, such as
                    // (255,0,0) for row 0.
                    Protocol.getInstance().SetEffct(3, 3, 4, 0, ucColorR_Breathing.getValue(), ucColorG_Breathing.getValue(), ucColorB_Breathing.getValue(), false);
                }
                else if (MainPage.getInstance().LvProfile.SelectedIndex == 1)
                {
                    Protocol.getInstance().SetEffct(2, 3, 4, 0, ucColorR_Breathing.getValue(), ucColorG_Breathing.getValue(), ucColorB_Breathing.getValue(), false);
                }
                if (MainPage.getInstance().LvProfile.SelectedIndex == 2)
                {
                    Protocol.getInstance().SetEffct(5, 3, 4, 0, ucColorR_Breathing.getValue(), ucColorG_Breathing.getValue(), ucColorB_Breathing.getValue(), false);
                }
                // SaveProfile and the reload run even when the profile row is not 0, 1 or 2 and no
                // SetEffct call was made.
                Protocol.getInstance().SaveProfile();
                // Re-reading after the save keeps m_effectInfo in step with what the device now
                // reports, for the later load methods.
                m_effectInfo = Protocol.getInstance().GetEffectInfo();
            }
            catch (Exception ex)
            {
                OutputDebugString("[GladiusII][Lighting][LoadDefault] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Returns true only when the logo, mouse-wheel and base zones have the same effect index
        /// and the same R, G and B values. For example, logo 2, wheel 2 and base 1 give false even
        /// when all the colours match.
        /// </summary>
        private bool CheckSync()
        {
            try
            {
                bool bEffectIndex = false;
                bool bColorR = false;
                bool bColorG = false;
                bool bColorB = false;

                // Each test compares the logo zone with both other zones. Equal logo and wheel
                // values with a different base value leave the flag false.
                if (m_effectInfo.iLogoEffectIndex == m_effectInfo.iMouseWheelEffectIndex
                     && m_effectInfo.iLogoEffectIndex == m_effectInfo.iBaseEffectIndex)
                {
                    bEffectIndex = true;
                }
                if (m_effectInfo.iLogoColorR == m_effectInfo.iMouseWheelColorR && m_effectInfo.iLogoColorR == m_effectInfo.iBaseColorR)
                {
                    bColorR = true;
                }
                if (m_effectInfo.iLogoColorG == m_effectInfo.iMouseWheelColorG && m_effectInfo.iLogoColorG == m_effectInfo.iBaseColorG)
                {
                    bColorG = true;
                }
                if (m_effectInfo.iLogoColorB == m_effectInfo.iMouseWheelColorB && m_effectInfo.iLogoColorB == m_effectInfo.iBaseColorB)
                {
                    bColorB = true;
                }
                // All four flags must be true to reach the true result. Any single mismatch falls
                // through to false.
                if (bEffectIndex == true)
                {
                    if (bColorR == true)
                    {
                        if (bColorG == true)
                        {
                            if (bColorB == true)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // An exception, such as m_effectInfo still being null, is reported as not synced.
                OutputDebugString("[GladiusII][Lighting][CheckSync] Exception: " + ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Applies one effect to the device in sync mode, using a one-based effect number. Numbers
        /// 1, 2 and 3 select list slots 0, 1 and 2, tick that effect's 100 brightness button and
        /// send device effect index iEffectIndex - 1 with the given colour. It then saves and
        /// reloads m_effectInfo.
        /// </summary>
        public void SetSyncEffect(int iEffectIndex, int iColorR, int iColorG, int iColorB)
        {
            try
            {
                // The sync box is ticked before the effect number is checked, so it stays ticked
                // even when no effect is applied.
                CkSync.IsChecked = true;
                // For example, iEffectIndex 2 selects slot 1 and sends SetEffct(1, ...) with the
                // caller's RGB. Any number other than 1, 2 or 3 sends no effect.
                if (iEffectIndex == 1)
                {
                    LvEffect.SelectedIndex = 0;
                    RBtnStaticBrightness_100.IsChecked = true;
                    Protocol.getInstance().SetEffct(0, 3, 4, 0, iColorR, iColorG, iColorB, false);
                }
                else if (iEffectIndex == 2)
                {
                    LvEffect.SelectedIndex = 1;
                    RBtnBreathingBrightness_100.IsChecked = true;
                    Protocol.getInstance().SetEffct(1, 3, 4, 0, iColorR, iColorG, iColorB, false);
                }
                else if (iEffectIndex == 3)
                {
                    LvEffect.SelectedIndex = 2;
                    RBtnColorCycleBrightness_100.IsChecked = true;
                    Protocol.getInstance().SetEffct(2, 3, 4, 0, iColorR, iColorG, iColorB, false);
                }
                // SaveProfile and the reload run for every iEffectIndex, including ones that sent
                // no effect, so m_effectInfo is always refreshed here.
                Protocol.getInstance().SaveProfile();
                m_effectInfo = Protocol.getInstance().GetEffectInfo();
            }
            catch (Exception ex)
            {
                OutputDebugString("[GladiusII][Lighting][SetSyncEffect] Exception: " + ex.Message.ToString());
            }
        }

    }
}
