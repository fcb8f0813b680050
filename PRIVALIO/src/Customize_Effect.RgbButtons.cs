/*
 * Presets one of three lighting-effect panels (static, breathing or wave) to pure red, green or
 * blue, depending on which preset button raised the click. Every branch follows the same order. It
 * raises the R field's bDoNotTriggerTextChange flag, writes fixed RGB and HSL values into that
 * panel's fields and resets its saturation and brightness sliders to 1 and 0.5. It then calls that
 * panel's picker HSLtoRGB, SetHSLParamsFromRGB and GradientSlider. Finally it enables or disables
 * the saturation slider and the colour wheel from the resulting RGB values, and lowers the flag.
 * The Lighting singleton's m_bColorPicker flag is set before any branch runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PRIVALIO;

namespace PRIVALIO
{
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Shared click handler for all nine preset buttons; it tells them apart by comparing
        /// sender against each button field, so a button not listed here changes nothing except the
        /// Lighting flag below.
        /// </summary>
        private void rgbButton_Click(object sender, RoutedEventArgs e)
        {
            // Set on every click, before the sender is checked, so it stays true even when no
            // branch matches.
            Lighting.getInstance().m_bColorPicker = true;

            // The nine checks are separate ifs rather than else-ifs, but a sender can equal only
            // one button, so at most one branch runs per click.
            if (sender == BtnStaticImglight_r)
            {
                // Raised only on the R field, before any field is written, and cleared only after
                // the enable logic at the end of the branch. Whatever text-change handling that
                // field does is held back for the whole preset update.
                ucColorR_Static.bDoNotTriggerTextChange = true;
                ucColorR_Static.setValue(255);
                ucColorG_Static.setValue(0);
                ucColorB_Static.setValue(0);
                // Hue 0 with saturation 1 and lightness 0.5 is the HSL form of (255, 0, 0), so the
                // two sets of fields agree with each other.
                ucColorH_Static.setValue(0);
                ucColorS_Static.setValue(1);
                ucColorL_Static.setValue(0.5);

                // These slider values match the S and L fields just written. Assigning
                // Slider.Value raises ValueChanged when the value actually changes, so any handler
                // attached there runs here, while the R field's flag is still raised.
                slider_S.Value = 1;
                slider_B.Value = 0.5;

                // Passes the same saturation and lightness (1, 0.5) as the sliders. No hue
                // argument is given, so any hue comes from the picker itself.
                ColorElements colorElements = ucColorPicker_Static.HSLtoRGB(1, 0.5);
                // Convert.ToInt32 turns each component of the result into an int before it is
                // handed on. SetHSLParamsFromRGB and GradientSlider take no argument naming a
                // panel, and every branch calls them the same way, so the target panel is settled
                // inside those methods.
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                // Runs after the HSL parameters are set, so the slider gradient is built from the
                // values just computed.
                GradientSlider();

                // White (all 255) or black (all 0) makes both the saturation slider and the colour
                // wheel unusable. If getValue returns what setValue stored above, (255, 0, 0)
                // matches neither case and the else path runs.
                if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255) || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0))
                {
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;  
                }    
                else
                {
                    // Any colour other than pure white or black keeps saturation adjustable, even
                    // a grey.
                    slider_S.IsEnabled = true;
                    // Equal channels mean a grey with no hue to point at, so the wheel is disabled
                    // and its marker hidden. For (255, 0, 0) the channels differ, so the wheel is
                    // enabled and the marker shown.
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
                // Cleared only after the whole update, so text-change handling on the R field
                // resumes with the preset already in place.
                ucColorR_Static.bDoNotTriggerTextChange = false;
            }

            // Green preset for the static panel. The same steps run with RGB (0, 255, 0) and hue
            // 120.
            if (sender == BtnStaticImglight_g)
            {
                ucColorR_Static.bDoNotTriggerTextChange = true;
                ucColorR_Static.setValue(0);
                ucColorG_Static.setValue(255);
                ucColorB_Static.setValue(0);
                // A hue of 120 degrees with S = 1 and L = 0.5 is pure green, matching the RGB
                // written just above.
                ucColorH_Static.setValue(120);
                ucColorS_Static.setValue(1);
                ucColorL_Static.setValue(0.5);
                slider_S.Value = 1;
                slider_B.Value = 0.5;
                ColorElements colorElements = ucColorPicker_Static.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                GradientSlider();

                if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255) || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0))
                {
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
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
                ucColorR_Static.bDoNotTriggerTextChange = false;
            }

            // Blue preset for the static panel. The same steps run with RGB (0, 0, 255) and hue
            // 240.
            if (sender == BtnStaticImglight_b)
            {
                ucColorR_Static.bDoNotTriggerTextChange = true;
                ucColorR_Static.setValue(0);
                ucColorG_Static.setValue(0);
                ucColorB_Static.setValue(255);
                // 240 degrees is the HSL hue of pure blue. Traced through the check below, (0, 0,
                // 255) has unequal channels and is neither white nor black, so the wheel ends up
                // enabled.
                ucColorH_Static.setValue(240);
                ucColorS_Static.setValue(1);
                ucColorL_Static.setValue(0.5);

                slider_S.Value = 1;
                slider_B.Value = 0.5;
                ColorElements colorElements = ucColorPicker_Static.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                GradientSlider();

                if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255) || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0))
                {
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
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
                ucColorR_Static.bDoNotTriggerTextChange = false;
            }

            // Breathing-panel presets repeat the static steps, but on the _Breathing fields,
            // slider_Saturation_Breathing, slider_Brighness_Breathing and ucColorPicker_Breathing.
            if (sender == BtnBreathingImglight_r)
            {
                // As in the static branches, the flag is raised on the R field only and cleared at
                // the end of this branch.
                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                ucColorR_Breathing.setValue(255);
                ucColorG_Breathing.setValue(0);
                ucColorB_Breathing.setValue(0);
                ucColorH_Breathing.setValue(0);
                ucColorS_Breathing.setValue(1);
                ucColorL_Breathing.setValue(0.5);
                // The breathing panel's saturation and brightness sliders are reset to the same 1
                // and 0.5 used for the static panel.
                slider_Saturation_Breathing.Value = 1;
                slider_Brighness_Breathing.Value = 0.5;
                // Uses the breathing panel's own picker for the conversion, yet the two calls that
                // follow are the same argument-free calls used by the static branches.
                ColorElements colorElements = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                GradientSlider();

                // Same white/black test as the static panel, read from the breathing fields. It
                // decides the breathing saturation slider and wheel state.
                if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255) || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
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
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // Ends the breathing red preset. Text-change handling on the breathing R field
                // resumes only after the enable state is set.
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
            }

            // Breathing green: RGB (0, 255, 0), hue 120, S = 1, L = 0.5.
            if (sender == BtnBreathingImglight_g)
            {
                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                ucColorR_Breathing.setValue(0);
                ucColorG_Breathing.setValue(255);
                ucColorB_Breathing.setValue(0);
                ucColorH_Breathing.setValue(120);
                ucColorS_Breathing.setValue(1);
                ucColorL_Breathing.setValue(0.5);
                slider_Saturation_Breathing.Value = 1;
                slider_Brighness_Breathing.Value = 0.5;
                ColorElements colorElements = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                GradientSlider();

                if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255) || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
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
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
            }

            // Breathing blue: RGB (0, 0, 255), hue 240, S = 1, L = 0.5.
            if (sender == BtnBreathingImglight_b)
            {
                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                ucColorR_Breathing.setValue(0);
                ucColorG_Breathing.setValue(0);
                ucColorB_Breathing.setValue(255);
                ucColorH_Breathing.setValue(240);
                ucColorS_Breathing.setValue(1);
                ucColorL_Breathing.setValue(0.5);
                slider_Saturation_Breathing.Value = 1;
                slider_Brighness_Breathing.Value = 0.5;
                ColorElements colorElements = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                GradientSlider();

                if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255) || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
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
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
            }

            // Wave-panel presets repeat the same steps on the _Wave fields,
            // slider_Saturation_Wave, slider_Brighness_Wave and ucColorPicker_Wave.
            if (sender == BtnWaveImglight_r)
            {
                // Suppression again covers only the wave R field, for the length of this branch.
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(255);
                ucColorG_Wave.setValue(0);
                ucColorB_Wave.setValue(0);
                ucColorH_Wave.setValue(0);
                ucColorS_Wave.setValue(1);
                ucColorL_Wave.setValue(0.5);
                // Setting these wave sliders can raise their ValueChanged handlers, just as it
                // does for the other two panels.
                slider_Saturation_Wave.Value = 1;
                slider_Brighness_Wave.Value = 0.5;
                ColorElements colorElements = ucColorPicker_Wave.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                GradientSlider();

                // Decides whether the wave saturation slider and wave colour wheel are usable,
                // with the same three outcomes: white or black disables both, grey disables only
                // the wheel, and any other colour enables both.
                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }

            // Wave green: RGB (0, 255, 0), hue 120, S = 1, L = 0.5.
            if (sender == BtnWaveImglight_g)
            {
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(0);
                ucColorG_Wave.setValue(255);
                ucColorB_Wave.setValue(0);
                ucColorH_Wave.setValue(120);
                ucColorS_Wave.setValue(1);
                ucColorL_Wave.setValue(0.5);
                slider_Saturation_Wave.Value = 1;
                slider_Brighness_Wave.Value = 0.5;
                ColorElements colorElements = ucColorPicker_Wave.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                GradientSlider();

                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }

            // Wave blue: RGB (0, 0, 255), hue 240, S = 1, L = 0.5. This is the last branch, so a
            // sender matching none of the nine buttons falls through to here and leaves the
            // handler having done nothing beyond setting m_bColorPicker.
            if (sender == BtnWaveImglight_b)
            {
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(0);
                ucColorG_Wave.setValue(0);
                ucColorB_Wave.setValue(255);
                ucColorH_Wave.setValue(240);
                ucColorS_Wave.setValue(1);
                ucColorL_Wave.setValue(0.5);
                slider_Saturation_Wave.Value = 1;
                slider_Brighness_Wave.Value = 0.5;
                ColorElements colorElements = ucColorPicker_Wave.HSLtoRGB(1, 0.5);
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                GradientSlider();

                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                // Releases the wave R field's suppression once the wave controls' enable and
                // visibility state has been set.
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }
        }
    }
}
