/*
 * Handles colour editing for the Quicksand and Current lighting effects on the Lighting control.
 * Clicking or dragging on a colour picker turns the saturation and brightness slider values into
 * RGB, writes them into the R/G/B boxes and passes them to SetHSLParamsFromRGB. Moving a slider
 * while its left button is held recomputes RGB from the hue text, and checking a Quicksand slot
 * button loads that slot's stored colour from m_setting. Text typed into the Current boxes is
 * checked and copied into m_setting for whichever star/sky button is checked. The handlers
 * coordinate through shared flags such as m_bUsingPicker, m_bColorPicker, the per-slider
 * mouse-down flags, m_bQuicksandClick, m_bCurrentClick and m_bLoadProfile, and every caught
 * exception is only written to the debug output.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl
    {
        #region Quicksand
        /// <summary>
        /// Responds to a left click on the Quicksand picker. It takes one RGB result from the
        /// picker, pushes it into the three boxes, then derives the HSL displays from the same
        /// numbers.
        /// </summary>
        private void OnMouseLeftButtonDown_Quicksand(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // Stays raised while the boxes and HSL parameters are rewritten below and is
                // lowered once SetHSLParamsFromRGB returns.
                m_bUsingPicker = true;
                // Only the saturation and brightness slider values are passed in; the picker
                // itself supplies the rest of the conversion.
                ColorElements colorResult = ucColorPicker_Quicksand.HSLtoRGB(slider_Saturation_Quicksand.Value, slider_Brighness_Quicksand.Value);
                ucColorR_Quicksand.setValue(Convert.ToInt32(colorResult.R));
                ucColorG_Quicksand.setValue(Convert.ToInt32(colorResult.G));
                ucColorB_Quicksand.setValue(Convert.ToInt32(colorResult.B));
                // Receives the same integer conversions that went into the boxes, so the HSL side
                // is derived from exactly the values the user sees.
                SetHSLParamsFromRGB(Convert.ToInt32(colorResult.R), Convert.ToInt32(colorResult.G), Convert.ToInt32(colorResult.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is only logged, so the boxes can be left partly
                // updated, for example R written but not G and B.
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_Quicksand] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Preview handler, so it runs before the picker's own mouse handling. Together with the
        /// button check below it makes a drag update the colour continuously, repeating the click
        /// handler's steps.
        /// </summary>
        private void OnPreviewMouseMove_Quicksand(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                // Plain hovering, with the left button up, returns at once without changing
                // anything.
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                    return;
                m_bUsingPicker = true;
                ColorElements colorResult = ucColorPicker_Quicksand.HSLtoRGB(slider_Saturation_Quicksand.Value, slider_Brighness_Quicksand.Value);
                ucColorR_Quicksand.setValue(Convert.ToInt32(colorResult.R));
                ucColorG_Quicksand.setValue(Convert.ToInt32(colorResult.G));
                ucColorB_Quicksand.setValue(Convert.ToInt32(colorResult.B));
                SetHSLParamsFromRGB(Convert.ToInt32(colorResult.R), Convert.ToInt32(colorResult.G), Convert.ToInt32(colorResult.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_Quicksand] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Records that the user is holding the saturation slider, so the ValueChanged handler
        /// knows the change comes from a drag.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Quicksand(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Quicksand = true;
        }
        /// <summary>
        /// Clears the drag flag, so later saturation changes made without the mouse button held
        /// only reset m_bColorPicker.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp_Quicksand(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Quicksand = false;
        }
        /// <summary>
        /// Recomputes RGB from HSL when the saturation slider moves, but only during a mouse drag
        /// on that slider.
        /// </summary>
        private void slider_Saturation_Quicksand_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Cleared on every saturation change, including ones that arrive without the drag flag
            // set; QuicksandColorLevel_Checked sets it back to true.
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown_Quicksand)
            {
                double hue;
                // Hue comes from the text of the H box. If that text is not a number, for example
                // empty, the handler returns and the RGB boxes and hue label keep their old
                // values.
                if (!double.TryParse(ucColorH_Quicksand.tbColor.Text, out hue))
                {
                    return;
                }
                // Parsed hue plus the current saturation and brightness slider values go to
                // SetRGBParamsFromHSL.
                SetRGBParamsFromHSL(hue, slider_Saturation_Quicksand.Value, slider_Brighness_Quicksand.Value);
                // Convert.ToInt32 on a double rounds to the nearest integer, with ties going to
                // the even one: 200.7 gives 201, 12.5 gives 12 and 13.5 gives 14.
                int iHue = Convert.ToInt32(hue);
                TbQuicksandHue.Text = Convert.ToString(iHue);
                // Reads the boxes after SetRGBParamsFromHSL has run. Equal channels mean a grey
                // with no hue to pick: 90,90,90 disables the picker and hides its circle, while
                // 90,91,90 enables it. This handler never touches the saturation slider's enabled
                // state.
                if(ucColorR_Quicksand.getValue()==ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                {
                    ucColorPicker_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    return;
                }
                else
                {
                    ucColorPicker_Quicksand.IsEnabled = true;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Marks the start of a drag on the brightness slider; it is cleared by the matching
        /// button-up handler below.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Quicksand(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Quicksand = true;
        }
        private void slider_B_PreviewMouseLeftButtonUp_Quicksand(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Quicksand = false;
        }
        /// <summary>
        /// Brightness counterpart of the saturation handler, with the same hue parsing, but it also
        /// decides whether the saturation slider stays usable.
        /// </summary>
        private void slider_Brighness_Quicksand_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // As in the saturation handler, any brightness change clears m_bColorPicker whether or
            // not a drag is in progress.
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown_Quicksand)
            {
                double hue;
                if (!double.TryParse(ucColorH_Quicksand.tbColor.Text, out hue))
                {
                    return;
                }
                SetRGBParamsFromHSL(hue, slider_Saturation_Quicksand.Value, slider_Brighness_Quicksand.Value);
                int iHue = Convert.ToInt32(hue);
                TbQuicksandHue.Text = Convert.ToString(iHue);
                // && binds tighter than ||, so this tests all channels at 255 or all at 0. Pure
                // white or pure black disables the saturation slider as well as the picker.
                if (ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255 ||
                    ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0)
                {
                    slider_Saturation_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    return;
                }
                else
                {
                    // Any other colour re-enables saturation. Then a grey such as 128,128,128
                    // still disables the picker, while 128,64,0 enables it and shows its circle.
                    slider_Saturation_Quicksand.IsEnabled = true;
                    if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                    {
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                        return;
                    }
                    else
                    {
                        ucColorPicker_Quicksand.IsEnabled = true;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
            }
        }
        /// <summary>
        /// Runs when a Quicksand colour-level radio button is checked. For the one of six slot
        /// buttons that sent the event, it loads the stored colour into the HSL controls, the
        /// button background and the RGB boxes. Afterwards it enables or disables the whole colour
        /// panel depending on whether Single or Random mode is checked.
        /// </summary>
        private void QuicksandColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Marks the colour as coming from a slot selection, the opposite of the slider
                // handlers, which clear this flag.
                m_bColorPicker = true;

                // Save is enabled here only when a profile is loaded, unlike the direction,
                // brightness and speed handlers at the end of the region.
                if (m_bLoadProfile)
                {
                    BtnSave.IsEnabled = true;
                }
                // Stays true only while a slot's colour is being loaded and is reset at the end of
                // the handler.
                m_bQuicksandClick = false;
                // The cast throws InvalidCastException if the sender is not a RadioButton, which
                // the catch below logs. IsChecked is a nullable bool, and Convert.ToBoolean turns
                // null into false.
                if (((RadioButton)sender == RbtnQuicksand_Color1) && Convert.ToBoolean(RbtnQuicksand_Color1.IsChecked))
                {
                    m_bQuicksandClick = true;
                    // The HSL parameters are set first from the stored triple, then the button
                    // background and finally the boxes, all from the same m_setting values.
                    SetHSLParamsFromRGB(m_setting.QuicksandColor01[0], m_setting.QuicksandColor01[1], m_setting.QuicksandColor01[2]);
                    // Convert.ToByte throws OverflowException for values outside 0 to 255. A
                    // stored 256, for example, jumps to the catch and skips the remaining steps.
                    RbtnQuicksand_Color1.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.QuicksandColor01[0]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor01[1]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor01[2])));

                    // Set only on the R box and before the three setValue calls. In the Current
                    // handler below, the same kind of flag, when set, stops rejected values from
                    // being reverted.
                    ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                    // Going through Convert.ToByte and back to int keeps each channel within 0 to
                    // 255 or throws.
                    ucColorR_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor01[0]));
                    ucColorG_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor01[1]));
                    ucColorB_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor01[2]));
                    // Classifies the loaded colour. White or black disables saturation and the
                    // picker. A grey keeps saturation but disables the picker. Any other colour
                    // enables both.
                    if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255) ||
                       (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
                    {
                        // White and Black
                        slider_Saturation_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_Quicksand.IsEnabled = true;
                        if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                        {
                            // Grey
                            ucColorPicker_Quicksand.IsEnabled = false;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            // Color
                            ucColorPicker_Quicksand.IsEnabled = true;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
                // Slot 2 repeats the slot 1 steps with QuicksandColor02. Because each block
                // compares the sender, at most one slot block runs per call.
                if (((RadioButton)sender == RbtnQuicksand_Color2) && Convert.ToBoolean(RbtnQuicksand_Color2.IsChecked))
                {
                    m_bQuicksandClick = true;
                    SetHSLParamsFromRGB(m_setting.QuicksandColor02[0], m_setting.QuicksandColor02[1], m_setting.QuicksandColor02[2]);
                    RbtnQuicksand_Color2.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.QuicksandColor02[0]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor02[1]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor02[2])));

                    ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                    ucColorR_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor02[0]));
                    ucColorG_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor02[1]));
                    ucColorB_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor02[2]));
                    if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255) ||
                       (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
                    {
                        // White and Black
                        slider_Saturation_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_Quicksand.IsEnabled = true;
                        if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                        {
                            // Grey
                            ucColorPicker_Quicksand.IsEnabled = false;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            // Color
                            ucColorPicker_Quicksand.IsEnabled = true;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
                // Slot 3 follows the same steps with QuicksandColor03.
                if (((RadioButton)sender == RbtnQuicksand_Color3) && Convert.ToBoolean(RbtnQuicksand_Color3.IsChecked))
                {
                    m_bQuicksandClick = true;
                    SetHSLParamsFromRGB(m_setting.QuicksandColor03[0], m_setting.QuicksandColor03[1], m_setting.QuicksandColor03[2]);
                    RbtnQuicksand_Color3.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.QuicksandColor03[0]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor03[1]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor03[2])));

                    ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                    ucColorR_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor03[0]));
                    ucColorG_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor03[1]));
                    ucColorB_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor03[2]));
                    if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255) ||
                       (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
                    {
                        // White and Black
                        slider_Saturation_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_Quicksand.IsEnabled = true;
                        if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                        {
                            // Grey
                            ucColorPicker_Quicksand.IsEnabled = false;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            // Color
                            ucColorPicker_Quicksand.IsEnabled = true;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
                // Slot 4 follows the same steps with QuicksandColor04.
                if (((RadioButton)sender == RbtnQuicksand_Color4) && Convert.ToBoolean(RbtnQuicksand_Color4.IsChecked))
                {
                    m_bQuicksandClick = true;
                    SetHSLParamsFromRGB(m_setting.QuicksandColor04[0], m_setting.QuicksandColor04[1], m_setting.QuicksandColor04[2]);
                    RbtnQuicksand_Color4.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.QuicksandColor04[0]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor04[1]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor04[2])));

                    ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                    ucColorR_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor04[0]));
                    ucColorG_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor04[1]));
                    ucColorB_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor04[2]));
                    if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255) ||
                       (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
                    {
                        // White and Black
                        slider_Saturation_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_Quicksand.IsEnabled = true;
                        if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                        {
                            // Grey
                            ucColorPicker_Quicksand.IsEnabled = false;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            // Color
                            ucColorPicker_Quicksand.IsEnabled = true;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
                // Slot 5 follows the same steps with QuicksandColor05.
                if (((RadioButton)sender == RbtnQuicksand_Color5) && Convert.ToBoolean(RbtnQuicksand_Color5.IsChecked))
                {
                    m_bQuicksandClick = true;
                    SetHSLParamsFromRGB(m_setting.QuicksandColor05[0], m_setting.QuicksandColor05[1], m_setting.QuicksandColor05[2]);
                    RbtnQuicksand_Color5.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.QuicksandColor05[0]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor05[1]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor05[2])));

                    ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                    ucColorR_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor05[0]));
                    ucColorG_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor05[1]));
                    ucColorB_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor05[2]));
                    if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255) ||
                       (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
                    {
                        // White and Black
                        slider_Saturation_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_Quicksand.IsEnabled = true;
                        if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                        {
                            // Grey
                            ucColorPicker_Quicksand.IsEnabled = false;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            // Color
                            ucColorPicker_Quicksand.IsEnabled = true;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
                // Slot 6 follows the same steps with QuicksandColor06.
                if (((RadioButton)sender == RbtnQuicksand_Color6) && Convert.ToBoolean(RbtnQuicksand_Color6.IsChecked))
                {
                    m_bQuicksandClick = true;
                    SetHSLParamsFromRGB(m_setting.QuicksandColor06[0], m_setting.QuicksandColor06[1], m_setting.QuicksandColor06[2]);
                    RbtnQuicksand_Color6.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.QuicksandColor06[0]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor06[1]),
                                                                                         Convert.ToByte(m_setting.QuicksandColor06[2])));

                    ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                    ucColorR_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor06[0]));
                    ucColorG_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor06[1]));
                    ucColorB_Quicksand.setValue((int)Convert.ToByte(m_setting.QuicksandColor06[2]));
                    if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255) ||
                       (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
                    {
                        // White and Black
                        slider_Saturation_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.IsEnabled = false;
                        ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_Quicksand.IsEnabled = true;
                        if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                        {
                            // Grey
                            ucColorPicker_Quicksand.IsEnabled = false;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            // Color
                            ucColorPicker_Quicksand.IsEnabled = true;
                            ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                        }
                    }
                }
                // Runs after the slot block on every call. When Single is checked it enables the
                // picker and the saturation slider even if the slot just loaded was white, black
                // or grey. If neither Single nor Random is checked, no control states change here.
                if (RbtnSingle_Quicksand.IsChecked == true)
                {
                    ucColorPicker_Quicksand.IsEnabled = true;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                    RbtnQuicksand_Color1.IsEnabled = true;
                    RbtnQuicksand_Color2.IsEnabled = true;
                    RbtnQuicksand_Color3.IsEnabled = true;
                    RbtnQuicksand_Color4.IsEnabled = true;
                    RbtnQuicksand_Color5.IsEnabled = true;
                    RbtnQuicksand_Color6.IsEnabled = true;
                    BtnQuicksandImglight_r.IsEnabled = true;
                    BtnQuicksandImglight_g.IsEnabled = true;
                    BtnQuicksandImglight_b.IsEnabled = true;
                    slider_Saturation_Quicksand.IsEnabled = true;
                    slider_Brighness_Quicksand.IsEnabled = true;
                    TbQuicksandHue.Foreground = Brushes.LightGray;
                    ucColorR_Quicksand.tbColor.Foreground = Brushes.LightGray;
                    ucColorG_Quicksand.tbColor.Foreground = Brushes.LightGray;
                    ucColorB_Quicksand.tbColor.Foreground = Brushes.LightGray;
                }
                else if (RbtnRandom_Quicksand.IsChecked == true)
                {
                    // Random mode disables every colour control for Quicksand: picker, slot
                    // buttons, the r/g/b image buttons and both sliders. The hue and RGB text is
                    // dimmed to Gray, where Single mode uses LightGray.
                    ucColorPicker_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    RbtnQuicksand_Color1.IsEnabled = false;
                    RbtnQuicksand_Color2.IsEnabled = false;
                    RbtnQuicksand_Color3.IsEnabled = false;
                    RbtnQuicksand_Color4.IsEnabled = false;
                    RbtnQuicksand_Color5.IsEnabled = false;
                    RbtnQuicksand_Color6.IsEnabled = false;
                    BtnQuicksandImglight_r.IsEnabled = false;
                    BtnQuicksandImglight_g.IsEnabled = false;
                    BtnQuicksandImglight_b.IsEnabled = false;
                    slider_Saturation_Quicksand.IsEnabled = false;
                    slider_Brighness_Quicksand.IsEnabled = false;
                    TbQuicksandHue.Foreground = Brushes.Gray;
                    ucColorR_Quicksand.tbColor.Foreground = Brushes.Gray;
                    ucColorG_Quicksand.tbColor.Foreground = Brushes.Gray;
                    ucColorB_Quicksand.tbColor.Foreground = Brushes.Gray;
                }
                // Reset on the success path once the slot and mode handling is finished.
                m_bQuicksandClick = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[strixKB][Lighting][QuicksandColorLevel_Checked] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// These three handlers enable Save unconditionally whenever a direction, brightness or
        /// speed option is checked, without testing m_bLoadProfile.
        /// </summary>
        private void QuicksandDiraction_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }
        private void QuicksandBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }
        private void QuicksandSpeed_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }
        #endregion
        #region Current
        /// <summary>
        /// Validates a text change in any Current RGB box. If the colour lies inside the picker
        /// triangle, it is accepted and copied into m_setting for every checked star/sky button.
        /// Otherwise the boxes fall back to the last accepted values.
        /// </summary>
        private void OnTextChanged_Current(object Sender, TextChangedEventArgs e)
        {
            try
            {
                if (m_bLoadProfile)
                {
                    BtnSave.IsEnabled = true;
                }
                // GradientSlider runs on every text change, including those made while
                // m_bCurrentClick is set.
                GradientSlider();
                // With m_bCurrentClick set, validation and the m_setting writes are skipped
                // entirely.
                if (!m_bCurrentClick)
                {
                    // A negative reading in any channel restores all three boxes to the last
                    // accepted colour before the conversion below.
                    if (ucColorR_Current.getValue() < 0 || ucColorG_Current.getValue() < 0 || ucColorB_Current.getValue() < 0)
                    {
                        ucColorR_Current.setValue(m_iLastColorR_Current);
                        ucColorG_Current.setValue(m_iLastColorG_Current);
                        ucColorB_Current.setValue(m_iLastColorB_Current);
                    }
                    // The returned Point's Y is the acceptance test: for a triangle 200 high, Y of
                    // 150 is accepted, while -3 or 210 is rejected.
                    Point result = ucColorPicker_Current.RGBtoHSL(ucColorR_Current.getValue(), ucColorG_Current.getValue(), ucColorB_Current.getValue());
                    if (result.Y >= 0 && result.Y <= ucColorPicker_Current.TriangleGrid.Height)
                    {
                        // These last-accepted values are what the reverts at the top and in the
                        // else branch restore.
                        m_iLastColorR_Current = ucColorR_Current.getValue();
                        m_iLastColorG_Current = ucColorG_Current.getValue();
                        m_iLastColorB_Current = ucColorB_Current.getValue();
                        // These are separate ifs, so each checked button receives the colour.
                        // Convert.ToByte throws for a value above 255, which the catch logs before
                        // that button's m_setting entry is written.
                        if (RbtnSingleColor_StarsCurrent_Sky.IsChecked == true)
                        {
                            RbtnSingleColor_StarsCurrent_Sky.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Current), Convert.ToByte(m_iLastColorG_Current), Convert.ToByte(m_iLastColorB_Current)));
                            ucColorR_Current.bDoNotTriggerTextChange = true;
                            // Channels are stored in order R, G, B at indexes 0, 1 and 2 of the
                            // chosen m_setting array.
                            m_setting.Current_Sky[0] = m_iLastColorR_Current;
                            m_setting.Current_Sky[1] = m_iLastColorG_Current;
                            m_setting.Current_Sky[2] = m_iLastColorB_Current;
                        }
                        if (RbtnSingleColor_StarsCurrent_Stars.IsChecked == true)
                        {
                            RbtnSingleColor_StarsCurrent_Stars.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Current), Convert.ToByte(m_iLastColorG_Current), Convert.ToByte(m_iLastColorB_Current)));
                            ucColorR_Current.bDoNotTriggerTextChange = true;
                            m_setting.Current_Stars_Single[0] = m_iLastColorR_Current;
                            m_setting.Current_Stars_Single[1] = m_iLastColorG_Current;
                            m_setting.Current_Stars_Single[2] = m_iLastColorB_Current;
                        }
                        if (RbtnDoubleColor01_StarsCurrent.IsChecked == true)
                        {
                            RbtnDoubleColor01_StarsCurrent.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Current), Convert.ToByte(m_iLastColorG_Current), Convert.ToByte(m_iLastColorB_Current)));
                            ucColorR_Current.bDoNotTriggerTextChange = true;
                            m_setting.Current_Stars_Double01[0] = m_iLastColorR_Current;
                            m_setting.Current_Stars_Double01[1] = m_iLastColorG_Current;
                            m_setting.Current_Stars_Double01[2] = m_iLastColorB_Current;
                        }
                        if (RbtnDoubleColor02_StarsCurrent.IsChecked == true)
                        {
                            RbtnDoubleColor02_StarsCurrent.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Current), Convert.ToByte(m_iLastColorG_Current), Convert.ToByte(m_iLastColorB_Current)));
                            ucColorR_Current.bDoNotTriggerTextChange = true;
                            m_setting.Current_Stars_Double02[0] = m_iLastColorR_Current;
                            m_setting.Current_Stars_Double02[1] = m_iLastColorG_Current;
                            m_setting.Current_Stars_Double02[2] = m_iLastColorB_Current;
                        }
                    }
                    else
                    {
                        // A rejected colour is left as typed when the R box's flag is set. The
                        // accept path above sets this flag and this handler never clears it.
                        if (ucColorR_Current.bDoNotTriggerTextChange)
                        {
                            return;
                        }
                        // Otherwise the out-of-range entry is replaced by the last accepted
                        // colour.
                        ucColorR_Current.setValue(m_iLastColorR_Current);
                        ucColorG_Current.setValue(m_iLastColorG_Current);
                        ucColorB_Current.setValue(m_iLastColorB_Current);
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_Current] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Same click steps as the Quicksand picker, applied to the Current picker, sliders and
        /// boxes.
        /// </summary>
        private void OnMouseLeftButtonDown_Current(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                m_bUsingPicker = true;
                ColorElements colorResult = ucColorPicker_Current.HSLtoRGB(slider_Saturation_Current.Value, slider_Brighness_Current.Value);
                ucColorR_Current.setValue(Convert.ToInt32(colorResult.R));
                ucColorG_Current.setValue(Convert.ToInt32(colorResult.G));
                ucColorB_Current.setValue(Convert.ToInt32(colorResult.B));
                SetHSLParamsFromRGB(Convert.ToInt32(colorResult.R), Convert.ToInt32(colorResult.G), Convert.ToInt32(colorResult.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_Current] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Drag counterpart for the Current picker: it only acts while the left button is held.
        /// </summary>
        private void OnPreviewMouseMove_Current(object sender, System.Windows.Input.MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                    return;
                m_bUsingPicker = true;
                ColorElements colorResult = ucColorPicker_Current.HSLtoRGB(slider_Saturation_Current.Value, slider_Brighness_Current.Value);
                ucColorR_Current.setValue(Convert.ToInt32(colorResult.R));
                ucColorG_Current.setValue(Convert.ToInt32(colorResult.G));
                ucColorB_Current.setValue(Convert.ToInt32(colorResult.B));
                SetHSLParamsFromRGB(Convert.ToInt32(colorResult.R), Convert.ToInt32(colorResult.G), Convert.ToInt32(colorResult.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_Current] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Drag flag for the Current saturation slider, set on button down and cleared on button
        /// up.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Current(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Current = true;
        }
        private void slider_S_PreviewMouseLeftButtonUp_Current(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Current = false;
        }
        #endregion
    }
}
