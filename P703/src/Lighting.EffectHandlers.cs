/*
 * Event handlers for the Lighting control's colour settings, grouped as Breathing, Comet, Reactive
 * and Battery_Mode, plus brightness and direction radio handlers that only enable BtnSave. Three
 * inputs can change a colour. Dragging a saturation or brightness slider combines the hue text
 * with both slider values and converts them to RGB through SetRGBParamsFromHSL. Typing into the
 * R/G/B number boxes is checked against the picker's triangular area, and the last accepted colour
 * is kept to fall back on. Clicking or dragging the picker turns its position into RGB and syncs
 * the HSL side through SetHSLParamsFromRGB. Per-slider mouse-down flags gate the slider handlers,
 * and per-picker flags stop the text handler from re-checking values the picker writes itself.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace P703
{
    /// <summary>
    /// Lighting.xaml 的互動邏輯
    /// </summary>
    public partial class Lighting : UserControl, IComponentConnector
    {
        #region Method of Breathing Color
        /// <summary>
        /// Sets the flag that lets slider_Saturation_Breathing_ValueChanged act. A Preview
        /// (tunnelling) handler runs before the slider handles the press, so the flag is already
        /// set when a click on the track raises ValueChanged.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = true;
        }

        /// <summary>
        /// Recomputes the Breathing RGB from the current hue text and both slider values, but only
        /// while the saturation-slider flag is set. Changes that arrive without a recorded left
        /// press, such as values set from code or keyboard steps, change nothing except
        /// m_bColorPicker.
        /// </summary>
        private void slider_Saturation_Breathing_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // m_bColorPicker is cleared on every call, before the flag test, so even ignored value
            // changes reset it.
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown_Breathing)
            {
                Double dH;
                // The hue comes from the H text box rather than from a slider. An empty or
                // non-numeric entry makes the handler return without converting and without
                // touching the picker's enabled state.
                if (!double.TryParse(ucColorH_Breathing.TbColor.Text, out dH))
                {
                    return;
                }
                // Both slider values are read fresh here. The new saturation from the event and
                // the unchanged brightness are passed together, so moving one slider never resets
                // the other.
                SetRGBParamsFromHSL(dH, slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                // Convert.ToInt32 rounds half to even, so a hue of 120.5 is shown as 120 and 121.5
                // as 122.
                int iH = Convert.ToInt32(dH);
                TbBreathingHue.Text = Convert.ToString(iH);

                // Forbid user to use color picker
                if (ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue() && ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())
                {
                    // When R, G and B are equal (for example 128,128,128) the colour has no hue
                    // for the picker to show, so the picker is disabled and its marker circle
                    // hidden until a slider change produces distinct channels again.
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

        /// <summary>
        /// Preview press on the Breathing brightness slider. It arms
        /// slider_Brighness_Breathing_ValueChanged, and the matching button-up handler below
        /// disarms it.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = true;
        }

        /// <summary>
        /// Clearing the flag on release means later programmatic brightness changes no longer
        /// trigger an HSL-to-RGB conversion.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonUp_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = false;
        }

        /// <summary>
        /// Brightness counterpart of the saturation handler, with one extra rule. Pure white
        /// (255,255,255) or pure black (0,0,0) also disables the saturation slider, because no
        /// saturation value changes those colours. Any other result re-enables it and then applies
        /// the same grey test to the picker.
        /// </summary>
        private void slider_Brighness_Breathing_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown_Breathing)
            {
                Double dH;
                if (!double.TryParse(ucColorH_Breathing.TbColor.Text, out dH))
                {
                    return;
                }
                SetRGBParamsFromHSL(dH, slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                int iH = Convert.ToInt32(dH);
                TbBreathingHue.Text = Convert.ToString(iH);

                // Forbid user to use Color Picker
                if (ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255 ||
                    ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0)
                {
                    // In C# && binds tighter than ||, so the test above reads as (all 255) or (all
                    // 0). A colour such as 255,255,0 does not match and takes the else branch.
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Breathing.IsEnabled = true;
                    // After the saturation slider is re-enabled, any remaining grey such as
                    // 90,90,90 still disables the picker, as in the saturation handler.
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
            }
        }
        #endregion
        #region Method of ColorCycle Brightness text box

        /// <summary>
        /// Any change to the ColorCycle brightness option enables saving. An exception is only
        /// written to the debugger output and never reaches the caller.
        /// </summary>
        private void ColorCycleBrightness_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][ColorCycleBrightness_Checked] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Wave Brightness text box

        /// <summary>
        /// Enables BtnSave when a Wave brightness option is checked, logging rather than rethrowing
        /// on failure.
        /// </summary>
        private void WaveBrightness_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][WaveBrightness_Checked] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Wave Direction 

        /// <summary>
        /// Enables BtnSave when a Wave direction option is checked. It does not read which
        /// direction was chosen.
        /// </summary>
        private void WaveDirection_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][WaveDirection_Checked] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Comet Brightness text box

        /// <summary>
        /// Enables BtnSave when a Comet brightness option is checked.
        /// </summary>
        private void CometBrightness_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][CometBrightness_Checked] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Comet Color Change

        /// <summary>
        /// Runs whenever a Comet R, G or B box changes. It enables saving and refreshes the slider
        /// gradients. For typed input it then checks that the colour maps to a point inside the
        /// picker's triangle and records it as the last valid colour. Otherwise it writes back the
        /// last valid colour. The triangle test narrows to a single point at Y = 0: the lower bound
        /// round(81.4/1.732) = 47 and the upper bound round(81.404/1.732) = 47 both force X = 47.
        /// At Y = 81.4 it widens to 0 ≤ X ≤ round(162.804/1.732) = 94.
        /// </summary>
        private void CometColorNumUpDown_TextChanged(object Sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // GradientSlider runs before the picker check, so the slider backgrounds update
                // for every change, including changes the picker makes itself.
                GradientSlider();
                // While the picker handlers are writing R, G and B this flag is true. Their values
                // are then neither range-checked nor stored as the last valid colour.
                if (m_bUsingCometColorPicker)
                {
                    return;
                }

                // restore to previois color if new value is below 0
                if (ucColorR_Comet.getValue() < 0 || ucColorG_Comet.getValue() < 0 || ucColorB_Comet.getValue() < 0)
                {
                    // A negative channel makes all three boxes revert together to the stored last
                    // colour. The triangle check below then runs on the restored values.
                    ucColorR_Comet.setValue(m_iLastCometColorR);
                    ucColorG_Comet.setValue(m_iLastCometColorG);
                    ucColorB_Comet.setValue(m_iLastCometColorB);
                }
                // Translate to Hexagonal Coordinate
                Point pCoordinate = ucColorPicker_Comet.RGBtoHSL(ucColorR_Comet.getValue(), ucColorG_Comet.getValue(), ucColorB_Comet.getValue());
                // Save valid value
                if (pCoordinate.X >= Math.Round(((81.4 - pCoordinate.Y) / 1.732), 0) && pCoordinate.X <= Math.Round(((pCoordinate.Y + 81.404) / 1.732), 0) && pCoordinate.Y >= 0 && pCoordinate.Y <= ucColorPicker_Comet.TriangleGrid.Height)
                {
                    // Only a point inside the triangle bounds, with 0 ≤ Y ≤ TriangleGrid.Height,
                    // becomes the new fallback. The three channels are stored together so they
                    // always describe one colour.
                    m_iLastCometColorR = ucColorR_Comet.getValue();
                    m_iLastCometColorG = ucColorG_Comet.getValue();
                    m_iLastCometColorB = ucColorB_Comet.getValue();
                }
                else if (ucColorR_Comet.bDoNotTriggerTextChange == false)
                {
                    // restore to previous value
                    ucColorR_Comet.setValue(m_iLastCometColorR);
                    // This branch runs only when the R box's bDoNotTriggerTextChange is false; the
                    // G and B boxes' flags are not consulted. The out-of-range colour is then
                    // replaced by the stored R, G and B.
                    ucColorG_Comet.setValue(m_iLastCometColorG);
                    ucColorB_Comet.setValue(m_iLastCometColorB);
                }
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][CometColorNumUpDown_TextChanged] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Comet Direction

        /// <summary>
        /// Enables BtnSave when a Comet direction option is checked.
        /// </summary>
        private void CometDirection_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][CometDirection_Checked] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Comet ColorPicker
        /// <summary>
        /// A click on the Comet picker reads its current position together with both Comet slider
        /// values and converts them to RGB. It writes the result to the three number boxes and then
        /// updates the HSL controls from that RGB.
        /// </summary>
        private void CometColorPicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // Setting this flag before the three setValue calls makes
                // CometColorNumUpDown_TextChanged stop after its GradientSlider call, so the
                // triangle check and rollback do not run on the picker's own output.
                m_bUsingCometColorPicker = true;
                ColorElements newRGB = ucColorPicker_Comet.HSLtoRGB(slider_Saturation_Comet.Value, slider_Brighness_Comet.Value);
                ucColorR_Comet.setValue(Convert.ToInt32(newRGB.R));
                ucColorG_Comet.setValue(Convert.ToInt32(newRGB.G));
                ucColorB_Comet.setValue(Convert.ToInt32(newRGB.B));
                // Runs after the boxes are filled, so the hue, saturation and brightness controls
                // follow the RGB the picker actually produced, after Convert.ToInt32 has rounded
                // it.
                SetHSLParamsFromRGB(Convert.ToInt32(newRGB.R), Convert.ToInt32(newRGB.G), Convert.ToInt32(newRGB.B));
                // Cleared last, so that only the setValue calls above are exempt from the text
                // handler's validation.
                m_bUsingCometColorPicker = false;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][CometColorPicker_MouseLeftButtonDown] Exception: " + ex1.Message.ToString());
            }
        }

        /// <summary>
        /// Same conversion as the click handler, repeated for each mouse move while the left button
        /// is held. BtnSave is enabled before the button check, on every move over the picker.
        /// </summary>
        private void CometColorPicker_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // A move without the left button pressed is only hovering and leaves the colour
                // unchanged.
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    return; //not dragging
                }
                // Guards the following setValue calls from CometColorNumUpDown_TextChanged,
                // exactly as in the click handler.
                m_bUsingCometColorPicker = true;
                ColorElements newRGB = ucColorPicker_Comet.HSLtoRGB(slider_Saturation_Comet.Value, slider_Brighness_Comet.Value);
                ucColorR_Comet.setValue(Convert.ToInt32(newRGB.R));
                ucColorG_Comet.setValue(Convert.ToInt32(newRGB.G));
                ucColorB_Comet.setValue(Convert.ToInt32(newRGB.B));
                SetHSLParamsFromRGB(Convert.ToInt32(newRGB.R), Convert.ToInt32(newRGB.G), Convert.ToInt32(newRGB.B));
                m_bUsingCometColorPicker = false;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][CometColorPicker_PreviewMouseMove] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Comet Color Mask

        /// <summary>
        /// Shows the Comet mask image when the Random radio button is checked and hides it when the
        /// Color button is checked. IsChecked is a nullable bool, and ?? false treats an
        /// undetermined state as unchecked.
        /// </summary>
        private void CometColor_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
            // If neither radio button is checked, both tests fail and the mask keeps its current
            // visibility.
            if (RBtnCometRandom.IsChecked ?? false)
            {
                ImgCometMask.Visibility = Visibility.Visible;
            }
            // This is tested independently of the Random check. If both buttons somehow reported
            // checked, this later test would win and leave the mask hidden.
            if (RBtnCometColor.IsChecked ?? false)
            {
                ImgCometMask.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Disarms slider_Saturation_Comet_ValueChanged when the left button is released over the
        /// Comet saturation slider.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp_Comet(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Comet = false;
        }

        /// <summary>
        /// Arms the Comet saturation handler. Because it is a Preview handler it runs before the
        /// slider moves its value.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Comet(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Comet = true;
        }

        /// <summary>
        /// Same rules as the Breathing saturation handler, applied to the Comet controls. A
        /// non-numeric hue text leaves the colour unchanged.
        /// </summary>
        private void slider_Saturation_Comet_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Reset on every value change, whether or not the slider was pressed.
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown_Comet)
            {
                Double dH;
                if (!double.TryParse(ucColorH_Comet.TbColor.Text, out dH))
                {
                    return;
                }
                // Converts hue text plus both Comet slider values to RGB. The displayed hue below
                // is the same parsed value rounded half to even.
                SetRGBParamsFromHSL(dH, slider_Saturation_Comet.Value, slider_Brighness_Comet.Value);
                int iH = Convert.ToInt32(dH);
                TbCometHue.Text = Convert.ToString(iH);

                // Forbid user to use color picker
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
        }

        /// <summary>
        /// Arms the Comet brightness handler before the slider processes the press.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Comet(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Comet = true;
        }

        /// <summary>
        /// Disarms the Comet brightness handler on release.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonUp_Comet(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Comet = false;
        }

        /// <summary>
        /// Comet copy of the Breathing brightness handler. White or black disables both the
        /// saturation slider and the picker, while other greys disable only the picker.
        /// </summary>
        private void slider_Brighness_Comet_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown_Comet)
            {
                Double dH;
                if (!double.TryParse(ucColorH_Comet.TbColor.Text, out dH))
                {
                    return;
                }
                SetRGBParamsFromHSL(dH, slider_Saturation_Comet.Value, slider_Brighness_Comet.Value);
                int iH = Convert.ToInt32(dH);
                TbCometHue.Text = Convert.ToString(iH);

                // Forbid user to use Color Picker
                if (ucColorR_Comet.getValue() == 255 && ucColorG_Comet.getValue() == 255 && ucColorB_Comet.getValue() == 255 ||
                    ucColorR_Comet.getValue() == 0 && ucColorG_Comet.getValue() == 0 && ucColorB_Comet.getValue() == 0)
                {
                    // For 255,255,255 or 0,0,0 saturation has no effect, so its slider is locked
                    // until brightness moves away from the extreme.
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
                        ucColorPicker_Comet.IsEnabled = true;
                        ucColorPicker_Comet.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
            }
        }
        #endregion
        #region Method of Reactive Brightness

        /// <summary>
        /// Enables BtnSave when a Reactive brightness option is checked.
        /// </summary>
        private void ReactiveBrightness_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][ReactiveBrightness_Checked] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Reactive memOption
        /// <summary>
        /// Reactive copy of the Comet number-box handler. It refreshes gradients, skips validation
        /// while the Reactive picker is writing, reverts negative channels, and accepts only
        /// colours inside the same triangle bounds. For example, a point at Y = 0 must have X = 47.
        /// </summary>
        private void ReactiveColorNumUpDown_TextChanged(object Sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                GradientSlider();
                // True only between the set and clear calls in the two Reactive picker handlers.
                if (m_bUsingReactiveColorPicker)
                {
                    return;
                }

                // restore to previois color if new value is below 0
                if (ucColorR_Reactive.getValue() < 0 || ucColorG_Reactive.getValue() < 0 || ucColorB_Reactive.getValue() < 0)
                {
                    // Restores all three channels from the last accepted Reactive colour if any
                    // one of them is negative.
                    ucColorR_Reactive.setValue(m_iLastReactiveColorR);
                    ucColorG_Reactive.setValue(m_iLastReactiveColorG);
                    ucColorB_Reactive.setValue(m_iLastReactiveColorB);
                }
                // Translate to Hexagonal Coordinate
                Point pCoordinate = ucColorPicker_Reactive.RGBtoHSL(ucColorR_Reactive.getValue(), ucColorG_Reactive.getValue(), ucColorB_Reactive.getValue());
                // Save valid value
                if (pCoordinate.X >= Math.Round(((81.4 - pCoordinate.Y) / 1.732), 0) && pCoordinate.X <= Math.Round(((pCoordinate.Y + 81.404) / 1.732), 0) && pCoordinate.Y >= 0 && pCoordinate.Y <= ucColorPicker_Reactive.TriangleGrid.Height)
                {
                    // The colour passed the bounds test, so it becomes the fallback for later
                    // rejected input.
                    m_iLastReactiveColorR = ucColorR_Reactive.getValue();
                    m_iLastReactiveColorG = ucColorG_Reactive.getValue();
                    m_iLastReactiveColorB = ucColorB_Reactive.getValue();
                }
                else if (ucColorR_Reactive.bDoNotTriggerTextChange == false)
                {
                    // restore to previous value
                    ucColorR_Reactive.setValue(m_iLastReactiveColorR);
                    // Only the R box's bDoNotTriggerTextChange decides whether an out-of-range
                    // colour is rolled back.
                    ucColorG_Reactive.setValue(m_iLastReactiveColorG);
                    ucColorB_Reactive.setValue(m_iLastReactiveColorB);
                }
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][ReactiveColorNumUpDown_TextChanged] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Reactive ColorPicker

        /// <summary>
        /// A click on the Reactive picker converts its position with the Reactive slider values
        /// into RGB, fills the boxes, and then refreshes the HSL controls.
        /// </summary>
        private void ReactiveColorPicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // Suppresses the text handler's range check for the three writes that follow.
                m_bUsingReactiveColorPicker = true;
                ColorElements newRGB = ucColorPicker_Reactive.HSLtoRGB(slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);
                ucColorR_Reactive.setValue(Convert.ToInt32(newRGB.R));
                ucColorG_Reactive.setValue(Convert.ToInt32(newRGB.G));
                ucColorB_Reactive.setValue(Convert.ToInt32(newRGB.B));
                SetHSLParamsFromRGB(Convert.ToInt32(newRGB.R), Convert.ToInt32(newRGB.G), Convert.ToInt32(newRGB.B));
                // Reset so that the next typed value is validated again.
                m_bUsingReactiveColorPicker = false;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][ReactiveColorPicker_MouseLeftButtonDown] Exception: " + ex1.Message.ToString());
            }
        }

        /// <summary>
        /// Repeats the click conversion for each move while the left button is held over the
        /// Reactive picker.
        /// </summary>
        private void ReactiveColorPicker_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // Hover without a pressed button changes nothing except BtnSave.
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    return; //not dragging
                }
                m_bUsingReactiveColorPicker = true;
                ColorElements newRGB = ucColorPicker_Reactive.HSLtoRGB(slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);
                ucColorR_Reactive.setValue(Convert.ToInt32(newRGB.R));
                ucColorG_Reactive.setValue(Convert.ToInt32(newRGB.G));
                ucColorB_Reactive.setValue(Convert.ToInt32(newRGB.B));
                SetHSLParamsFromRGB(Convert.ToInt32(newRGB.R), Convert.ToInt32(newRGB.G), Convert.ToInt32(newRGB.B));
                m_bUsingReactiveColorPicker = false;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][ReactiveColorPicker_PreviewMouseMove] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion

        #region Method of Reactive Color

        /// <summary>
        /// Disarms the Reactive saturation handler on release.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Reactive = false;
        }

        /// <summary>
        /// Arms slider_Saturation_Reactive_ValueChanged before the slider reacts to the press.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Reactive = true;
        }

        /// <summary>
        /// Reactive copy of the saturation handler. It does nothing unless the slider was pressed,
        /// returns early on non-numeric hue text, and disables the picker for any grey result.
        /// </summary>
        private void slider_Saturation_Reactive_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown_Reactive)
            {
                Double dH;
                if (!double.TryParse(ucColorH_Reactive.TbColor.Text, out dH))
                {
                    return;
                }
                // Brightness is read from its own slider, so the pair passed is the new saturation
                // and the unchanged brightness.
                SetRGBParamsFromHSL(dH, slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);
                int iH = Convert.ToInt32(dH);
                TbReactiveHue.Text = Convert.ToString(iH);

                // Forbid user to use color picker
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
        }

        /// <summary>
        /// Arms the Reactive brightness handler.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Reactive = true;
        }

        /// <summary>
        /// Disarms the Reactive brightness handler.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonUp_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Reactive = false;
        }

        /// <summary>
        /// Reactive copy of the brightness handler. The white or black test runs before the grey
        /// test, so those two colours also lock the saturation slider.
        /// </summary>
        private void slider_Brighness_Reactive_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown_Reactive)
            {
                Double dH;
                if (!double.TryParse(ucColorH_Reactive.TbColor.Text, out dH))
                {
                    return;
                }
                SetRGBParamsFromHSL(dH, slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);
                int iH = Convert.ToInt32(dH);
                TbReactiveHue.Text = Convert.ToString(iH);

                // Forbid user to use Color Picker
                if (ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255 ||
                    ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0)
                {
                    // Pure white or pure black: saturation and the picker are both locked.
                    slider_Saturation_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.IsEnabled = false;
                    ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Any non-extreme result unlocks saturation first. The grey test then decides
                    // the picker on its own.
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
            }
        }
        #endregion

        #region Method of Battery_Mode Brightness

        /// <summary>
        /// Enables BtnSave when a Battery_Mode brightness option is checked. Its log tag names the
        /// Reactive handler.
        /// </summary>
        private void Battery_ModeBrightness_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][ReactiveBrightness_Checked] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Battery_Mode memOption

        /// <summary>
        /// Battery_Mode copy of the number-box handler. The three last-colour fields hold the most
        /// recent Battery_Mode colour that fell inside the picker triangle and serve as the
        /// rollback target.
        /// </summary>
        private void Battery_ModeColorNumUpDown_TextChanged(object Sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                GradientSlider();
                // Set only while a Battery_Mode picker handler is writing. Those writes bypass the
                // bounds check and are not stored as the fallback.
                if (m_bUsingBattery_ModeColorPicker)
                {
                    return;
                }

                // restore to previois color if new value is below 0
                if (ucColorR_Battery_Mode.getValue() < 0 || ucColorG_Battery_Mode.getValue() < 0 || ucColorB_Battery_Mode.getValue() < 0)
                {
                    // A negative entry in any box reverts all three to the stored Battery_Mode
                    // colour.
                    ucColorR_Battery_Mode.setValue(m_iLastBattery_ModeColorR);
                    ucColorG_Battery_Mode.setValue(m_iLastBattery_ModeColorG);
                    ucColorB_Battery_Mode.setValue(m_iLastBattery_ModeColorB);
                }
                // Translate to Hexagonal Coordinate
                Point pCoordinate = ucColorPicker_Battery_Mode.RGBtoHSL(ucColorR_Battery_Mode.getValue(), ucColorG_Battery_Mode.getValue(), ucColorB_Battery_Mode.getValue());
                // Save valid value
                if (pCoordinate.X >= Math.Round(((81.4 - pCoordinate.Y) / 1.732), 0) && pCoordinate.X <= Math.Round(((pCoordinate.Y + 81.404) / 1.732), 0) && pCoordinate.Y >= 0 && pCoordinate.Y <= ucColorPicker_Battery_Mode.TriangleGrid.Height)
                {
                    // Stores the accepted colour as the new rollback point.
                    m_iLastBattery_ModeColorR = ucColorR_Battery_Mode.getValue();
                    m_iLastBattery_ModeColorG = ucColorG_Battery_Mode.getValue();
                    m_iLastBattery_ModeColorB = ucColorB_Battery_Mode.getValue();
                }
                else if (ucColorR_Battery_Mode.bDoNotTriggerTextChange == false)
                {
                    // restore to previous value
                    ucColorR_Battery_Mode.setValue(m_iLastBattery_ModeColorR);
                    // The out-of-range colour is replaced with the stored values unless the R
                    // box's bDoNotTriggerTextChange flag is set.
                    ucColorG_Battery_Mode.setValue(m_iLastBattery_ModeColorG);
                    ucColorB_Battery_Mode.setValue(m_iLastBattery_ModeColorB);
                }
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][ReactiveColorNumUpDown_TextChanged] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion
        #region Method of Battery_Mode ColorPicker

        /// <summary>
        /// Click on the Battery_Mode picker: its position and the Battery_Mode slider values give
        /// RGB, which fills the boxes and then drives SetHSLParamsFromRGB.
        /// </summary>
        private void Battery_ModeColorPicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // Makes Battery_ModeColorNumUpDown_TextChanged skip validation for the writes
                // below.
                m_bUsingBattery_ModeColorPicker = true;
                ColorElements newRGB = ucColorPicker_Battery_Mode.HSLtoRGB(slider_Saturation_Battery_Mode.Value, slider_Brighness_Battery_Mode.Value);
                ucColorR_Battery_Mode.setValue(Convert.ToInt32(newRGB.R));
                ucColorG_Battery_Mode.setValue(Convert.ToInt32(newRGB.G));
                ucColorB_Battery_Mode.setValue(Convert.ToInt32(newRGB.B));
                SetHSLParamsFromRGB(Convert.ToInt32(newRGB.R), Convert.ToInt32(newRGB.G), Convert.ToInt32(newRGB.B));
                // Restores normal validation for typed values.
                m_bUsingBattery_ModeColorPicker = false;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][ReactiveColorPicker_MouseLeftButtonDown] Exception: " + ex1.Message.ToString());
            }
        }

        /// <summary>
        /// Drag version of the Battery_Mode click handler. It converts once per mouse move while
        /// the left button is pressed.
        /// </summary>
        private void Battery_ModeColorPicker_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // Without a pressed left button the move is ignored apart from enabling BtnSave.
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    return; //not dragging
                }
                m_bUsingBattery_ModeColorPicker = true;
                ColorElements newRGB = ucColorPicker_Battery_Mode.HSLtoRGB(slider_Saturation_Battery_Mode.Value, slider_Brighness_Battery_Mode.Value);
                ucColorR_Battery_Mode.setValue(Convert.ToInt32(newRGB.R));
                ucColorG_Battery_Mode.setValue(Convert.ToInt32(newRGB.G));
                ucColorB_Battery_Mode.setValue(Convert.ToInt32(newRGB.B));
                SetHSLParamsFromRGB(Convert.ToInt32(newRGB.R), Convert.ToInt32(newRGB.G), Convert.ToInt32(newRGB.B));
                m_bUsingBattery_ModeColorPicker = false;
            }
            catch (Exception ex1)
            {
                OutputDebugString("[GladiusII][Lighting][ReactiveColorPicker_PreviewMouseMove] Exception: " + ex1.Message.ToString());
            }
        }
        #endregion

        #region Method of Battery_Mode Color

        /// <summary>
        /// Disarms the Battery_Mode saturation handler on release.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp_Battery_Mode(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Battery_Mode = false;
        }

        /// <summary>
        /// Arms slider_Saturation_Battery_Mode_ValueChanged before the slider processes the press.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Battery_Mode(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Battery_Mode = true;
        }

        /// <summary>
        /// Battery_Mode copy of the saturation handler. It converts only while the slider is
        /// pressed, and an unparsable hue leaves the colour as it was.
        /// </summary>
        private void slider_Saturation_Battery_Mode_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown_Battery_Mode)
            {
                Double dH;
                if (!double.TryParse(ucColorH_Battery_Mode.TbColor.Text, out dH))
                {
                    return;
                }
                SetRGBParamsFromHSL(dH, slider_Saturation_Battery_Mode.Value, slider_Brighness_Battery_Mode.Value);
                int iH = Convert.ToInt32(dH);
                // The hue display gets the parsed hue rounded half to even, for example 200.5
                // becomes 200.
                TbBattery_ModeHue.Text = Convert.ToString(iH);

                // Forbid user to use color picker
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
        }

        /// <summary>
        /// Arms the Battery_Mode brightness handler.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Battery_Mode(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Battery_Mode = true;
        }

        /// <summary>
        /// Disarms the Battery_Mode brightness handler.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonUp_Battery_Mode(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Battery_Mode = false;
        }

        /// <summary>
        /// Battery_Mode copy of the brightness handler. White or black locks saturation and the
        /// picker, any other grey locks only the picker, and a coloured result unlocks both.
        /// </summary>
        private void slider_Brighness_Battery_Mode_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown_Battery_Mode)
            {
                Double dH;
                if (!double.TryParse(ucColorH_Battery_Mode.TbColor.Text, out dH))
                {
                    return;
                }
                SetRGBParamsFromHSL(dH, slider_Saturation_Battery_Mode.Value, slider_Brighness_Battery_Mode.Value);
                int iH = Convert.ToInt32(dH);
                TbBattery_ModeHue.Text = Convert.ToString(iH);

                // Forbid user to use Color Picker
                if (ucColorR_Battery_Mode.getValue() == 255 && ucColorG_Battery_Mode.getValue() == 255 && ucColorB_Battery_Mode.getValue() == 255 ||
                    ucColorR_Battery_Mode.getValue() == 0 && ucColorG_Battery_Mode.getValue() == 0 && ucColorB_Battery_Mode.getValue() == 0)
                {
                    // For 0,0,0 or 255,255,255 no saturation change alters the colour, so the
                    // slider is disabled along with the picker.
                    slider_Saturation_Battery_Mode.IsEnabled = false;
                    ucColorPicker_Battery_Mode.IsEnabled = false;
                    ucColorPicker_Battery_Mode.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Re-enabled for any colour that is not pure white or black, even a grey,
                    // before the picker is judged separately.
                    slider_Saturation_Battery_Mode.IsEnabled = true;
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
            }
        }
        #endregion
    } //Class End


} //Namespace End
