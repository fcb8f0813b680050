/*
 * Handles the fifteen preset color buttons of five lighting sections (Static, Breathing, Comet,
 * Reactive and Battery_Mode), each offering red, green and blue, through one click handler. Every
 * branch follows the same sequence. It raises the section's R-field flag and writes the preset
 * into six fields, three RGB and three HSL. It sets that section's saturation and brightness
 * sliders, passes the picker's HSLtoRGB result through SetHSLParamsFromRGB and calls
 * GradientSlider. It then reads the RGB fields back to decide whether the saturation slider and
 * the color picker are usable, and finally lowers the flag.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace P703
{
    /// <summary>
    /// User control to define all lighting parameters
    /// </summary>
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Selects the branch by comparing the sender, cast with as, against each preset button
        /// field in turn, so the first match wins. A sender equal to none of the fifteen buttons
        /// passes through the whole chain and changes nothing.
        /// </summary>
        private void ColorButton_Click(object sender, EventArgs e)
        {
            // Static red preset. Red is written as RGB 255, 0, 0 and as HSL hue 0, saturation 1,
            // lightness 0.5, which is the same color in both models, so the six fields agree from
            // the start.
            if (sender as Button == BtnStaticRed)
            {
                // The flag is raised on the R field only, before any field is written, and is
                // lowered only after the enable logic at the end of the branch. The G, B, H, S and
                // L fields are written without any flag being touched on them.
                ucColorR_Static.bDoNotTriggerTextChange = true;

                // All three RGB channels are written before the three HSL values. Each channel
                // must be written, even a zero, because the previous color's values would
                // otherwise remain.
                ucColorR_Static.setValue(255);
                ucColorG_Static.setValue(0);
                ucColorB_Static.setValue(0);
                ucColorH_Static.setValue(0);
                ucColorS_Static.setValue(1);
                ucColorL_Static.setValue(0.5);

                // The saturation and brightness sliders receive the same 1 and 0.5 written to the
                // S and L fields, so the sliders and the text fields show one color.
                slider_S.Value = 1;
                slider_B.Value = 0.5;
                // HSLtoRGB gets the same 1 and 0.5 and no hue. Its R, G and B components go
                // through Convert.ToInt32 before reaching SetHSLParamsFromRGB. If the components
                // are doubles, that conversion rounds to the nearest integer and sends exact
                // halves to the even neighbour, so 127.5 becomes 128.
                ColorElements c = ucColorPicker_Static.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(c.R), Convert.ToInt32(c.G), Convert.ToInt32(c.B));

                // GradientSlider takes no arguments and runs only after the fields and both
                // sliders hold the preset, so anything it reads from them sees the new color.
                GradientSlider();
                // The enable state comes from the values read back with getValue rather than from
                // the preset constants. It therefore reflects whatever the preceding calls left in
                // the fields. Because && binds tighter than ||, the test means "all three are 255,
                // or all three are 0", which covers pure white and pure black.
                if (ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255 || ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0)
                {
                    // For white or black, the saturation slider and the picker are both disabled
                    // and the picker's circle marker is hidden.
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Any color other than pure white or pure black re-enables the saturation
                    // slider, even if an earlier preset or edit had disabled it.
                    slider_S.IsEnabled = true;
                    // A gray has three equal channels that are neither all 0 nor all 255, for
                    // example 128, 128, 128. It keeps the saturation slider usable but disables
                    // the picker and hides its circle.
                    if (ucColorR_Static.getValue() == ucColorG_Static.getValue() && ucColorG_Static.getValue() == ucColorB_Static.getValue())
                    {
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // A color with unequal channels lands here. If the preset's 255, 0, 0 is
                        // still in the fields, both tests above fail and the picker is enabled
                        // with its circle shown.
                        ucColorPicker_Static.IsEnabled = true;
                        ucColorPicker_Static.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // The flag is lowered last, after every field, slider and picker state has been
                // written, so it stays raised through the whole update.
                ucColorR_Static.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnStaticGreen)
            {
                // Static green preset. Green is RGB 0, 255, 0 and HSL hue 120; saturation 1 and
                // lightness 0.5 are the same as for red.
                ucColorR_Static.bDoNotTriggerTextChange = true;

                // Only the channel at 255 and the hue differ from the red branch. The zeros still
                // have to be written so that the earlier channels are cleared.
                ucColorR_Static.setValue(0);
                ucColorG_Static.setValue(255);
                ucColorB_Static.setValue(0);
                ucColorH_Static.setValue(120);
                ucColorS_Static.setValue(1);
                ucColorL_Static.setValue(0.5);

                // The sliders get the same 1 and 0.5 as in the red branch, because all three
                // presets share full saturation and half lightness.
                slider_S.Value = 1;
                slider_B.Value = 0.5;
                // The call is identical to the red branch's, with no hue argument. Its result
                // therefore cannot depend on which of the three Static buttons was pressed.
                ColorElements d = ucColorPicker_Static.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(d.R), Convert.ToInt32(d.G), Convert.ToInt32(d.B));

                // GradientSlider again runs after the preset is in place and before the enable
                // state is read back.
                GradientSlider();
                // With 0, 255, 0 in the fields, neither all channels are 255 nor all are 0, so
                // this test fails and control moves to the gray test.
                if (ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255 || ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0)
                {
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_S.IsEnabled = true;
                    // 0, 255 and 0 are not all equal, so green normally reaches the else branch,
                    // which enables the picker and shows its circle.
                    if (ucColorR_Static.getValue() == ucColorG_Static.getValue() && ucColorG_Static.getValue() == ucColorB_Static.getValue())
                    {
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Static.IsEnabled = true;
                        ucColorPicker_Static.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // The R field's flag is lowered after the enable logic, as in every branch.
                ucColorR_Static.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnStaticBlue)
            {
                // Static blue preset. Blue is RGB 0, 0, 255 and HSL hue 240, the third primary in
                // the 0-to-360 degree hue circle.
                ucColorR_Static.bDoNotTriggerTextChange = true;

                // The written values are 0, 0, 255 for RGB, then hue 240 with saturation 1 and
                // lightness 0.5.
                ucColorR_Static.setValue(0);
                ucColorG_Static.setValue(0);
                ucColorB_Static.setValue(255);
                ucColorH_Static.setValue(240);
                ucColorS_Static.setValue(1);
                ucColorL_Static.setValue(0.5);

                // The Static sliders are named slider_S and slider_B. The other four sections use
                // slider_Saturation_ and slider_Brighness_ names, so copying a branch between
                // sections means renaming both.
                slider_S.Value = 1;
                slider_B.Value = 0.5;
                // The converted components of f feed the same SetHSLParamsFromRGB that every
                // section calls.
                ColorElements f = ucColorPicker_Static.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The white/black test is the same three-way comparison as in the other branches.
                // A blue preset left intact does not match it.
                if (ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255 || ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0)
                {
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Blue re-enables the Static saturation slider here when its channels are not
                    // all 0 or all 255.
                    slider_S.IsEnabled = true;
                    if (ucColorR_Static.getValue() == ucColorG_Static.getValue() && ucColorG_Static.getValue() == ucColorB_Static.getValue())
                    {
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Static.IsEnabled = true;
                        ucColorPicker_Static.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // The Static section's handling ends once this flag is lowered; the remaining
                // branches repeat the pattern on each other section's controls.
                ucColorR_Static.bDoNotTriggerTextChange = false;
            }
            //Breathing
            else if (sender as Button == BtnBreathingRed)
            {
                // Breathing red preset. It writes the same 255, 0, 0 and hue 0 values as Static
                // red, but into the Breathing fields.
                ucColorR_Breathing.bDoNotTriggerTextChange = true;

                ucColorR_Breathing.setValue(255);
                ucColorG_Breathing.setValue(0);
                ucColorB_Breathing.setValue(0);
                ucColorH_Breathing.setValue(0);
                ucColorS_Breathing.setValue(1);
                ucColorL_Breathing.setValue(0.5);


                // Here the saturation and brightness sliders are slider_Saturation_Breathing and
                // slider_Brighness_Breathing, written with the same 1 and 0.5.
                slider_Saturation_Breathing.Value = 1;
                slider_Brighness_Breathing.Value = 0.5;

                // HSLtoRGB is taken from the Breathing picker. SetHSLParamsFromRGB and
                // GradientSlider are the same parameterless members that the Static branches call,
                // with nothing passed to identify the section.
                ColorElements f = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The enable decision reads the Breathing R, G and B fields back, so only
                // Breathing controls are enabled or hidden by this branch.
                if (ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255 || ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0)
                {
                    // White or black disables the Breathing saturation slider and picker and hides
                    // the picker's circle.
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Breathing.IsEnabled = true;
                    // Equal Breathing channels, other than 0 or 255, disable the picker but leave
                    // the saturation slider on.
                    if (ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue() && ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())
                    {
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Visible;
                    }
                }

                // Lowering the Breathing R flag closes the Breathing red branch.
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnBreathingGreen)
            {
                // Breathing green preset: 0, 255, 0 with hue 120, saturation 1 and lightness 0.5.
                ucColorR_Breathing.bDoNotTriggerTextChange = true;

                ucColorR_Breathing.setValue(0);
                ucColorG_Breathing.setValue(255);
                ucColorB_Breathing.setValue(0);
                ucColorH_Breathing.setValue(120);
                ucColorS_Breathing.setValue(1);
                ucColorL_Breathing.setValue(0.5);

                // The Breathing sliders match the S and L fields at 1 and 0.5.
                slider_Saturation_Breathing.Value = 1;
                slider_Brighness_Breathing.Value = 0.5;

                // Only the picker instance differs from the Static green call; the arguments 1 and
                // 0.5 are the same.
                ColorElements f = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // Because this re-reads the fields, edits made by the preceding calls take effect
                // here rather than the preset constants.
                if (ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255 || ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0)
                {
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Breathing.IsEnabled = true;
                    if (ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue() && ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())
                    {
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // For a non-gray Breathing color, the picker is enabled and its circle
                        // shown.
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnBreathingBlue)
            {
                // Breathing blue preset: 0, 0, 255 with hue 240.
                ucColorR_Breathing.bDoNotTriggerTextChange = true;

                ucColorR_Breathing.setValue(0);
                ucColorG_Breathing.setValue(0);
                ucColorB_Breathing.setValue(255);
                ucColorH_Breathing.setValue(240);
                ucColorS_Breathing.setValue(1);
                ucColorL_Breathing.setValue(0.5);

                // The sliders again take 1 and 0.5, so all Breathing presets leave them in the
                // same positions.
                slider_Saturation_Breathing.Value = 1;
                slider_Brighness_Breathing.Value = 0.5;

                // This uses the Breathing picker's conversion, and its result is passed through
                // the shared SetHSLParamsFromRGB.
                ColorElements f = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The test here matches the Static branches exactly, with the Breathing fields
                // substituted.
                if (ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255 || ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0)
                {
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // A color that is neither white nor black turns the Breathing saturation
                    // slider back on.
                    slider_Saturation_Breathing.IsEnabled = true;
                    if (ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue() && ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())
                    {
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // The Breathing R flag returns to false after all Breathing controls are updated.
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
            }
            //Comet
            else if (sender as Button == BtnCometRed)
            {
                // Comet red preset: 255, 0, 0 and hue 0 into the six Comet fields.
                ucColorR_Comet.bDoNotTriggerTextChange = true;

                ucColorR_Comet.setValue(255);
                ucColorG_Comet.setValue(0);
                ucColorB_Comet.setValue(0);
                ucColorH_Comet.setValue(0);
                ucColorS_Comet.setValue(1);
                ucColorL_Comet.setValue(0.5);

                // The Comet saturation and brightness sliders take 1 and 0.5.
                slider_Saturation_Comet.Value = 1;
                slider_Brighness_Comet.Value = 0.5;

                // The Comet picker supplies HSLtoRGB, and the result is converted and handed to
                // SetHSLParamsFromRGB.
                ColorElements f = ucColorPicker_Comet.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The Comet fields are read back to choose one of three states: white or black,
                // gray, or a chromatic color.
                if (ucColorR_Comet.getValue() == 255 && ucColorG_Comet.getValue() == 255 && ucColorB_Comet.getValue() == 255 || ucColorR_Comet.getValue() == 0 && ucColorG_Comet.getValue() == 0 && ucColorB_Comet.getValue() == 0)
                {
                    // White or black disables the Comet saturation slider and picker and hides the
                    // circle.
                    slider_Saturation_Comet.IsEnabled = false;
                    ucColorPicker_Comet.IsEnabled = false;
                    ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Comet.IsEnabled = true;
                    // The gray test runs only after the white/black test has failed, so 0, 0, 0
                    // and 255, 255, 255 never reach it.
                    if (ucColorR_Comet.getValue() == ucColorG_Comet.getValue() && ucColorG_Comet.getValue() == ucColorB_Comet.getValue())
                    {
                        ucColorPicker_Comet.IsEnabled = false;
                        ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Comet.IsEnabled = true;
                        ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Visible;
                    }
                }

                // This ends the Comet red branch by lowering the R flag.
                ucColorR_Comet.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnCometGreen)
            {
                // Comet green preset: 0, 255, 0 with hue 120.
                ucColorR_Comet.bDoNotTriggerTextChange = true;

                ucColorR_Comet.setValue(0);
                ucColorG_Comet.setValue(255);
                ucColorB_Comet.setValue(0);
                ucColorH_Comet.setValue(120);
                ucColorS_Comet.setValue(1);
                ucColorL_Comet.setValue(0.5);

                // Both Comet sliders are set before the conversion and GradientSlider calls below.
                slider_Saturation_Comet.Value = 1;
                slider_Brighness_Comet.Value = 0.5;

                // The call uses the same arguments as in every other branch and depends only on
                // the Comet picker instance.
                ColorElements f = ucColorPicker_Comet.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // Same white/black decision on the Comet channels.
                if (ucColorR_Comet.getValue() == 255 && ucColorG_Comet.getValue() == 255 && ucColorB_Comet.getValue() == 255 || ucColorR_Comet.getValue() == 0 && ucColorG_Comet.getValue() == 0 && ucColorB_Comet.getValue() == 0)
                {
                    slider_Saturation_Comet.IsEnabled = false;
                    ucColorPicker_Comet.IsEnabled = false;
                    ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Comet.IsEnabled = true;
                    if (ucColorR_Comet.getValue() == ucColorG_Comet.getValue() && ucColorG_Comet.getValue() == ucColorB_Comet.getValue())
                    {
                        ucColorPicker_Comet.IsEnabled = false;
                        ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // The Comet picker becomes usable for a non-gray color.
                        ucColorPicker_Comet.IsEnabled = true;
                        ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                ucColorR_Comet.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnCometBlue)
            {
                // Comet blue preset: 0, 0, 255 with hue 240.
                ucColorR_Comet.bDoNotTriggerTextChange = true;

                ucColorR_Comet.setValue(0);
                ucColorG_Comet.setValue(0);
                ucColorB_Comet.setValue(255);
                ucColorH_Comet.setValue(240);
                ucColorS_Comet.setValue(1);
                ucColorL_Comet.setValue(0.5);

                // The Comet sliders take the same 1 and 0.5 as the other Comet presets.
                slider_Saturation_Comet.Value = 1;
                slider_Brighness_Comet.Value = 0.5;

                // The Comet picker converts the pair, and the rounded channels go to
                // SetHSLParamsFromRGB.
                ColorElements f = ucColorPicker_Comet.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The Comet enable state is decided from the read-back channels.
                if (ucColorR_Comet.getValue() == 255 && ucColorG_Comet.getValue() == 255 && ucColorB_Comet.getValue() == 255 || ucColorR_Comet.getValue() == 0 && ucColorG_Comet.getValue() == 0 && ucColorB_Comet.getValue() == 0)
                {
                    slider_Saturation_Comet.IsEnabled = false;
                    ucColorPicker_Comet.IsEnabled = false;
                    ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // The Comet saturation slider is re-enabled for anything other than pure white
                    // or pure black.
                    slider_Saturation_Comet.IsEnabled = true;
                    if (ucColorR_Comet.getValue() == ucColorG_Comet.getValue() && ucColorG_Comet.getValue() == ucColorB_Comet.getValue())
                    {
                        ucColorPicker_Comet.IsEnabled = false;
                        ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Comet.IsEnabled = true;
                        ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // The Comet blue branch ends with the flag lowered.
                ucColorR_Comet.bDoNotTriggerTextChange = false;
            }
            //Reactive
            else if (sender as Button == BtnReactiveRed)
            {
                // Reactive red preset: 255, 0, 0 and hue 0 into the Reactive fields.
                ucColorR_Reactive.bDoNotTriggerTextChange = true;

                ucColorR_Reactive.setValue(255);
                ucColorG_Reactive.setValue(0);
                ucColorB_Reactive.setValue(0);
                ucColorH_Reactive.setValue(0);
                ucColorS_Reactive.setValue(1);
                ucColorL_Reactive.setValue(0.5);

                // The Reactive sliders are set to 1 and 0.5.
                slider_Saturation_Reactive.Value = 1;
                slider_Brighness_Reactive.Value = 0.5;

                // The Reactive picker's HSLtoRGB feeds the shared SetHSLParamsFromRGB.
                ColorElements f = ucColorPicker_Reactive.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The three-state decision is applied to the Reactive channels.
                if (ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255 || ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0)
                {
                    slider_Saturation_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Reactive.IsEnabled = true;
                    // Equal Reactive channels that are not 0 or 255 hide the picker's circle while
                    // the saturation slider stays usable.
                    if (ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue())
                    {
                        ucColorPicker_Reactive.IsEnabled = false;
                        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Reactive.IsEnabled = true;
                        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // The Reactive R flag is cleared at the end of this branch.
                ucColorR_Reactive.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnReactiveGreen)
            {
                // Reactive green preset: 0, 255, 0 with hue 120.
                ucColorR_Reactive.bDoNotTriggerTextChange = true;

                ucColorR_Reactive.setValue(0);
                ucColorG_Reactive.setValue(255);
                ucColorB_Reactive.setValue(0);
                ucColorH_Reactive.setValue(120);
                ucColorS_Reactive.setValue(1);
                ucColorL_Reactive.setValue(0.5);

                // The Reactive sliders take the shared 1 and 0.5.
                slider_Saturation_Reactive.Value = 1;
                slider_Brighness_Reactive.Value = 0.5;

                // The same conversion as the Reactive red branch, with identical arguments.
                ColorElements f = ucColorPicker_Reactive.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The Reactive fields are read back for the white/black check.
                if (ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255 || ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0)
                {
                    slider_Saturation_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Reactive.IsEnabled = true;
                    if (ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue())
                    {
                        ucColorPicker_Reactive.IsEnabled = false;
                        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // A chromatic Reactive color enables the picker and shows its circle.
                        ucColorPicker_Reactive.IsEnabled = true;
                        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                ucColorR_Reactive.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnReactiveBlue)
            {
                // Reactive blue preset. Unlike the other branches, the flag line and the first
                // setValue are adjacent, but the order is unchanged: flag first, then the fields.
                ucColorR_Reactive.bDoNotTriggerTextChange = true;
                // The written values are 0, 0, 255 and hue 240, with saturation 1 and lightness
                // 0.5.
                ucColorR_Reactive.setValue(0);
                ucColorG_Reactive.setValue(0);
                ucColorB_Reactive.setValue(255);
                ucColorH_Reactive.setValue(240);
                ucColorS_Reactive.setValue(1);
                ucColorL_Reactive.setValue(0.5);

                // The Reactive sliders take 1 and 0.5.
                slider_Saturation_Reactive.Value = 1;
                slider_Brighness_Reactive.Value = 0.5;

                // The Reactive picker converts the pair before SetHSLParamsFromRGB.
                ColorElements f = ucColorPicker_Reactive.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The white/black check runs on the Reactive channels.
                if (ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255 || ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0)
                {
                    slider_Saturation_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Anything that is not white or black turns the Reactive saturation slider on.
                    slider_Saturation_Reactive.IsEnabled = true;
                    if (ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue())
                    {
                        ucColorPicker_Reactive.IsEnabled = false;
                        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Reactive.IsEnabled = true;
                        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // This ends the Reactive blue branch.
                ucColorR_Reactive.bDoNotTriggerTextChange = false;
            }
            //Battery Indicator
            else if (sender as Button == BtnBattery_ModeRed)
            {
                // Battery_Mode red preset: 255, 0, 0 and hue 0 into the Battery_Mode fields.
                ucColorR_Battery_Mode.bDoNotTriggerTextChange = true;

                ucColorR_Battery_Mode.setValue(255);
                ucColorG_Battery_Mode.setValue(0);
                ucColorB_Battery_Mode.setValue(0);
                ucColorH_Battery_Mode.setValue(0);
                ucColorS_Battery_Mode.setValue(1);
                ucColorL_Battery_Mode.setValue(0.5);

                // The Battery_Mode sliders are set to 1 and 0.5.
                slider_Saturation_Battery_Mode.Value = 1;
                slider_Brighness_Battery_Mode.Value = 0.5;

                // The Battery_Mode picker's HSLtoRGB result goes through the shared
                // SetHSLParamsFromRGB.
                ColorElements f = ucColorPicker_Battery_Mode.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The Battery_Mode channels are read back for the three-state decision.
                if (ucColorR_Battery_Mode.getValue() == 255 && ucColorG_Battery_Mode.getValue() == 255 && ucColorB_Battery_Mode.getValue() == 255 || ucColorR_Battery_Mode.getValue() == 0 && ucColorG_Battery_Mode.getValue() == 0 && ucColorB_Battery_Mode.getValue() == 0)
                {
                    // White or black disables the Battery_Mode saturation slider and picker and
                    // hides the circle.
                    slider_Saturation_Battery_Mode.IsEnabled = false;
                    ucColorPicker_Battery_Mode.IsEnabled = false;
                    ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Battery_Mode.IsEnabled = true;
                    // Equal Battery_Mode channels, other than 0 or 255, disable only the picker.
                    if (ucColorR_Battery_Mode.getValue() == ucColorG_Battery_Mode.getValue() && ucColorG_Battery_Mode.getValue() == ucColorB_Battery_Mode.getValue())
                    {
                        ucColorPicker_Battery_Mode.IsEnabled = false;
                        ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Battery_Mode.IsEnabled = true;
                        ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Visible;
                    }
                }

                // The Battery_Mode R flag is lowered to close the red branch.
                ucColorR_Battery_Mode.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnBattery_ModeGreen)
            {
                // Battery_Mode green preset: 0, 255, 0 with hue 120.
                ucColorR_Battery_Mode.bDoNotTriggerTextChange = true;

                ucColorR_Battery_Mode.setValue(0);
                ucColorG_Battery_Mode.setValue(255);
                ucColorB_Battery_Mode.setValue(0);
                ucColorH_Battery_Mode.setValue(120);
                ucColorS_Battery_Mode.setValue(1);
                ucColorL_Battery_Mode.setValue(0.5);

                // The Battery_Mode sliders take the same 1 and 0.5.
                slider_Saturation_Battery_Mode.Value = 1;
                slider_Brighness_Battery_Mode.Value = 0.5;

                // Same conversion call; only the picker instance identifies the section.
                ColorElements f = ucColorPicker_Battery_Mode.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The white/black decision is made on the Battery_Mode channels.
                if (ucColorR_Battery_Mode.getValue() == 255 && ucColorG_Battery_Mode.getValue() == 255 && ucColorB_Battery_Mode.getValue() == 255 || ucColorR_Battery_Mode.getValue() == 0 && ucColorG_Battery_Mode.getValue() == 0 && ucColorB_Battery_Mode.getValue() == 0)
                {
                    slider_Saturation_Battery_Mode.IsEnabled = false;
                    ucColorPicker_Battery_Mode.IsEnabled = false;
                    ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Battery_Mode.IsEnabled = true;
                    if (ucColorR_Battery_Mode.getValue() == ucColorG_Battery_Mode.getValue() && ucColorG_Battery_Mode.getValue() == ucColorB_Battery_Mode.getValue())
                    {
                        ucColorPicker_Battery_Mode.IsEnabled = false;
                        ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // A non-gray Battery_Mode color enables the picker and shows its circle.
                        ucColorPicker_Battery_Mode.IsEnabled = true;
                        ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                ucColorR_Battery_Mode.bDoNotTriggerTextChange = false;
            }
            else if (sender as Button == BtnBattery_ModeBlue)
            {
                // Battery_Mode blue preset: 0, 0, 255 with hue 240. This is the last button the
                // chain checks.
                ucColorR_Battery_Mode.bDoNotTriggerTextChange = true;

                ucColorR_Battery_Mode.setValue(0);
                ucColorG_Battery_Mode.setValue(0);
                ucColorB_Battery_Mode.setValue(255);
                ucColorH_Battery_Mode.setValue(240);
                ucColorS_Battery_Mode.setValue(1);
                ucColorL_Battery_Mode.setValue(0.5);


                // The Battery_Mode sliders are set to 1 and 0.5, as in the other Battery_Mode
                // presets.
                slider_Saturation_Battery_Mode.Value = 1;
                slider_Brighness_Battery_Mode.Value = 0.5;

                // The Battery_Mode picker converts the pair for SetHSLParamsFromRGB.
                ColorElements f = ucColorPicker_Battery_Mode.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(f.R), Convert.ToInt32(f.G), Convert.ToInt32(f.B));

                GradientSlider();
                // The Battery_Mode channels are read back for the final enable decision.
                if (ucColorR_Battery_Mode.getValue() == 255 && ucColorG_Battery_Mode.getValue() == 255 && ucColorB_Battery_Mode.getValue() == 255 || ucColorR_Battery_Mode.getValue() == 0 && ucColorG_Battery_Mode.getValue() == 0 && ucColorB_Battery_Mode.getValue() == 0)
                {
                    slider_Saturation_Battery_Mode.IsEnabled = false;
                    ucColorPicker_Battery_Mode.IsEnabled = false;
                    ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Anything other than white or black re-enables the Battery_Mode saturation
                    // slider.
                    slider_Saturation_Battery_Mode.IsEnabled = true;
                    if (ucColorR_Battery_Mode.getValue() == ucColorG_Battery_Mode.getValue() && ucColorG_Battery_Mode.getValue() == ucColorB_Battery_Mode.getValue())
                    {
                        ucColorPicker_Battery_Mode.IsEnabled = false;
                        ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        // For a chromatic color such as the preset 0, 0, 255, the picker is
                        // enabled and its circle shown.
                        ucColorPicker_Battery_Mode.IsEnabled = true;
                        ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // Lowering the flag finishes the last branch. A sender that matched no button
                // reaches the method's end without any control having been changed.
                ucColorR_Battery_Mode.bDoNotTriggerTextChange = false;
            }
        }
    }
}
