/*
 * Handles the red, green and blue preset buttons beside each effect's colour editor. There are
 * nine groups of controls, suffixed Static, Breathing, Reactive, Wave, Ripple, StarryNight,
 * Quicksand, Current and RainDrop. A single click handler compares the sender against 27 button
 * fields and, for the one that matches, writes the pure colour into that group's R, G, B, H, S and
 * L value controls and its saturation and lightness sliders. It then converts saturation 1.0 and
 * lightness 0.5 through the group's picker, passes the rounded channels to SetHSLParamsFromRGB and
 * calls GradientSlider. Finally it reads the channels back to decide whether the saturation
 * slider, the picker and the picker's circle marker stay usable, while the group's R control has
 * bDoNotTriggerTextChange raised for the whole sequence.
 */
using System;
using System.Windows;
using System.Windows.Controls;
namespace StrixKB
{
    public partial class Customize_Effect : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Shared Click handler for all 27 preset buttons. It tells them apart only by comparing
        /// the sender with each button field, so a sender that matches none of them changes nothing
        /// except the Lighting flag. The 27 tests are separate if statements rather than else-if,
        /// so every comparison is still evaluated after a match.
        /// </summary>
        private void rgbButton_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // Set before any sender test, so it becomes true on every call, matched or not.
            // Nothing in this handler sets it back to false, so it is still true when the handler
            // returns.
            Lighting.getInstance().m_bColorPicker = true;
            // The explicit cast throws InvalidCastException if sender is not a Button, and this
            // first test is where that would happen. A null sender casts to null and matches
            // nothing. Button does not overload ==, so this is a reference-identity test against
            // the field.
            if ((System.Windows.Controls.Button)sender == BtnStaticImglight_r)
            {
                // Only the Static group's R control gets this flag; the G, B, H, S and L controls
                // are written below without any flag set on them here. It stays raised through
                // every write and check in this block and is lowered at the block's end.
                ucColorR_Static.bDoNotTriggerTextChange = true;
                // Pure red in 0 to 255 channel units: R at full scale, G and B at zero.
                ucColorR_Static.setValue(255);
                ucColorG_Static.setValue(0);
                ucColorB_Static.setValue(0);
                // Hue is written in degrees, while S and L on the next two lines are 0 to 1
                // fractions. For 255,0,0 the largest channel is red and the other two are equal,
                // so the standard HSL hue is 0 degrees.
                ucColorH_Static.setValue(0);
                // Worked for 255,0,0 scaled to 1,0,0: lightness is (max + min) / 2 = (1 + 0) / 2 =
                // 0.5, and saturation is (max - min) / (1 - |2 * 0.5 - 1|) = 1 / 1 = 1. These are
                // the two numbers written here and on the next line.
                ucColorS_Static.setValue(1);
                ucColorL_Static.setValue(0.5);
                // The Static group uses slider_S and slider_B, while the other eight groups use
                // slider_Saturation_ and slider_Brighness_ names. Both values mirror the S and L
                // just written, and WPF coerces any Value outside a slider's Minimum to Maximum
                // range into that range.
                slider_S.Value = 1.0;
                slider_B.Value = 0.5;
                // Only saturation 1.0 and lightness 0.5 are passed, the same pair given to the
                // sliders. No hue argument is part of this call, and the result comes from
                // ucColorPicker_Static, the picker of the group being edited.
                ColorElements color = ucColorPicker_Static.HSLtoRGB(1.0, 0.5);
                // If a channel holds a fractional number, Convert.ToInt32 rounds it to the nearest
                // integer instead of truncating. Exact halves go to the even neighbour, so 127.5
                // becomes 128 and 126.5 becomes 126.
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                // The three ints go to SetHSLParamsFromRGB, which receives nothing that says which
                // group was clicked. The same call is made from every block in this handler.
                SetHSLParamsFromRGB(iR, iG, iB);
                // Called only after SetHSLParamsFromRGB. Like that call, it takes no argument
                // naming the group.
                GradientSlider();
                // The channels are read back through getValue after the two calls above rather
                // than taken from the constants, so the enabling below follows whatever the
                // controls hold now. This test is true only for exact white 255,255,255 or exact
                // black 0,0,0. With 255,0,0 still in place, G is 0 so the white test fails, and R
                // is 255 so the black test fails.
                if ((((ucColorR_Static.getValue() == 255) && (ucColorG_Static.getValue() == 255)) && (ucColorB_Static.getValue() == 255)) || (((ucColorR_Static.getValue() == 0) && (ucColorG_Static.getValue() == 0)) && (ucColorB_Static.getValue() == 0)))
                {
                    // In HSL, when lightness sits at either end of its range, any saturation gives
                    // the same white or black. For that reason the saturation slider and the
                    // picker are both disabled and the picker's circle marker is hidden.
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    // Every colour that is not exactly white or black keeps saturation adjustable,
                    // including the other greys handled just below.
                    slider_S.IsEnabled = true;
                    // Equal channels mean a grey with zero saturation and no defined hue. Worked:
                    // 128,128,128 fails the white/black test, enables the saturation slider, then
                    // passes here, so the picker is disabled and its circle hidden. The red preset
                    // fails here because 255 differs from 0, and it takes the else branch.
                    if ((ucColorR_Static.getValue() == ucColorG_Static.getValue()) && (ucColorG_Static.getValue() == ucColorB_Static.getValue()))
                    {
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        // Chromatic colours, such as the red just written, make the picker usable
                        // and show its circle marker again, undoing any earlier hiding.
                        ucColorPicker_Static.IsEnabled = true;
                        ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Lowered only after the reads and enabling above. The whole block, including
                // SetHSLParamsFromRGB and GradientSlider, therefore runs with the flag raised on
                // ucColorR_Static.
                ucColorR_Static.bDoNotTriggerTextChange = false;
            }
            // Green preset for the Static group. It runs the same steps in the same order as the
            // red block; only the channel and hue constants change.
            if ((System.Windows.Controls.Button)sender == BtnStaticImglight_g)
            {
                ucColorR_Static.bDoNotTriggerTextChange = true;
                ucColorR_Static.setValue(0);
                // 0,255,0: only the green channel at full scale.
                ucColorG_Static.setValue(255);
                ucColorB_Static.setValue(0);
                // Worked for 0,255,0: green is the maximum, so hue = 60 * ((B - R) / (max - min) +
                // 2) = 60 * (0 / 1 + 2) = 120 degrees. S and L stay at 1 and 0.5, exactly as for
                // red.
                ucColorH_Static.setValue(120);
                ucColorS_Static.setValue(1);
                ucColorL_Static.setValue(0.5);
                slider_S.Value = 1.0;
                slider_B.Value = 0.5;
                // The same fixed pair as in the red block is passed. Nothing in this call
                // distinguishes the green preset from the red one.
                ColorElements color = ucColorPicker_Static.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // Traced with 0,255,0 still in place: R is 0, so not white, and G is 255, so not
                // black. The saturation slider is enabled, and since 0 differs from 255 the picker
                // is enabled with its circle shown.
                if ((((ucColorR_Static.getValue() == 255) && (ucColorG_Static.getValue() == 255)) && (ucColorB_Static.getValue() == 255)) || (((ucColorR_Static.getValue() == 0) && (ucColorG_Static.getValue() == 0)) && (ucColorB_Static.getValue() == 0)))
                {
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_S.IsEnabled = true;
                    if ((ucColorR_Static.getValue() == ucColorG_Static.getValue()) && (ucColorG_Static.getValue() == ucColorB_Static.getValue()))
                    {
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Static.IsEnabled = true;
                        ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Clears the flag raised at the top of this green block, on the same Static R
                // control.
                ucColorR_Static.bDoNotTriggerTextChange = false;
            }
            // Blue preset for the Static group, the last of its three buttons.
            if ((System.Windows.Controls.Button)sender == BtnStaticImglight_b)
            {
                ucColorR_Static.bDoNotTriggerTextChange = true;
                ucColorR_Static.setValue(0);
                ucColorG_Static.setValue(0);
                // 0,0,255: only the blue channel at full scale.
                ucColorB_Static.setValue(255);
                // Worked for 0,0,255: blue is the maximum, so hue = 60 * ((R - G) / (max - min) +
                // 4) = 60 * (0 + 4) = 240 degrees, a third of a turn past green's 120.
                ucColorH_Static.setValue(240);
                ucColorS_Static.setValue(1);
                ucColorL_Static.setValue(0.5);
                slider_S.Value = 1.0;
                slider_B.Value = 0.5;
                ColorElements color = ucColorPicker_Static.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // With 0,0,255 in place, the white test fails on R and the black test fails on B.
                if ((((ucColorR_Static.getValue() == 255) && (ucColorG_Static.getValue() == 255)) && (ucColorB_Static.getValue() == 255)) || (((ucColorR_Static.getValue() == 0) && (ucColorG_Static.getValue() == 0)) && (ucColorB_Static.getValue() == 0)))
                {
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_S.IsEnabled = true;
                    // R and G are both 0 here, but B is 255, so the second half of the chained
                    // equality fails and the picker stays enabled. Both halves must hold for a
                    // grey.
                    if ((ucColorR_Static.getValue() == ucColorG_Static.getValue()) && (ucColorG_Static.getValue() == ucColorB_Static.getValue()))
                    {
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Static.IsEnabled = true;
                        ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Static blue block with the Static R control's flag back to false.
                ucColorR_Static.bDoNotTriggerTextChange = false;
            }
            // Breathing group, red preset: the Static red sequence again, but every control
            // touched carries the _Breathing suffix. Its sliders are slider_Saturation_Breathing
            // and slider_Brighness_Breathing instead of slider_S and slider_B.
            if ((System.Windows.Controls.Button)sender == BtnBreathingImglight_r)
            {
                // Raised on ucColorR_Breathing, not on the Static group's R control, so each
                // group's suppression stays on its own R control.
                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                ucColorR_Breathing.setValue(255);
                ucColorG_Breathing.setValue(0);
                ucColorB_Breathing.setValue(0);
                ucColorH_Breathing.setValue(0);
                ucColorS_Breathing.setValue(1);
                ucColorL_Breathing.setValue(0.5);
                // The saturation slider goes to 1.0 and the lightness slider to 0.5, matching the
                // S and L values just set.
                slider_Saturation_Breathing.Value = 1.0;
                slider_Brighness_Breathing.Value = 0.5;
                // Converted through ucColorPicker_Breathing, so this group's own picker supplies
                // the channels handed to SetHSLParamsFromRGB.
                ColorElements color = ucColorPicker_Breathing.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                // Called exactly as in the Static blocks. The group only affects which picker
                // produced iR, iG and iB.
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // These checks read only the _Breathing controls, so the enabling below never
                // touches the Static group's slider or picker.
                if ((((ucColorR_Breathing.getValue() == 255) && (ucColorG_Breathing.getValue() == 255)) && (ucColorB_Breathing.getValue() == 255)) || (((ucColorR_Breathing.getValue() == 0) && (ucColorG_Breathing.getValue() == 0)) && (ucColorB_Breathing.getValue() == 0)))
                {
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Breathing.IsEnabled = true;
                    if ((ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue()) && (ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue()))
                    {
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Lowered on the same control it was raised on at the top of this block.
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
            }
            // Breathing group, green preset. Hue is 120 degrees, the same value the Static green
            // block writes.
            if ((System.Windows.Controls.Button)sender == BtnBreathingImglight_g)
            {
                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                ucColorR_Breathing.setValue(0);
                ucColorG_Breathing.setValue(255);
                ucColorB_Breathing.setValue(0);
                ucColorH_Breathing.setValue(120);
                ucColorS_Breathing.setValue(1);
                ucColorL_Breathing.setValue(0.5);
                slider_Saturation_Breathing.Value = 1.0;
                slider_Brighness_Breathing.Value = 0.5;
                ColorElements color = ucColorPicker_Breathing.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // With 0,255,0 still held, neither extreme matches and the channels differ. The
                // Breathing saturation slider and picker therefore end up enabled with the circle
                // visible.
                if ((((ucColorR_Breathing.getValue() == 255) && (ucColorG_Breathing.getValue() == 255)) && (ucColorB_Breathing.getValue() == 255)) || (((ucColorR_Breathing.getValue() == 0) && (ucColorG_Breathing.getValue() == 0)) && (ucColorB_Breathing.getValue() == 0)))
                {
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Breathing.IsEnabled = true;
                    if ((ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue()) && (ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue()))
                    {
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
            }
            // Breathing group, blue preset, writing hue 240.
            if ((System.Windows.Controls.Button)sender == BtnBreathingImglight_b)
            {
                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                ucColorR_Breathing.setValue(0);
                ucColorG_Breathing.setValue(0);
                ucColorB_Breathing.setValue(255);
                ucColorH_Breathing.setValue(240);
                ucColorS_Breathing.setValue(1);
                ucColorL_Breathing.setValue(0.5);
                slider_Saturation_Breathing.Value = 1.0;
                slider_Brighness_Breathing.Value = 0.5;
                ColorElements color = ucColorPicker_Breathing.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // Each group has three possible outcomes: everything disabled for white or black,
                // only the slider enabled for other greys, and slider plus picker for colours such
                // as this blue.
                if ((((ucColorR_Breathing.getValue() == 255) && (ucColorG_Breathing.getValue() == 255)) && (ucColorB_Breathing.getValue() == 255)) || (((ucColorR_Breathing.getValue() == 0) && (ucColorG_Breathing.getValue() == 0)) && (ucColorB_Breathing.getValue() == 0)))
                {
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Breathing.IsEnabled = true;
                    if ((ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue()) && (ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue()))
                    {
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the last Breathing block; the remaining tests for this click look at other
                // groups.
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
            }
            // Reactive group, red preset, following the same pattern with the _Reactive controls.
            if ((System.Windows.Controls.Button)sender == BtnReactiveImglight_r)
            {
                // Raised before the first setValue, so the R, G and B writes below all happen
                // while it is set.
                ucColorR_Reactive.bDoNotTriggerTextChange = true;
                ucColorR_Reactive.setValue(255);
                ucColorG_Reactive.setValue(0);
                ucColorB_Reactive.setValue(0);
                ucColorH_Reactive.setValue(0);
                ucColorS_Reactive.setValue(1);
                ucColorL_Reactive.setValue(0.5);
                // A WPF Slider raises ValueChanged only when its value actually changes. A click
                // when these sliders already hold 1.0 and 0.5 therefore raises no such event.
                slider_Saturation_Reactive.Value = 1.0;
                slider_Brighness_Reactive.Value = 0.5;
                // The picker used for conversion is ucColorPicker_Reactive, in step with the
                // Reactive value controls written above.
                ColorElements color = ucColorPicker_Reactive.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // 255,0,0 traced: the white test fails on G, and the black test fails on R.
                if ((((ucColorR_Reactive.getValue() == 255) && (ucColorG_Reactive.getValue() == 255)) && (ucColorB_Reactive.getValue() == 255)) || (((ucColorR_Reactive.getValue() == 0) && (ucColorG_Reactive.getValue() == 0)) && (ucColorB_Reactive.getValue() == 0)))
                {
                    slider_Saturation_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Reactive.IsEnabled = true;
                    if ((ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue()) && (ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue()))
                    {
                        ucColorPicker_Reactive.IsEnabled = false;
                        ucColorPicker_Reactive.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Reactive.IsEnabled = true;
                        ucColorPicker_Reactive.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Lowers the Reactive flag once the enabling decisions have been made.
                ucColorR_Reactive.bDoNotTriggerTextChange = false;
            }
            // Reactive group, green preset.
            if ((System.Windows.Controls.Button)sender == BtnReactiveImglight_g)
            {
                ucColorR_Reactive.bDoNotTriggerTextChange = true;
                ucColorR_Reactive.setValue(0);
                ucColorG_Reactive.setValue(255);
                ucColorB_Reactive.setValue(0);
                ucColorH_Reactive.setValue(120);
                ucColorS_Reactive.setValue(1);
                ucColorL_Reactive.setValue(0.5);
                slider_Saturation_Reactive.Value = 1.0;
                slider_Brighness_Reactive.Value = 0.5;
                ColorElements color = ucColorPicker_Reactive.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // G alone at 255 cannot satisfy either extreme, which would need all three
                // channels equal.
                if ((((ucColorR_Reactive.getValue() == 255) && (ucColorG_Reactive.getValue() == 255)) && (ucColorB_Reactive.getValue() == 255)) || (((ucColorR_Reactive.getValue() == 0) && (ucColorG_Reactive.getValue() == 0)) && (ucColorB_Reactive.getValue() == 0)))
                {
                    slider_Saturation_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Reactive.IsEnabled = true;
                    if ((ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue()) && (ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue()))
                    {
                        ucColorPicker_Reactive.IsEnabled = false;
                        ucColorPicker_Reactive.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Reactive.IsEnabled = true;
                        ucColorPicker_Reactive.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Reactive green block.
                ucColorR_Reactive.bDoNotTriggerTextChange = false;
            }
            // Reactive group, blue preset.
            if ((System.Windows.Controls.Button)sender == BtnReactiveImglight_b)
            {
                ucColorR_Reactive.bDoNotTriggerTextChange = true;
                ucColorR_Reactive.setValue(0);
                ucColorG_Reactive.setValue(0);
                ucColorB_Reactive.setValue(255);
                ucColorH_Reactive.setValue(240);
                ucColorS_Reactive.setValue(1);
                ucColorL_Reactive.setValue(0.5);
                slider_Saturation_Reactive.Value = 1.0;
                slider_Brighness_Reactive.Value = 0.5;
                ColorElements color = ucColorPicker_Reactive.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // Black needs all three channels at 0, so blue's 255 in B rules it out even though
                // R and G are 0.
                if ((((ucColorR_Reactive.getValue() == 255) && (ucColorG_Reactive.getValue() == 255)) && (ucColorB_Reactive.getValue() == 255)) || (((ucColorR_Reactive.getValue() == 0) && (ucColorG_Reactive.getValue() == 0)) && (ucColorB_Reactive.getValue() == 0)))
                {
                    slider_Saturation_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Reactive.IsEnabled = true;
                    if ((ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue()) && (ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue()))
                    {
                        ucColorPicker_Reactive.IsEnabled = false;
                        ucColorPicker_Reactive.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Reactive.IsEnabled = true;
                        ucColorPicker_Reactive.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Reactive blue block; the Wave tests follow.
                ucColorR_Reactive.bDoNotTriggerTextChange = false;
            }

            // Wave group, red preset, using the _Wave controls with slider_Saturation_Wave and
            // slider_Brighness_Wave.
            if ((System.Windows.Controls.Button)sender == BtnWaveImglight_r)
            {
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(255);
                ucColorG_Wave.setValue(0);
                ucColorB_Wave.setValue(0);
                ucColorH_Wave.setValue(0);
                ucColorS_Wave.setValue(1);
                ucColorL_Wave.setValue(0.5);
                slider_Saturation_Wave.Value = 1.0;
                slider_Brighness_Wave.Value = 0.5;
                // As in every block, HSLtoRGB gets 1.0 and 0.5 and no hue; here the Wave picker's
                // result feeds the conversion below.
                ColorElements color = ucColorPicker_Wave.HSLtoRGB(1.0, 0.5);
                // Rounding example for a fractional channel: 0.5 becomes 0 and 1.5 becomes 2,
                // because Convert.ToInt32 sends exact halves to the even integer.
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                if ((((ucColorR_Wave.getValue() == 255) && (ucColorG_Wave.getValue() == 255)) && (ucColorB_Wave.getValue() == 255)) || (((ucColorR_Wave.getValue() == 0) && (ucColorG_Wave.getValue() == 0)) && (ucColorB_Wave.getValue() == 0)))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    // Reached for every colour that is not white or black. The Wave saturation
                    // slider is therefore re-enabled even if an earlier white or black had
                    // disabled it.
                    slider_Saturation_Wave.IsEnabled = true;
                    if ((ucColorR_Wave.getValue() == ucColorG_Wave.getValue()) && (ucColorG_Wave.getValue() == ucColorB_Wave.getValue()))
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Wave red block.
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }
            // Wave group, green preset.
            if ((System.Windows.Controls.Button)sender == BtnWaveImglight_g)
            {
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(0);
                ucColorG_Wave.setValue(255);
                ucColorB_Wave.setValue(0);
                ucColorH_Wave.setValue(120);
                ucColorS_Wave.setValue(1);
                ucColorL_Wave.setValue(0.5);
                slider_Saturation_Wave.Value = 1.0;
                slider_Brighness_Wave.Value = 0.5;
                ColorElements color = ucColorPicker_Wave.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // Same read-back test as above, now on the _Wave controls holding 0,255,0 unless
                // the calls above changed them.
                if ((((ucColorR_Wave.getValue() == 255) && (ucColorG_Wave.getValue() == 255)) && (ucColorB_Wave.getValue() == 255)) || (((ucColorR_Wave.getValue() == 0) && (ucColorG_Wave.getValue() == 0)) && (ucColorB_Wave.getValue() == 0)))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    if ((ucColorR_Wave.getValue() == ucColorG_Wave.getValue()) && (ucColorG_Wave.getValue() == ucColorB_Wave.getValue()))
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Wave green block.
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }
            // Wave group, blue preset.
            if ((System.Windows.Controls.Button)sender == BtnWaveImglight_b)
            {
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(0);
                ucColorG_Wave.setValue(0);
                ucColorB_Wave.setValue(255);
                ucColorH_Wave.setValue(240);
                ucColorS_Wave.setValue(1);
                ucColorL_Wave.setValue(0.5);
                slider_Saturation_Wave.Value = 1.0;
                slider_Brighness_Wave.Value = 0.5;
                ColorElements color = ucColorPicker_Wave.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // For 0,0,255 both halves of this test are false, so control falls to the else
                // branch.
                if ((((ucColorR_Wave.getValue() == 255) && (ucColorG_Wave.getValue() == 255)) && (ucColorB_Wave.getValue() == 255)) || (((ucColorR_Wave.getValue() == 0) && (ucColorG_Wave.getValue() == 0)) && (ucColorB_Wave.getValue() == 0)))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    // 0 equals 0 for R and G, but G's 0 does not equal B's 255, so the Wave picker
                    // stays enabled.
                    if ((ucColorR_Wave.getValue() == ucColorG_Wave.getValue()) && (ucColorG_Wave.getValue() == ucColorB_Wave.getValue()))
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Wave blue block.
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }
            // Ripple group, red preset, with the _Ripple controls and slider_Saturation_Ripple and
            // slider_Brighness_Ripple.
            if ((System.Windows.Controls.Button)sender == BtnRippleImglight_r)
            {
                // Set on ucColorR_Ripple for the span of this block only.
                ucColorR_Ripple.bDoNotTriggerTextChange = true;
                ucColorR_Ripple.setValue(255);
                ucColorG_Ripple.setValue(0);
                ucColorB_Ripple.setValue(0);
                ucColorH_Ripple.setValue(0);
                ucColorS_Ripple.setValue(1);
                ucColorL_Ripple.setValue(0.5);
                slider_Saturation_Ripple.Value = 1.0;
                slider_Brighness_Ripple.Value = 0.5;
                // The Ripple picker converts the fixed saturation and lightness pair.
                ColorElements color = ucColorPicker_Ripple.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // The order of reads is R, G, B for white and then again for black. A control is
                // read several times, so all reads must see the same value for the test to be
                // consistent.
                if ((((ucColorR_Ripple.getValue() == 255) && (ucColorG_Ripple.getValue() == 255)) && (ucColorB_Ripple.getValue() == 255)) || (((ucColorR_Ripple.getValue() == 0) && (ucColorG_Ripple.getValue() == 0)) && (ucColorB_Ripple.getValue() == 0)))
                {
                    slider_Saturation_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Ripple.IsEnabled = true;
                    // A non-extreme grey such as 64,64,64 would land here and hide the Ripple
                    // circle; the red preset does not.
                    if ((ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue()) && (ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue()))
                    {
                        ucColorPicker_Ripple.IsEnabled = false;
                        ucColorPicker_Ripple.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Ripple.IsEnabled = true;
                        ucColorPicker_Ripple.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Ripple red block.
                ucColorR_Ripple.bDoNotTriggerTextChange = false;
            }
            // Ripple group, green preset.
            if ((System.Windows.Controls.Button)sender == BtnRippleImglight_g)
            {
                ucColorR_Ripple.bDoNotTriggerTextChange = true;
                ucColorR_Ripple.setValue(0);
                ucColorG_Ripple.setValue(255);
                ucColorB_Ripple.setValue(0);
                ucColorH_Ripple.setValue(120);
                ucColorS_Ripple.setValue(1);
                ucColorL_Ripple.setValue(0.5);
                slider_Saturation_Ripple.Value = 1.0;
                slider_Brighness_Ripple.Value = 0.5;
                ColorElements color = ucColorPicker_Ripple.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // 0,255,0 fails both extremes, as it does for every group.
                if ((((ucColorR_Ripple.getValue() == 255) && (ucColorG_Ripple.getValue() == 255)) && (ucColorB_Ripple.getValue() == 255)) || (((ucColorR_Ripple.getValue() == 0) && (ucColorG_Ripple.getValue() == 0)) && (ucColorB_Ripple.getValue() == 0)))
                {
                    slider_Saturation_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Ripple.IsEnabled = true;
                    if ((ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue()) && (ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue()))
                    {
                        ucColorPicker_Ripple.IsEnabled = false;
                        ucColorPicker_Ripple.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Ripple.IsEnabled = true;
                        ucColorPicker_Ripple.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Ripple green block.
                ucColorR_Ripple.bDoNotTriggerTextChange = false;
            }
            // Ripple group, blue preset.
            if ((System.Windows.Controls.Button)sender == BtnRippleImglight_b)
            {
                ucColorR_Ripple.bDoNotTriggerTextChange = true;
                ucColorR_Ripple.setValue(0);
                ucColorG_Ripple.setValue(0);
                ucColorB_Ripple.setValue(255);
                ucColorH_Ripple.setValue(240);
                ucColorS_Ripple.setValue(1);
                ucColorL_Ripple.setValue(0.5);
                slider_Saturation_Ripple.Value = 1.0;
                slider_Brighness_Ripple.Value = 0.5;
                ColorElements color = ucColorPicker_Ripple.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // For 0,0,255 only B is at full scale, so neither the white nor the black test
                // holds.
                if ((((ucColorR_Ripple.getValue() == 255) && (ucColorG_Ripple.getValue() == 255)) && (ucColorB_Ripple.getValue() == 255)) || (((ucColorR_Ripple.getValue() == 0) && (ucColorG_Ripple.getValue() == 0)) && (ucColorB_Ripple.getValue() == 0)))
                {
                    slider_Saturation_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Ripple.IsEnabled = true;
                    if ((ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue()) && (ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue()))
                    {
                        ucColorPicker_Ripple.IsEnabled = false;
                        ucColorPicker_Ripple.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Ripple.IsEnabled = true;
                        ucColorPicker_Ripple.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Ripple blue block.
                ucColorR_Ripple.bDoNotTriggerTextChange = false;
            }

            // StarryNight group, red preset: the _StarryNight value controls,
            // slider_Saturation_StarryNight and slider_Brighness_StarryNight, and
            // ucColorPicker_StarryNight.
            if ((System.Windows.Controls.Button)sender == BtnStarryNightImglight_r)
            {
                // Raised on ucColorR_StarryNight before any of the six value writes.
                ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                ucColorR_StarryNight.setValue(255);
                ucColorG_StarryNight.setValue(0);
                ucColorB_StarryNight.setValue(0);
                // Red's hue of 0 degrees; the same value would also describe 360 on a full turn.
                ucColorH_StarryNight.setValue(0);
                ucColorS_StarryNight.setValue(1);
                ucColorL_StarryNight.setValue(0.5);
                slider_Saturation_StarryNight.Value = 1.0;
                slider_Brighness_StarryNight.Value = 0.5;
                ColorElements color = ucColorPicker_StarryNight.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                // Receives the channels produced by the StarryNight picker.
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // Traced for 255,0,0: not white because G is 0, and not black because R is 255.
                if ((((ucColorR_StarryNight.getValue() == 255) && (ucColorG_StarryNight.getValue() == 255)) && (ucColorB_StarryNight.getValue() == 255)) || (((ucColorR_StarryNight.getValue() == 0) && (ucColorG_StarryNight.getValue() == 0)) && (ucColorB_StarryNight.getValue() == 0)))
                {
                    slider_Saturation_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_StarryNight.IsEnabled = true;
                    if ((ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue()) && (ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue()))
                    {
                        ucColorPicker_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_StarryNight.IsEnabled = true;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the StarryNight red block.
                ucColorR_StarryNight.bDoNotTriggerTextChange = false;
            }
            // StarryNight group, green preset.
            if ((System.Windows.Controls.Button)sender == BtnStarryNightImglight_g)
            {
                ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                ucColorR_StarryNight.setValue(0);
                ucColorG_StarryNight.setValue(255);
                ucColorB_StarryNight.setValue(0);
                // 120 degrees, from the green-maximum hue formula worked in the Static green
                // block.
                ucColorH_StarryNight.setValue(120);
                ucColorS_StarryNight.setValue(1);
                ucColorL_StarryNight.setValue(0.5);
                slider_Saturation_StarryNight.Value = 1.0;
                slider_Brighness_StarryNight.Value = 0.5;
                ColorElements color = ucColorPicker_StarryNight.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // Neither extreme holds for 0,255,0.
                if ((((ucColorR_StarryNight.getValue() == 255) && (ucColorG_StarryNight.getValue() == 255)) && (ucColorB_StarryNight.getValue() == 255)) || (((ucColorR_StarryNight.getValue() == 0) && (ucColorG_StarryNight.getValue() == 0)) && (ucColorB_StarryNight.getValue() == 0)))
                {
                    slider_Saturation_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_StarryNight.IsEnabled = true;
                    if ((ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue()) && (ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue()))
                    {
                        ucColorPicker_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_StarryNight.IsEnabled = true;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the StarryNight green block.
                ucColorR_StarryNight.bDoNotTriggerTextChange = false;
            }
            // StarryNight group, blue preset.
            if ((System.Windows.Controls.Button)sender == BtnStarryNightImglight_b)
            {
                ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                ucColorR_StarryNight.setValue(0);
                ucColorG_StarryNight.setValue(0);
                ucColorB_StarryNight.setValue(255);
                // 240 degrees, from the blue-maximum hue formula.
                ucColorH_StarryNight.setValue(240);
                ucColorS_StarryNight.setValue(1);
                ucColorL_StarryNight.setValue(0.5);
                slider_Saturation_StarryNight.Value = 1.0;
                slider_Brighness_StarryNight.Value = 0.5;
                ColorElements color = ucColorPicker_StarryNight.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // Neither extreme holds for 0,0,255.
                if ((((ucColorR_StarryNight.getValue() == 255) && (ucColorG_StarryNight.getValue() == 255)) && (ucColorB_StarryNight.getValue() == 255)) || (((ucColorR_StarryNight.getValue() == 0) && (ucColorG_StarryNight.getValue() == 0)) && (ucColorB_StarryNight.getValue() == 0)))
                {
                    slider_Saturation_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_StarryNight.IsEnabled = true;
                    if ((ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue()) && (ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue()))
                    {
                        ucColorPicker_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_StarryNight.IsEnabled = true;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the StarryNight blue block.
                ucColorR_StarryNight.bDoNotTriggerTextChange = false;
            }
            // Quicksand group, red preset, using the _Quicksand controls and
            // slider_Saturation_Quicksand and slider_Brighness_Quicksand.
            if ((System.Windows.Controls.Button)sender == BtnQuicksandImglight_r)
            {
                // Set on ucColorR_Quicksand only.
                ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                ucColorR_Quicksand.setValue(255);
                ucColorG_Quicksand.setValue(0);
                ucColorB_Quicksand.setValue(0);
                ucColorH_Quicksand.setValue(0);
                ucColorS_Quicksand.setValue(1);
                ucColorL_Quicksand.setValue(0.5);
                slider_Saturation_Quicksand.Value = 1.0;
                slider_Brighness_Quicksand.Value = 0.5;
                // The Quicksand picker converts the fixed pair 1.0 and 0.5.
                ColorElements color = ucColorPicker_Quicksand.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // The first branch disables everything; the else branch decides about the picker
                // separately.
                if ((((ucColorR_Quicksand.getValue() == 255) && (ucColorG_Quicksand.getValue() == 255)) && (ucColorB_Quicksand.getValue() == 255)) || (((ucColorR_Quicksand.getValue() == 0) && (ucColorG_Quicksand.getValue() == 0)) && (ucColorB_Quicksand.getValue() == 0)))
                {
                    slider_Saturation_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    // Saturation stays usable for any non-extreme result.
                    slider_Saturation_Quicksand.IsEnabled = true;
                    if ((ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue()) && (ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue()))
                    {
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Quicksand.IsEnabled = true;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Quicksand red block.
                ucColorR_Quicksand.bDoNotTriggerTextChange = false;
            }
            // Quicksand group, green preset.
            if ((System.Windows.Controls.Button)sender == BtnQuicksandImglight_g)
            {
                ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                ucColorR_Quicksand.setValue(0);
                ucColorG_Quicksand.setValue(255);
                ucColorB_Quicksand.setValue(0);
                ucColorH_Quicksand.setValue(120);
                ucColorS_Quicksand.setValue(1);
                ucColorL_Quicksand.setValue(0.5);
                slider_Saturation_Quicksand.Value = 1.0;
                slider_Brighness_Quicksand.Value = 0.5;
                ColorElements color = ucColorPicker_Quicksand.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // Read-back check on the Quicksand channels.
                if ((((ucColorR_Quicksand.getValue() == 255) && (ucColorG_Quicksand.getValue() == 255)) && (ucColorB_Quicksand.getValue() == 255)) || (((ucColorR_Quicksand.getValue() == 0) && (ucColorG_Quicksand.getValue() == 0)) && (ucColorB_Quicksand.getValue() == 0)))
                {
                    slider_Saturation_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Quicksand.IsEnabled = true;
                    if ((ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue()) && (ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue()))
                    {
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Quicksand.IsEnabled = true;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Quicksand green block.
                ucColorR_Quicksand.bDoNotTriggerTextChange = false;
            }
            // Quicksand group, blue preset.
            if ((System.Windows.Controls.Button)sender == BtnQuicksandImglight_b)
            {
                ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                ucColorR_Quicksand.setValue(0);
                ucColorG_Quicksand.setValue(0);
                ucColorB_Quicksand.setValue(255);
                ucColorH_Quicksand.setValue(240);
                ucColorS_Quicksand.setValue(1);
                ucColorL_Quicksand.setValue(0.5);
                slider_Saturation_Quicksand.Value = 1.0;
                slider_Brighness_Quicksand.Value = 0.5;
                ColorElements color = ucColorPicker_Quicksand.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // Read-back check for blue on the Quicksand channels.
                if ((((ucColorR_Quicksand.getValue() == 255) && (ucColorG_Quicksand.getValue() == 255)) && (ucColorB_Quicksand.getValue() == 255)) || (((ucColorR_Quicksand.getValue() == 0) && (ucColorG_Quicksand.getValue() == 0)) && (ucColorB_Quicksand.getValue() == 0)))
                {
                    slider_Saturation_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Quicksand.IsEnabled = true;
                    if ((ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue()) && (ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue()))
                    {
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Quicksand.IsEnabled = true;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Quicksand blue block.
                ucColorR_Quicksand.bDoNotTriggerTextChange = false;
            }
            // Current group, red preset, with the _Current value controls,
            // slider_Saturation_Current and slider_Brighness_Current.
            if ((System.Windows.Controls.Button)sender == BtnCurrentImglight_r)
            {
                // Raised on ucColorR_Current for this block.
                ucColorR_Current.bDoNotTriggerTextChange = true;
                ucColorR_Current.setValue(255);
                ucColorG_Current.setValue(0);
                ucColorB_Current.setValue(0);
                ucColorH_Current.setValue(0);
                ucColorS_Current.setValue(1);
                ucColorL_Current.setValue(0.5);
                slider_Saturation_Current.Value = 1.0;
                slider_Brighness_Current.Value = 0.5;
                // The Current picker supplies the channels.
                ColorElements color = ucColorPicker_Current.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // White needs all three channels at 255, and 255,0,0 has only one.
                if ((((ucColorR_Current.getValue() == 255) && (ucColorG_Current.getValue() == 255)) && (ucColorB_Current.getValue() == 255)) || (((ucColorR_Current.getValue() == 0) && (ucColorG_Current.getValue() == 0)) && (ucColorB_Current.getValue() == 0)))
                {
                    slider_Saturation_Current.IsEnabled = false;
                    ucColorPicker_Current.IsEnabled = false;
                    ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Current.IsEnabled = true;
                    if ((ucColorR_Current.getValue() == ucColorG_Current.getValue()) && (ucColorG_Current.getValue() == ucColorB_Current.getValue()))
                    {
                        ucColorPicker_Current.IsEnabled = false;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Current.IsEnabled = true;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Current red block.
                ucColorR_Current.bDoNotTriggerTextChange = false;
            }
            // Current group, green preset.
            if ((System.Windows.Controls.Button)sender == BtnCurrentImglight_g)
            {
                ucColorR_Current.bDoNotTriggerTextChange = true;
                ucColorR_Current.setValue(0);
                ucColorG_Current.setValue(255);
                ucColorB_Current.setValue(0);
                ucColorH_Current.setValue(120);
                ucColorS_Current.setValue(1);
                ucColorL_Current.setValue(0.5);
                slider_Saturation_Current.Value = 1.0;
                slider_Brighness_Current.Value = 0.5;
                ColorElements color = ucColorPicker_Current.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // 0,255,0 in the Current controls: not an extreme, and the channels differ.
                if ((((ucColorR_Current.getValue() == 255) && (ucColorG_Current.getValue() == 255)) && (ucColorB_Current.getValue() == 255)) || (((ucColorR_Current.getValue() == 0) && (ucColorG_Current.getValue() == 0)) && (ucColorB_Current.getValue() == 0)))
                {
                    slider_Saturation_Current.IsEnabled = false;
                    ucColorPicker_Current.IsEnabled = false;
                    ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Current.IsEnabled = true;
                    if ((ucColorR_Current.getValue() == ucColorG_Current.getValue()) && (ucColorG_Current.getValue() == ucColorB_Current.getValue()))
                    {
                        ucColorPicker_Current.IsEnabled = false;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Current.IsEnabled = true;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Current green block.
                ucColorR_Current.bDoNotTriggerTextChange = false;
            }
            // Current group, blue preset.
            if ((System.Windows.Controls.Button)sender == BtnCurrentImglight_b)
            {
                ucColorR_Current.bDoNotTriggerTextChange = true;
                ucColorR_Current.setValue(0);
                ucColorG_Current.setValue(0);
                ucColorB_Current.setValue(255);
                ucColorH_Current.setValue(240);
                ucColorS_Current.setValue(1);
                ucColorL_Current.setValue(0.5);
                slider_Saturation_Current.Value = 1.0;
                slider_Brighness_Current.Value = 0.5;
                ColorElements color = ucColorPicker_Current.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // 0,0,255 in the Current controls: not an extreme, and the channels differ.
                if ((((ucColorR_Current.getValue() == 255) && (ucColorG_Current.getValue() == 255)) && (ucColorB_Current.getValue() == 255)) || (((ucColorR_Current.getValue() == 0) && (ucColorG_Current.getValue() == 0)) && (ucColorB_Current.getValue() == 0)))
                {
                    slider_Saturation_Current.IsEnabled = false;
                    ucColorPicker_Current.IsEnabled = false;
                    ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Current.IsEnabled = true;
                    if ((ucColorR_Current.getValue() == ucColorG_Current.getValue()) && (ucColorG_Current.getValue() == ucColorB_Current.getValue()))
                    {
                        ucColorPicker_Current.IsEnabled = false;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Current.IsEnabled = true;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the Current blue block.
                ucColorR_Current.bDoNotTriggerTextChange = false;
            }

            // RainDrop group, red preset: the last group tested, with the _RainDrop controls,
            // slider_Saturation_RainDrop and slider_Brighness_RainDrop.
            if ((System.Windows.Controls.Button)sender == BtnRainDropImglight_r)
            {
                // Raised on ucColorR_RainDrop.
                ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                ucColorR_RainDrop.setValue(255);
                ucColorG_RainDrop.setValue(0);
                ucColorB_RainDrop.setValue(0);
                ucColorH_RainDrop.setValue(0);
                ucColorS_RainDrop.setValue(1);
                ucColorL_RainDrop.setValue(0.5);
                slider_Saturation_RainDrop.Value = 1.0;
                slider_Brighness_RainDrop.Value = 0.5;
                // The RainDrop picker converts the fixed pair.
                ColorElements color = ucColorPicker_RainDrop.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // For 255,0,0 neither extreme holds, so the RainDrop slider and picker end
                // enabled.
                if ((((ucColorR_RainDrop.getValue() == 255) && (ucColorG_RainDrop.getValue() == 255)) && (ucColorB_RainDrop.getValue() == 255)) || (((ucColorR_RainDrop.getValue() == 0) && (ucColorG_RainDrop.getValue() == 0)) && (ucColorB_RainDrop.getValue() == 0)))
                {
                    slider_Saturation_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_RainDrop.IsEnabled = true;
                    if ((ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue()) && (ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue()))
                    {
                        ucColorPicker_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_RainDrop.IsEnabled = true;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the RainDrop red block.
                ucColorR_RainDrop.bDoNotTriggerTextChange = false;
            }
            // RainDrop group, green preset.
            if ((System.Windows.Controls.Button)sender == BtnRainDropImglight_g)
            {
                ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                ucColorR_RainDrop.setValue(0);
                ucColorG_RainDrop.setValue(255);
                ucColorB_RainDrop.setValue(0);
                ucColorH_RainDrop.setValue(120);
                ucColorS_RainDrop.setValue(1);
                ucColorL_RainDrop.setValue(0.5);
                slider_Saturation_RainDrop.Value = 1.0;
                slider_Brighness_RainDrop.Value = 0.5;
                ColorElements color = ucColorPicker_RainDrop.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // For 0,255,0 neither extreme holds.
                if ((((ucColorR_RainDrop.getValue() == 255) && (ucColorG_RainDrop.getValue() == 255)) && (ucColorB_RainDrop.getValue() == 255)) || (((ucColorR_RainDrop.getValue() == 0) && (ucColorG_RainDrop.getValue() == 0)) && (ucColorB_RainDrop.getValue() == 0)))
                {
                    slider_Saturation_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_RainDrop.IsEnabled = true;
                    if ((ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue()) && (ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue()))
                    {
                        ucColorPicker_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_RainDrop.IsEnabled = true;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Ends the RainDrop green block.
                ucColorR_RainDrop.bDoNotTriggerTextChange = false;
            }
            // RainDrop group, blue preset, the last of the 27 tests; a sender matching none of
            // them leaves every control unchanged.
            if ((System.Windows.Controls.Button)sender == BtnRainDropImglight_b)
            {
                ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                ucColorR_RainDrop.setValue(0);
                ucColorG_RainDrop.setValue(0);
                ucColorB_RainDrop.setValue(255);
                ucColorH_RainDrop.setValue(240);
                ucColorS_RainDrop.setValue(1);
                ucColorL_RainDrop.setValue(0.5);
                slider_Saturation_RainDrop.Value = 1.0;
                slider_Brighness_RainDrop.Value = 0.5;
                ColorElements color = ucColorPicker_RainDrop.HSLtoRGB(1.0, 0.5);
                int iR = Convert.ToInt32(color.R);
                int iG = Convert.ToInt32(color.G);
                int iB = Convert.ToInt32(color.B);
                SetHSLParamsFromRGB(iR, iG, iB);
                GradientSlider();
                // For 0,0,255 neither extreme holds, so the picker circle ends visible.
                if ((((ucColorR_RainDrop.getValue() == 255) && (ucColorG_RainDrop.getValue() == 255)) && (ucColorB_RainDrop.getValue() == 255)) || (((ucColorR_RainDrop.getValue() == 0) && (ucColorG_RainDrop.getValue() == 0)) && (ucColorB_RainDrop.getValue() == 0)))
                {
                    slider_Saturation_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_RainDrop.IsEnabled = true;
                    if ((ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue()) && (ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue()))
                    {
                        ucColorPicker_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_RainDrop.IsEnabled = true;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Lowers the RainDrop flag; after this the handler returns with only
                // m_bColorPicker changed for a sender that matched nothing.
                ucColorR_RainDrop.bDoNotTriggerTextChange = false;
            }
        }
    }
}
