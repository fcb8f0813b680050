/*
 * Handles the Reactive effect's color, brightness and duration controls and the Starry Night color
 * picker for the effect selected in lvEffect. Edits to the R/G/B boxes and drags on the saturation
 * and brightness sliders produce a last accepted color in m_iLastColorR/G/B_Reactive. When
 * m_bReactiveColor is set, that color is written into the m_settings entry at
 * lvEffect.SelectedIndex and painted into the swatch inside the checked radio button's template.
 * Radio-button handlers choose random, single or double-color mode, brightness level and speed,
 * and load stored colors back into the controls after clearing m_bReactiveColor. Starry Night
 * handlers turn the picker's current color into RGB on click or drag and store it as the sky or
 * star color.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Automation;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace StrixKB
{
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Validates an R/G/B edit and commits it. The slider gradients are refreshed first, then
        /// the color is checked twice. A negative channel causes an immediate revert, and a color
        /// whose picker position falls outside the triangle is also reverted. Only an accepted
        /// color becomes the new last color, and only that stored last color, not the raw text, is
        /// written to settings.
        /// </summary>
        private void OnTextChanged_Reactive(Object Sender, TextChangedEventArgs e)
        {
            try
            {
                GradientSlider();
                // A negative value from any one channel counts as invalid, so all three channels
                // go back to the last accepted color together and the check below sees a
                // consistent triple.
                if (ucColorR_Reactive.getValue() < 0 || ucColorG_Reactive.getValue() < 0 || ucColorB_Reactive.getValue() < 0)
                {
                    ucColorR_Reactive.setValue(m_iLastColorR_Reactive);
                    ucColorG_Reactive.setValue(m_iLastColorG_Reactive);
                    ucColorB_Reactive.setValue(m_iLastColorB_Reactive);
                }
                // The Y coordinate that RGBtoHSL returns for this color is compared with the
                // triangle's height. A color at or inside that height is accepted as the new last
                // color; anything beyond it is rejected.
                if (ucColorPicker_Reactive.RGBtoHSL(ucColorR_Reactive.getValue(), ucColorG_Reactive.getValue(), ucColorB_Reactive.getValue()).Y <= ucColorPicker_Reactive.TriangleGrid.Height)
                {
                    m_iLastColorR_Reactive = ucColorR_Reactive.getValue();
                    m_iLastColorG_Reactive = ucColorG_Reactive.getValue();
                    m_iLastColorB_Reactive = ucColorB_Reactive.getValue();
                }
                else
                {
                    // While the R control's bDoNotTriggerTextChange flag is set, a rejected color
                    // is left as typed and the handler returns at once. This also skips the
                    // settings write and the save-button enable below.
                    if (ucColorR_Reactive.bDoNotTriggerTextChange)
                        return;
                    ucColorR_Reactive.setValue(m_iLastColorR_Reactive);
                    ucColorG_Reactive.setValue(m_iLastColorG_Reactive);
                    ucColorB_Reactive.setValue(m_iLastColorB_Reactive);
                }
                
                // Settings are updated only when m_bReactiveColor is true. The slider handlers set
                // it; ReactiveDoubleColor_Checked clears it before pushing stored colors into the
                // controls.
                if (m_bReactiveColor == true)
                {
                    if (RbtnSingle_Reactive.IsChecked == true)
                    {
                        // Index 0, 1 and 2 of each ReactiveColor array hold R, G and B for the
                        // effect selected in lvEffect.
                        m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[0] = m_iLastColorR_Reactive;
                        m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[1] = m_iLastColorG_Reactive;
                        m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[2] = m_iLastColorB_Reactive;

                        // The swatch is the element named "Rect" in the radio button's template.
                        // Convert.ToByte throws OverflowException for values outside 0..255, which
                        // lands in the catch below, so btnSave is then not enabled.
                        Rectangle rect = RbtnSingleColor_Reactive.Template.FindName("Rect", this.RbtnSingleColor_Reactive) as Rectangle;
                        rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Reactive), Convert.ToByte(m_iLastColorG_Reactive), Convert.ToByte(m_iLastColorB_Reactive)));
                    }
                    if (RbtnDouble_Reactive.IsChecked == true)
                    {
                        // In double mode only one slot receives the color. Slot 01 is tested
                        // first, so it wins if both were somehow checked.
                        if (RbtnDoubleColor01_Reactive.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[0] = m_iLastColorR_Reactive;
                            m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[1] = m_iLastColorG_Reactive;
                            m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[2] = m_iLastColorB_Reactive;

                            Rectangle rect = RbtnDoubleColor01_Reactive.Template.FindName("Rect", this.RbtnDoubleColor01_Reactive) as Rectangle;
                            rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Reactive), Convert.ToByte(m_iLastColorG_Reactive), Convert.ToByte(m_iLastColorB_Reactive)));
                        }
                        else if (RbtnDoubleColor02_Reactive.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[0] = m_iLastColorR_Reactive;
                            m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[1] = m_iLastColorG_Reactive;
                            m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[2] = m_iLastColorB_Reactive;

                            Rectangle rect = RbtnDoubleColor02_Reactive.Template.FindName("Rect", this.RbtnDoubleColor02_Reactive) as Rectangle;
                            rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Reactive), Convert.ToByte(m_iLastColorG_Reactive), Convert.ToByte(m_iLastColorB_Reactive)));
                        }
                    }
                }
                // Reached only when no earlier step returned or threw, so any accepted or reverted
                // edit marks the profile as changed.
                btnSave.IsEnabled = true;
            }
            catch (Exception err)
            {
                // The exception is only logged through OutputDebugString. Any settings or swatch
                // changes made before the failure stay in place.
                OutputDebugString("[StrixKB][Customize_Effect][OnTextChanged_Reactive] Exception: " + err.Message.ToString());
            }
        }
        #region Saturation Slider
        /// <summary>
        /// Records that the left button is held on the saturation slider. The Preview event fires
        /// before the slider itself handles the press, so the flag is already set by the first
        /// ValueChanged of a drag.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Reactive = true;
        }

        /// <summary>
        /// Clearing the flag on release stops later value changes from recomputing the color.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Reactive = false;
        }

        /// <summary>
        /// Every value change, including ones made from code, clears m_bColorPicker and sets
        /// m_bReactiveColor. RGB is recomputed from HSL only while the mouse flag is set, so
        /// programmatic slider moves do not rewrite the channels.
        /// </summary>
        private void slider_Saturation_Reactive_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            m_bReactiveColor = true;
            if (m_sliderS_LMouseDown_Reactive == true)
            {
                double dHue;
                // The hue comes from the text of ucColorH_Reactive. If that text does not parse as
                // a double, nothing is recomputed.
                if (!double.TryParse(ucColorH_Reactive.tbColor.Text, out dHue))
                {
                    return;
                }
                // Rebuilds R, G and B from the hue text plus the current saturation and brightness
                // slider values.
                SetRGBParamsFromHSL(dHue, slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);
                // Convert.ToInt32 on a double rounds to the nearest integer, with ties going to
                // the even number. For example, 120.5 shows as 120 and 121.5 shows as 122.
                int ret = Convert.ToInt32(dHue);
                TbReactiveHue.Text = Convert.ToString(ret);

                // When R, G and B are equal the color is a gray, which has no hue. The hue picker
                // is therefore disabled and its marker hidden until the channels differ again.
                if (ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue())
                {
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                    return;
                }
                else
                {
                    ucColorPicker_Reactive.IsEnabled = true;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion

        #region Brightness Slider
        /// <summary>
        /// Same press tracking as the saturation slider, but for the brightness slider.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Reactive = true;
        }

        /// <summary>
        /// Releasing the button stops brightness changes from recomputing RGB.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonUp_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Reactive = false;
        }

        /// <summary>
        /// Mirrors the saturation handler, with one extra rule. At pure white or pure black,
        /// saturation has no visible effect, so the saturation slider is disabled as well as the
        /// picker.
        /// </summary>
        private void slider_Brighness_Reactive_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            m_bReactiveColor = true;
            if (m_sliderB_LMouseDown_Reactive == true)
            {
                double dHue;
                // Unparsable hue text stops the recompute, exactly as in the saturation handler.
                if (!double.TryParse(ucColorH_Reactive.tbColor.Text, out dHue))
                {
                    return;
                }
                SetRGBParamsFromHSL(dHue, slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);
                int ret = Convert.ToInt32(dHue);
                TbReactiveHue.Text = Convert.ToString(ret);

                // && binds tighter than ||, so this reads as "all three are 255" or "all three are
                // 0". For example, 255/255/255 matches, while 255/255/0 does not.
                if (ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255 ||
                    ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0)
                {
                    slider_Saturation_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;

                    return;
                }
                else
                    slider_Saturation_Reactive.IsEnabled = true;

                // Remaining grays, such as 128/128/128, keep saturation enabled but still hide the
                // hue marker, because their hue is undefined.
                if (ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue())
                {
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                    return;

                }
                else
                {
                    ucColorPicker_Reactive.IsEnabled = true;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion
        /// <summary>
        /// Applies the Reactive color mode from the mode radio buttons. The branches are tested in
        /// the order random, double, single, and the first checked one wins. Save is enabled here
        /// only while m_bLoadProfile is true.
        /// </summary>
        private void ReactiveColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Lighting.getInstance().m_bColorPicker = true;
                if (m_bLoadProfile == true)
                    btnSave.IsEnabled = true;

                if (RbtnRandom_Reactive.IsChecked == true)
                {
                    // iTypeRandom 1 marks random mode. The other two branches reset it to 0.
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 1;

                    // Random mode leaves no color slot or single mode checked, so the color
                    // handlers find no target slot.
                    RbtnDoubleColor01_Reactive.IsChecked = false;
                    RbtnDoubleColor02_Reactive.IsChecked = false;
                    RbtnSingle_Reactive.IsChecked = false;

                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;

                    slider_Brighness_Reactive.IsEnabled = false;
                    slider_Saturation_Reactive.IsEnabled = false;
                    // Gray text marks the hue and channel readouts as inactive. The other two
                    // branches restore LightGray.
                    TbReactiveHue.Foreground = System.Windows.Media.Brushes.Gray;

                    ucColorR_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
                    ucColorG_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
                    ucColorB_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
                }
                else if (RbtnDouble_Reactive.IsChecked == true)
                {
                    // Entering double mode always activates the first color slot, so edits have a
                    // target immediately.
                    RbtnDoubleColor01_Reactive.IsChecked = true;

                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                    // byteSingleDouble is 1 for double mode and 0 for single mode.
                    m_settings[lvEffect.SelectedIndex].byteSingleDouble = 1;

                    ucColorPicker_Reactive.IsEnabled = true;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;

                    slider_Brighness_Reactive.IsEnabled = true;
                    slider_Saturation_Reactive.IsEnabled = true;
                    TbReactiveHue.Foreground = System.Windows.Media.Brushes.LightGray;

                    ucColorR_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                    ucColorG_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                    ucColorB_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                }
                else if (RbtnSingle_Reactive.IsChecked == true)
                {
                    // Single mode selects its only swatch button, so the color handlers have a
                    // target.
                    RbtnSingleColor_Reactive.IsChecked = true;
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;

                    m_settings[lvEffect.SelectedIndex].byteSingleDouble = 0;
                    ucColorPicker_Reactive.IsEnabled = true;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;

                    slider_Brighness_Reactive.IsEnabled = true;
                    slider_Saturation_Reactive.IsEnabled = true;
                    TbReactiveHue.Foreground = System.Windows.Media.Brushes.LightGray;

                    ucColorR_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                    ucColorG_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                    ucColorB_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                }
            }
            catch (Exception err)
            {
                OutputDebugString("[StrixKB][Lighting][ReactiveColorLevel_Checked] Exception: " + err.Message.ToString());
            }
        }

        /// <summary>
        /// Loads the stored color of the active slot into the selected effect's channel controls,
        /// the iCEColorLevel arrays, the HSL controls and the swatch. m_bReactiveColor is cleared
        /// first, so OnTextChanged_Reactive does not write these loaded values back into settings.
        /// </summary>
        private void ReactiveDoubleColor_Checked(object sender, RoutedEventArgs e)
        {
            Lighting.getInstance().m_bColorPicker = true;
            m_bReactiveColor = false;

            btnSave.IsEnabled = true;

            // Refreshes the slider gradients before the new color is loaded.
            GradientSlider();

            if (RbtnSingle_Reactive.IsChecked == true)
            {

                // The entries of m_colorR/G/B at the selected index receive the stored channel
                // values.
                m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[0]);
                m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[1]);
                m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[2]);

                // The single color and double slot 01 both go into iCEColorLevel1; slot 02 goes
                // into iCEColorLevel2.
                iCEColorLevel1[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[0];
                iCEColorLevel1[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[1];
                iCEColorLevel1[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[2];

                // Moves the HSL controls to match the loaded RGB color.
                SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[0], m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[1], m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[2]);

                // The swatch is repainted from settings rather than from the last edited color, so
                // it shows what is stored.
                Rectangle rect = RbtnSingleColor_Reactive.Template.FindName("Rect", this.RbtnSingleColor_Reactive) as Rectangle;
                rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[2])));
            }

            if (RbtnDouble_Reactive.IsChecked == true)
            {
                // Only one slot is loaded, with slot 01 taking precedence, matching the order used
                // in OnTextChanged_Reactive.
                if (RbtnDoubleColor01_Reactive.IsChecked == true)
                {
                    m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[0]);
                    m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[1]);
                    m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[2]);

                    iCEColorLevel1[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[0];
                    iCEColorLevel1[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[1];
                    iCEColorLevel1[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[2];

                    SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[0], m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[1], m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[2]);

                    Rectangle rect = RbtnDoubleColor01_Reactive.Template.FindName("Rect", this.RbtnDoubleColor01_Reactive) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[2])));

                }
                else if (RbtnDoubleColor02_Reactive.IsChecked == true)
                {
                    m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[0]);
                    m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[1]);
                    m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[2]);

                    iCEColorLevel2[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[0];
                    iCEColorLevel2[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[1];
                    iCEColorLevel2[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[2];

                    SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[0], m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[1], m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[2]);

                    Rectangle rect = RbtnDoubleColor02_Reactive.Template.FindName("Rect", this.RbtnDoubleColor02_Reactive) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[2])));
                }

            }
        }

        /// <summary>
        /// Maps the checked brightness radio button to byteBrightness for the selected effect. The
        /// tests are independent ifs, so if more than one were checked the last one tested would
        /// win. Zero is written as a literal; the other levels use the Brightness_ constants.
        /// </summary>
        private void ReactiveBrightness_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;

            if (RBtnReactiveBrightness_0.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
            }

            if (RBtnReactiveBrightness_25.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            }

            if (RBtnReactiveBrightness_50.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            }

            if (RBtnReactiveBrightness_75.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            }

            if (RBtnReactiveBrightness_100.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
            }
        }

        /// <summary>
        /// Stores the reactive duration as iSpeed: 0 for short, 1 for medium, 2 for long. Later
        /// checks override earlier ones, as in the brightness handler.
        /// </summary>
        private void ReactiveDuration_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RbtnSpeedShort_DURATION_Reactive.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 0;
            }
            if (RbtnSpeedMedium_DURATION_Reactive.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 1;
            }
            if (RbtnSpeedLong_DURATION_Reactive.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 2;
            }
        }

        /// <summary>
        /// Commits the picker's current color to the Starry Night effect on a click. HSLtoRGB on
        /// the selected effect's picker receives only the saturation and brightness slider values.
        /// The resulting color becomes the sky background or the star color, depending on which
        /// swatch button is checked.
        /// </summary>
        private void OnMouseLeftButtonDown_StarryNight(object sender, MouseButtonEventArgs e)
        {
            try
            {
                m_bStarryNightColor = true;
                Color col;
                ColorElements Colors;

                // The converted R, G and B are used below both for the swatch and for the channel
                // controls.
                Colors = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_StarryNight.Value, slider_Brighness_StarryNight.Value);

                if (RbtnSingleColor_StarsStarryNight_Sky.IsChecked == true)
                {
                    Rectangle rect = RbtnSingleColor_StarsStarryNight_Sky.Template.FindName("Rect", this.RbtnSingleColor_StarsStarryNight_Sky) as Rectangle;

                    rect.Fill = new SolidColorBrush(Color.FromRgb(Colors.R, Colors.G, Colors.B));

                    // The color is read back from the new brush, so settings receive exactly what
                    // the swatch shows.
                    col = (Color)rect.Fill.GetValue(SolidColorBrush.ColorProperty);

                    // The sky color is stored in iBackground; the star color goes to iColor in the
                    // branch below.
                    m_settings[lvEffect.SelectedIndex].iBackground[0] = col.R;
                    m_settings[lvEffect.SelectedIndex].iBackground[1] = col.G;
                    m_settings[lvEffect.SelectedIndex].iBackground[2] = col.B;

                    // In the sky branch the HSL controls are synced here and then again after the
                    // channel controls are updated.
                    SetHSLParamsFromRGB(Convert.ToInt32(Colors.R), Convert.ToInt32(Colors.G), Convert.ToInt32(Colors.B));
                }
                else if (RbtnSingleColor_StarsStarryNight_Stars.IsChecked == true)
                {
                    Rectangle rect2 = RbtnSingleColor_StarsStarryNight_Stars.Template.FindName("Rect", this.RbtnSingleColor_StarsStarryNight_Stars) as Rectangle;

                    rect2.Fill = new SolidColorBrush(Color.FromRgb(Colors.R, Colors.G, Colors.B));
                    col = (Color)rect2.Fill.GetValue(SolidColorBrush.ColorProperty);

                    m_settings[lvEffect.SelectedIndex].iColor[0] = col.R;
                    m_settings[lvEffect.SelectedIndex].iColor[1] = col.G;
                    m_settings[lvEffect.SelectedIndex].iColor[2] = col.B;
                }

                // The channel controls are updated even when neither swatch button is checked; in
                // that case no settings entry changes.
                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(Colors.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(Colors.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(Colors.B));

                SetHSLParamsFromRGB(Convert.ToInt32(Colors.R), Convert.ToInt32(Colors.G), Convert.ToInt32(Colors.B));

                // m_bUsingPicker is cleared after each picker commit, on a click here and on a
                // drag below.
                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception err)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnMouseLeftButtonDown_StarryNight] Exception: " + err.Message.ToString());
            }
        }

        /// <summary>
        /// Tracks a drag across the picker. Each mouse move with the left button down repeats the
        /// click handler's work, so settings and the swatch follow the pointer continuously.
        /// </summary>
        private void OnPreviewMouseMove_StarryNight(object sender, MouseEventArgs e)
        {
            try
            {
                // Moves without the left button held are ignored, so hovering changes nothing.
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;

                m_bStarryNightColor = true;

                Color col;
                ColorElements Colors;

                // Converts the slider values the same way the click handler does.
                Colors = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_StarryNight.Value, slider_Brighness_StarryNight.Value);

                if (RbtnSingleColor_StarsStarryNight_Sky.IsChecked == true)
                {
                    Rectangle rect = RbtnSingleColor_StarsStarryNight_Sky.Template.FindName("Rect", this.RbtnSingleColor_StarsStarryNight_Sky) as Rectangle;

                    rect.Fill = new SolidColorBrush(Color.FromRgb(Colors.R, Colors.G, Colors.B));

                    col = (Color)rect.Fill.GetValue(SolidColorBrush.ColorProperty);

                    // The sky color goes into iBackground. Unlike the click handler, this branch
                    // does not sync the HSL controls itself; they are synced once after the
                    // channel controls are updated.
                    m_settings[lvEffect.SelectedIndex].iBackground[0] = col.R;
                    m_settings[lvEffect.SelectedIndex].iBackground[1] = col.G;
                    m_settings[lvEffect.SelectedIndex].iBackground[2] = col.B;

                }
                else if (RbtnSingleColor_StarsStarryNight_Stars.IsChecked == true)
                {
                    Rectangle rect2 = RbtnSingleColor_StarsStarryNight_Stars.Template.FindName("Rect", this.RbtnSingleColor_StarsStarryNight_Stars) as Rectangle;

                    rect2.Fill = new SolidColorBrush(Color.FromRgb(Colors.R, Colors.G, Colors.B));
                    col = (Color)rect2.Fill.GetValue(SolidColorBrush.ColorProperty);

                    m_settings[lvEffect.SelectedIndex].iColor[0] = col.R;
                    m_settings[lvEffect.SelectedIndex].iColor[1] = col.G;
                    m_settings[lvEffect.SelectedIndex].iColor[2] = col.B;

                }

                // As in the click handler, the channel controls are updated even if no swatch
                // button is checked.
                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(Colors.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(Colors.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(Colors.B));

                SetHSLParamsFromRGB(Convert.ToInt32(Colors.R), Convert.ToInt32(Colors.G), Convert.ToInt32(Colors.B));
                m_bUsingPicker = false;

                btnSave.IsEnabled = true;
            }
            catch (Exception err)
            {
                // Errors during a drag are only logged, so the drag continues on the next move
                // event.
                OutputDebugString("[StrixKB][Customize_Effect][OnPreviewMouseMove_StarryNight] Exception: " + err.Message.ToString());
            }
        }

        private void OnClick_StarryNight(object sender, EventArgs e)
        {
           
        }
    }
}
