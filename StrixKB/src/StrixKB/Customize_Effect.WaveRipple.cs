/*
 * Event handlers for the Wave, Ripple and Reactive pages of the effect customisation control, each
 * writing the user's choice into m_settings at lvEffect.SelectedIndex and usually enabling
 * btnSave. Colour-picker handlers turn the picker position plus the saturation and brightness
 * sliders into RGB. They push that RGB into the per-effect R/G/B boxes and iColor, then refresh
 * the HSL display through SetHSLParamsFromRGB. While they run, m_bUsingPicker is raised so that
 * OnTextChanged_Ripple skips its range check. Slider ValueChanged handlers act only while a
 * mouse-down flag set by the matching preview handlers is true. The shared
 * Lighting.getInstance().m_bColorPicker flag is cleared by slider changes and set by colour-mode
 * changes.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using System.Windows.Input;

using System.Windows.Markup;

namespace StrixKB
{
    public partial class Customize_Effect : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Clears the shared m_bColorPicker flag on every value change, but recomputes the colour
        /// only while m_sliderB_LMouseDown_Wave is true; otherwise that flag reset is the only
        /// effect.
        /// </summary>
        private void slider_Brighness_Wave_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            if (m_sliderB_LMouseDown_Wave)
            {
                // Hue is read back from the hue text box. Non-numeric text leaves the colour
                // unchanged.
                double H;
                if (!double.TryParse(ucColorH_Wave.tbColor.Text, out H))
                {
                    return;
                }
                // The colour is rebuilt from hue, current saturation and current brightness before
                // the grey checks below read the R/G/B boxes.
                SetRGBParamsFromHSL(H, slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);

                // Convert.ToInt32 rounds half to even, so a hue of 120.5 shows as 120 in TbWaveHue
                // and 121.5 shows as 122.
                int HValue = Convert.ToInt32(H);
                TbWaveHue.Text = Convert.ToString(HValue);
                // Pure white (255,255,255) or pure black (0,0,0) disables both the saturation
                // slider and the picker and hides the picker's marker circle, since no hue choice
                // changes those colours.
                if ((ucColorR_Wave.getValue() == 0xff
                    && ucColorG_Wave.getValue() == 0xff
                    && ucColorB_Wave.getValue() == 0xff)
                    ||
                    (ucColorR_Wave.getValue() == 0x00
                    && ucColorG_Wave.getValue() == 0x00
                    && ucColorB_Wave.getValue() == 0x00)
                )
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Collapsed;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    // Any other grey, such as (128,128,128), keeps saturation usable but still
                    // disables the picker and hides its circle; only unequal channels re-enable
                    // the picker.
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Visible;

                    }
                }
            }
        }

        /// <summary>
        /// Handles the Single/Random colour-mode radio buttons for Wave, storing 0 for Single and 1
        /// for Random in iTypeRandom of the selected effect and raising m_bColorPicker.
        /// </summary>
        private void WaveColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Lighting.getInstance().m_bColorPicker = true;
                // Save is enabled here only when m_bLoadProfile is true; the other Wave handlers
                // enable it unconditionally.
                if (m_bLoadProfile)
                {
                    btnSave.IsEnabled = true;
                }
                // Only the Single branch collapses mask_Wave; choosing Random stores the mode but
                // leaves the mask visibility as it was.
                if (RbtnSingle_Wave.IsChecked == true)
                {
                    mask_Wave.Visibility = Visibility.Collapsed;
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                }
                if (RbtnRandom_Wave.IsChecked == true)
                {
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 1;
                }
            }
            catch (Exception ex)
            {
                // Any exception, for example from indexing m_settings with the selected index, is
                // written to the debug output and not rethrown, so the settings stay as they were.
                OutputDebugString("[StrixKB][Lighting][OnCheck_RadioButton_Wave] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Maps the nine direction radio buttons to byteDirection codes, stored exactly as listed
        /// and not derived from one another. The checks are independent, so the last checked button
        /// in this order wins; with one radio group only one applies. No try/catch wraps these
        /// writes.
        /// </summary>
        private void WaveDiraction_Checked(object sender, RoutedEventArgs e)
        {
            // Save is enabled before the direction is stored, and even when no button in the list
            // is checked.
            btnSave.IsEnabled = true;
            if (RbtnDiractionUp_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 0x6;
            }
            if (RbtnDiractionDown_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 0x2;
            }
            if (RbtnDiractionLeft_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 0x4;
            }
            if (RbtnDiractionRight_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 0x0;
            }
            if (RbtnDiractionSplit_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 0x8;
            }
            if (RbtnDiractionDl_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 0x3;
            }
            if (RbtnDiractionDr_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 0x1;
            }
            if (RbtnDiractionUr_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 0x7;
            }
            if (RbtnDiractionUl_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 0x5;
            }
        }

        /// <summary>
        /// Stores the Wave brightness level: the 0% button writes 0 and the other levels write the
        /// Brightness_25/50/75/100 constants, whatever values those hold.
        /// </summary>
        private void WaveBrightness_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RBtnWaveBrightness_0.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = 0x0;
            }

            if (RBtnWaveBrightness_25.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            }

            if (RBtnWaveBrightness_50.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            }

            if (RBtnWaveBrightness_75.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            }

            if (RBtnWaveBrightness_100.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
            }
        }

        /// <summary>
        /// Speed is stored as 0, 1 or 2 for slow, medium and fast; the same encoding is used for
        /// Ripple speed and Reactive duration.
        /// </summary>
        private void WaveSpeed_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RbtnSpeedSlow_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 0;
            }
            if (RbtnSpeedMedium_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 1;
            }
            if (RbtnSpeedFast_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 2;
            }
        }

        /// <summary>
        /// Width is stored as 0, 1 or 2 for narrow, medium and wide.
        /// </summary>
        private void WaveWidth_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RbtnWidthNarrow_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteWidth = 0x0;
            }
            if (RbtnWidthMedium_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteWidth = 0x1;
            }
            if (RbtnWidthWidth_Wave.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteWidth = 0x2;
            }
        }

        //Ripple
        private void OnMouseLeftButtonDown_Ripple(object sender, MouseButtonEventArgs e)
        {
            try
            {

                // Raised around the updates below so that OnTextChanged_Ripple skips its triangle
                // range check and does not roll the picker's colour back.
                m_bUsingPicker = true;
                // The picker, the R/G/B boxes and the settings are per-effect collections all
                // indexed by the selected list entry, so they must stay in step with lvEffect.
                ColorElements ColorPickerElements = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Ripple.Value, slider_Brighness_Ripple.Value);

                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.B));

                // The same converted channels go to the boxes and to iColor[0], [1] and [2] in R,
                // G, B order.
                m_settings[lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(ColorPickerElements.R);
                m_settings[lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(ColorPickerElements.G);
                m_settings[lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(ColorPickerElements.B);

                // The HSL display is refreshed from the converted integer RGB, not from the
                // picker's raw values.
                SetHSLParamsFromRGB(Convert.ToInt32(ColorPickerElements.R), Convert.ToInt32(ColorPickerElements.G), Convert.ToInt32(ColorPickerElements.B));

                // This reset and the Save enable run only when no step above threw; the catch does
                // not clear m_bUsingPicker.
                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnMouseLeftButtonDown_Ripple] Exception: " + ex.Message.ToString());
            }
        }


        /// <summary>
        /// Repeats the button-down conversion on every mouse move while the left button is held, so
        /// dragging across the picker updates the colour continuously; moves without the button
        /// return at once.
        /// </summary>
        private void OnPreviewMouseMove_Ripple(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;
                m_bUsingPicker = true;
                ColorElements ColorPickerElements = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Ripple.Value, slider_Brighness_Ripple.Value);

                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.B));

                m_settings[lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(ColorPickerElements.R);
                m_settings[lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(ColorPickerElements.G);
                m_settings[lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(ColorPickerElements.B);

                SetHSLParamsFromRGB(Convert.ToInt32(ColorPickerElements.R), Convert.ToInt32(ColorPickerElements.G), Convert.ToInt32(ColorPickerElements.B));

                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnPreviewMouseMove_Ripple] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Empty handler; a click has no effect beyond what the mouse handlers already do.
        /// </summary>
        private void OnClick_Ripple(object sender, EventArgs e)
        {

        }

        //Color Picker Ripple
        private void OnTextChanged_Ripple(object Sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Runs on every text change of the Ripple colour boxes. It refreshes the pattern
            // radio-button colour and the gradient slider first, then validates only when the
            // picker is not the source of the change.
            try
            {
                RippleColorPatternRBtnColor();
                GradientSlider();

                if (!m_bUsingPicker)
                {
                    // Any negative channel restores all three channels to the last accepted colour
                    // before the range check.
                    if (ucColorR_Ripple.getValue() < 0 || ucColorG_Ripple.getValue() < 0 || ucColorB_Ripple.getValue() < 0)
                    {
                        ucColorR_Ripple.setValue(m_iLastColorR_Ripple);
                        ucColorG_Ripple.setValue(m_iLastColorG_Ripple);
                        ucColorB_Ripple.setValue(m_iLastColorB_Ripple);
                    }

                    // The check below accepts X between round((81.4 − Y) / 1.732) and round((Y +
                    // 81.404) / 1.732), with Y from 0 to the triangle grid height. At Y = 0 both
                    // bounds round to 47, so only X = 47 passes; at Y = 81.4, X may run from 0 to
                    // 94.
                    Point newCartesian = ucColorPicker_Ripple.RGBtoHSL(ucColorR_Ripple.getValue(), ucColorG_Ripple.getValue(), ucColorB_Ripple.getValue());
                    // 判斷輸入的 RGB 值中之 Cartesian 座標是否超出有效範圍
                    if (newCartesian.X >= Math.Round(((81.4 - newCartesian.Y) / 1.732), 0) && newCartesian.X <= Math.Round(((newCartesian.Y + 81.404) / 1.732), 0) && newCartesian.Y >= 0 && newCartesian.Y <= ucColorPicker_Ripple.TriangleGrid.Height)
                    {
                        // An accepted colour becomes the fallback that later out-of-range or
                        // negative input reverts to.
                        m_iLastColorR_Ripple = ucColorR_Ripple.getValue();
                        m_iLastColorG_Ripple = ucColorG_Ripple.getValue();
                        m_iLastColorB_Ripple = ucColorB_Ripple.getValue();
                    }
                    else
                    {
                        // When ucColorR_Ripple.bDoNotTriggerTextChange is set, out-of-range input
                        // is left as it is and the method returns before enabling Save.
                        if (ucColorR_Ripple.bDoNotTriggerTextChange)
                            return;
                        // Otherwise all three channels revert together to the last accepted
                        // colour, so a rejected edit of one channel never leaves a mixed colour.
                        ucColorR_Ripple.setValue(m_iLastColorR_Ripple);
                        ucColorG_Ripple.setValue(m_iLastColorG_Ripple);
                        ucColorB_Ripple.setValue(m_iLastColorB_Ripple);
                    }

                }
                // Save is enabled after every change that was not cut short above, including
                // picker-driven ones.
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnTextChanged_Ripple] Exception: " + ex.Message.ToString());
            }
        }

        //Color Slider Ripple
        private void slider_S_PreviewMouseLeftButtonDown_Ripple(object sender, MouseButtonEventArgs e)
        {
            // Set on press and cleared on release; slider_Saturation_Ripple_ValueChanged
            // recomputes the colour only between the two.
            m_sliderS_LMouseDown_Ripple = true;
        }

        private void slider_S_PreviewMouseLeftButtonUp_Ripple(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Ripple = false;
        }

        /// <summary>
        /// Unlike the brightness handler, this never disables the saturation slider itself and does
        /// not touch the picker's marker circle.
        /// </summary>
        private void slider_Saturation_Ripple_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            if (m_sliderS_LMouseDown_Ripple)
            {
                double H;
                if (!double.TryParse(ucColorH_Ripple.tbColor.Text, out H))
                {
                    return;
                }
                SetRGBParamsFromHSL(H, slider_Saturation_Ripple.Value, slider_Brighness_Ripple.Value);

                int HValue = Convert.ToInt32(H);
                TbRippleHue.Text = Convert.ToString(HValue);
                // Equal channels, such as (200,200,200), disable the picker because the colour
                // carries no hue; any difference re-enables it.
                if (ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue()
                        && ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue())
                {
                    ucColorPicker_Ripple.IsEnabled = false;
                }
                else
                {
                    ucColorPicker_Ripple.IsEnabled = true;
                }
            }
        }

        private void slider_B_PreviewMouseLeftButtonDown_Ripple(object sender, MouseButtonEventArgs e)
        {
            // Set on press and cleared on release; slider_Brighness_Ripple_ValueChanged recomputes
            // the colour only between the two.
            m_sliderB_LMouseDown_Ripple = true;
        }

        private void slider_B_PreviewMouseLeftButtonUp_Ripple(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Ripple = false;
        }

        /// <summary>
        /// Follows the Wave brightness logic, except that picker enablement changes here never
        /// alter CircleRGB visibility.
        /// </summary>
        private void slider_Brighness_Ripple_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            if (m_sliderB_LMouseDown_Ripple)
            {
                double H;
                if (!double.TryParse(ucColorH_Ripple.tbColor.Text, out H))
                {
                    return;
                }
                SetRGBParamsFromHSL(H, slider_Saturation_Ripple.Value, slider_Brighness_Ripple.Value);

                int HValue = Convert.ToInt32(H);
                TbRippleHue.Text = Convert.ToString(HValue);
                if ((ucColorR_Ripple.getValue() == 0xff
                    && ucColorG_Ripple.getValue() == 0xff
                    && ucColorB_Ripple.getValue() == 0xff)
                    ||
                    (ucColorR_Ripple.getValue() == 0x00
                    && ucColorG_Ripple.getValue() == 0x00
                    && ucColorB_Ripple.getValue() == 0x00)
                )
                {
                    // White or black turns off saturation and the picker together; the else branch
                    // below turns saturation back on for every other colour.
                    slider_Saturation_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.IsEnabled = false;
                }
                else
                {
                    slider_Saturation_Ripple.IsEnabled = true;
                    if (ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue() && ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue())
                    {
                        ucColorPicker_Ripple.IsEnabled = false;
                    }
                    else
                    {
                        ucColorPicker_Ripple.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the Ripple effect between a single user colour pattern (iTypeRandom 0) and
        /// random colours (iTypeRandom 1), enabling or masking the pattern, picker and slider
        /// controls to match.
        /// </summary>
        private void RippleColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            int i;
            try
            {
                Lighting.getInstance().m_bColorPicker = true;
                if (m_bLoadProfile)
                {
                    btnSave.IsEnabled = true;
                }
                // Single mode unmasks the pattern combo box, colour bar and pattern canvas,
                // enables add/delete, picker and sliders, and shows the value texts in light grey.
                if (RbtnSingle_Ripple.IsChecked == true)
                {
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                    cbColorPattern_Ripple.IsEnabled = true;
                    RectCombox_Mask.Visibility = Visibility.Collapsed;
                    sliderColorBar_Ripple_Mask.Visibility = Visibility.Collapsed;
                    PatternRippleCanvas_Mask.Visibility = Visibility.Collapsed;

                    BtnAdd_Ripple.IsEnabled = true;
                    BtnDel_Ripple.IsEnabled = true;
                    ucColorPicker_Ripple.IsEnabled = true;
                    
                    ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Visible;
                    slider_Saturation_Ripple.IsEnabled = true;
                    slider_Brighness_Ripple.IsEnabled = true;

                    TbRippleHue.Foreground = Brushes.LightGray;
                    ucColorR_Ripple.tbColor.Foreground = Brushes.LightGray;
                    ucColorG_Ripple.tbColor.Foreground = Brushes.LightGray;
                    ucColorB_Ripple.tbColor.Foreground = Brushes.LightGray;
                }
                else if (RbtnRandom_Ripple.IsChecked == true)
                {
                    // Random mode overwrites the stored pattern: all seven SeparateLocation_Ripple
                    // entries become 255 and every component of the seven SeparateColor_Ripple
                    // rows becomes 0. Switching back to Single does not restore the earlier
                    // pattern.
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 1;
                    {
                        m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[0] = 255;
                        m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[1] = 255;
                        m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[2] = 255;
                        m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[3] = 255;
                        m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[4] = 255;
                        m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[5] = 255;
                        m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[6] = 255;


                        // i walks the three colour components (columns 0 to 2) of each of the
                        // seven pattern rows.
                        for (i = 0; i <= 2; i++)
                        {
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[0, i] = 0;
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[1, i] = 0;
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[2, i] = 0;
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[3, i] = 0;
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[4, i] = 0;
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[5, i] = 0;
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[6, i] = 0;
                        }
                    }

                    // With random colours, pattern and colour editing is disabled and masked, and
                    // the value texts are dimmed to grey.
                    cbColorPattern_Ripple.IsEnabled = false;

                    RectCombox_Mask.Visibility = Visibility.Visible;

                    sliderColorBar_Ripple_Mask.Visibility = Visibility.Visible;
                    PatternRippleCanvas_Mask.Visibility = Visibility.Visible;

                    BtnAdd_Ripple.IsEnabled = false;
                    BtnDel_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Collapsed;
                    slider_Saturation_Ripple.IsEnabled = false;
                    slider_Brighness_Ripple.IsEnabled = false;

                    TbRippleHue.Foreground = Brushes.Gray;
                    ucColorR_Ripple.tbColor.Foreground = Brushes.Gray;
                    ucColorG_Ripple.tbColor.Foreground = Brushes.Gray;
                    ucColorB_Ripple.tbColor.Foreground = Brushes.Gray;
                }
            }
            catch (Exception ex)
            {
                // If neither radio button is checked, neither branch runs and the settings and
                // controls stay unchanged.
                OutputDebugString("[strixKB][Lighting][RippleColorLevel_Checked] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Stores the Ripple brightness level with the same encoding as the Wave handler: 0 for the
        /// 0% button and the Brightness constants for the rest.
        /// </summary>
        private void RippleBrightness_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RBtnRippleBrightness_0.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = 0x0;
            }

            if (RBtnRippleBrightness_25.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            }

            if (RBtnRippleBrightness_50.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            }

            if (RBtnRippleBrightness_75.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            }

            if (RBtnRippleBrightness_100.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
            }
        }

        /// <summary>
        /// Ripple speed uses the same 0/1/2 encoding as Wave speed.
        /// </summary>
        private void RippleSpeed_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RbtnSpeedSlow_Ripple.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 0;
            }
            if (RbtnSpeedMedium_Ripple.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 1;
            }
            if (RbtnSpeedFast_Ripple.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 2;
            }
        }

        /// <summary>
        /// Ripple width uses the same 0/1/2 encoding as Wave width.
        /// </summary>
        private void RippleWidth_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RbtnWidthNarrow_Ripple.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteWidth = 0x0;
            }
            if (RbtnWidthMedium_Ripple.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteWidth = 0x1;
            }
            if (RbtnWidthWidth_Ripple.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteWidth = 0x2;
            }
        }


        //Reactive
        private void OnMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Besides suppressing the text-change check, sets m_bReactiveColor; neither
                // Reactive picker handler clears it again.
                m_bUsingPicker = true;
                m_bReactiveColor = true;
                // The Reactive page uses its own saturation and brightness sliders, but the same
                // per-effect picker and R/G/B collections as Ripple, indexed by the selected
                // effect.
                ColorElements ColorPickerElements = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);

                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.B));

                m_settings[lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(ColorPickerElements.R);
                m_settings[lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(ColorPickerElements.G);
                m_settings[lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(ColorPickerElements.B);

                SetHSLParamsFromRGB(Convert.ToInt32(ColorPickerElements.R), Convert.ToInt32(ColorPickerElements.G), Convert.ToInt32(ColorPickerElements.B));

                // Reached only when nothing above threw; after an exception the flag stays raised
                // and Save is not enabled.
                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnMouseLeftButtonDown_Reactive] Exception: " + ex.Message.ToString());
            }

        }

        /// <summary>
        /// Repeats the button-down conversion on each move while the left button is held, giving
        /// continuous updates while dragging.
        /// </summary>
        private void OnPreviewMouseMove_Reactive(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;
                m_bUsingPicker = true;
                m_bReactiveColor = true;
                ColorElements ColorPickerElements = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);

                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(ColorPickerElements.B));

                m_settings[lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(ColorPickerElements.R);
                m_settings[lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(ColorPickerElements.G);
                m_settings[lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(ColorPickerElements.B);

                SetHSLParamsFromRGB(Convert.ToInt32(ColorPickerElements.R), Convert.ToInt32(ColorPickerElements.G), Convert.ToInt32(ColorPickerElements.B));

                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnPreviewMouseMove_Reactive] Exception: " + ex.Message.ToString());
            }

        }

        /// <summary>
        /// Compares sender with each duration button, so only the button that raised the event is
        /// considered. Short, Medium and Long store iSpeed 0, 1 and 2, and Save is enabled even
        /// when sender matches none.
        /// </summary>
        private void OnCheck_RadioButton_Reactive(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender == RbtnSpeedShort_DURATION_Reactive)
                {
                    if (RbtnSpeedShort_DURATION_Reactive.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].iSpeed = 0;
                    }
                }
                else if (sender == RbtnSpeedMedium_DURATION_Reactive)
                {
                    if (RbtnSpeedMedium_DURATION_Reactive.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].iSpeed = 1;
                    }
                }
                else if (sender == RbtnSpeedLong_DURATION_Reactive)
                {
                    if (RbtnSpeedLong_DURATION_Reactive.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].iSpeed = 2;
                    }
                }
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnCheck_RadioButton_Reactive] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Empty handler; clicks on the Reactive picker change nothing beyond the mouse handlers.
        /// </summary>
        private void OnClick_Reactive(object sender, EventArgs e)
        {

        }
    }
}
