/*
 * Keeps the lighting page's area checkboxes, effect list and per-effect settings panels in step
 * with each other and with the stored settings in m_effectInfo. The checkbox and list handlers
 * enable BtnSave, decide which areas (logo, wheel, base) are selected, and call the per-area
 * loaders. The loaders copy the stored effect index, brightness, direction, random flag and RGB
 * color into radio buttons and color controls that all areas share, so the loader called last
 * decides what is shown. Sync mode checks and locks all three areas and unlocks list positions 4
 * and 5; leaving sync goes back to one area, the logo, being selected. Every method catches any
 * exception and writes its message through OutputDebugString instead of letting it escape.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace P703
{
    public partial class Lighting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Handles a change of the sync checkbox and acts only when the sender is CkSync. When it
        /// is checked, all three areas are checked and locked, their stored settings are loaded,
        /// and list positions 4 and 5 become selectable. When it is unchecked, only the logo area
        /// stays checked, the area boxes become editable again, positions 4 and 5 are disabled, and
        /// a selection at position 4 or above is moved back to 1.
        /// </summary>
        private void Sync_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any change counts as an unsaved edit, so the save button is enabled first and
                // stays enabled even if a later step throws.
                BtnSave.IsEnabled = true;

                // The cast throws InvalidCastException for a sender that is not a CheckBox; the
                // catch below turns that into a debug message.
                if ((CheckBox)sender == this.CkSync)
                {

                    if (CkSync.IsChecked == true)
                    {
                        // While CkSync is checked, AreaEffect_Checked skips its logic that clears
                        // the other areas, so all three areas can stay checked together.
                        CkLogoArea.IsChecked = true;
                        CkBaseArea.IsChecked = true;
                        CkWheelArea.IsChecked = true;
                        // Disabling the three boxes keeps the user from unchecking a single area
                        // while sync is on.
                        CkLogoArea.IsEnabled = false;
                        CkBaseArea.IsEnabled = false;
                        CkWheelArea.IsEnabled = false;

                        // All three loaders write to the same radio buttons and color controls, so
                        // after this sequence the base area's stored values are the ones left on
                        // screen. Reordering these calls changes which area's settings are shown.
                        LoadEffectSettings_Logo();
                        LoadEffectSettings_Wheel();
                        LoadEffectSettings_Base();

                        // Items[4] and Items[5] require the list to hold at least six entries;
                        // with fewer, the indexer throws and the catch logs it.
                        if (LvEffect.Items!= null && LvEffect.Items.Count > 0)
                        {
                            // Positions 4 and 5 are the wave and comet panels in
                            // Effect_SelectionChanged, and they can be selected only while sync is
                            // on.
                            ListViewItem item_6 = LvEffect.Items[4] as ListViewItem;
                            item_6.IsEnabled = true;

                            ListViewItem item_7 = LvEffect.Items[5] as ListViewItem;
                            item_7.IsEnabled = true;
                        }
                    }
                    else
                    {
                        // Leaving sync returns to single-area mode, with the logo area as the
                        // selected one.
                        CkLogoArea.IsChecked = true;
                        CkBaseArea.IsChecked = false;
                        CkWheelArea.IsChecked = false;
                        CkLogoArea.IsEnabled = true;
                        CkBaseArea.IsEnabled = true;
                        CkWheelArea.IsEnabled = true;

                        // Positions 4 and 5 are disabled through the instance returned by
                        // getInstance(), not through this control's own LvEffect field.
                        ListViewItem item_6 = P703.Lighting.getInstance().LvEffect.Items[4] as ListViewItem;
                        item_6.IsEnabled = false;

                        ListViewItem item_7 = P703.Lighting.getInstance().LvEffect.Items[5] as ListViewItem;
                        item_7.IsEnabled = false;

                        // A selection at position 4, 5 or 6 (wave, comet or battery mode) is moved
                        // to 1, the breathing panel; for example, SelectedIndex 5 becomes 1, while
                        // 3 is kept. Position 6 is not disabled above but is still reset here.
                        // Changing SelectedIndex raises the list's SelectionChanged event.
                        if(LvEffect.SelectedIndex >= 4)
                        {
                            LvEffect.SelectedIndex = 1;
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                // Nothing is rolled back, so controls changed before a failure keep their new
                // state.
                OutputDebugString("[GladiusII][Lighting][Sync_Checked] Exception: " + exc.Message.ToString());
            }
        }

        /// <summary>
        /// When sync is off, makes the three area checkboxes act as a single choice: checking one
        /// clears the other two and loads that area's stored settings into the shared controls.
        /// Unchecking a box changes nothing but the save button, so all three boxes can end up
        /// unchecked.
        /// </summary>
        private void AreaEffect_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;

                // Testing for false skips both the checked state and the null (indeterminate)
                // state; in sync mode the handler stops here.
                if (CkSync.IsChecked == false)
                {

                    if ((CheckBox)sender == this.CkLogoArea)
                    {
                        if (CkLogoArea.IsChecked == true)
                        {
                            // The other two areas are cleared first, so only the logo stays
                            // checked and a later Effect_SelectionChanged loads the logo settings
                            // alone.
                            CkWheelArea.IsChecked = false;
                            CkBaseArea.IsChecked = false;

                            LoadEffectSettings_Logo();
                        }
                    }
                    else if ((CheckBox)sender == this.CkWheelArea)
                    {
                        if (CkWheelArea.IsChecked == true)
                        {
                            // Same pattern as for the logo: only the wheel area stays checked.
                            CkLogoArea.IsChecked = false;
                            CkBaseArea.IsChecked = false;

                            LoadEffectSettings_Wheel();
                        }
                    }
                    else if ((CheckBox)sender == this.CkBaseArea)
                    {
                        if (CkBaseArea.IsChecked == true)
                        {
                            // Same pattern: only the base area stays checked, and its settings
                            // fill the shared controls.
                            CkLogoArea.IsChecked = false;
                            CkWheelArea.IsChecked = false;

                            LoadEffectSettings_Base();
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                OutputDebugString("[GladiusII][Lighting][AreaEffect_Checked] Exception: " + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Runs when the effect list selection changes. It reloads the stored settings for each
        /// checked area, shows the one settings panel that matches the new position, and then calls
        /// GradientSlider.
        /// </summary>
        private void Effect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;

                // These three checks are independent, not else-if. When several areas are checked,
                // as in sync mode, every matching loader runs, and base, loaded last, sets the
                // shared controls.
                if (CkLogoArea.IsChecked == true)
                {
                    LoadEffectSettings_Logo();
                }

                if (CkWheelArea.IsChecked == true)
                {
                    LoadEffectSettings_Wheel();

                }

                if (CkBaseArea.IsChecked == true)
                {
                    LoadEffectSettings_Base();
                }

                // All seven panels are collapsed first so that at most one stays visible. A
                // SelectedIndex of -1 (no selection) or above 6 leaves all of them collapsed.
                CvStatic.Visibility = System.Windows.Visibility.Collapsed;
                CvBreathing.Visibility = System.Windows.Visibility.Collapsed;
                CvColorCycle.Visibility = System.Windows.Visibility.Collapsed;
                CvReactive.Visibility = System.Windows.Visibility.Collapsed;
                CvWave.Visibility = System.Windows.Visibility.Collapsed;
                CvComet.Visibility = System.Windows.Visibility.Collapsed;
                CvBattery_Mode.Visibility = System.Windows.Visibility.Collapsed;

                // List positions map to panels as 0 static, 1 breathing, 2 color cycle, 3
                // reactive, 4 wave, 5 comet and 6 battery mode. The stored effect index used by
                // the loaders numbers 3 as wave and 4 as reactive, so the two numberings differ
                // for those two entries.
                if (LvEffect.SelectedIndex == 0)
                {
                    CvStatic.Visibility = System.Windows.Visibility.Visible;
                }
                else if (LvEffect.SelectedIndex == 1)
                {
                    CvBreathing.Visibility = System.Windows.Visibility.Visible;
                }
                else if (LvEffect.SelectedIndex == 2)
                {
                    CvColorCycle.Visibility = System.Windows.Visibility.Visible;
                }
                else if (LvEffect.SelectedIndex == 3)
                {
                    CvReactive.Visibility = System.Windows.Visibility.Visible;
                }
                else if (LvEffect.SelectedIndex == 4)
                {
                    CvWave.Visibility = System.Windows.Visibility.Visible;
                }
                else if (LvEffect.SelectedIndex == 5)
                {
                    CvComet.Visibility = System.Windows.Visibility.Visible;
                }
                else if (LvEffect.SelectedIndex == 6)
                {
                    CvBattery_Mode.Visibility = System.Windows.Visibility.Visible;
                }

                // Called on every selection change, after the panel visibility has been settled.
                GradientSlider();

            }
            catch (Exception exc)
            {
                OutputDebugString("[GladiusII][Lighting][Effect_SelectionChanged] Exception: " + exc.Message.ToString());
            }

        }

        /// <summary>
        /// Copies the logo area's stored settings from m_effectInfo into the page controls, and
        /// returns at once if no settings are loaded. The stored effect index picks which group of
        /// brightness radio buttons is set, and for wave and comet also which direction button. The
        /// random flag and the RGB color are applied whatever the effect. The method only writes
        /// controls; it neither reads them nor changes m_effectInfo.
        /// </summary>
        private void LoadEffectSettings_Logo()
        {
            try
            {
                if (m_effectInfo == null) return;

                // The stored effect index means 0 static, 1 breathing, 2 color cycle, 3 wave, 4
                // reactive and 5 comet. Any other value, including 6, sets no brightness or
                // direction button.
                switch (m_effectInfo.iLogoEffectIndex)
                {
                    case 0:
                        // Brightness is stored as a step from 0 to 4, mapped to the 0, 25, 50, 75
                        // and 100 buttons; for example, effect 0 with brightness 3 checks
                        // RBtnStaticBrightness_75. A step outside 0 to 4 leaves the buttons as
                        // they were.
                        if (m_effectInfo.iLogoBrightness == 0)
                        {
                            RBtnStaticBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 1)
                        {
                            RBtnStaticBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 2)
                        {
                            RBtnStaticBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 3)
                        {
                            RBtnStaticBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 4)
                        {
                            RBtnStaticBrightness_100.IsChecked = true;
                        }
                        break;
                    case 1:
                        if (m_effectInfo.iLogoBrightness == 0)
                        {
                            RBtnBreathingBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 1)
                        {
                            RBtnBreathingBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 2)
                        {
                            RBtnBreathingBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 3)
                        {
                            RBtnBreathingBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 4)
                        {
                            RBtnBreathingBrightness_100.IsChecked = true;
                        }
                        break;
                    case 2:
                        if (m_effectInfo.iLogoBrightness == 0)
                        {
                            RBtnColorCycleBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 1)
                        {
                            RBtnColorCycleBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 2)
                        {
                            RBtnColorCycleBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 3)
                        {
                            RBtnColorCycleBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 4)
                        {
                            RBtnColorCycleBrightness_100.IsChecked = true;
                        }
                        break;
                    // Stored index 4 fills the reactive buttons. It appears before case 3, but the
                    // order of cases has no effect on which one matches.
                    case 4:
                        if (m_effectInfo.iLogoBrightness == 0)
                        {
                            RBtnReactiveBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 1)
                        {
                            RBtnReactiveBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 2)
                        {
                            RBtnReactiveBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 3)
                        {
                            RBtnReactiveBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 4)
                        {
                            RBtnReactiveBrightness_100.IsChecked = true;
                        }
                        break;
                    case 3:
                        if (m_effectInfo.iLogoBrightness == 0)
                        {
                            RBtnWaveBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 1)
                        {
                            RBtnWaveBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 2)
                        {
                            RBtnWaveBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 3)
                        {
                            RBtnWaveBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 4)
                        {
                            RBtnWaveBrightness_100.IsChecked = true;
                        }

                        // Direction 0 selects clockwise; any other value, such as 1 or -1, selects
                        // counterclockwise.
                        if (m_effectInfo.iDirection == 0)
                        {
                            RBtnWaveClockwise.IsChecked = true;
                        }
                        else
                        {
                            RBtnWaveCounterclockwise.IsChecked = true;
                        }

                        break;
                    case 5:
                        if (m_effectInfo.iLogoBrightness == 0)
                        {
                            RBtnCometBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 1)
                        {
                            RBtnCometBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 2)
                        {
                            RBtnCometBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 3)
                        {
                            RBtnCometBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iLogoBrightness == 4)
                        {
                            RBtnCometBrightness_100.IsChecked = true;
                        }

                        // Comet reads the same iDirection field as wave, so both effects share one
                        // stored direction.
                        if (m_effectInfo.iDirection == 0)
                        {
                            RBtnCometClockwise.IsChecked = true;
                        }
                        else
                        {
                            RBtnCometCounterclockwise.IsChecked = true;
                        }
                        break;
                }

                // This runs for every effect, not only comet, so loading any area's settings sets
                // the comet color-source buttons from the stored flag.
                if (m_effectInfo.bRandom)
                {
                    RBtnCometRandom.IsChecked = true;
                }
                else
                {
                    RBtnCometColor.IsChecked = true;
                }

                // A color with at least one nonzero channel is written to the static, breathing,
                // reactive and comet controls; the color cycle and wave panels get no color here.
                // Pure black (0,0,0) counts as no stored color and is replaced by a profile
                // default below; for example, (0,0,10) is written as it is.
                if (m_effectInfo.iLogoColorR != 0 || m_effectInfo.iLogoColorG != 0 || m_effectInfo.iLogoColorB != 0)
                {
                    // Only the R control's bDoNotTriggerTextChange is raised. It is set before the
                    // three setValue calls and cleared after them, and the G and B controls' flags
                    // are not touched here.
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorR_Static.setValue(m_effectInfo.iLogoColorR);
                    ucColorG_Static.setValue(m_effectInfo.iLogoColorG);
                    ucColorB_Static.setValue(m_effectInfo.iLogoColorB);
                    ucColorR_Static.bDoNotTriggerTextChange = false;

                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorR_Breathing.setValue(m_effectInfo.iLogoColorR);
                    ucColorG_Breathing.setValue(m_effectInfo.iLogoColorG);
                    ucColorB_Breathing.setValue(m_effectInfo.iLogoColorB);
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;

                    ucColorR_Reactive.bDoNotTriggerTextChange = true;
                    ucColorR_Reactive.setValue(m_effectInfo.iLogoColorR);
                    ucColorG_Reactive.setValue(m_effectInfo.iLogoColorG);
                    ucColorB_Reactive.setValue(m_effectInfo.iLogoColorB);
                    ucColorR_Reactive.bDoNotTriggerTextChange = false;

                    ucColorR_Comet.bDoNotTriggerTextChange = true;
                    ucColorR_Comet.setValue(m_effectInfo.iLogoColorR);
                    ucColorG_Comet.setValue(m_effectInfo.iLogoColorG);
                    ucColorB_Comet.setValue(m_effectInfo.iLogoColorB);
                    ucColorR_Comet.bDoNotTriggerTextChange = false;
                }
                else
                {
                    // The default color depends on the profile selected on MainPage: 0 gives
                    // (255,0,0), 1 gives (255,0,255) and 2 gives (0,0,255). Any other index,
                    // including -1 when no profile is selected, leaves the color controls
                    // unchanged.
                    switch (MainPage.getInstance().LvProfile.SelectedIndex)
                    {
                        case 0:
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
                            break;
                        case 1:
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
                            break;
                        case 2:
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
                            break;
                    }
                }

            }
            catch (Exception exc)
            {
                OutputDebugString("[GladiusII][Lighting][LoadEffectSettings_Logo] Exception: " + exc.Message.ToString());
            }
        }

        /// <summary>
        /// This is the wheel-area counterpart of LoadEffectSettings_Logo. It reads its own effect
        /// index, brightness and color; direction comes from the iDirection field the logo loader
        /// uses.
        /// </summary>
        private void LoadEffectSettings_Wheel()
        {
            try
            {
                if (m_effectInfo == null) return;

                // Reads iMouseWheelEffectIndex with the same numbering as the logo loader, so 3
                // fills the wave controls and 4 the reactive controls.
                switch (m_effectInfo.iMouseWheelEffectIndex)
                {
                    case 0:
                        // Steps 0 to 4 of iMouseWheelBrightness map to the 0 to 100 buttons; for
                        // example, effect 2 with step 4 checks RBtnColorCycleBrightness_100. Other
                        // steps change nothing.
                        if (m_effectInfo.iMouseWheelBrightness == 0)
                        {
                            RBtnStaticBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 1)
                        {
                            RBtnStaticBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 2)
                        {
                            RBtnStaticBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 3)
                        {
                            RBtnStaticBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 4)
                        {
                            RBtnStaticBrightness_100.IsChecked = true;
                        }
                        break;
                    case 1:
                        if (m_effectInfo.iMouseWheelBrightness == 0)
                        {
                            RBtnBreathingBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 1)
                        {
                            RBtnBreathingBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 2)
                        {
                            RBtnBreathingBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 3)
                        {
                            RBtnBreathingBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 4)
                        {
                            RBtnBreathingBrightness_100.IsChecked = true;
                        }
                        break;
                    case 2:
                        if (m_effectInfo.iMouseWheelBrightness == 0)
                        {
                            RBtnColorCycleBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 1)
                        {
                            RBtnColorCycleBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 2)
                        {
                            RBtnColorCycleBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 3)
                        {
                            RBtnColorCycleBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 4)
                        {
                            RBtnColorCycleBrightness_100.IsChecked = true;
                        }
                        break;
                    // As in the logo loader, stored index 4 is the reactive effect, although
                    // Effect_SelectionChanged shows the reactive panel at list position 3.
                    case 4:
                        if (m_effectInfo.iMouseWheelBrightness == 0)
                        {
                            RBtnReactiveBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 1)
                        {
                            RBtnReactiveBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 2)
                        {
                            RBtnReactiveBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 3)
                        {
                            RBtnReactiveBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 4)
                        {
                            RBtnReactiveBrightness_100.IsChecked = true;
                        }
                        break;
                    case 3:
                        if (m_effectInfo.iMouseWheelBrightness == 0)
                        {
                            RBtnWaveBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 1)
                        {
                            RBtnWaveBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 2)
                        {
                            RBtnWaveBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 3)
                        {
                            RBtnWaveBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 4)
                        {
                            RBtnWaveBrightness_100.IsChecked = true;
                        }

                        // Logo and wheel read the same iDirection, so for one m_effectInfo either
                        // loader sets the same wave direction button.
                        if (m_effectInfo.iDirection == 0)
                        {
                            RBtnWaveClockwise.IsChecked = true;
                        }
                        else
                        {
                            RBtnWaveCounterclockwise.IsChecked = true;
                        }

                        break;
                    case 5:
                        if (m_effectInfo.iMouseWheelBrightness == 0)
                        {
                            RBtnCometBrightness_0.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 1)
                        {
                            RBtnCometBrightness_25.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 2)
                        {
                            RBtnCometBrightness_50.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 3)
                        {
                            RBtnCometBrightness_75.IsChecked = true;
                        }
                        else if (m_effectInfo.iMouseWheelBrightness == 4)
                        {
                            RBtnCometBrightness_100.IsChecked = true;
                        }

                        // Comet direction also comes from the shared iDirection field, so it
                        // matches the wave direction set by either loader.
                        if (m_effectInfo.iDirection == 0)
                        {
                            RBtnCometClockwise.IsChecked = true;
                        }
                        else
                        {
                            RBtnCometCounterclockwise.IsChecked = true;
                        }
                        break;
                }

                // bRandom is shared with the logo loader, so the comet color-source buttons do not
                // differ between the two areas.
                if (m_effectInfo.bRandom)
                {
                    RBtnCometRandom.IsChecked = true;
                }
                else
                {
                    RBtnCometColor.IsChecked = true;
                }

                // Same rule as for the logo: a black wheel color (0,0,0) is treated as unset and
                // falls through to the profile defaults, while any nonzero channel is written to
                // the four color panels as stored.
                if (m_effectInfo.iMouseWheelColorR != 0 || m_effectInfo.iMouseWheelColorG != 0 || m_effectInfo.iMouseWheelColorB != 0)
                {
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorR_Static.setValue(m_effectInfo.iMouseWheelColorR);
                    ucColorG_Static.setValue(m_effectInfo.iMouseWheelColorG);
                    ucColorB_Static.setValue(m_effectInfo.iMouseWheelColorB);
                    ucColorR_Static.bDoNotTriggerTextChange = false;

                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorR_Breathing.setValue(m_effectInfo.iMouseWheelColorR);
                    ucColorG_Breathing.setValue(m_effectInfo.iMouseWheelColorG);
                    ucColorB_Breathing.setValue(m_effectInfo.iMouseWheelColorB);
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;

                    ucColorR_Reactive.bDoNotTriggerTextChange = true;
                    ucColorR_Reactive.setValue(m_effectInfo.iMouseWheelColorR);
                    ucColorG_Reactive.setValue(m_effectInfo.iMouseWheelColorG);
                    ucColorB_Reactive.setValue(m_effectInfo.iMouseWheelColorB);
                    ucColorR_Reactive.bDoNotTriggerTextChange = false;

                    ucColorR_Comet.bDoNotTriggerTextChange = true;
                    ucColorR_Comet.setValue(m_effectInfo.iMouseWheelColorR);
                    ucColorG_Comet.setValue(m_effectInfo.iMouseWheelColorG);
                    ucColorB_Comet.setValue(m_effectInfo.iMouseWheelColorB);
                    ucColorR_Comet.bDoNotTriggerTextChange = false;
                }
                else
                {
                    // These profile defaults are the same as the logo loader's, so a logo area and
                    // a wheel area that both lack a stored color show the same color for a given
                    // profile.
                    switch (MainPage.getInstance().LvProfile.SelectedIndex)
                    {
                        case 0:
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
                            break;
                        case 1:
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
                            break;
                        case 2:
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
                            break;
                    }
                }

            }
            catch (Exception exc)
            {
                OutputDebugString("[GladiusII][Lighting][LoadEffectSettings_Wheel] Exception: " + exc.Message.ToString());
            }
        }
    }
}
