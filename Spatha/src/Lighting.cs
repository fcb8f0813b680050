/*
 * Handles the lighting page: preset colour buttons, the sync and per-area checkboxes, and the
 * effect combo box, plus loading one stored settings array into the effect panels. Checking an
 * area picks its array (Logo, Scroll or Side), copies that array's element 1 into
 * cbEffect.SelectedIndex, and then runs the matching loader. A change of effect sends control to
 * the loader for the checked area and shows the one canvas for the selected index. The loaders
 * read cbEffect.SelectedIndex, so the index must be set before they run. Every handler except
 * ColorButton_Click catches exceptions and logs them through OutputDebugString.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Effects;
using System.Windows.Interop;
using Spatha;

namespace Spatha
{
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Fills one effect's R, G and B inputs with a pure red, green or blue preset, chosen by
        /// which button raised the event. It then refreshes the HSL state, or the colour-cycle
        /// state for the ColorCycle buttons. A sender that matches none of the twelve buttons
        /// changes nothing. There is no try/catch here, so a sender that is not a Button makes the
        /// cast throw to the caller.
        /// </summary>
        private void ColorButton_Click(object sender, EventArgs e)
        {
            // Each branch compares the sender by reference against one preset button, so only the
            // first match runs.
            if ((Button)sender == BtnStaticRed)
            {
                // The flag is raised on the R control only, before all three writes, and lowered
                // after the third. The G and B controls get no such flag.
                UcStaticColorR.bDoNotTriggerTextChange = true;
                UcStaticColorR.setValue(255);
                UcStaticColorG.setValue(0);
                UcStaticColorB.setValue(0);
                UcStaticColorR.bDoNotTriggerTextChange = false;
                // The HSL state is fed the same triple that was just written to the inputs, so the
                // two views agree: red gives 255, 0, 0 to both.
                SetHSLParamsFromRGB(255, 0, 0);
            }
            else if ((Button)sender == BtnStaticGreen)
            {
                UcStaticColorR.bDoNotTriggerTextChange = true;
                UcStaticColorR.setValue(0);
                UcStaticColorG.setValue(255);
                UcStaticColorB.setValue(0);
                UcStaticColorR.bDoNotTriggerTextChange = false;
                SetHSLParamsFromRGB(0, 255, 0);
            }
            else if ((Button)sender == BtnStaticBlue)
            {
                UcStaticColorR.bDoNotTriggerTextChange = true;
                UcStaticColorR.setValue(0);
                UcStaticColorG.setValue(0);
                UcStaticColorB.setValue(255);
                UcStaticColorR.bDoNotTriggerTextChange = false;
                SetHSLParamsFromRGB(0, 0, 255);
            }
            else if ((Button)sender == BtnBreathingRed)
            {
                // The Breathing presets repeat the Static pattern on the Breathing inputs.
                UcBreathingColorR.bDoNotTriggerTextChange = true;
                UcBreathingColorR.setValue(255);
                UcBreathingColorG.setValue(0);
                UcBreathingColorB.setValue(0);
                UcBreathingColorR.bDoNotTriggerTextChange = false;
                SetHSLParamsFromRGB(255, 0, 0);
            }
            else if ((Button)sender == BtnBreathingGreen)
            {
                UcBreathingColorR.bDoNotTriggerTextChange = true;
                UcBreathingColorR.setValue(0);
                UcBreathingColorG.setValue(255);
                UcBreathingColorB.setValue(0);
                UcBreathingColorR.bDoNotTriggerTextChange = false;
                SetHSLParamsFromRGB(0, 255, 0);
            }
            else if ((Button)sender == BtnBreathingBlue)
            {
                UcBreathingColorR.bDoNotTriggerTextChange = true;
                UcBreathingColorR.setValue(0);
                UcBreathingColorG.setValue(0);
                UcBreathingColorB.setValue(255);
                UcBreathingColorR.bDoNotTriggerTextChange = false;
                SetHSLParamsFromRGB(0, 0, 255);
            }
            else if ((Button)sender == BtnColorCycleRed)
            {
                // The ColorCycle presets write their own inputs and then call
                // ColorCycleCustomSetting with the triple instead of SetHSLParamsFromRGB.
                UcColorCycleColorR.bDoNotTriggerTextChange = true;
                UcColorCycleColorR.setValue(255);
                UcColorCycleColorG.setValue(0);
                UcColorCycleColorB.setValue(0);
                UcColorCycleColorR.bDoNotTriggerTextChange = false;
                ColorCycleCustomSetting(255, 0, 0);
            }
            else if ((Button)sender == BtnColorCycleGreen)
            {
                UcColorCycleColorR.bDoNotTriggerTextChange = true;
                UcColorCycleColorR.setValue(0);
                UcColorCycleColorG.setValue(255);
                UcColorCycleColorB.setValue(0);
                UcColorCycleColorR.bDoNotTriggerTextChange = false;
                ColorCycleCustomSetting(0, 255, 0);
            }
            else if ((Button)sender == BtnColorCycleBlue)
            {
                UcColorCycleColorR.bDoNotTriggerTextChange = true;
                UcColorCycleColorR.setValue(0);
                UcColorCycleColorG.setValue(0);
                UcColorCycleColorB.setValue(255);
                UcColorCycleColorR.bDoNotTriggerTextChange = false;
                ColorCycleCustomSetting(0, 0, 255);
            }
            else if ((Button)sender == BtnReactiveRed)
            {
                // In the Reactive branches, SetHSLParamsFromRGB runs while the R control's flag is
                // still raised; in the other branches it runs after the flag is lowered.
                UcReactiveColorR.bDoNotTriggerTextChange = true;
                UcReactiveColorR.setValue(255);
                UcReactiveColorG.setValue(0);
                UcReactiveColorB.setValue(0);
                SetHSLParamsFromRGB(255, 0, 0);
                UcReactiveColorR.bDoNotTriggerTextChange = false;
            }
            else if ((Button)sender == BtnReactiveGreen)
            {
                UcReactiveColorR.bDoNotTriggerTextChange = true;
                UcReactiveColorR.setValue(0);
                UcReactiveColorG.setValue(255);
                UcReactiveColorB.setValue(0);
                SetHSLParamsFromRGB(0, 255, 0);
                UcReactiveColorR.bDoNotTriggerTextChange = false;
            }
            else if ((Button)sender == BtnReactiveBlue)
            {
                UcReactiveColorR.bDoNotTriggerTextChange = true;
                UcReactiveColorR.setValue(0);
                UcReactiveColorG.setValue(0);
                UcReactiveColorB.setValue(255);
                SetHSLParamsFromRGB(0, 0, 255);
                UcReactiveColorR.bDoNotTriggerTextChange = false;
            }
        }

        /// <summary>
        /// Reacts to the sync checkbox. When sync is on, all three areas are checked and locked,
        /// and every area loader runs. When it is off, the areas return to Logo-only and unlocked.
        /// Any other sender only enables Save.
        /// </summary>
        private void Sync_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Save is enabled before the sender test, so any checkbox routed here marks the
                // page as changed.
                BtnSave.IsEnabled = true;
                if ((CheckBox)sender == CkSync)
                {
                    // IsChecked is a nullable bool. The else branch therefore covers both false
                    // and the indeterminate null state.
                    if (CkSync.IsChecked == true && CkSync.IsChecked != null)
                    {
                        CkLogoArea.IsChecked = true;
                        CkBaseArea.IsChecked = true;
                        CkWheelArea.IsChecked = true;
                        // The area boxes are disabled so that, while syncing, the user cannot
                        // uncheck a single area.
                        CkLogoArea.IsEnabled = false;
                        CkBaseArea.IsEnabled = false;
                        CkWheelArea.IsEnabled = false;
                        // The loaders run in the order Logo, Wheel, Base, each one reading the
                        // current cbEffect.SelectedIndex.
                        LoadEffectSettings_Logo();
                        LoadEffectSettings_Wheel();
                        LoadEffectSettings_Base();
                    }
                    else
                    {
                        // Turning sync off always falls back to the Logo area alone and does not
                        // run any loader.
                        CkLogoArea.IsChecked = true;
                        CkBaseArea.IsChecked = false;
                        CkWheelArea.IsChecked = false;
                        CkLogoArea.IsEnabled = true;
                        CkBaseArea.IsEnabled = true;
                        CkWheelArea.IsEnabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][Sync_Checked] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Keeps the three area checkboxes mutually exclusive while sync is off. Checking one area
        /// clears the other two, copies that area's stored effect index into the combo box, and
        /// loads its settings. Unchecking an area does nothing here.
        /// </summary>
        private void AreaEffect_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // This is a strict comparison with false, so an indeterminate (null) sync box also
                // skips all area handling.
                if (CkSync.IsChecked == false)
                {
                    if ((CheckBox)sender == CkLogoArea)
                    {
                        if (CkLogoArea.IsChecked == true && CkLogoArea.IsChecked != null)
                        {
                            // The other two areas are cleared before SelectedIndex is set. Any
                            // handling raised by that assignment therefore already sees only this
                            // area checked.
                            CkWheelArea.IsChecked = false;
                            CkBaseArea.IsChecked = false;
                            // Element 1 of each area array holds the effect index, on the same 0–5
                            // scale as cbEffect. For example, Logo[1] = 2 selects ColorCycle.
                            cbEffect.SelectedIndex = Logo[1];
                            LoadEffectSettings_Logo();
                        }

                    }
                    else if ((CheckBox)sender == CkWheelArea)
                    {
                        if (CkWheelArea.IsChecked == true && CkWheelArea.IsChecked != null)
                        {
                            CkLogoArea.IsChecked = false;
                            CkBaseArea.IsChecked = false;
                            // The Wheel checkbox reads its effect from the array named Scroll, and
                            // the Base checkbox (below) reads from Side.
                            cbEffect.SelectedIndex = Scroll[1];
                            LoadEffectSettings_Wheel();
                        }
                    }
                    else if ((CheckBox)sender == CkBaseArea)
                    {
                        if (CkBaseArea.IsChecked == true && CkBaseArea.IsChecked != null)
                        {
                            CkLogoArea.IsChecked = false;
                            CkWheelArea.IsChecked = false;
                            cbEffect.SelectedIndex = Side[1];
                            LoadEffectSettings_Base();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][AreaEffect_Checked] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// On a new effect selection, reloads the checked area's stored settings for that effect,
        /// shows only the matching canvas, and refreshes the gradient slider. Save is enabled
        /// first.
        /// </summary>
        private void cbEffect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // The loader sees the new SelectedIndex. It fills the controls from the data of
                // the checked area, with Logo taking precedence.
                if (CkLogoArea.IsChecked == true)
                {
                    LoadEffectSettings_Logo();
                }
                else if (CkWheelArea.IsChecked == true)
                {
                    LoadEffectSettings_Wheel();
                }
                else if (CkBaseArea.IsChecked == true)
                {
                    LoadEffectSettings_Base();
                }
                else
                {
                    // With no area checked, the Logo data is loaded, as it is when Logo is
                    // checked.
                    LoadEffectSettings_Logo();
                }
                // Everything is hidden first, including the random colour circle, so exactly one
                // canvas ends up visible for indices 0–5. This handler never shows the circle
                // again.
                CvStatic.Visibility = CvBreathing.Visibility = CvColorCycle.Visibility = CvRandom.Visibility = CvReactive.Visibility = CvPower.Visibility = UcRandomColorPicker.CircleRGB.Visibility = Visibility.Hidden;
                // Indices 0–5 map to Static, Breathing, ColorCycle, Random, Reactive and Power.
                // Index 6, which the Logo loader treats as ColorCycle, or -1 for no selection,
                // leaves every canvas hidden.
                if (cbEffect.SelectedIndex == 0)
                {
                    CvStatic.Visibility = Visibility.Visible;
                }
                else if (cbEffect.SelectedIndex == 1)
                {
                    CvBreathing.Visibility = Visibility.Visible;
                }
                else if (cbEffect.SelectedIndex == 2)
                {
                    CvColorCycle.Visibility = Visibility.Visible;
                }
                else if (cbEffect.SelectedIndex == 3)
                {
                    CvRandom.Visibility = Visibility.Visible;
                }
                else if (cbEffect.SelectedIndex == 4)
                {
                    CvReactive.Visibility = Visibility.Visible;
                }
                else if (cbEffect.SelectedIndex == 5)
                {
                    CvPower.Visibility = Visibility.Visible;
                }
                // GradientSlider runs after the panels have been switched and the loader has
                // filled them.
                GradientSlider();
            }
            catch (Exception ex)
            {
                // This handler's log tag uses a different prefix from the others in this class.
                OutputDebugString("[TUFMS][Lighting][Effect_SelectionChanged] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Copies the Logo array into the controls of the effect currently selected in cbEffect.
        /// Element 4 is the wired brightness level and element 5 the wireless level, both 0–4.
        /// Elements 6–8 are the static colour, 9–14 two breathing colours, 15–50 twelve
        /// colour-cycle colours, and 51–53 the reactive colour. A full pass reads up to index 53,
        /// so the array needs at least 54 elements.
        /// </summary>
        private void LoadEffectSettings_Logo()
        {
            try
            {
                // A null array returns at once, before GradientSlider, so the controls keep
                // whatever they showed before.
                if (Logo == null) { return; }
                // The switch uses the combo box's index, not Logo[1]. A user can therefore view
                // one effect's stored fields while another effect is saved. An index of -1 matches
                // no case and still reaches the colour block below.
                switch (cbEffect.SelectedIndex)
                {
                    // Brightness levels 0–4 pick the 0, 25, 50, 75 or 100 radio button. For
                    // example, Logo[4] = 3 checks the wired 75 button. A level outside 0–4 leaves
                    // the radio buttons as they were.
                    case 0:
                        //Static
                        if (Logo[4] == 0)
                        {
                            RBtnStaticBrightness_Wire_0.IsChecked = true;
                        }
                        else if (Logo[4] == 1)
                        {
                            RBtnStaticBrightness_Wire_25.IsChecked = true;
                        }
                        else if (Logo[4] == 2)
                        {
                            RBtnStaticBrightness_Wire_50.IsChecked = true;
                        }
                        else if (Logo[4] == 3)
                        {
                            RBtnStaticBrightness_Wire_75.IsChecked = true;
                        }
                        else if (Logo[4] == 4)
                        {
                            RBtnStaticBrightness_Wire_100.IsChecked = true;
                        }

                        if (Logo[5] == 0)
                        {
                            RBtnStaticBrightness_Wireless_0.IsChecked = true;
                        }
                        else if (Logo[5] == 1)
                        {
                            RBtnStaticBrightness_Wireless_25.IsChecked = true;
                        }
                        else if (Logo[5] == 2)
                        {
                            RBtnStaticBrightness_Wireless_50.IsChecked = true;
                        }
                        else if (Logo[5] == 3)
                        {
                            RBtnStaticBrightness_Wireless_75.IsChecked = true;
                        }
                        else if (Logo[5] == 4)
                        {
                            RBtnStaticBrightness_Wireless_100.IsChecked = true;
                        }


                        // Alpha is fixed at 255. If the element type is wider than byte, the
                        // default unchecked cast keeps the low 8 bits, so 300 becomes 44.
                        S1_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[6], (byte)Logo[7], (byte)Logo[8]));
                        // The HSL state follows the static colour, without the byte truncation
                        // applied to the swatch.
                        SetHSLParamsFromRGB(Convert.ToInt32(Logo[6]), Convert.ToInt32(Logo[7]), Convert.ToInt32(Logo[8]));
                        break;

                    case 1:
                        //Breathing
                        if (Logo[4] == 0)
                        {
                            RBtnBreathingBrightness_Wire_0.IsChecked = true;
                        }
                        else if (Logo[4] == 1)
                        {
                            RBtnBreathingBrightness_Wire_25.IsChecked = true;
                        }
                        else if (Logo[4] == 2)
                        {
                            RBtnBreathingBrightness_Wire_50.IsChecked = true;
                        }
                        else if (Logo[4] == 3)
                        {
                            RBtnBreathingBrightness_Wire_75.IsChecked = true;
                        }
                        else if (Logo[4] == 4)
                        {
                            RBtnBreathingBrightness_Wire_100.IsChecked = true;
                        }

                        if (Logo[5] == 0)
                        {
                            RBtnBreathingBrightness_Wireless_0.IsChecked = true;
                        }
                        else if (Logo[5] == 1)
                        {
                            RBtnBreathingBrightness_Wireless_25.IsChecked = true;
                        }
                        else if (Logo[5] == 2)
                        {
                            RBtnBreathingBrightness_Wireless_50.IsChecked = true;
                        }
                        else if (Logo[5] == 3)
                        {
                            RBtnBreathingBrightness_Wireless_75.IsChecked = true;
                        }
                        else if (Logo[5] == 4)
                        {
                            RBtnBreathingBrightness_Wireless_100.IsChecked = true;
                        }

                        // The first breathing swatch is selected, and HSL follows its colour
                        // (elements 9–11). The second colour (12–14) only sets its swatch.
                        RBtn_B1.IsChecked = true;
                        RBtn_B1.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[9], (byte)Logo[10], (byte)Logo[11]));
                        RBtn_B2.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[12], (byte)Logo[13], (byte)Logo[14]));
                        SetHSLParamsFromRGB(Convert.ToInt32(Logo[9]), Convert.ToInt32(Logo[10]), Convert.ToInt32(Logo[11]));
                        break;

                    case 2:
                    // Index 6 shares the ColorCycle loading path with index 2.
                    case 6:
                        //ColorCycle
                        if (Logo[4] == 0)
                        {
                            RBtnColorCycleBrightness_Wire_0.IsChecked = true;
                        }
                        else if (Logo[4] == 1)
                        {
                            RBtnColorCycleBrightness_Wire_25.IsChecked = true;
                        }
                        else if (Logo[4] == 2)
                        {
                            RBtnColorCycleBrightness_Wire_50.IsChecked = true;
                        }
                        else if (Logo[4] == 3)
                        {
                            RBtnColorCycleBrightness_Wire_75.IsChecked = true;
                        }
                        else if (Logo[4] == 4)
                        {
                            RBtnColorCycleBrightness_Wire_100.IsChecked = true;
                        }

                        if (Logo[5] == 0)
                        {
                            RBtnColorCycleBrightness_Wireless_0.IsChecked = true;
                        }
                        else if (Logo[5] == 1)
                        {
                            RBtnColorCycleBrightness_Wireless_25.IsChecked = true;
                        }
                        else if (Logo[5] == 2)
                        {
                            RBtnColorCycleBrightness_Wireless_50.IsChecked = true;
                        }
                        else if (Logo[5] == 3)
                        {
                            RBtnColorCycleBrightness_Wireless_75.IsChecked = true;
                        }
                        else if (Logo[5] == 4)
                        {
                            RBtnColorCycleBrightness_Wireless_100.IsChecked = true;
                        }

                        // The twelve swatches take consecutive triples: Cn uses elements 15 +
                        // 3(n−1) to 17 + 3(n−1). For example, C12 uses 48–50. C1 is selected.
                        C1_color.IsChecked = true;
                        C1_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[15], (byte)Logo[16], (byte)Logo[17]));
                        C2_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[18], (byte)Logo[19], (byte)Logo[20]));
                        C3_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[21], (byte)Logo[22], (byte)Logo[23]));
                        C4_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[24], (byte)Logo[25], (byte)Logo[26]));
                        C5_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[27], (byte)Logo[28], (byte)Logo[29]));
                        C6_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[30], (byte)Logo[31], (byte)Logo[32]));
                        C7_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[33], (byte)Logo[34], (byte)Logo[35]));
                        C8_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[36], (byte)Logo[37], (byte)Logo[38]));
                        C9_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[39], (byte)Logo[40], (byte)Logo[41]));
                        C10_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[42], (byte)Logo[43], (byte)Logo[44]));
                        C11_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[45], (byte)Logo[46], (byte)Logo[47]));
                        C12_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[48], (byte)Logo[49], (byte)Logo[50]));

                        // The whole array is passed on, so LoadColorCycleData reads its own
                        // elements from the same layout.
                        LoadColorCycleData(Logo);
                        break;

                    case 4:
                        //Reactive
                        if (Logo[4] == 0)
                        {
                            RBtnReactiveBrightness_Wire_0.IsChecked = true;
                        }
                        else if (Logo[4] == 1)
                        {
                            RBtnReactiveBrightness_Wire_25.IsChecked = true;
                        }
                        else if (Logo[4] == 2)
                        {
                            RBtnReactiveBrightness_Wire_50.IsChecked = true;
                        }
                        else if (Logo[4] == 3)
                        {
                            RBtnReactiveBrightness_Wire_75.IsChecked = true;
                        }
                        else if (Logo[4] == 4)
                        {
                            RBtnReactiveBrightness_Wire_100.IsChecked = true;
                        }

                        if (Logo[5] == 0)
                        {
                            RBtnReactiveBrightness_Wireless_0.IsChecked = true;
                        }
                        else if (Logo[5] == 1)
                        {
                            RBtnReactiveBrightness_Wireless_25.IsChecked = true;
                        }
                        else if (Logo[5] == 2)
                        {
                            RBtnReactiveBrightness_Wireless_50.IsChecked = true;
                        }
                        else if (Logo[5] == 3)
                        {
                            RBtnReactiveBrightness_Wireless_75.IsChecked = true;
                        }
                        else if (Logo[5] == 4)
                        {
                            RBtnReactiveBrightness_Wireless_100.IsChecked = true;
                        }

                        // The Reactive case sets only its swatch; HSL is not updated here.
                        R1_color.Background = new SolidColorBrush(Color.FromArgb(255, (byte)Logo[51], (byte)Logo[52], (byte)Logo[53]));
                        break;

                    // Random and Power store no colours, so these cases set brightness only.
                    case 3:
                        // Random
                        if (Logo[4] == 0)
                        {
                            RBtnRandomBrightness_Wire_0.IsChecked = true;
                        }
                        else if (Logo[4] == 1)
                        {
                            RBtnRandomBrightness_Wire_25.IsChecked = true;
                        }
                        else if (Logo[4] == 2)
                        {
                            RBtnRandomBrightness_Wire_50.IsChecked = true;
                        }
                        else if (Logo[4] == 3)
                        {
                            RBtnRandomBrightness_Wire_75.IsChecked = true;
                        }
                        else if (Logo[4] == 4)
                        {
                            RBtnRandomBrightness_Wire_100.IsChecked = true;
                        }

                        if (Logo[5] == 0)
                        {
                            RBtnRandomBrightness_Wireless_0.IsChecked = true;
                        }
                        else if (Logo[5] == 1)
                        {
                            RBtnRandomBrightness_Wireless_25.IsChecked = true;
                        }
                        else if (Logo[5] == 2)
                        {
                            RBtnRandomBrightness_Wireless_50.IsChecked = true;
                        }
                        else if (Logo[5] == 3)
                        {
                            RBtnRandomBrightness_Wireless_75.IsChecked = true;
                        }
                        else if (Logo[5] == 4)
                        {
                            RBtnRandomBrightness_Wireless_100.IsChecked = true;
                        }
                        break;

                    case 5:
                        // Power
                        if (Logo[4] == 0)
                        {
                            RBtnPowerBrightness_Wire_0.IsChecked = true;
                        }
                        else if (Logo[4] == 1)
                        {
                            RBtnPowerBrightness_Wire_25.IsChecked = true;
                        }
                        else if (Logo[4] == 2)
                        {
                            RBtnPowerBrightness_Wire_50.IsChecked = true;
                        }
                        else if (Logo[4] == 3)
                        {
                            RBtnPowerBrightness_Wire_75.IsChecked = true;
                        }
                        else if (Logo[4] == 4)
                        {
                            RBtnPowerBrightness_Wire_100.IsChecked = true;
                        }

                        if (Logo[5] == 0)
                        {
                            RBtnPowerBrightness_Wireless_0.IsChecked = true;
                        }
                        else if (Logo[5] == 1)
                        {
                            RBtnPowerBrightness_Wireless_25.IsChecked = true;
                        }
                        else if (Logo[5] == 2)
                        {
                            RBtnPowerBrightness_Wireless_50.IsChecked = true;
                        }
                        else if (Logo[5] == 3)
                        {
                            RBtnPowerBrightness_Wireless_75.IsChecked = true;
                        }
                        else if (Logo[5] == 4)
                        {
                            RBtnPowerBrightness_Wireless_100.IsChecked = true;
                        }
                        break;

                }

                // The numeric inputs are overwritten only if a static, breathing or first
                // colour-cycle component (elements 6–17) is non-zero, or if the stored effect is
                // Random (3) or Power (5). For example, with Logo[1] = 0 and elements 6–17 all
                // zero, the inputs keep their previous values. The reactive colour at 51–53 does
                // not affect this test.
                if (Logo[6] != 0 || Logo[7] != 0 || Logo[8] != 0 || Logo[9] != 0 || Logo[10] != 0 || Logo[11] != 0 || Logo[12] != 0 || Logo[13] != 0 || Logo[14] != 0 || Logo[15] != 0 || Logo[16] != 0 || Logo[17] != 0 || Logo[1] == 3 || Logo[1] == 5) 
                {
                    // All four inputs are refreshed whatever the selected effect is. The Breathing
                    // inputs get only the first breathing colour, and the ColorCycle inputs only
                    // the first cycle colour.
                    UcStaticColorR.bDoNotTriggerTextChange = true;
                    UcStaticColorR.setValue((int)Logo[6]);
                    UcStaticColorG.setValue((int)Logo[7]);
                    UcStaticColorB.setValue((int)Logo[8]);
                    UcStaticColorR.bDoNotTriggerTextChange = false;

                    UcBreathingColorR.bDoNotTriggerTextChange = true;
                    UcBreathingColorR.setValue((int)Logo[9]);
                    UcBreathingColorG.setValue((int)Logo[10]);
                    UcBreathingColorB.setValue((int)Logo[11]);
                    UcBreathingColorR.bDoNotTriggerTextChange = false;

                    UcColorCycleColorR.bDoNotTriggerTextChange = true;
                    UcColorCycleColorR.setValue((int)Logo[15]);
                    UcColorCycleColorG.setValue((int)Logo[16]);
                    UcColorCycleColorB.setValue((int)Logo[17]);
                    UcColorCycleColorR.bDoNotTriggerTextChange = false;

                    UcReactiveColorR.bDoNotTriggerTextChange = true;
                    // The reactive inputs read elements 51–53, the same triple used for the R1
                    // swatch.
                    UcReactiveColorR.setValue((int)Logo[51]);
                    UcReactiveColorG.setValue((int)Logo[52]);
                    UcReactiveColorB.setValue((int)Logo[53]);
                    UcReactiveColorR.bDoNotTriggerTextChange = false;
                }

                // GradientSlider runs after the brightness buttons, swatches and inputs are
                // filled.
                GradientSlider();
            }

            catch (Exception ex)
            {
                // An exception, for example from an array shorter than 54 elements, is logged
                // after the controls written up to that point have already changed. The remaining
                // controls are left as they were, and GradientSlider does not run.
                OutputDebugString("[Spatha][Lighting][LoadEffectSettings_Logo] Exception: " + ex.Message.ToString());
            }
        }
    }
}
