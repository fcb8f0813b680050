/*
 * Keeps the colour editors of two lighting effects on the Lighting control in step with the stored
 * settings: Starry Night, with one sky colour, one single star colour and two double-star colours,
 * and Quicksand, with six colours. A text-change handler checks the R, G and B boxes against the
 * colour picker and copies an accepted colour into the m_setting array of every checked colour
 * slot. Picker clicks and drags, and slider drags, push new values into those boxes. Checking a
 * colour slot loads its stored colour back into the editor while m_bStarryNightClick is raised, so
 * the text handler does not write it straight back.
 */
using System;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl
    {

        /// <summary>
        /// Runs when a Starry Night R, G or B box changes. It accepts the colour only if the picker
        /// maps it inside the triangle's height. An accepted colour becomes the new last-good
        /// colour and is written to every checked colour slot. A rejected colour is reverted to the
        /// last-good one.
        /// </summary>
        private void OnTextChanged_StarryNight(Object Sender, TextChangedEventArgs e)
        {
            try
            {
                // The save button is enabled only once m_bLoadProfile is set. Before that, edits
                // do not mark the profile as changed.
                if (m_bLoadProfile) { BtnSave.IsEnabled = true; }
                GradientSlider();
                // While StarsStarryNightDoubleColor_Checked is loading a slot's stored colour into
                // the boxes, this flag is true. The handler then stops after GradientSlider, so
                // the colour being loaded is not written back into the settings.
                if (!m_bStarryNightClick)
                {
                    // If any component reads below zero, all three boxes are reset to the last
                    // accepted colour before the picker check. The check then runs on a known
                    // colour instead of a partly invalid one.
                    if (ucColorR_StarryNight.getValue() < 0 || ucColorG_StarryNight.getValue() < 0 || ucColorB_StarryNight.getValue() < 0)
                    {
                        ucColorR_StarryNight.setValue(m_iLastColorR_StarryNight);
                        ucColorG_StarryNight.setValue(m_iLastColorG_StarryNight);
                        ucColorB_StarryNight.setValue(m_iLastColorB_StarryNight);
                    }
                    // RGBtoHSL returns a Point on the picker surface. Only its Y value decides
                    // whether the colour is accepted.
                    Point point = ucColorPicker_StarryNight.RGBtoHSL(ucColorR_StarryNight.getValue(), ucColorG_StarryNight.getValue(), ucColorB_StarryNight.getValue());
                    // Y must lie in the closed range from 0 to TriangleGrid.Height. For example,
                    // with a height of 200, Y = 0 and Y = 200 pass, while Y = -1 or Y = 200.5 fall
                    // to the else branch.
                    if (point.Y >= 0 && point.Y <= ucColorPicker_StarryNight.TriangleGrid.Height)
                    {
                        // The flag is set on the R box only. The else branch below reads the same
                        // field to decide whether to return early.
                        ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                        // These three fields hold the last accepted colour. They are the fallback
                        // for both the negative-value reset and the out-of-range revert.
                        m_iLastColorR_StarryNight = ucColorR_StarryNight.getValue();
                        m_iLastColorG_StarryNight = ucColorG_StarryNight.getValue();
                        m_iLastColorB_StarryNight = ucColorB_StarryNight.getValue();

                        // The four slot checks are independent ifs, not else-ifs. Every slot whose
                        // radio button is checked receives the same colour, in the order sky,
                        // single star, double 1, double 2.
                        if (RbtnSingleColor_StarsStarryNight_Sky.IsChecked == true)
                        {
                            // Convert.ToByte throws OverflowException for values outside 0 to 255.
                            // An out-of-range component therefore ends up in the catch below, and
                            // any slots after it are not updated.
                            RbtnSingleColor_StarsStarryNight_Sky.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_StarryNight), Convert.ToByte(m_iLastColorG_StarryNight), Convert.ToByte(m_iLastColorB_StarryNight)));
                            ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                            // Indexes 0, 1 and 2 of each settings array are R, G and B.
                            // StarsStarryNightDoubleColor_Checked reads them back in the same
                            // order.
                            m_setting.StarryNight_Sky[0] = m_iLastColorR_StarryNight;
                            m_setting.StarryNight_Sky[1] = m_iLastColorG_StarryNight;
                            m_setting.StarryNight_Sky[2] = m_iLastColorB_StarryNight;
                        }
                        if (RbtnSingleColor_StarsStarryNight_Stars.IsChecked == true)
                        {
                            RbtnSingleColor_StarsStarryNight_Stars.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_StarryNight), Convert.ToByte(m_iLastColorG_StarryNight), Convert.ToByte(m_iLastColorB_StarryNight)));
                            ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                            m_setting.StarryNight_Stars_Single[0] = m_iLastColorR_StarryNight;
                            m_setting.StarryNight_Stars_Single[1] = m_iLastColorG_StarryNight;
                            m_setting.StarryNight_Stars_Single[2] = m_iLastColorB_StarryNight;
                        }
                        if (RbtnDoubleColor01_StarsStarryNight.IsChecked == true)
                        {
                            RbtnDoubleColor01_StarsStarryNight.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_StarryNight), Convert.ToByte(m_iLastColorG_StarryNight), Convert.ToByte(m_iLastColorB_StarryNight)));
                            ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                            m_setting.StarryNight_Stars_Double01[0] = m_iLastColorR_StarryNight;
                            m_setting.StarryNight_Stars_Double01[1] = m_iLastColorG_StarryNight;
                            m_setting.StarryNight_Stars_Double01[2] = m_iLastColorB_StarryNight;
                        }
                        if (RbtnDoubleColor02_StarsStarryNight.IsChecked == true)
                        {
                            RbtnDoubleColor02_StarsStarryNight.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_StarryNight), Convert.ToByte(m_iLastColorG_StarryNight), Convert.ToByte(m_iLastColorB_StarryNight)));
                            ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                            m_setting.StarryNight_Stars_Double02[0] = m_iLastColorR_StarryNight;
                            m_setting.StarryNight_Stars_Double02[1] = m_iLastColorG_StarryNight;
                            m_setting.StarryNight_Stars_Double02[2] = m_iLastColorB_StarryNight;
                        }
                    }
                    else
                    {
                        // When the picker rejects the colour and the R box's flag is set, the
                        // handler returns and leaves the boxes as they are. Otherwise it restores
                        // the last accepted colour.
                        if (ucColorR_StarryNight.bDoNotTriggerTextChange)
                        {
                            return;
                        }
                        // Reverting here means a rejected entry such as (300, 0, 0) never reaches
                        // m_setting. The boxes show the last accepted colour again.
                        ucColorR_StarryNight.setValue(m_iLastColorR_StarryNight);
                        ucColorG_StarryNight.setValue(m_iLastColorG_StarryNight);
                        ucColorB_StarryNight.setValue(m_iLastColorB_StarryNight);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is caught and only sent to OutputDebugString with the handler
                // name. The settings may be left partly updated if one slot's conversion failed.
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_StarryNight] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// A left click on the Starry Night picker converts the current saturation and brightness
        /// slider values to RGB. It fills the three boxes with the result and then updates the HSL
        /// controls from that same RGB.
        /// </summary>
        private void OnMouseLeftButtonDown_StarryNight(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // m_bUsingPicker is true only while this block runs. It is cleared at the end of
                // the try block, not in the catch.
                m_bUsingPicker = true;
                // HSLtoRGB receives only the two slider values. Each returned component goes
                // through Convert.ToInt32, which rounds to the nearest integer with ties to even,
                // so 127.5 becomes 128 and 126.5 becomes 126.
                ColorElements colorElements2 = ucColorPicker_StarryNight.HSLtoRGB(slider_Saturation_StarryNight.Value, slider_Brighness_StarryNight.Value);
                ucColorR_StarryNight.setValue(Convert.ToInt32(colorElements2.R));
                ucColorG_StarryNight.setValue(Convert.ToInt32(colorElements2.G));
                ucColorB_StarryNight.setValue(Convert.ToInt32(colorElements2.B));
                // The same rounded integers that went into the boxes are passed on here. The HSL
                // side is then derived from exactly the colour the boxes hold.
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements2.R), Convert.ToInt32(colorElements2.G), Convert.ToInt32(colorElements2.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_StarryNight] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// This is the same update as the click handler, but it runs on every preview mouse move
        /// while the left button is held. Dragging across the picker keeps the boxes and HSL
        /// controls following the pointer.
        /// </summary>
        private void OnPreviewMouseMove_StarryNight(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    m_bUsingPicker = true;
                    ColorElements colorElements2 = ucColorPicker_StarryNight.HSLtoRGB(slider_Saturation_StarryNight.Value, slider_Brighness_StarryNight.Value);
                    ucColorR_StarryNight.setValue(Convert.ToInt32(colorElements2.R));
                    ucColorG_StarryNight.setValue(Convert.ToInt32(colorElements2.G));
                    ucColorB_StarryNight.setValue(Convert.ToInt32(colorElements2.B));
                    SetHSLParamsFromRGB(Convert.ToInt32(colorElements2.R), Convert.ToInt32(colorElements2.G), Convert.ToInt32(colorElements2.B));
                    m_bUsingPicker = false;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_StarryNight] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// This flag pair brackets a left-button press on the saturation slider.
        /// slider_Saturation_StarryNight_ValueChanged acts only while it is true, so value changes
        /// made from code are ignored.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_StarryNight(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_StarryNight = true;
        }
        private void slider_S_PreviewMouseLeftButtonUp_StarryNight(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_StarryNight = false;
        }
        /// <summary>
        /// While the saturation slider is being dragged, recomputes RGB from the hue box text and
        /// the two slider values. It then writes the rounded hue into TbStarryNightHue and enables
        /// the picker only for non-grey colours.
        /// </summary>
        private void slider_Saturation_StarryNight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Every slider value change clears m_bColorPicker, even when the mouse flag is false.
            // The ColorLevel and slot Checked handlers set it back to true.
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown_StarryNight)
            {
                double d;
                // The hue is read from the H box text with the current culture's number format. If
                // the text does not parse, the handler returns without changing any colour.
                if (!double.TryParse(ucColorH_StarryNight.tbColor.Text, out d))
                {
                    return;
                }
                SetRGBParamsFromHSL(d, slider_Saturation_StarryNight.Value, slider_Brighness_StarryNight.Value);
                // Convert.ToInt32 rounds ties to even, so a hue of 12.5 is shown as 12 and 13.5 as
                // 14.
                int number = Convert.ToInt32(d);
                TbStarryNightHue.Text = Convert.ToString(number);
                // When R, G and B are equal, as in (128, 128, 128), the colour is a grey. The
                // picker is disabled and its circle marker hidden.
                if ((ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
                        ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue()))
                {
                    ucColorPicker_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    ucColorPicker_StarryNight.IsEnabled = true;
                    ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// This is the press/release pair for the brightness slider. It gates
        /// slider_Brighness_StarryNight_ValueChanged the same way the saturation pair gates its
        /// handler.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_StarryNight(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_StarryNight = true;
        }

        private void slider_B_PreviewMouseLeftButtonUp_StarryNight(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_StarryNight = false;
        }
        /// <summary>
        /// While the brightness slider is being dragged, recomputes RGB like the saturation
        /// handler. It also enables or disables the saturation slider according to the resulting
        /// colour.
        /// </summary>
        private void slider_Brighness_StarryNight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown_StarryNight)
            {
                double d;
                if (!double.TryParse(ucColorH_StarryNight.tbColor.Text, out d))
                {
                    return;
                }
                SetRGBParamsFromHSL(d, slider_Saturation_StarryNight.Value, slider_Brighness_StarryNight.Value);
                int number = Convert.ToInt32(d);
                TbStarryNightHue.Text = Convert.ToString(number);
                // Pure white (255, 255, 255) or pure black (0, 0, 0) disables the saturation
                // slider as well as the picker. Any other grey, such as (90, 90, 90), keeps
                // saturation enabled but disables the picker.
                if (((ucColorR_StarryNight.getValue() == 255 && ucColorG_StarryNight.getValue() == 255 && ucColorB_StarryNight.getValue() == 255) ||
                    (ucColorR_StarryNight.getValue() == 0 && ucColorG_StarryNight.getValue() == 0 && ucColorB_StarryNight.getValue() == 0)))
                {
                    slider_Saturation_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_StarryNight.IsEnabled = true;
                    if ((ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
                        ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue()))
                    {
                        ucColorPicker_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_StarryNight.IsEnabled = true;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
            }
        }
        /// <summary>
        /// Choosing a sky colour level selects the single sky colour slot, but only when the
        /// single-colour option is checked.
        /// </summary>
        void StarryNightSky_ColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            m_bColorPicker = true;
            if (m_bLoadProfile) { BtnSave.IsEnabled = true; }
            if (RbtnSingle_SkyStarryNight.IsChecked == true)
            {
                RbtnSingleColor_StarsStarryNight_Sky.IsChecked = true;
            }
        }
        /// <summary>
        /// Reacts to the star colour mode. Single or double mode hides mask_StarryNight and selects
        /// the first colour slot of that mode. Random mode unchecks all three star colour slots.
        /// </summary>
        void StarryNightStars_ColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                m_bColorPicker = true;
                if (m_bLoadProfile) { BtnSave.IsEnabled = true; }
                if (RbtnSingle_StarsStarryNight.IsChecked == true)
                {
                    mask_StarryNight.Visibility = Visibility.Hidden;
                    RbtnSingleColor_StarsStarryNight_Stars.IsChecked = true;
                }
                else if (RbtnDouble_StarsStarryNight.IsChecked == true)
                {
                    mask_StarryNight.Visibility = Visibility.Hidden;
                    RbtnDoubleColor01_StarsStarryNight.IsChecked = true;
                }
                else if (RbtnRandom_StarStarryNight.IsChecked == true)
                {
                    // In random mode no star slot stays checked. OnTextChanged_StarryNight
                    // therefore writes no star colour until a slot is checked again.
                    RbtnDoubleColor01_StarsStarryNight.IsChecked = false;
                    RbtnDoubleColor02_StarsStarryNight.IsChecked = false;
                    RbtnSingleColor_StarsStarryNight_Stars.IsChecked = false;
                }
            }
            catch (Exception ex)
            {
                // The log tag here is OnCheck_RadioButton_StarryNight, not the method's own name.
                // Search for that text when tracing this handler's output.
                OutputDebugString("[StrixKB][Lighting][OnCheck_RadioButton_StarryNight] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Handles a Starry Night colour slot being checked. It loads the slot's stored colour into
        /// the HSL controls, the slot's background and the R, G and B boxes, then sets which
        /// controls are enabled for that colour.
        /// </summary>
        void StarsStarryNightDoubleColor_Checked(object sender, RoutedEventArgs e)
        {
            if (m_bLoadProfile) { BtnSave.IsEnabled = true; }
            // The flag is cleared first, raised only inside the branch for a checked sender, and
            // cleared again at the end. It is therefore true only while a stored colour is being
            // loaded.
            m_bStarryNightClick = false;

            // The sender is matched by reference against each of the four slot buttons. A sender
            // that is none of them, or is not checked, changes nothing except the save button and
            // the flag reset.
            if (sender == RbtnSingleColor_StarsStarryNight_Sky)
            {
                if (RbtnSingleColor_StarsStarryNight_Sky.IsChecked == true)
                {
                    m_bStarryNightClick = true;
                    m_bColorPicker = true;

                    // The HSL controls are set from the stored colour before the boxes are filled.
                    // While that happens, m_bStarryNightClick already makes
                    // OnTextChanged_StarryNight skip storing.
                    SetHSLParamsFromRGB(m_setting.StarryNight_Sky[0],
                                        m_setting.StarryNight_Sky[1],
                                        m_setting.StarryNight_Sky[2]);
                    RbtnSingleColor_StarsStarryNight_Sky.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.StarryNight_Sky[0]), Convert.ToByte(m_setting.StarryNight_Sky[1]), Convert.ToByte(m_setting.StarryNight_Sky[2])));
                    // The R box's flag is set before the three setValue calls.
                    // OnTextChanged_StarryNight reads this flag on its revert path.
                    ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                    // Every stored component must be within 0 to 255. This handler has no try
                    // block, and Convert.ToByte throws for anything outside that range.
                    ucColorR_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Sky[0]));
                    ucColorG_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Sky[1]));
                    ucColorB_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Sky[2]));

                    // This uses the same enablement rule as the brightness handler. White or black
                    // disables saturation and the picker. Any other grey, for example (64, 64,
                    // 64), disables only the picker. A coloured value enables both.
                    if ((ucColorR_StarryNight.getValue() == 255 && ucColorG_StarryNight.getValue() == 255 && ucColorB_StarryNight.getValue() == 255) ||
                        (ucColorR_StarryNight.getValue() == 0 && ucColorG_StarryNight.getValue() == 0 && ucColorB_StarryNight.getValue() == 0))
                    {
                        slider_Saturation_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_StarryNight.IsEnabled = true;
                        if ((ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
                            ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue()))
                        {
                            ucColorPicker_StarryNight.IsEnabled = false;
                            ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            ucColorPicker_StarryNight.IsEnabled = true;
                            ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            // The single star slot is loaded from StarryNight_Stars_Single, with the same steps as
            // the sky slot.
            if (sender == RbtnSingleColor_StarsStarryNight_Stars)
            {
                if (RbtnSingleColor_StarsStarryNight_Stars.IsChecked == true)
                {
                    m_bStarryNightClick = true;
                    m_bColorPicker = true;

                    SetHSLParamsFromRGB(m_setting.StarryNight_Stars_Single[0],
                                        m_setting.StarryNight_Stars_Single[1],
                                        m_setting.StarryNight_Stars_Single[2]);

                    RbtnSingleColor_StarsStarryNight_Stars.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.StarryNight_Stars_Single[0]), Convert.ToByte(m_setting.StarryNight_Stars_Single[1]), Convert.ToByte(m_setting.StarryNight_Stars_Single[2])));
                    ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                    ucColorR_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Stars_Single[0]));
                    ucColorG_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Stars_Single[1]));
                    ucColorB_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Stars_Single[2]));

                    if ((ucColorR_StarryNight.getValue() == 255 && ucColorG_StarryNight.getValue() == 255 && ucColorB_StarryNight.getValue() == 255) ||
                        (ucColorR_StarryNight.getValue() == 0 && ucColorG_StarryNight.getValue() == 0 && ucColorB_StarryNight.getValue() == 0))
                    {
                        slider_Saturation_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_StarryNight.IsEnabled = true;
                        if ((ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
                            ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue()))
                        {
                            ucColorPicker_StarryNight.IsEnabled = false;
                            ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            ucColorPicker_StarryNight.IsEnabled = true;
                            ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            // The first double-star slot is loaded from StarryNight_Stars_Double01.
            if (sender == RbtnDoubleColor01_StarsStarryNight)
            {
                if (RbtnDoubleColor01_StarsStarryNight.IsChecked == true)
                {
                    m_bStarryNightClick = true;
                    m_bColorPicker = true;

                    SetHSLParamsFromRGB(m_setting.StarryNight_Stars_Double01[0],
                                        m_setting.StarryNight_Stars_Double01[1],
                                        m_setting.StarryNight_Stars_Double01[2]);

                    RbtnDoubleColor01_StarsStarryNight.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.StarryNight_Stars_Double01[0]), Convert.ToByte(m_setting.StarryNight_Stars_Double01[1]), Convert.ToByte(m_setting.StarryNight_Stars_Double01[2])));
                    ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                    ucColorR_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Stars_Double01[0]));
                    ucColorG_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Stars_Double01[1]));
                    ucColorB_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Stars_Double01[2]));

                    if ((ucColorR_StarryNight.getValue() == 255 && ucColorG_StarryNight.getValue() == 255 && ucColorB_StarryNight.getValue() == 255) ||
                        (ucColorR_StarryNight.getValue() == 0 && ucColorG_StarryNight.getValue() == 0 && ucColorB_StarryNight.getValue() == 0))
                    {
                        slider_Saturation_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_StarryNight.IsEnabled = true;
                        if ((ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
                            ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue()))
                        {
                            ucColorPicker_StarryNight.IsEnabled = false;
                            ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            ucColorPicker_StarryNight.IsEnabled = true;
                            ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            // The second double-star slot is loaded from StarryNight_Stars_Double02.
            if (sender == RbtnDoubleColor02_StarsStarryNight)
            {
                if (RbtnDoubleColor02_StarsStarryNight.IsChecked == true)
                {
                    m_bStarryNightClick = true;
                    m_bColorPicker = true;

                    SetHSLParamsFromRGB(m_setting.StarryNight_Stars_Double02[0],
                                        m_setting.StarryNight_Stars_Double02[1],
                                        m_setting.StarryNight_Stars_Double02[2]);

                    RbtnDoubleColor02_StarsStarryNight.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.StarryNight_Stars_Double02[0]), Convert.ToByte(m_setting.StarryNight_Stars_Double02[1]), Convert.ToByte(m_setting.StarryNight_Stars_Double02[2])));
                    ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                    ucColorR_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Stars_Double02[0]));
                    ucColorG_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Stars_Double02[1]));
                    ucColorB_StarryNight.setValue(Convert.ToByte(m_setting.StarryNight_Stars_Double02[2]));

                    if ((ucColorR_StarryNight.getValue() == 255 && ucColorG_StarryNight.getValue() == 255 && ucColorB_StarryNight.getValue() == 255) ||
                        (ucColorR_StarryNight.getValue() == 0 && ucColorG_StarryNight.getValue() == 0 && ucColorB_StarryNight.getValue() == 0))
                    {
                        slider_Saturation_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.IsEnabled = false;
                        ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_StarryNight.IsEnabled = true;
                        if ((ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
                            ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue()))
                        {
                            ucColorPicker_StarryNight.IsEnabled = false;
                            ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            ucColorPicker_StarryNight.IsEnabled = true;
                            ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
            // The flag is cleared here so later box edits are stored again by
            // OnTextChanged_StarryNight.
            m_bStarryNightClick = false;
        }
        /// <summary>
        /// Unlike the colour handlers, brightness and speed selections enable the save button
        /// without checking m_bLoadProfile.
        /// </summary>
        void StarryNightBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }
        void StarryNightSpeed_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }
        /// <summary>
        /// This is the Quicksand counterpart of OnTextChanged_StarryNight. It keeps its own
        /// last-good colour fields and its own click flag, and writes to the six QuicksandColor
        /// arrays.
        /// </summary>
        private void OnTextChanged_Quicksand(Object Sender, TextChangedEventArgs e)
        {
            try
            {
                if (m_bLoadProfile) { BtnSave.IsEnabled = true; }
                GradientSlider();

                // When m_bQuicksandClick is true, the handler does nothing beyond GradientSlider
                // and the save-button step.
                if (!m_bQuicksandClick)
                {
                    if (ucColorR_Quicksand.getValue() < 0 || ucColorG_Quicksand.getValue() < 0 || ucColorB_Quicksand.getValue() < 0)
                    {
                        ucColorR_Quicksand.setValue(m_iLastColorR_Quicksand);
                        ucColorG_Quicksand.setValue(m_iLastColorG_Quicksand);
                        ucColorB_Quicksand.setValue(m_iLastColorB_Quicksand);
                    }
                    Point point = ucColorPicker_Quicksand.RGBtoHSL(ucColorR_Quicksand.getValue(), ucColorG_Quicksand.getValue(), ucColorB_Quicksand.getValue());
                    // The acceptance range is the same as for Starry Night: Y from 0 to
                    // ucColorPicker_Quicksand.TriangleGrid.Height, inclusive at both ends.
                    if (point.Y >= 0 && point.Y <= ucColorPicker_Quicksand.TriangleGrid.Height)
                    {
                        // Unlike the Starry Night path, the R box's bDoNotTriggerTextChange is not
                        // set before the last-good colour is updated. It is set only inside each
                        // checked slot's branch.
                        m_iLastColorR_Quicksand = ucColorR_Quicksand.getValue();
                        m_iLastColorG_Quicksand = ucColorG_Quicksand.getValue();
                        m_iLastColorB_Quicksand = ucColorB_Quicksand.getValue();

                        // The six slot checks are independent. Every checked Quicksand slot gets
                        // the accepted colour in indexes 0, 1 and 2 as R, G and B.
                        if (RbtnQuicksand_Color1.IsChecked == true)
                        {
                            RbtnQuicksand_Color1.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            m_setting.QuicksandColor01[0] = m_iLastColorR_Quicksand;
                            m_setting.QuicksandColor01[1] = m_iLastColorG_Quicksand;
                            m_setting.QuicksandColor01[2] = m_iLastColorB_Quicksand;
                        }
                        if (RbtnQuicksand_Color2.IsChecked == true)
                        {
                            RbtnQuicksand_Color2.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            m_setting.QuicksandColor02[0] = m_iLastColorR_Quicksand;
                            m_setting.QuicksandColor02[1] = m_iLastColorG_Quicksand;
                            m_setting.QuicksandColor02[2] = m_iLastColorB_Quicksand;
                        }
                        if (RbtnQuicksand_Color3.IsChecked == true)
                        {
                            RbtnQuicksand_Color3.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            m_setting.QuicksandColor03[0] = m_iLastColorR_Quicksand;
                            m_setting.QuicksandColor03[1] = m_iLastColorG_Quicksand;
                            m_setting.QuicksandColor03[2] = m_iLastColorB_Quicksand;
                        }
                        if (RbtnQuicksand_Color4.IsChecked == true)
                        {
                            RbtnQuicksand_Color4.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            m_setting.QuicksandColor04[0] = m_iLastColorR_Quicksand;
                            m_setting.QuicksandColor04[1] = m_iLastColorG_Quicksand;
                            m_setting.QuicksandColor04[2] = m_iLastColorB_Quicksand;
                        }
                        if (RbtnQuicksand_Color5.IsChecked == true)
                        {
                            RbtnQuicksand_Color5.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            m_setting.QuicksandColor05[0] = m_iLastColorR_Quicksand;
                            m_setting.QuicksandColor05[1] = m_iLastColorG_Quicksand;
                            m_setting.QuicksandColor05[2] = m_iLastColorB_Quicksand;
                        }
                        if (RbtnQuicksand_Color6.IsChecked == true)
                        {
                            RbtnQuicksand_Color6.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            m_setting.QuicksandColor06[0] = m_iLastColorR_Quicksand;
                            m_setting.QuicksandColor06[1] = m_iLastColorG_Quicksand;
                            m_setting.QuicksandColor06[2] = m_iLastColorB_Quicksand;
                        }
                    }
                    else
                    {
                        // When the picker rejects the colour and the R box's flag is set, the
                        // handler returns and leaves the boxes unchanged. Otherwise the last
                        // accepted Quicksand colour is restored.
                        if (ucColorR_Quicksand.bDoNotTriggerTextChange)
                        {
                            return;
                        }
                        ucColorR_Quicksand.setValue(m_iLastColorR_Quicksand);
                        ucColorG_Quicksand.setValue(m_iLastColorG_Quicksand);
                        ucColorB_Quicksand.setValue(m_iLastColorB_Quicksand);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including Convert.ToByte overflow for components outside 0 to 255,
                // are only logged. Slots after the failing one keep their previous colour.
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_Quicksand] Exception: " + ex.Message.ToString());
            }
        }
    }
}
