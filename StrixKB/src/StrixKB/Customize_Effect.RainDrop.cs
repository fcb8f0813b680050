using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Windows.Shapes;

namespace StrixKB
{
    public partial class Customize_Effect : UserControl
    {
#if false // repeats Customize_Effect.xaml.cs and Customize_Effect.KeyCheck.cs
        #region basic
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);
        #endregion

        #region constant_variable
        const int Brightness_25 = 25;
        const int Brightness_50 = 50;
        const int Brightness_75 = 75;
        const int Brightness_100 = 100;
        #endregion
#endif
        #region array
        /// <summary>
        /// These arrays are indexed as [effect, channel], with channel 0, 1 and 2 for R, G and B.
        /// The effect index is lvEffect.SelectedIndex, as it is for the lists below.
        /// </summary>
        int[,] iCEColorLevel1;
        int[,] iCEColorLevel2;
        int[,] iCEBackgroundColor;
        /// <summary>
        /// There is one numeric box per effect in each list, in the same order as m_settings and
        /// the lvEffect items.
        /// </summary>
        List<NumericUpDown> m_colorR;
        List<NumericUpDown> m_colorG;
        List<NumericUpDown> m_colorB;
        List<Setting> m_settings;

        #endregion

#if false // repeats Customize_Effect.xaml.cs
        #region other
        bool m_bCurrentColor;
        bool m_bRainDropColor;
        bool m_bLoadProfile;
        bool m_sliderS_LMouseDown_RainDrop;
        bool m_sliderB_LMouseDown_RainDrop;
        bool m_bUsingPicker;
        int m_iLastColorR_RainDrop;
        int m_iLastColorG_RainDrop;
        int m_iLastColorB_RainDrop;
        #endregion
#endif

        #region Current

