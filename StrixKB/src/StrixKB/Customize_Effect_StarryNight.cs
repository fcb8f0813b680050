/*
 * Edits the Starry Night lighting effect inside the Customize_Effect control: RGB text edits,
 * saturation and brightness slider drags, and radio buttons for sky on/off, star color mode,
 * brightness and speed. Every handler writes into m_settings at lvEffect.SelectedIndex, so a list
 * item must be selected before any of them runs. Choosing a color swatch loads that slot's stored
 * RGB into the shared color editors and clears m_bStarryNightColor. A slider press sets the flag
 * back to true, and only then does the text-change handler copy edited colors into the selected
 * slot and repaint its swatch. The m_iLastColor*_StarryNight fields hold the last accepted color,
 * which is used to roll back rejected input.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media.Animation;


namespace StrixKB
{
    public partial class Customize_Effect : UserControl
    {
        #region star sky v2
        /// <summary>
        /// Validates the shared RGB editors, remembers the last accepted color, and, when color
        /// editing is armed, stores that color in whichever sky or star slot is selected and paints
        /// the matching swatch.
        /// </summary>
        private void OnTextChanged_StarryNight(object Sender, TextChangedEventArgs e)
        {
            try
            {
                // Save is enabled here only once a profile has been loaded, unlike the brightness,
                // speed and sky handlers, which enable it unconditionally.
                if (m_bLoadProfile)
                {
                    btnSave.IsEnabled = true;
                }

                // Refreshes the gradient sliders first, so they follow the new text even when the
                // color below is rejected and rolled back.
                GradientSlider();

                // If any channel reports a value below zero, all three editors are reset to the
                // last accepted color. For example, if R reads -1, then R, G and B all revert, not
                // just R.
                if (ucColorR_StarryNight.getValue() < 0 || ucColorG_StarryNight.getValue() < 0 || ucColorB_StarryNight.getValue() < 0)
                {
                    ucColorR_StarryNight.setValue(m_iLastColorR_StarryNight);
                    ucColorG_StarryNight.setValue(m_iLastColorG_StarryNight);
                    ucColorB_StarryNight.setValue(m_iLastColorB_StarryNight);
                }

                // The color is accepted only if the Y of its HSL-mapped point lies within the
                // picker's TriangleGrid height. Accepted values become the new rollback point and
                // the color that is stored below.
                if (ucColorPicker_StarryNight.RGBtoHSL(ucColorR_StarryNight.getValue(), ucColorG_StarryNight.getValue(), ucColorB_StarryNight.getValue()).Y <= ucColorPicker_StarryNight.TriangleGrid.Height)
                {
                    m_iLastColorR_StarryNight = ucColorR_StarryNight.getValue();
                    m_iLastColorG_StarryNight = ucColorG_StarryNight.getValue();
                    m_iLastColorB_StarryNight = ucColorB_StarryNight.getValue();
                }
                else
                {
                    // While the R editor is flagged not to trigger text changes, the handler
                    // returns without a rollback and without writing any settings slot.
                    if (ucColorR_StarryNight.bDoNotTriggerTextChange)
                        return;

                    // Rolls back to the last accepted color. The slot write below then stores that
                    // older color, not the rejected one.
                    ucColorR_StarryNight.setValue(m_iLastColorR_StarryNight);
                    ucColorG_StarryNight.setValue(m_iLastColorG_StarryNight);
                    ucColorB_StarryNight.setValue(m_iLastColorB_StarryNight);
                }

                // Set by a slider press or release and cleared when a swatch is chosen. While it
                // is false, text changes update only the rollback fields and never m_settings.
                if (m_bStarryNightColor)
                {
                    //level1
                    //sky
                    //single
                    if (RbtnSingle_SkyStarryNight.IsChecked == true && RbtnSingleColor_StarsStarryNight_Sky.IsChecked == true)
                    {
                        // The sky color is stored only when the sky is in single mode and its
                        // swatch is the selected one. Index 0 is R, 1 is G and 2 is B.
                        m_settings[lvEffect.SelectedIndex].StarryNight_Sky[0] = m_iLastColorR_StarryNight;
                        m_settings[lvEffect.SelectedIndex].StarryNight_Sky[1] = m_iLastColorG_StarryNight;
                        m_settings[lvEffect.SelectedIndex].StarryNight_Sky[2] = m_iLastColorB_StarryNight;

                        // The swatch color lives in a template part named "Rect". If it is not
                        // found, the as-cast yields null, the Fill assignment throws, and the
                        // catch below logs it.
                        System.Windows.Shapes.Rectangle Rect_RadioButton = RbtnSingleColor_StarsStarryNight_Sky.Template.FindName("Rect", RbtnSingleColor_StarsStarryNight_Sky) as System.Windows.Shapes.Rectangle;
                        // Convert.ToByte throws OverflowException for channels above 255, so an
                        // out-of-range value stops here, after the slot has already been written.
                        Rect_RadioButton.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_StarryNight), Convert.ToByte(m_iLastColorG_StarryNight), Convert.ToByte(m_iLastColorB_StarryNight)));
                    }
                    //stars
                    //single
                    if (RbtnSingle_StarsStarryNight.IsChecked == true && RbtnSingleColor_StarsStarryNight_Stars.IsChecked == true)
                    {
                        // Single-color stars use their own array, separate from the two
                        // double-color slots.
                        m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[0] = m_iLastColorR_StarryNight;
                        m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[1] = m_iLastColorG_StarryNight;
                        m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[2] = m_iLastColorB_StarryNight;

                        System.Windows.Shapes.Rectangle Rect_RadioButton = RbtnSingleColor_StarsStarryNight_Stars.Template.FindName("Rect", RbtnSingleColor_StarsStarryNight_Stars) as System.Windows.Shapes.Rectangle;
                        Rect_RadioButton.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_StarryNight), Convert.ToByte(m_iLastColorG_StarryNight), Convert.ToByte(m_iLastColorB_StarryNight)));
                    }
                    //double
                    if (RbtnDouble_StarsStarryNight.IsChecked == true)
                    {
                        // In double mode only one of the two swatches is written; first color
                        // takes precedence through the else-if.
                        if (RbtnDoubleColor01_StarsStarryNight.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[0] = m_iLastColorR_StarryNight;
                            m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[1] = m_iLastColorG_StarryNight;
                            m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[2] = m_iLastColorB_StarryNight;

                            System.Windows.Shapes.Rectangle Rect_RadioButton = RbtnDoubleColor01_StarsStarryNight.Template.FindName("Rect", RbtnDoubleColor01_StarsStarryNight) as System.Windows.Shapes.Rectangle;
                            Rect_RadioButton.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_StarryNight), Convert.ToByte(m_iLastColorG_StarryNight), Convert.ToByte(m_iLastColorB_StarryNight)));
                        }
                        else if (RbtnDoubleColor02_StarsStarryNight.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[0] = m_iLastColorR_StarryNight;
                            m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[1] = m_iLastColorG_StarryNight;
                            m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[2] = m_iLastColorB_StarryNight;

                            System.Windows.Shapes.Rectangle Rect_RadioButton = RbtnDoubleColor02_StarsStarryNight.Template.FindName("Rect", RbtnDoubleColor02_StarsStarryNight) as System.Windows.Shapes.Rectangle;
                            Rect_RadioButton.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_StarryNight), Convert.ToByte(m_iLastColorG_StarryNight), Convert.ToByte(m_iLastColorB_StarryNight)));
                        }
                        
                    }
                    
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions are only logged. Any slot or swatch updates made before the throw
                // stay in place.
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_StarryNight] Exception: " + ex.Message.ToString());
            }
            
        }
        /// <summary>
        /// Pressing the saturation slider arms both the drag flag and color storage, so later value
        /// changes recompute RGB and get persisted.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_StarryNight(object sender, MouseButtonEventArgs e)
        {
            // Without this flag the ValueChanged handler ignores value changes, so changes not
            // made while the slider is pressed do not recompute the color.
            m_sliderS_LMouseDown_StarryNight = true;
            m_bStarryNightColor = true;
        }
        private void slider_S_PreviewMouseLeftButtonUp_StarryNight(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_StarryNight = false;
            // Release clears the drag flag but leaves color storage armed.
            m_bStarryNightColor = true;
        }
        /// <summary>
        /// Rebuilds RGB from the current hue text plus both slider values while the saturation
        /// slider is being dragged.
        /// </summary>
        private void slider_Saturation_StarryNight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            // Marks on the shared Lighting instance that the color came from the sliders rather
            // than the picker.
            Lighting.getInstance().m_bColorPicker = false;

            if (m_sliderS_LMouseDown_StarryNight)
            {
                double dH;
                // If the hue text does not parse as a number, the handler returns without touching
                // RGB, the hue label or the picker state.
                if (!double.TryParse(ucColorH_StarryNight.tbColor.Text, out dH))
                {
                    return;
                }
                // Takes saturation and lightness from both sliders, so a saturation drag keeps the
                // current brightness value.
                SetRGBParamsFromHSL(dH, slider_Saturation_StarryNight.Value, slider_Brighness_StarryNight.Value);
                // Convert.ToInt32 rounds halves to even, so a hue of 120.5 shows as 120 and 121.5
                // shows as 122.
                int iHue = Convert.ToInt32(dH);
                TbStarryNightHue.Text = Convert.ToString(iHue);

                // Equal channels such as (128,128,128) are a grey with no hue, so the picker is
                // disabled and its RGB marker hidden until saturation brings a hue back.
                if ( 
                    ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
                    ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue() )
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
        }


        /// <summary>
        /// Same arming as the saturation slider: the press enables both the brightness drag flag
        /// and color storage.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_StarryNight(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_StarryNight = true;
            m_bStarryNightColor = true;
        }
        private void slider_B_PreviewMouseLeftButtonUp_StarryNight(object sender, MouseButtonEventArgs e)
        {
            // Release clears the drag flag; color storage stays armed until a swatch is chosen
            // again.
            m_sliderB_LMouseDown_StarryNight = false;
            m_bStarryNightColor = true;
        }
        /// <summary>
        /// Rebuilds RGB from hue, saturation and brightness while the brightness slider is being
        /// dragged, and decides which color controls remain usable.
        /// </summary>
        private void slider_Brighness_StarryNight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

            // Same source flag as the saturation handler: the color is now driven by the sliders.
            Lighting.getInstance().m_bColorPicker = false;

            if (m_sliderB_LMouseDown_StarryNight)
            {
                double dH;
                // An unparseable hue ends the handler with no change, as in the saturation
                // handler.
                if (!double.TryParse(ucColorH_StarryNight.tbColor.Text, out dH))
                {
                    return;
                }
                // Saturation comes from its slider, so moving brightness alone reshades the same
                // hue.
                SetRGBParamsFromHSL(dH, slider_Saturation_StarryNight.Value, slider_Brighness_StarryNight.Value);
                int iHue = Convert.ToInt32(dH);
                TbStarryNightHue.Text = Convert.ToString(iHue);

                //If the RGB values are (255 or 0), the Saturation ucColorPicker is Disabled
                if (ucColorR_StarryNight.getValue() == 255 && ucColorG_StarryNight.getValue() == 255 && ucColorB_StarryNight.getValue() == 255 || 
                    ucColorR_StarryNight.getValue() == 0 && ucColorG_StarryNight.getValue() == 0 && ucColorB_StarryNight.getValue() == 0)
                {
                    // Pure white (255,255,255) or black (0,0,0) is reached at the lightness
                    // extremes, where saturation has no effect, so the saturation slider is also
                    // disabled.
                    slider_Saturation_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.IsEnabled = false;
                    ucColorPicker_StarryNight.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    // Saturation is re-enabled for every other color. The grey test below still
                    // decides whether the hue picker is usable.
                    slider_Saturation_StarryNight.IsEnabled = true;
                    if (ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
                       ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue())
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
                
            } 
            
        }

        /// <summary>
        /// Records whether the sky is off or a single color in iType3_SkyOnOrSkyOff: Off stores 1
        /// and Single stores 0.
        /// </summary>
        private void StarryNightSky_ColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            // A radio-button change hands color control back to the picker.
            Lighting.getInstance().m_bColorPicker = true;
           
            btnSave.IsEnabled = true;

            // The two checks are independent ifs. If neither button is checked, the stored value
            // is left as it was.
            if (RbtnOff_SkyStarryNight.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iType3_SkyOnOrSkyOff = 1;
            }
            
            if (RbtnSingle_SkyStarryNight.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iType3_SkyOnOrSkyOff = 0;
            }
        }
        /// <summary>
        /// Switches stars between single, double and random color modes, storing the mode flags and
        /// selecting the first swatch of the chosen mode.
        /// </summary>
        private void StarryNightStars_ColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Lighting.getInstance().m_bColorPicker = true;

                if (m_bLoadProfile)
                {
                    btnSave.IsEnabled = true;
                }

                // Single mode stores iTypeRandom 0 and byteSingleDouble 0, then checks the
                // single-stars swatch so the editors target that slot.
                if (RbtnSingle_StarsStarryNight.IsChecked == true)
                {
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                    m_settings[lvEffect.SelectedIndex].byteSingleDouble = 0;

                    RbtnSingleColor_StarsStarryNight_Stars.IsChecked = true;
                }

                else if (RbtnDouble_StarsStarryNight.IsChecked == true)
                {
                    // Double mode stores byteSingleDouble 1 and selects the first of the two color
                    // swatches.
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                    m_settings[lvEffect.SelectedIndex].byteSingleDouble = 1;

                    RbtnDoubleColor01_StarsStarryNight.IsChecked = true;
                }

                else if (RbtnRandom_StarStarryNight.IsChecked == true)
                {
                    // Random mode sets only iTypeRandom to 1 and keeps byteSingleDouble, so the
                    // single or double choice survives a switch back.
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 1;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under a separate tag from the text-change handler, which
                // helps tell the two apart in the debug output.
                OutputDebugString("[StrixKB][Lighting][OnCheck_RadioButton_StarryNight] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Maps the checked brightness button to byteBrightness. The lowest button stores 0; the
        /// others store the Brightness_25, _50, _75 and _100 constants.
        /// </summary>
        private void StarryNightBrightness_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            // Each button is tested separately; with radio buttons only the checked one writes, so
            // the last match wins.
            if (RBtnStarryNightBrightness_0.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
            }
            if (RBtnStarryNightBrightness_25.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            }
            if (RBtnStarryNightBrightness_50.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            }
            if (RBtnStarryNightBrightness_75.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            }
            if (RBtnStarryNightBrightness_100.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
            }
        }

        /// <summary>
        /// Stores the speed as 0, 1 or 2, matching the Short, Medium and Long duration buttons.
        /// </summary>
        private void StarryNightSpeed_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RbtnSpeedShort_DURATION_StarryNight.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 0; //Short
            }
            if (RbtnSpeedMedium_DURATION_StarryNight.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 1; //Medium
            }
            if (RbtnSpeedLong_DURATION_StarryNight.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 2; //Long
            }
        }

        /// <summary>
        /// Loads the stored color of the selected sky or star swatch into the color editors, the
        /// per-effect color caches, the HSL controls and the swatch itself.
        /// </summary>
        private void StarsStarryNightDoubleColor_Checked(object sender, RoutedEventArgs e)
        {
            Lighting.getInstance().m_bColorPicker = true;
            // Refreshes the gradient sliders before new values are loaded into the editors.
            GradientSlider();
            
            btnSave.IsEnabled = true;
            // Clearing the flag before the setValue calls below means any text changes they raise
            // will not write into a settings slot, so loading one slot cannot overwrite another.
            m_bStarryNightColor = false;

            // sky color setting
            if (RbtnSingle_SkyStarryNight.IsChecked == true && RbtnSingleColor_StarsStarryNight_Sky.IsChecked == true)
            {
                // The sky color feeds the per-effect RGB editors and the iCEBackgroundColor cache
                // row for this effect.
                m_colorR[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[0]);
                m_colorG[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[1]);
                m_colorB[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[2]);
                this.iCEBackgroundColor[this.lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].StarryNight_Sky[0];
                this.iCEBackgroundColor[this.lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].StarryNight_Sky[1];
                this.iCEBackgroundColor[this.lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].StarryNight_Sky[2];

                // Brings the hue, saturation and brightness controls in line with the loaded RGB.
                SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[0], m_settings[lvEffect.SelectedIndex].StarryNight_Sky[1], m_settings[lvEffect.SelectedIndex].StarryNight_Sky[2]);

                System.Windows.Shapes.Rectangle Rect_RadioButton1 = RbtnSingleColor_StarsStarryNight_Sky.Template.FindName("Rect", RbtnSingleColor_StarsStarryNight_Sky) as System.Windows.Shapes.Rectangle;
                Rect_RadioButton1.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[2])));
            }

            // star color setting
            if (RbtnSingle_StarsStarryNight.IsChecked == true && RbtnSingleColor_StarsStarryNight_Stars.IsChecked == true)
            {
                // Single-star and first double colors both go to iCEColorLevel1; only the second
                // double color uses iCEColorLevel2.
                m_colorR[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[0]);
                m_colorG[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[1]);
                m_colorB[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[2]);
                this.iCEColorLevel1[this.lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[0];
                this.iCEColorLevel1[this.lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[1];
                this.iCEColorLevel1[this.lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[2];

                SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[0], m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[1], m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[2]);

                System.Windows.Shapes.Rectangle Rect_RadioButton2 = RbtnSingleColor_StarsStarryNight_Stars.Template.FindName("Rect", RbtnSingleColor_StarsStarryNight_Stars) as System.Windows.Shapes.Rectangle;
                Rect_RadioButton2.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[2])));
            }
            // This is a separate if, not an else-if. When the sky block and a star block both
            // match, the star color is loaded last and is what the editors show. For example, sky
            // single with its swatch plus stars single with its swatch leaves the star color in R,
            // G and B.
            if (RbtnDouble_StarsStarryNight.IsChecked == true)
            {
                if (RbtnDoubleColor01_StarsStarryNight.IsChecked == true)
                {
                    m_colorR[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[0]);
                    m_colorG[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[1]);
                    m_colorB[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[2]);
                    this.iCEColorLevel1[this.lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[0];
                    this.iCEColorLevel1[this.lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[1];
                    this.iCEColorLevel1[this.lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[2];

                    SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[0], m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[1], m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[2]);

                    System.Windows.Shapes.Rectangle Rect_RadioButton2 = RbtnDoubleColor01_StarsStarryNight.Template.FindName("Rect", RbtnDoubleColor01_StarsStarryNight) as System.Windows.Shapes.Rectangle;
                    Rect_RadioButton2.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[2])));
                }
                else if (RbtnDoubleColor02_StarsStarryNight.IsChecked == true)
                {
                    // The second double color fills the iCEColorLevel2 cache, keeping both double
                    // colors cached side by side.
                    m_colorR[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[0]);
                    m_colorG[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[1]);
                    m_colorB[this.lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[2]);
                    this.iCEColorLevel2[this.lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[0];
                    this.iCEColorLevel2[this.lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[1];
                    this.iCEColorLevel2[this.lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[2];

                    SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[0], m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[1], m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[2]);

                    System.Windows.Shapes.Rectangle Rect_RadioButton2 = RbtnDoubleColor02_StarsStarryNight.Template.FindName("Rect", RbtnDoubleColor02_StarsStarryNight) as System.Windows.Shapes.Rectangle;
                    Rect_RadioButton2.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[2])));
                }
            }
        }
        #endregion
    }
}
