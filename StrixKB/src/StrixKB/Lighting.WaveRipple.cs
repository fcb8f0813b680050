/*
 * Handles user input on the breathing, wave and ripple lighting pages of the Lighting control:
 * mode radio buttons, the R/G/B number boxes, the colour-picker triangle, and the saturation and
 * brightness sliders. Breathing handlers read a stored colour from m_setting, show it in a swatch
 * or slot button, load it into the R/G/B boxes and SetHSLParamsFromRGB, and then enable or disable
 * the picker and sliders for the chosen mode. Wave and ripple follow one shared pattern. Picker
 * mouse handlers convert the picker position to RGB while m_bUsingPicker is true. Text-change
 * handlers check typed RGB against a last-good copy, and slider handlers recompute RGB from hue,
 * saturation and brightness only while that slider's left-button flag is set. Many handlers also
 * enable BtnSave, some only when m_bLoadProfile is true.
 */
using System;
using StrixKB;

namespace StrixKB
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    /// <summary>
    /// Interaction logic for lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl
    {
        //SW#522449, for correct checked item
        private void BreathingColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            // This is set before any branch, so it is true whichever radio button raised the
            // event; the slider ValueChanged handlers in this file set it back to false.
            m_bColorPicker = true;   // SW#523903 - the color picker disappear issue
            // BtnSave is enabled only when m_bLoadProfile is true, so checked events raised while
            // it is false leave the save button as it was.
            if (m_bLoadProfile)
                BtnSave.IsEnabled = true;

            // m_bBreathingClick is true only while the single-colour block below pushes values
            // into the R/G/B boxes; it is cleared again before the mode blocks run.
            m_bBreathingClick = false;
            // The cast requires every sender to be a RadioButton; any other sender type throws
            // InvalidCastException, and this handler has no catch. The block runs only when the
            // single button itself raised the event and is now checked, so an unchecking event
            // skips it.
            if ((RadioButton)sender == RbtnSingle_Breathing && (RbtnSingle_Breathing.IsChecked == true))
            {
                // for click single
                m_bBreathingClick = true;
                m_bColorPicker = true;

                // The stored channels are read in R, G, B order from BreathingColor_Single and
                // passed to SetHSLParamsFromRGB before the swatch and boxes are updated.
                SetHSLParamsFromRGB(m_setting.BreathingColor_Single[0], m_setting.BreathingColor_Single[1], m_setting.BreathingColor_Single[2]);
                // Convert.ToByte throws OverflowException for any channel below 0 or above 255, so
                // the stored values must already be in byte range.
                RecSingleColor_Breathing.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.BreathingColor_Single[0]), Convert.ToByte(m_setting.BreathingColor_Single[1]), Convert.ToByte(m_setting.BreathingColor_Single[2])));

                // Only the R box gets this flag; the G and B boxes are set without it.
                ucColorR_Breathing.bDoNotTriggerTextChange = true;//發覺會影響到不正確的UI change
                ucColorR_Breathing.setValue(Convert.ToByte(m_setting.BreathingColor_Single[0]));
                ucColorG_Breathing.setValue(Convert.ToByte(m_setting.BreathingColor_Single[1]));
                ucColorB_Breathing.setValue(Convert.ToByte(m_setting.BreathingColor_Single[2]));

                // Pure white (255,255,255) and pure black (0,0,0) disable both the saturation
                // slider and the picker. Any other grey, such as (128,128,128), keeps saturation
                // enabled but disables the picker in the else branch, and a colour like (255,0,0)
                // enables both.
                if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255) || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
                {
                    // Saturation disable
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Saturation enable
                    slider_Saturation_Breathing.IsEnabled = true;
                    if ((ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue()) && (ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue()))//SW#534967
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
            }
            //SW#522449, for correct checked item
            m_bBreathingClick = false;
            // These mode blocks run for every sender and after the single-colour block. When the
            // single button is checked, they set the picker and saturation slider to enabled and
            // visible whatever the colour check above chose.
            if (RbtnSingle_Breathing.IsChecked == true)
            {
                // Single mode has no colour slots, so both double-colour slot buttons are
                // unchecked.
                RbtnDoubleColor01_Breathing.IsChecked = false;
                RbtnDoubleColor02_Breathing.IsChecked = false;
                ucColorPicker_Breathing.IsEnabled = true;
                ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Visible;

                slider_Brighness_Breathing.IsEnabled = true;
                slider_Saturation_Breathing.IsEnabled = true;
                BtnBreathingImglight_r.IsEnabled = true;
                BtnBreathingImglight_g.IsEnabled = true;
                BtnBreathingImglight_b.IsEnabled = true;
                TbBreathingHue.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorR_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorG_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorB_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
            }
            if (RbtnDouble_Breathing.IsChecked == true)
            {
                // Entering double mode always selects the first colour slot. Unlike single mode,
                // the second slot is not cleared here.
                RbtnDoubleColor01_Breathing.IsChecked = true;

                ucColorPicker_Breathing.IsEnabled = true;
                ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Visible;

                slider_Brighness_Breathing.IsEnabled = true;
                slider_Saturation_Breathing.IsEnabled = true;
                BtnBreathingImglight_r.IsEnabled = true;
                BtnBreathingImglight_g.IsEnabled = true;
                BtnBreathingImglight_b.IsEnabled = true;
                TbBreathingHue.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorR_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorG_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorB_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;

            }
            // Random mode greys out every colour control: the picker is hidden, both sliders and
            // the three channel buttons are disabled, and the hue and R/G/B text turn Gray instead
            // of LightGray.
            if (RbtnRandom_Breathing.IsChecked == true)
            {
                RbtnDoubleColor01_Breathing.IsChecked = false;
                RbtnDoubleColor02_Breathing.IsChecked = false;
                ucColorPicker_Breathing.IsEnabled = false;
                ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;

                slider_Brighness_Breathing.IsEnabled = false;
                slider_Saturation_Breathing.IsEnabled = false;
                BtnBreathingImglight_r.IsEnabled = false;
                BtnBreathingImglight_g.IsEnabled = false;
                BtnBreathingImglight_b.IsEnabled = false;
                TbBreathingHue.Foreground = System.Windows.Media.Brushes.Gray;
                ucColorR_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
                ucColorG_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
                ucColorB_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
            }
        }

        //SW#522449, for correct checked item
        private void BreathingDoubleColor_Checked(object sender, RoutedEventArgs e)
        {
            m_bColorPicker = true;   // SW#523903 - the color picker disappear issue
            if (m_bLoadProfile)
                BtnSave.IsEnabled = true;

            // The flag is cleared here and again at the end, so it is true only inside whichever
            // slot-loading block matched the sender.
            m_bBreathingClick = false;
            // At most one of the two slot blocks runs, since the sender cannot be both buttons; an
            // unchecking event for either slot runs neither block.
            if ((RadioButton)sender == RbtnDoubleColor01_Breathing && (RbtnDoubleColor01_Breathing.IsChecked == true))
            {
                // for click color1 of double color
                m_bBreathingClick = true;
                m_bColorPicker = true;

                SetHSLParamsFromRGB(m_setting.BreathingColor_Double01[0], m_setting.BreathingColor_Double01[1], m_setting.BreathingColor_Double01[2]);
                // The slot's own radio button background shows the stored colour, while single
                // mode paints a separate rectangle. Convert.ToByte throws for channels outside
                // 0-255.
                RbtnDoubleColor01_Breathing.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.BreathingColor_Double01[0]), Convert.ToByte(m_setting.BreathingColor_Double01[1]), Convert.ToByte(m_setting.BreathingColor_Double01[2])));

                ucColorR_Breathing.bDoNotTriggerTextChange = true;//發覺會影響到不正確的UI change
                ucColorR_Breathing.setValue(Convert.ToByte(m_setting.BreathingColor_Double01[0]));
                ucColorG_Breathing.setValue(Convert.ToByte(m_setting.BreathingColor_Double01[1]));
                ucColorB_Breathing.setValue(Convert.ToByte(m_setting.BreathingColor_Double01[2]));

                // The white/black and grey rules match single mode: (0,0,0) disables saturation
                // and the picker, while (64,64,64) disables only the picker.
                if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255) || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
                {
                    // Saturation disable
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Saturation enable
                    slider_Saturation_Breathing.IsEnabled = true;
                    if ((ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue()) && (ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue()))//SW#534967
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
            }

            // Slot 2 mirrors slot 1, reading BreathingColor_Double02 and painting the second slot
            // button.
            if ((RadioButton)sender == RbtnDoubleColor02_Breathing && (RbtnDoubleColor02_Breathing.IsChecked == true))
            {
                // for click color2 of double color
                m_bBreathingClick = true;
                m_bColorPicker = true;

                SetHSLParamsFromRGB(m_setting.BreathingColor_Double02[0], m_setting.BreathingColor_Double02[1], m_setting.BreathingColor_Double02[2]);
                RbtnDoubleColor02_Breathing.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.BreathingColor_Double02[0]), Convert.ToByte(m_setting.BreathingColor_Double02[1]), Convert.ToByte(m_setting.BreathingColor_Double02[2])));

                ucColorR_Breathing.bDoNotTriggerTextChange = true;//發覺會影響到不正確的UI change
                ucColorR_Breathing.setValue(Convert.ToByte(m_setting.BreathingColor_Double02[0]));
                ucColorG_Breathing.setValue(Convert.ToByte(m_setting.BreathingColor_Double02[1]));
                ucColorB_Breathing.setValue(Convert.ToByte(m_setting.BreathingColor_Double02[2]));

                if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255) || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
                {
                    // Saturation disable
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Saturation enable
                    slider_Saturation_Breathing.IsEnabled = true;
                    if ((ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue()) && (ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue()))//SW#534967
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
            }
            // Reset so the flag is false once the handler returns, whichever branch ran.
            m_bBreathingClick = false;

        }

        /// <summary>
        /// Unlike the colour handlers, these option handlers enable BtnSave without checking
        /// m_bLoadProfile.
        /// </summary>
        private void BreathingBrightness_Checked(object sender, RoutedEventArgs e)
        {
            // SW#525346 - The stored page does not shown orange after re-open window
            BtnSave.IsEnabled = true;
        }

        private void BreathingDuration_Checked(object sender, RoutedEventArgs e)
        {
            // SW#525346 - The stored page does not shown orange after re-open window
            BtnSave.IsEnabled = true;
        }

        private void ColorCycleBrightness_Checked(object sender, RoutedEventArgs e)
        {
            // SW#525346 - The stored page does not shown orange after re-open window
            BtnSave.IsEnabled = true;
        }

        private void ColorCycleSpeed_Checked(object sender, RoutedEventArgs e)
        {
            // SW#525346 - The stored page does not shown orange after re-open window
            BtnSave.IsEnabled = true;
        }

        //wave
        // Event handler for text changed events from ucColor NumericUpDowns
        private void OnTextChanged_Wave(object Sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Every exception in this handler is caught and written with OutputDebugString. A
            // failure part-way leaves the boxes holding whatever was set before it, and the
            // exception does not leave the handler.
            try
            {
                // SW#525346 - The stored page does not shown orange after re-open window
                if (m_bLoadProfile)
                    BtnSave.IsEnabled = true;

                // The pattern button colours and the gradient slider are refreshed before
                // validation, so they are drawn from the values as typed, even values that are
                // rolled back just below.
                waveColorPatternRBtnColor();
                GradientSlider();

                // Validation is skipped while m_bUsingPicker is true. The picker mouse handlers
                // set it around their own setValue calls, so a text change raised during those
                // calls is not checked and does not update the last-good values.
                if (!m_bUsingPicker)
                {
                    // add protection for negative value
                    if (ucColorR_Wave.getValue() < 0 || ucColorG_Wave.getValue() < 0 || ucColorB_Wave.getValue() < 0)
                    { 
                            // Any negative channel resets all three channels. For example,
                            // (-5,20,30) with last-good (10,20,30) becomes (10,20,30). Execution
                            // then continues into the range check with the restored values.
                            ucColorR_Wave.setValue(m_iLastColorR_Wave);
                            ucColorG_Wave.setValue(m_iLastColorG_Wave);
                            ucColorB_Wave.setValue(m_iLastColorB_Wave);
                    }

                    //Text box 不能輸入超過255, 使用backup 方式
                    Point p = ucColorPicker_Wave.RGBtoHSL((double)ucColorR_Wave.getValue(), (double)ucColorG_Wave.getValue(), (double)ucColorB_Wave.getValue());

                    // The colour counts as valid when the Y from RGBtoHSL lies between 0 and the
                    // triangle grid's height inclusive; only then are the channels saved as the
                    // last-good copy for later rollbacks. Otherwise, if the R box's
                    // bDoNotTriggerTextChange flag is set, the handler returns without restoring
                    // anything. If not, all three channels are rolled back to the last-good copy.
                    if (p.Y >= 0 && p.Y <= ucColorPicker_Wave.TriangleGrid.Height)
                    {
                        // 記住上一次正確的值，當有錯誤發生時，可以修正
                        m_iLastColorR_Wave = ucColorR_Wave.getValue();
                        m_iLastColorG_Wave = ucColorG_Wave.getValue();
                        m_iLastColorB_Wave = ucColorB_Wave.getValue();
                    }
                    else
                    { 
                        //當NumericUpDown自已設定文字值時，會防止觸發進來
                        if (ucColorR_Wave.bDoNotTriggerTextChange)
                            return;

                        // 當不是自已產生文字值時，這個代表真的輸入超過0-255
                        // 如果超過0-255，不做任修改，Back it to m_iLastColorR_Wave/m_iLastColorG_Wave/m_iLastColorB_Wave
                        
                        ucColorR_Wave.setValue(m_iLastColorR_Wave);
                        ucColorG_Wave.setValue(m_iLastColorG_Wave);
                        ucColorB_Wave.setValue(m_iLastColorB_Wave);
                    }
                }
            }
            catch (System.Exception EX)
            {
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_Wave] Exception: " + EX.Message.ToString());
            }
        }

        private void OnMouseLeftButtonDown_Wave(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Raised before the three setValue calls and cleared at the end of the try block,
                // so the text-change handler skips validation for values written by the picker.
                m_bUsingPicker = true;
                // The picker's current position, combined with the current saturation and
                // brightness slider values, gives one RGB result. Both the R/G/B boxes and
                // SetHSLParamsFromRGB are fed from it.
                ColorElements c = ucColorPicker_Wave.HSLtoRGB(slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);

                ucColorR_Wave.setValue(Convert.ToInt32(c.R));
                ucColorG_Wave.setValue(Convert.ToInt32(c.G));
                ucColorB_Wave.setValue(Convert.ToInt32(c.B));

                // This is called after the boxes are set, with the same integer-converted
                // channels, so both receive identical values.
                SetHSLParamsFromRGB(Convert.ToInt32(c.R), Convert.ToInt32(c.G), Convert.ToInt32(c.B));
                m_bUsingPicker = false;
            }
            catch (System.Exception EX)
            {
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_Wave] Exception: " + EX.Message.ToString());
            }
        }

        private void OnPreviewMouseMove_Wave(object sender, MouseEventArgs e)
        {
            try
            {
                // Only drags with the left button held change the colour; plain hovering over the
                // picker returns at once and leaves the channels alone.
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;

                // The body repeats the left-button-down handler, so each mouse move during a drag
                // rewrites the boxes and the HSL helpers.
                m_bUsingPicker = true;
                ColorElements c = ucColorPicker_Wave.HSLtoRGB(slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);

                ucColorR_Wave.setValue(Convert.ToInt32(c.R));
                ucColorG_Wave.setValue(Convert.ToInt32(c.G));
                ucColorB_Wave.setValue(Convert.ToInt32(c.B));

                SetHSLParamsFromRGB(Convert.ToInt32(c.R), Convert.ToInt32(c.G), Convert.ToInt32(c.B));
                m_bUsingPicker = false;
            }
            catch (System.Exception EX)
            {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_Wave] Exception: " + EX.Message.ToString());
            }
        }

        private void slider_S_PreviewMouseLeftButtonDown_Wave(object sender, MouseButtonEventArgs e)
        {
            // Set on press and cleared on release, so the saturation ValueChanged handler
            // recomputes RGB only for changes made while this slider is held.
            m_sliderS_LMouseDown_Wave = true;
        }

        private void slider_S_PreviewMouseLeftButtonUp_Wave(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Wave = false;
        }

        private void slider_Saturation_Wave_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        { 
            // Cleared on every value change, including changes set from code, before the drag
            // check below.
            m_bColorPicker = false;

            if (m_sliderS_LMouseDown_Wave)
            { 
                double dHue;
                // The hue comes from the text of the H box. If that text does not parse as a
                // double, the handler returns with m_bColorPicker already cleared and RGB
                // unchanged.
                if (!double.TryParse(ucColorH_Wave.tbColor.Text, out dHue))
                {
                    return;
                }
                SetRGBParamsFromHSL(dHue, slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);

                // Convert.ToInt32 rounds half to even, so a hue of 120.5 shows as 120 and 121.5 as
                // 122. A value beyond the Int32 range throws OverflowException, and this handler
                // has no catch.
                int iHue = Convert.ToInt32(dHue);
                TbWaveHue.Text = Convert.ToString(iHue);

                // SW#534967 Disable the color picker rather than setting it
                if ((ucColorR_Wave.getValue() == ucColorG_Wave.getValue()) && (ucColorG_Wave.getValue() == ucColorB_Wave.getValue()))
                {
                    // Only the grey check is made here, and the saturation slider's own enabled
                    // state is not touched. For example, (90,90,90) hides the picker circle but
                    // keeps the slider usable.
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    ucColorPicker_Wave.IsEnabled = true;
                    ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }
        private void slider_B_PreviewMouseLeftButtonDown_Wave(object sender, MouseButtonEventArgs e)
        {
            // This flag works like the saturation flag, gating the brightness ValueChanged handler
            // to drags of this slider.
            m_sliderB_LMouseDown_Wave = true;
        }

        private void slider_B_PreviewMouseLeftButtonUp_Wave(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Wave = false;
        }

        private void slider_Brighness_Wave_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            if (m_sliderB_LMouseDown_Wave)
            {
                double dHue;
                if (!double.TryParse(ucColorH_Wave.tbColor.Text, out dHue))
                {
                    return;
                }
                // Both sliders feed the same call, so dragging brightness recomputes RGB from the
                // current saturation and the hue read from the H box.
                SetRGBParamsFromHSL(dHue, slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);

                int iHue = Convert.ToInt32(dHue);
                TbWaveHue.Text = Convert.ToString(iHue);

                // SW#534967 Disable the color picker rather than setting it
                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                {
                    // Saturation disable
                    slider_Saturation_Wave.IsEnabled = false;
                    // Unlike the saturation handler, this one also disables the saturation slider
                    // at pure white or black. Dragging brightness to (255,255,255) disables both,
                    // while reaching (200,200,200) re-enables the slider and hides only the
                    // picker.
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Saturation enable
                    slider_Saturation_Wave.IsEnabled = true;
                    if ((ucColorR_Wave.getValue() == ucColorG_Wave.getValue()) && (ucColorG_Wave.getValue() == ucColorB_Wave.getValue()))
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
            }
        }

        // SW#524247 - [SW#524137] - [Light Editor] When open the new window and refresh, it's wrongly switch the RGB mode for wave lighting.
        private void WaveColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The whole handler sits in a try block; failures are logged under the tag
                // OnCheck_RadioButton_Wave rather than this method's name.
                m_bColorPicker = true;   // SW#523903 - the color picker disappear issue
                // SW#525346 - The stored page does not shown orange after re-open window
                if (m_bLoadProfile)
                    BtnSave.IsEnabled = true;

                // Only single-colour mode touches mask_Wave; no branch here shows it again when
                // another mode is checked.
                if (RbtnSingle_Wave.IsChecked == true)
                {
                    mask_Wave.Visibility = Visibility.Hidden;
                }
            }
            catch(System.Exception EX)
            {
                OutputDebugString("[StrixKB][Lighting][OnCheck_RadioButton_Wave] Exception: " + EX.Message.ToString());
            }
        }

        /// <summary>
        /// Direction, brightness, speed and width changes all enable BtnSave unconditionally, with
        /// no m_bLoadProfile check.
        /// </summary>
        private void WaveDiraction_Checked(object sender, RoutedEventArgs e)
        {
            // SW#525346 - The stored page does not shown orange after re-open window
            BtnSave.IsEnabled = true;
        }

        private void WaveBrightness_Checked(object sender, RoutedEventArgs e)
        {
            // SW#525346 - The stored page does not shown orange after re-open window
            BtnSave.IsEnabled = true;
        }
        private void WaveSpeed_Checked(object sender, RoutedEventArgs e)
        {
            // SW#525346 - The stored page does not shown orange after re-open window
            BtnSave.IsEnabled = true;
        }
        private void WaveWidth_Checked(object sender, RoutedEventArgs e)
        {
            // SW#525346 - The stored page does not shown orange after re-open window
            BtnSave.IsEnabled = true;
        }

        //ripple
        // Event handler for text changed events from ucColor NumericUpDowns
        private void OnTextChanged_Ripple(object Sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // This follows the same flow as the wave text handler but uses the ripple boxes, the
            // m_iLastColor*_Ripple fields and RippleColorPatternRBtnColor. GradientSlider is
            // called from both.
            try
            {
                // SW#525346 - The stored page does not shown orange after re-open window
                if (m_bLoadProfile)
                    BtnSave.IsEnabled = true;

                RippleColorPatternRBtnColor();
                GradientSlider();

                if (!m_bUsingPicker)
                {
                    // add protection for negative value
                    if (ucColorR_Ripple.getValue() < 0 || ucColorG_Ripple.getValue() < 0 || ucColorB_Ripple.getValue() < 0)
                    {
                            // A negative channel such as (12,-1,40), with last-good (12,8,40),
                            // restores all three channels to (12,8,40), not just the negative one.
                            ucColorR_Ripple.setValue(m_iLastColorR_Ripple);
                            ucColorG_Ripple.setValue(m_iLastColorG_Ripple);
                            ucColorB_Ripple.setValue(m_iLastColorB_Ripple);
                    }

                    //Text box 不能輸入超過255, 使用backup 方式
                    Point p = ucColorPicker_Ripple.RGBtoHSL((double)ucColorR_Ripple.getValue(), (double)ucColorG_Ripple.getValue(), (double)ucColorB_Ripple.getValue());
                    // Inside the triangle height, the current channels become the new last-good
                    // copy. Outside it, they roll back unless the R box's bDoNotTriggerTextChange
                    // flag is set.
                    if (p.Y >= 0 && p.Y <= ucColorPicker_Ripple.TriangleGrid.Height)
                    {
                        // 記住上一次正確的值，當有錯誤發生時，可以修正
                        m_iLastColorR_Ripple = ucColorR_Ripple.getValue();
                        m_iLastColorG_Ripple = ucColorG_Ripple.getValue();
                        m_iLastColorB_Ripple = ucColorB_Ripple.getValue();
                    }
                    else
                    { 
                        //當NumericUpDown自已設定文字值時，會防止觸發進來
                        if (ucColorR_Ripple.bDoNotTriggerTextChange)
                            return;

                        // 當不是自已產生文字值時，這個代表真的輸入超過0-255
                        // 如果超過0-255，不做任修改，Back it to m_iLastColorR_Ripple/m_iLastColorG_Ripple/m_iLastColorB_Ripple
                        ucColorR_Ripple.setValue(m_iLastColorR_Ripple);
                        ucColorG_Ripple.setValue(m_iLastColorG_Ripple);
                        ucColorB_Ripple.setValue(m_iLastColorB_Ripple);
                    }
                }
            }
            catch (System.Exception EX)
            {
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_Ripple] Exception: " + EX.Message.ToString());
            }
        }

        private void OnMouseLeftButtonDown_Ripple(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Held true only between here and the end of the try block, so ripple text changes
                // raised by the setValue calls below skip validation.
                m_bUsingPicker = true;
                // The ripple picker converts its position with the ripple sliders' values, not the
                // wave sliders'.
                ColorElements c = ucColorPicker_Ripple.HSLtoRGB(slider_Saturation_Ripple.Value, slider_Brighness_Ripple.Value);

                ucColorR_Ripple.setValue(Convert.ToInt32(c.R));
                ucColorG_Ripple.setValue(Convert.ToInt32(c.G));
                ucColorB_Ripple.setValue(Convert.ToInt32(c.B));

                SetHSLParamsFromRGB(Convert.ToInt32(c.R), Convert.ToInt32(c.G), Convert.ToInt32(c.B));
                m_bUsingPicker = false;
            }
            catch (System.Exception EX)
            {
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_Ripple] Exception: " + EX.Message.ToString());
            }
        }

        private void OnPreviewMouseMove_Ripple(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse move without the left button pressed does nothing; only drags update the
                // ripple colour.
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;

                m_bUsingPicker = true;
                ColorElements c = ucColorPicker_Ripple.HSLtoRGB(slider_Saturation_Ripple.Value, slider_Brighness_Ripple.Value);

                ucColorR_Ripple.setValue(Convert.ToInt32(c.R));
                ucColorG_Ripple.setValue(Convert.ToInt32(c.G));
                ucColorB_Ripple.setValue(Convert.ToInt32(c.B));

                SetHSLParamsFromRGB(Convert.ToInt32(c.R), Convert.ToInt32(c.G), Convert.ToInt32(c.B));
                m_bUsingPicker = false;
            }
            catch (System.Exception EX)
            {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_Ripple] Exception: " + EX.Message.ToString());
            }
        }

        private void slider_S_PreviewMouseLeftButtonDown_Ripple(object sender, MouseButtonEventArgs e)
        {
            // While this is true, ripple saturation changes recompute RGB; the matching button-up
            // handler clears it.
            m_sliderS_LMouseDown_Ripple = true;
        }

        private void slider_S_PreviewMouseLeftButtonUp_Ripple(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Ripple = false;
        }

        private void slider_Saturation_Ripple_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            // Value changes from code arrive with the flag false and only clear m_bColorPicker.
            if (m_sliderS_LMouseDown_Ripple)
            {
                double dHue;
                if (!double.TryParse(ucColorH_Ripple.tbColor.Text, out dHue))
                {
                    return;
                }
                // The hue must parse from the ripple H box first; unparsable text ends the handler
                // before any RGB change.
                SetRGBParamsFromHSL(dHue, slider_Saturation_Ripple.Value, slider_Brighness_Ripple.Value);

                int iHue = Convert.ToInt32(dHue);
                // The hue label shows the integer-rounded hue, using the same half-to-even
                // rounding as the wave handler.
                TbRippleHue.Text = Convert.ToString(iHue);

                // SW#534967 Disable the color picker rather than setting it
                if ((ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue()) && (ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue()))
                {
                    // Any grey hides the ripple picker circle, but the saturation slider keeps its
                    // current enabled state.
                    ucColorPicker_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    ucColorPicker_Ripple.IsEnabled = true;
                    ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }

        private void slider_B_PreviewMouseLeftButtonDown_Ripple(object sender, MouseButtonEventArgs e)
        {
            // Pressing the ripple brightness slider arms its ValueChanged handler until the button
            // is released.
            m_sliderB_LMouseDown_Ripple = true;
        }

        private void slider_B_PreviewMouseLeftButtonUp_Ripple(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Ripple = false;
        }

        private void slider_Brighness_Ripple_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            // Brightness changes made while the slider is not held skip the recompute and the
            // enable checks.
            if (m_sliderB_LMouseDown_Ripple)
            {
                double dHue;
                if (!double.TryParse(ucColorH_Ripple.tbColor.Text, out dHue))
                {
                    return;
                }
                SetRGBParamsFromHSL(dHue, slider_Saturation_Ripple.Value, slider_Brighness_Ripple.Value);

                int iHue = Convert.ToInt32(dHue);
                TbRippleHue.Text = Convert.ToString(iHue);

                // SW#534967 Disable the color picker rather than setting it
                if ((ucColorR_Ripple.getValue() == 255 && ucColorG_Ripple.getValue() == 255 && ucColorB_Ripple.getValue() == 255) || (ucColorR_Ripple.getValue() == 0 && ucColorG_Ripple.getValue() == 0 && ucColorB_Ripple.getValue() == 0))
                {
                    // Saturation disable
                    slider_Saturation_Ripple.IsEnabled = false;
                    // White (255,255,255) or black (0,0,0) reached by dragging brightness disables
                    // the ripple saturation slider and hides the picker.
                    ucColorPicker_Ripple.IsEnabled = false;
                    ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Saturation enable
                    slider_Saturation_Ripple.IsEnabled = true;
                    // Away from white and black, the saturation slider is re-enabled, and an
                    // equal-channel grey such as (50,50,50) still hides the picker.
                    if ((ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue()) && (ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue()))
                    {
                        ucColorPicker_Ripple.IsEnabled = false;
                        ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Ripple.IsEnabled = true;
                        ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
            }
        }
    }
}