        /// <summary>
        /// This handler loads the stored colour of whichever Current swatch is selected into the
        /// RGB boxes, the level arrays, the HSL fields and the swatch rectangle. Clearing
        /// m_bCurrentColor first keeps this load from being treated as a user edit.
        /// </summary>
        private void StarsCurrentDoubleColor_Checked(object sender, RoutedEventArgs e)
        {
            Lighting.getInstance().m_bColorPicker= true;
            m_bCurrentColor = false;
            GradientSlider();

            btnSave.IsEnabled = true;

            // Single stars and Double colour 1 both write iCEColorLevel1, while colour 2 writes
            // iCEColorLevel2. The sky colour goes only to iCEBackgroundColor.
            if (RbtnSingle_SkyCurrent.IsChecked == true && RbtnSingleColor_StarsCurrent_Sky.IsChecked == true)
            {
                m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Sky[0]);
                m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Sky[1]);
                m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Sky[2]);

                iCEBackgroundColor[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].Current_Sky[0];
                iCEBackgroundColor[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].Current_Sky[1];
                iCEBackgroundColor[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].Current_Sky[2];

                SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].Current_Sky[0], m_settings[lvEffect.SelectedIndex].Current_Sky[1], m_settings[lvEffect.SelectedIndex].Current_Sky[2]);

                // Each swatch rectangle is found by name inside the button's template, so the
                // template must already be applied or FindName returns null.
                Rectangle R01 = RbtnSingleColor_StarsCurrent_Sky.Template.FindName("Rect", RbtnSingleColor_StarsCurrent_Sky) as Rectangle;
                // Each stored channel must lie between 0 and 255 or Convert.ToByte throws, and
                // this handler has no catch.
                R01.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Sky[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Sky[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Sky[2])));
            }

            if (RbtnSingle_StarsCurrent.IsChecked == true && RbtnSingleColor_StarsCurrent_Stars.IsChecked == true)
            {
                m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[0]);
                m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[1]);
                m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[2]);

                iCEColorLevel1[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].Current_Stars_Single[0];
                iCEColorLevel1[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].Current_Stars_Single[1];
                iCEColorLevel1[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].Current_Stars_Single[2];

                SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[0], m_settings[lvEffect.SelectedIndex].Current_Stars_Single[1], m_settings[lvEffect.SelectedIndex].Current_Stars_Single[2]);

                Rectangle R01 = RbtnSingleColor_StarsCurrent_Stars.Template.FindName("Rect", RbtnSingleColor_StarsCurrent_Stars) as Rectangle;
                R01.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[2])));
            }

            if (RbtnDouble_StarsCurrent.IsChecked == true)
            {
                if (RbtnDoubleColor01_StarsCurrent.IsChecked == true)
                {
                    m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[0]);
                    m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[1]);
                    m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[2]);

                    iCEColorLevel1[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[0];
                    iCEColorLevel1[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[1];
                    iCEColorLevel1[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[2];

                    SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[0], m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[1], m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[2]);

                    Rectangle R01 = RbtnDoubleColor01_StarsCurrent.Template.FindName("Rect", RbtnDoubleColor01_StarsCurrent) as Rectangle;
                    R01.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[2])));
                }
                else if (RbtnDoubleColor02_StarsCurrent.IsChecked == true)
                {
                    m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[0]);
                    m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[1]);
                    m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[2]);

                    iCEColorLevel2[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[0];
                    iCEColorLevel2[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[1];
                    iCEColorLevel2[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[2];

                    SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[0], m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[1], m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[2]);

                    Rectangle R02 = RbtnDoubleColor02_StarsCurrent.Template.FindName("Rect", RbtnDoubleColor02_StarsCurrent) as Rectangle;
                    R02.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[2])));
                }
            }
        }

        private void CurrentSpeed_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;

            // The three duration buttons map to speed values 1, 4 and 7. If none is checked,
            // iSpeed keeps its previous value.
            if (RbtnSpeedShort_DURATION_Current.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 1;
            }
            if (RbtnSpeedMedium_DURATION_Current.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 4;
            }
            if (RbtnSpeedLong_DURATION_Current.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 7;
            }
        }

        private void CurrentBrightness_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;

            // byteBrightness takes one of five steps, 0, 25, 50, 75 or 100, as a percentage.
            if (RBtnCurrentBrightness_0.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
            }
            if (RBtnCurrentBrightness_25.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            }
            if (RBtnCurrentBrightness_50.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            }
            if (RBtnCurrentBrightness_75.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            }
            if (RBtnCurrentBrightness_100.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100; 
            }
        }

        #endregion
        // ********************************************************************* //
        #region RainDrop

        private void OnTextChanged_RainDrop(object Sender, TextChangedEventArgs e)
        {
            try
            {
                if (m_bLoadProfile)
                {
                    // Save is enabled only once m_bLoadProfile is set, so filling the boxes from a
                    // profile does not mark the panel as changed.
                    btnSave.IsEnabled = true;
                }
                // The slider gradients are refreshed on every keystroke, including input that is
                // then rejected.
                GradientSlider();

                // keyin value < 0 => reset to last value
                if (ucColorR_RainDrop.getValue() < 0 || ucColorG_RainDrop.getValue() < 0 || ucColorB_RainDrop.getValue() < 0)
                {
                    ucColorR_RainDrop.setValue(m_iLastColorR_RainDrop);
                    ucColorG_RainDrop.setValue(m_iLastColorG_RainDrop);
                    ucColorB_RainDrop.setValue(m_iLastColorB_RainDrop);
                }


                // keyin value over range => DO NOT UPDATE
                if (ucColorPicker_RainDrop.RGBtoHSL(ucColorR_RainDrop.getValue(), ucColorG_RainDrop.getValue(), ucColorB_RainDrop.getValue()).Y <= ucColorPicker_RainDrop.TriangleGrid.Height)
                {
                    // The m_iLastColor fields only ever hold a colour that passed both checks.
                    // They are the values written to the settings below, never the raw text.
                    m_iLastColorR_RainDrop = ucColorR_RainDrop.getValue();
                    m_iLastColorG_RainDrop = ucColorG_RainDrop.getValue();
                    m_iLastColorB_RainDrop = ucColorB_RainDrop.getValue();
                }
                else
                {
                   // If the R box has bDoNotTriggerTextChange set, leave the boxes untouched and
                   // return before the settings are written. Resetting them here would raise this
                   // handler again in the middle of a programmatic update.
                   if (ucColorR_RainDrop.bDoNotTriggerTextChange == true)
                  {
                    return;
                  }
                    
                    // The typed colour falls outside the wheel, so all three boxes go back to the
                    // last accepted colour. A single bad channel therefore rolls back the whole
                    // colour, not just that channel.
                    ucColorR_RainDrop.setValue(m_iLastColorR_RainDrop);
                    ucColorG_RainDrop.setValue(m_iLastColorG_RainDrop);
                    ucColorB_RainDrop.setValue(m_iLastColorB_RainDrop); 
                    
                }

                // Settings are written only after the wheel or a slider has set m_bRainDropColor.
                // Text changes that happen while a profile is loading reach the boxes but do not
                // overwrite the stored colours.
                if (m_bRainDropColor)
                {

                    // The sky and stars branches are independent. If both single swatches are
                    // selected, one edit updates both stored colours.
                    if (RbtnSingle_SkyRainDrop.IsChecked == true && RbtnSingleColor_StarsRainDrop_Sky.IsChecked == true)
                    {
                        // Convert.ToByte below throws an OverflowException outside 0 to 255. That
                        // exception is caught and logged at the end, so a stored colour should
                        // always stay within that range.
                        m_settings[lvEffect.SelectedIndex].RainDrop_Sky[0] = m_iLastColorR_RainDrop;
                        m_settings[lvEffect.SelectedIndex].RainDrop_Sky[1] = m_iLastColorG_RainDrop;
                        m_settings[lvEffect.SelectedIndex].RainDrop_Sky[2] = m_iLastColorB_RainDrop;

                        Rectangle R01 = RbtnSingleColor_StarsRainDrop_Sky.Template.FindName("Rect", RbtnSingleColor_StarsRainDrop_Sky) as Rectangle;
                        R01.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_RainDrop), Convert.ToByte(m_iLastColorG_RainDrop), Convert.ToByte(m_iLastColorB_RainDrop)));
                    }

                    if (RbtnSingle_StarsRainDrop.IsChecked == true && RbtnSingleColor_StarsRainDrop_Stars.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[0] = m_iLastColorR_RainDrop;
                        m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[1] = m_iLastColorG_RainDrop;
                        m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[2] = m_iLastColorB_RainDrop;

                        Rectangle R01 = RbtnSingleColor_StarsRainDrop_Stars.Template.FindName("Rect", RbtnSingleColor_StarsRainDrop_Stars) as Rectangle;
                        R01.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_RainDrop), Convert.ToByte(m_iLastColorG_RainDrop), Convert.ToByte(m_iLastColorB_RainDrop)));
                    }

                    if (RbtnDouble_StarsRainDrop.IsChecked == true)
                    {
                        if (RbtnDoubleColor01_StarsRainDrop.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[0] = m_iLastColorR_RainDrop;
                            m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[1] = m_iLastColorG_RainDrop;
                            m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[2] = m_iLastColorB_RainDrop;

                            Rectangle R01 = RbtnDoubleColor01_StarsRainDrop.Template.FindName("Rect", RbtnDoubleColor01_StarsRainDrop) as Rectangle;
                            R01.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_RainDrop), Convert.ToByte(m_iLastColorG_RainDrop), Convert.ToByte(m_iLastColorB_RainDrop)));
                        }
                        else if (RbtnDoubleColor02_StarsRainDrop.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[0] = m_iLastColorR_RainDrop;
                            m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[1] = m_iLastColorG_RainDrop;
                            m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[2] = m_iLastColorB_RainDrop;

                            Rectangle R02 = RbtnDoubleColor02_StarsRainDrop.Template.FindName("Rect", RbtnDoubleColor02_StarsRainDrop) as Rectangle;
                            R02.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_RainDrop), Convert.ToByte(m_iLastColorG_RainDrop), Convert.ToByte(m_iLastColorB_RainDrop)));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_RainDrop] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// A click on the RainDrop wheel converts the wheel position plus the current saturation
        /// and brightness sliders into RGB and pushes it into the three boxes.
        /// </summary>
        private void OnMouseLeftButtonDown_RainDrop(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // m_bUsingPicker is true only while these setValue calls run. Code that reads it
                // during this time can tell a wheel change from typing.
                m_bUsingPicker = true;

                // Setting m_bRainDropColor before the boxes change lets the resulting text changes
                // store the new colour into the selected effect's settings.
                m_bRainDropColor = true;
                ColorElements col = ucColorPicker_RainDrop.HSLtoRGB(slider_Saturation_RainDrop.Value, slider_Brighness_RainDrop.Value);

                ucColorR_RainDrop.setValue(Convert.ToInt32(col.R));
                ucColorG_RainDrop.setValue(Convert.ToInt32(col.G));
                ucColorB_RainDrop.setValue(Convert.ToInt32(col.B));

                // The HSL fields are rebuilt from the rounded RGB, so they match the integers
                // shown rather than the exact wheel position.
                SetHSLParamsFromRGB(Convert.ToInt32(col.R), Convert.ToInt32(col.G), Convert.ToInt32(col.B));

                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_RainDrop] Exception: " + ex.Message.ToString());
            }
        }

        private void OnPreviewMouseMove_RainDrop(object sender, MouseEventArgs e)
        {
            try
            {
                // Moves without the left button held are ignored, so only dragging on the wheel
                // changes the colour.
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }

                m_bUsingPicker = true;

                m_bRainDropColor = true;
                ColorElements col = ucColorPicker_RainDrop.HSLtoRGB(slider_Saturation_RainDrop.Value, slider_Brighness_RainDrop.Value);

                ucColorR_RainDrop.setValue(Convert.ToInt32(col.R));
                ucColorG_RainDrop.setValue(Convert.ToInt32(col.G));
                ucColorB_RainDrop.setValue(Convert.ToInt32(col.B));

                SetHSLParamsFromRGB(Convert.ToInt32(col.R), Convert.ToInt32(col.G), Convert.ToInt32(col.B));

                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_RainDrop] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// These down and up flags record whether the user is dragging a slider. The ValueChanged
        /// handlers recompute RGB only while a flag is set, so values assigned in code leave the
        /// colour untouched.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_RainDrop(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_RainDrop = true;
        }

        private void slider_S_PreviewMouseLeftButtonUp_RainDrop(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_RainDrop = false;
        }

        private void slider_Saturation_RainDrop_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Turning m_bColorPicker off marks the slider as the current colour source. The
            // radio-button handlers turn it back on.
            Lighting.getInstance().m_bColorPicker = false;
            m_bRainDropColor = true;
            if (m_sliderS_LMouseDown_RainDrop == true)
            {
                double dH;
                if (!double.TryParse(ucColorH_RainDrop.tbColor.Text, out dH))
                {
                    return;
                }
                SetRGBParamsFromHSL(dH, slider_Saturation_RainDrop.Value, slider_Brighness_RainDrop.Value);

                int iCurrentH = Convert.ToInt32(dH);
                TbRainDropHue.Text = Convert.ToString(iCurrentH);

                // When R, G and B are equal the colour is grey and has no hue, so the wheel is
                // disabled and its marker hidden until the colour gets a hue again.
                if ((ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue()) && (ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue()))
                {
                    ucColorPicker_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    ucColorPicker_RainDrop.IsEnabled = true;
                    ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }

        private void slider_B_PreviewMouseLeftButtonDown_RainDrop(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_RainDrop = true;
        }

        private void slider_B_PreviewMouseLeftButtonUp_RainDrop(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_RainDrop = false;
        }

        private void slider_Brighness_RainDrop_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;

            m_bRainDropColor = true;
            if (m_sliderB_LMouseDown_RainDrop == true)
            {
                double dH;
                if (!double.TryParse(ucColorH_RainDrop.tbColor.Text, out dH))
                {
                    return;
                }
                SetRGBParamsFromHSL(dH, slider_Saturation_RainDrop.Value, slider_Brighness_RainDrop.Value);

                int iCurrentH = Convert.ToInt32(dH);
                TbRainDropHue.Text = Convert.ToString(iCurrentH);

                // Pure white or pure black ignores saturation, so the saturation slider is locked
                // as well. Any other grey still allows saturation but keeps the wheel off.
                if (((ucColorR_RainDrop.getValue() == 255) && (ucColorG_RainDrop.getValue() == 255) && (ucColorB_RainDrop.getValue() == 255)) ||
                       ((ucColorR_RainDrop.getValue() == 0) && (ucColorG_RainDrop.getValue() == 0) && (ucColorB_RainDrop.getValue() == 0)))
                {
                    slider_Saturation_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_RainDrop.IsEnabled = true;
                    if ((ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue()) && (ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue()))
                    {
                        ucColorPicker_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_RainDrop.IsEnabled = true;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        private void RainDropSky_ColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            Lighting.getInstance().m_bColorPicker = true;

            btnSave.IsEnabled = true;

            if (RbtnSingle_SkyRainDrop.IsChecked == true)
            {
                // Choosing the single sky mode also selects its swatch, so the next colour edit
                // goes to RainDrop_Sky.
                RbtnSingleColor_StarsRainDrop_Sky.IsChecked = true;
                // iType3_SkyOnOrSkyOff is 0 for the sky on and 1 for the sky off.
                m_settings[lvEffect.SelectedIndex].iType3_SkyOnOrSkyOff = 0;
            }

            if (RbtnOff_SkyRainDrop.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iType3_SkyOnOrSkyOff = 1;
            }
        }

        private void RainDropStars_ColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Lighting.getInstance().m_bColorPicker = true;

                if (m_bLoadProfile == true)
                {
                    btnSave.IsEnabled = true;
                }

                // Single and Double clear iTypeRandom and set byteSingleDouble to 0 or 1, then
                // select their first swatch so later edits land there. Random only sets
                // iTypeRandom and leaves byteSingleDouble as it was.
                if (RbtnSingle_StarsRainDrop.IsChecked == true)
                {
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                    m_settings[lvEffect.SelectedIndex].byteSingleDouble = 0;

                    RbtnSingleColor_StarsRainDrop_Stars.IsChecked = true;
                }
                else if (RbtnDouble_StarsRainDrop.IsChecked == true)
                {
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                    m_settings[lvEffect.SelectedIndex].byteSingleDouble = 1;

                    RbtnDoubleColor01_StarsRainDrop.IsChecked = true;
                }
                else if (RbtnRandom_StarRainDrop.IsChecked == true)
                {
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 1;
                }
            }
            catch (Exception ex)
            {
                // The log tag names a different handler from this one, so search for that tag when
                // tracing these messages.
                OutputDebugString("[StrixKB][Lighting][OnCheck_RadioButton_StarryNight] Exception: " + ex.Message.ToString());
            }
        }
        #endregion
    }
}
