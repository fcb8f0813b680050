/*
 * Turns the user's input on the Quicksand and Current effect panels into fields of
 * m_settings[lvEffect.SelectedIndex], the settings entry for the effect selected in lvEffect, and
 * keeps the picker, sliders and colour swatches in step with it. Radio-button handlers write codes
 * such as direction, speed, brightness, colour mode and single/double choice straight into that
 * entry. They also set Lighting.getInstance().m_bColorPicker to true, while the saturation and
 * brightness slider handlers set it to false. For the Current panel, the picker and slider
 * handlers set m_bCurrentColor and push RGB values into the R/G/B text controls.
 * OnTextChanged_Current then checks those values against m_iLastColor*_Current and stores the
 * accepted colour in whichever sky or star slot has its radio checked. Each stored colour is also
 * painted into the "Rect" element of that radio's template, so the swatch shows the saved colour.
 */
using StrixKB;
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml.Serialization;
using UserControl = System.Windows.Controls.UserControl;
using Rectangle = System.Windows.Shapes.Rectangle;
using Path = System.Windows.Shapes.Path;
using Brushes = System.Windows.Media.Brushes;
using DataFormats = System.Windows.DataFormats;
using DragDropEffects = System.Windows.DragDropEffects;
using DragEventArgs = System.Windows.DragEventArgs;
using Image = System.Windows.Controls.Image;
using MessageBox = System.Windows.MessageBox;
using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;
using ProgressBar = System.Windows.Controls.ProgressBar;
using TextBox = System.Windows.Controls.TextBox;
using Color = System.Windows.Media.Color;
using TextDataFormat = System.Windows.TextDataFormat;
using ListViewItem = System.Windows.Controls.ListViewItem;
using Application = System.Windows.Application;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Customize_Effect.xaml
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        #region Quicksend
        /// <summary>
        /// Runs when one of the Quicksand colour-mode or colour-slot radios is checked, so the
        /// IsChecked values read below already show the new choice. Random mode stores iTypeRandom
        /// 1 and greys out every colour control. Single mode stores 0, re-enables them, and loads
        /// the colour of the checked slot (1 to 6) into the editors.
        /// </summary>
        private void QuicksandColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Radio handlers set this shared flag to true, and the saturation and brightness
                // slider handlers set it back to false.
                Lighting.getInstance().m_bColorPicker = true;
                // The Save button is enabled here only while m_bLoadProfile is set. The direction,
                // brightness and speed handlers below enable it unconditionally.
                if (m_bLoadProfile)
                {
                    btnSave.IsEnabled = true;
                }
                // Cleared before the stored colour is pushed into the R/G/B editors. On the
                // Current panel, the matching flag m_bCurrentColor decides whether edited values
                // are written back into the settings.
                m_bQuicksandColor = false;
                Rectangle QuicksandColor_Radio;
                // Random and Single are checked in that order. If neither is checked, iTypeRandom
                // and the controls stay as they were.
                if (true == RbtnRandom_Quicksand.IsChecked)
                {
                    // 1 means random colours for the selected effect. The branch below writes 0
                    // for a single chosen colour.
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 1;
                    ucColorPicker_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
                    RbtnQuicksand_Color1.IsEnabled = false;
                    RbtnQuicksand_Color2.IsEnabled = false;
                    RbtnQuicksand_Color3.IsEnabled = false;
                    RbtnQuicksand_Color4.IsEnabled = false;
                    RbtnQuicksand_Color5.IsEnabled = false;
                    RbtnQuicksand_Color6.IsEnabled = false;
                    slider_Saturation_Quicksand.IsEnabled = false;
                    slider_Brighness_Quicksand.IsEnabled = false;
                    // Grey text on the hue and R/G/B boxes marks them as inactive while random
                    // mode is on. The Single branch restores LightGray.
                    TbQuicksandHue.Foreground = Brushes.Gray;
                    ucColorR_Quicksand.tbColor.Foreground = Brushes.Gray;
                    ucColorG_Quicksand.tbColor.Foreground = Brushes.Gray;
                    ucColorB_Quicksand.tbColor.Foreground = Brushes.Gray;
                }
                else if (true == RbtnSingle_Quicksand.IsChecked)
                {
                    // The six slot branches below differ only in which iQuicksandColor0N array and
                    // which radio they use. At most one of them runs, chosen by the first checked
                    // slot radio.
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                    ucColorPicker_Quicksand.IsEnabled = true;
                    ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
                    RbtnQuicksand_Color1.IsEnabled = true;
                    RbtnQuicksand_Color2.IsEnabled = true;
                    RbtnQuicksand_Color3.IsEnabled = true;
                    RbtnQuicksand_Color4.IsEnabled = true;
                    RbtnQuicksand_Color5.IsEnabled = true;
                    RbtnQuicksand_Color6.IsEnabled = true;
                    slider_Saturation_Quicksand.IsEnabled = true;
                    slider_Brighness_Quicksand.IsEnabled = true;
                    TbQuicksandHue.Foreground = Brushes.LightGray;
                    ucColorR_Quicksand.tbColor.Foreground = Brushes.LightGray;
                    ucColorG_Quicksand.tbColor.Foreground = Brushes.LightGray;
                    ucColorB_Quicksand.tbColor.Foreground = Brushes.LightGray;

                    // Each colour array holds R, G and B at indexes 0, 1 and 2. For example,
                    // iQuicksandColor01 = {255, 128, 0} puts 255, 128 and 0 into the three
                    // editors.
                    if (true == RbtnQuicksand_Color1.IsChecked)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[2]);
                        // Moves the hue, saturation and brightness controls to the same stored
                        // colour, so the picker and sliders agree with the R/G/B values just set.
                        SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[0],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor01[1],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor01[2]);
                        // The swatch is the element named "Rect" inside the radio's control
                        // template. If no such element exists, the cast yields null and the Fill
                        // assignment below throws into the catch.
                        QuicksandColor_Radio = RbtnQuicksand_Color1.Template.FindName("Rect", RbtnQuicksand_Color1) as Rectangle;
                        // Convert.ToByte throws OverflowException for a stored component outside 0
                        // to 255. The exception ends the handler and is only logged, so the swatch
                        // keeps its old colour.
                        QuicksandColor_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[0]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[1]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[2])));
                    }
                    else if (true == RbtnQuicksand_Color2.IsChecked)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[2]);
                        SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[0],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor02[1],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor02[2]);
                        QuicksandColor_Radio = RbtnQuicksand_Color2.Template.FindName("Rect", RbtnQuicksand_Color2) as Rectangle;
                        QuicksandColor_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[0]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[1]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[2])));
                    }
                    else if (true == RbtnQuicksand_Color3.IsChecked)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[2]);
                        SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[0],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor03[1],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor03[2]);
                        QuicksandColor_Radio = RbtnQuicksand_Color3.Template.FindName("Rect", RbtnQuicksand_Color3) as Rectangle;
                        QuicksandColor_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[0]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[1]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[2])));
                    }
                    else if (true == RbtnQuicksand_Color4.IsChecked)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[2]);
                        SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[0],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor04[1],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor04[2]);
                        QuicksandColor_Radio = RbtnQuicksand_Color4.Template.FindName("Rect", RbtnQuicksand_Color4) as Rectangle;
                        QuicksandColor_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[0]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[1]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[2])));
                    }
                    else if (true == RbtnQuicksand_Color5.IsChecked)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[2]);
                        SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[0],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor05[1],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor05[2]);
                        QuicksandColor_Radio = RbtnQuicksand_Color5.Template.FindName("Rect", RbtnQuicksand_Color5) as Rectangle;
                        QuicksandColor_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[0]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[1]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[2])));
                    }
                    else if (true == RbtnQuicksand_Color6.IsChecked)
                    {
                        m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[0]);
                        m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[1]);
                        m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[2]);
                        SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[0],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor06[1],
                                                                m_settings[lvEffect.SelectedIndex].iQuicksandColor06[2]);
                        QuicksandColor_Radio = RbtnQuicksand_Color6.Template.FindName("Rect", RbtnQuicksand_Color6) as Rectangle;
                        QuicksandColor_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[0]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[1]),
                                                                                 Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[2])));
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception in this handler, including a bad index, a missing template part
                // or an out-of-range colour, is reduced to a debug-output message. Whatever steps
                // ran before it stay applied.
                OutputDebugString("[strixKB][Lighting][QuicksandColorLevel_Checked] Exception: " + ex.Message.ToString());
            }
        }


        /// <summary>
        /// Direction is stored as a numeric code: Up gives 6 and Down gives 2. The two checks are
        /// independent, so if neither radio is checked, byteDirection keeps its previous value.
        /// </summary>
        private void QuicksandDiraction_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RbtnDiractionUp_Quicksand.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 6;
            }
            if (RbtnDiractionDown_Quicksand.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteDirection = 2;
            }
        }

        /// <summary>
        /// Maps the five brightness radios to byteBrightness: 0% stores 0 and the other steps store
        /// the Brightness_25/50/75/100 constants. Only the checked radio's assignment takes effect,
        /// because each check is a separate if.
        /// </summary>
        private void QuicksandBrightness_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RBtnQuicksandBrightness_0.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
            }
            if (RBtnQuicksandBrightness_25.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            }
            if (RBtnQuicksandBrightness_50.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            }
            if (RBtnQuicksandBrightness_75.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            }
            if (RBtnQuicksandBrightness_100.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
            }
        }

        /// <summary>
        /// Speed is stored as 0 for slow, 1 for medium and 2 for fast. Any other state of the
        /// radios leaves iSpeed unchanged.
        /// </summary>
        private void QuicksandSpeed_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;
            if (RbtnSpeedSlow_Quicksand.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 0;
            }
            if (RbtnSpeedMedium_Quicksand.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 1;
            }
            if (RbtnSpeedFast_Quicksand.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iSpeed = 2;
            }
        }

        #endregion
       
        #region Current Themes

        //--CURRENT THEMES--
        //Current Start-----------------------------------------------------------------------
        private void OnTextChanged_Current(object Sender, TextChangedEventArgs e)
        {
            // Runs on each text change in the Current R/G/B editors. It rejects values that are
            // negative or fall outside the picker triangle by restoring the last accepted colour.
            // When m_bCurrentColor is set, it stores the accepted colour in the slot whose radio
            // is checked.
            try
            {
                if (m_bLoadProfile)
                {
                    btnSave.IsEnabled = true;
                }
                // The gradient slider is refreshed before validation, so it reflects the raw text
                // even when that text is rejected below.
                GradientSlider();
                // restore the last color if a value is negative
                if (ucColorR_Current.getValue() < 0 || ucColorG_Current.getValue() < 0 || ucColorB_Current.getValue() < 0)
                {
                    // A negative component restores all three editors together, not just the bad
                    // one. For example, typing -5 in R while the last colour was (10, 20, 30)
                    // resets R, G and B to 10, 20 and 30.
                    ucColorR_Current.setValue(m_iLastColorR_Current);
                    ucColorG_Current.setValue(m_iLastColorG_Current);
                    ucColorB_Current.setValue(m_iLastColorB_Current);
                }

                // RGBtoHSL returns the colour's position on the picker. Only a Y between 0 and
                // TriangleGrid.Height, inclusive, counts as a colour the triangle can show.
                System.Windows.Point pathPoint = ucColorPicker_Current.RGBtoHSL(ucColorR_Current.getValue(), ucColorG_Current.getValue(), ucColorB_Current.getValue());
                // An in-range point makes the current values the new fallback colour. That
                // fallback is what the negative check above and the else branch below restore.
                if (pathPoint.Y >= 0 && pathPoint.Y <= ucColorPicker_Current.TriangleGrid.Height)
                {
                    m_iLastColorR_Current = ucColorR_Current.getValue();
                    m_iLastColorG_Current = ucColorG_Current.getValue();
                    m_iLastColorB_Current = ucColorB_Current.getValue();
                }
                else
                {
                    // When the R editor's bDoNotTriggerTextChange is set, the handler stops here.
                    // It neither reverts the values nor stores anything in the settings.
                    if (ucColorR_Current.bDoNotTriggerTextChange) return;
                    ucColorR_Current.setValue(m_iLastColorR_Current);
                    ucColorG_Current.setValue(m_iLastColorG_Current);
                    ucColorB_Current.setValue(m_iLastColorB_Current);
                }
                // Only input that came through the picker or sliders sets m_bCurrentColor, and
                // only then is the colour copied into the profile. The sky and star checks are
                // separate, so one edit can update both a sky slot and a star slot.
                if (m_bCurrentColor == true)
                {
                    Rectangle StarryNight_Radio;
                    // The sky colour is written only when the sky is in single mode and its colour
                    // radio is selected. CurrentSky_ColorLevel_Checked checks that radio whenever
                    // single mode is chosen.
                    if (RbtnSingle_SkyCurrent.IsChecked == true)
                    {
                        if (RbtnSingleColor_StarsCurrent_Sky.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].Current_Sky[0] = m_iLastColorR_Current;
                            m_settings[lvEffect.SelectedIndex].Current_Sky[1] = m_iLastColorG_Current;
                            m_settings[lvEffect.SelectedIndex].Current_Sky[2] = m_iLastColorB_Current;
                            StarryNight_Radio = RbtnSingleColor_StarsCurrent_Sky.Template.FindName("Rect", RbtnSingleColor_StarsCurrent_Sky) as Rectangle;
                            StarryNight_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Current),
                                                                                                 Convert.ToByte(m_iLastColorG_Current),
                                                                                                 Convert.ToByte(m_iLastColorB_Current)));
                        }
                    }
                    // Single-star mode has one slot, Current_Stars_Single. Double mode below
                    // splits into Double01 and Double02, chosen by whichever colour radio is
                    // checked.
                    if (RbtnSingle_StarsCurrent.IsChecked == true)
                    {
                        if (RbtnSingleColor_StarsCurrent_Stars.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].Current_Stars_Single[0] = m_iLastColorR_Current;
                            m_settings[lvEffect.SelectedIndex].Current_Stars_Single[1] = m_iLastColorG_Current;
                            m_settings[lvEffect.SelectedIndex].Current_Stars_Single[2] = m_iLastColorB_Current;
                            StarryNight_Radio = RbtnSingleColor_StarsCurrent_Stars.Template.FindName("Rect", RbtnSingleColor_StarsCurrent_Stars) as Rectangle;
                            StarryNight_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Current),
                                                                                                 Convert.ToByte(m_iLastColorG_Current),
                                                                                                 Convert.ToByte(m_iLastColorB_Current)));
                        }
                    }
                    // In double mode only the checked colour radio's slot changes. The other slot
                    // keeps its stored colour.
                    if (RbtnDouble_StarsCurrent.IsChecked == true)
                    {
                        if (RbtnDoubleColor01_StarsCurrent.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[0] = m_iLastColorR_Current;
                            m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[1] = m_iLastColorG_Current;
                            m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[2] = m_iLastColorB_Current;
                            StarryNight_Radio = RbtnDoubleColor01_StarsCurrent.Template.FindName("Rect", RbtnDoubleColor01_StarsCurrent) as Rectangle;
                            StarryNight_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Current),
                                                                                                 Convert.ToByte(m_iLastColorG_Current),
                                                                                                 Convert.ToByte(m_iLastColorB_Current)));
                        }
                        else if (RbtnDoubleColor02_StarsCurrent.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[0] = m_iLastColorR_Current;
                            m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[1] = m_iLastColorG_Current;
                            m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[2] = m_iLastColorB_Current;
                            StarryNight_Radio = RbtnDoubleColor02_StarsCurrent.Template.FindName("Rect", RbtnDoubleColor02_StarsCurrent) as Rectangle;
                            StarryNight_Radio.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Current),
                                                                                                 Convert.ToByte(m_iLastColorG_Current),
                                                                                                 Convert.ToByte(m_iLastColorB_Current)));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_Current] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// A click on the Current picker converts the clicked position, combined with the current
        /// saturation and brightness slider values, into RGB. It then writes the result into the
        /// three editors and realigns the HSL controls.
        /// </summary>
        private void OnMouseLeftButtonDown_Current(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // m_bUsingPicker is true only while the picker's colour is pushed into the editors
                // and is cleared at the end. If a step throws, the clear at the end is skipped.
                m_bUsingPicker = true;
                // Setting m_bCurrentColor before the editors change lets OnTextChanged_Current
                // store the picked colour in the checked slot when it handles the new text.
                m_bCurrentColor = true;
                ColorElements bColor = ucColorPicker_Current.HSLtoRGB(slider_Saturation_Current.Value, slider_Brighness_Current.Value);
                ucColorR_Current.setValue(Convert.ToInt32(bColor.R));
                ucColorG_Current.setValue(Convert.ToInt32(bColor.G));
                ucColorB_Current.setValue(Convert.ToInt32(bColor.B));
                // Re-derives the hue, saturation and brightness controls from the rounded integer
                // RGB. The picker and sliders then match exactly what the editors hold.
                SetHSLParamsFromRGB(Convert.ToInt32(bColor.R), Convert.ToInt32(bColor.G), Convert.ToInt32(bColor.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_Current] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Repeats the click handling during a drag over the picker, so the colour follows the
        /// mouse while the button is held.
        /// </summary>
        private void OnPreviewMouseMove_Current(object sender, MouseEventArgs e)
        {
            try
            {
                // Plain mouse movement without the left button pressed changes nothing.
                if (e.LeftButton != MouseButtonState.Pressed) return;
                m_bUsingPicker = true;
                m_bCurrentColor = true;
                ColorElements bColor = ucColorPicker_Current.HSLtoRGB(slider_Saturation_Current.Value, slider_Brighness_Current.Value);
                ucColorR_Current.setValue(Convert.ToInt32(bColor.R));
                ucColorG_Current.setValue(Convert.ToInt32(bColor.G));
                ucColorB_Current.setValue(Convert.ToInt32(bColor.B));
                SetHSLParamsFromRGB(Convert.ToInt32(bColor.R), Convert.ToInt32(bColor.G), Convert.ToInt32(bColor.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_Current] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// The pair of flags set and cleared by these mouse handlers lets the ValueChanged handlers
        /// tell a user drag apart from values set in code.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Current(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Current = true;
        }
        private void slider_S_PreviewMouseLeftButtonUp_Current(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Current = false;
        }
        /// <summary>
        /// ValueChanged fires for any change of Value, including ones made in code. Because of the
        /// mouse-down flag, only a change made while the left button is held on the saturation
        /// slider recomputes the RGB colour from hue, saturation and brightness.
        /// </summary>
        private void slider_Saturation_Current_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The two flags are set even when the mouse is not down and nothing else happens.
            Lighting.getInstance().m_bColorPicker = false;
            m_bCurrentColor = true;
            if (m_sliderS_LMouseDown_Current)
            {
                double dHue;
                // The hue is read back from the hue editor's text. If that text is not a number,
                // the handler stops before the colour is recomputed.
                if (!double.TryParse(ucColorH_Current.tbColor.Text, out dHue))
                {
                    return;
                }
                SetRGBParamsFromHSL(dHue, slider_Saturation_Current.Value, slider_Brighness_Current.Value);
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour. For example, a hue of 120.6 is shown as 121, and 12.5 is shown as 12.
                int iHue = Convert.ToInt32(dHue);
                TbCurrentHue.Text = Convert.ToString(iHue);

                // Equal R, G and B make a grey, which has no hue to mark on the picker. The picker
                // is therefore disabled and its marker hidden until the colour has a hue again.
                if (ucColorR_Current.getValue() == ucColorG_Current.getValue() && ucColorG_Current.getValue() == ucColorB_Current.getValue())
                {
                    ucColorPicker_Current.IsEnabled = false;
                    ucColorPicker_Current.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    ucColorPicker_Current.IsEnabled = true;
                    ucColorPicker_Current.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }
        private void slider_B_PreviewMouseLeftButtonDown_Current(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Current = true;
        }
        private void slider_B_PreviewMouseLeftButtonUp_Current(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Current = false;
        }
        /// <summary>
        /// Works like the saturation handler, but gated by the brightness slider's own mouse-down
        /// flag. It also accounts for the two brightness extremes below.
        /// </summary>
        private void slider_Brighness_Current_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            m_bCurrentColor = true;
            if (m_sliderB_LMouseDown_Current)
            {
                double dHue;
                if (!double.TryParse(ucColorH_Current.tbColor.Text, out dHue))
                {
                    return;
                }
                SetRGBParamsFromHSL(dHue, slider_Saturation_Current.Value, slider_Brighness_Current.Value);
                int iHue = Convert.ToInt32(dHue);
                TbCurrentHue.Text = Convert.ToString(iHue);

                // Pure white (255, 255, 255) and pure black (0, 0, 0) look the same at any
                // saturation. At those values the saturation slider is disabled as well as the
                // picker.
                if ((ucColorR_Current.getValue() == 255 && ucColorG_Current.getValue() == 255 && ucColorB_Current.getValue() == 255) ||
                    (ucColorR_Current.getValue() == 0 && ucColorG_Current.getValue() == 0 && ucColorB_Current.getValue() == 0))
                {
                    slider_Saturation_Current.IsEnabled = false;
                    ucColorPicker_Current.IsEnabled = false;
                    ucColorPicker_Current.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Current.IsEnabled = true;
                    // Every other colour re-enables saturation and falls back to the grey check
                    // used by the saturation handler.
                    if (ucColorR_Current.getValue() == ucColorG_Current.getValue() && ucColorG_Current.getValue() == ucColorB_Current.getValue())
                    {
                        ucColorPicker_Current.IsEnabled = false;
                        ucColorPicker_Current.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Current.IsEnabled = true;
                        ucColorPicker_Current.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
            }
        }
        /// <summary>
        /// Sky mode is stored as iType3_SkyOnOrSkyOff: 0 for a single sky colour and 1 for the sky
        /// turned off.
        /// </summary>
        private void CurrentSky_ColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            Lighting.getInstance().m_bColorPicker = true;
            btnSave.IsEnabled = true;
            if (RbtnSingle_SkyCurrent.IsChecked == true)
            {
                // Selecting single mode also checks the sky's colour radio. This is the radio
                // OnTextChanged_Current requires before it writes edits into Current_Sky.
                RbtnSingleColor_StarsCurrent_Sky.IsChecked = true;
                m_settings[lvEffect.SelectedIndex].iType3_SkyOnOrSkyOff = 0;
            }
            if (RbtnOff_SkyCurrent.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iType3_SkyOnOrSkyOff = 1;
            }
        }
        /// <summary>
        /// Star mode combines two fields. Single stores iTypeRandom 0 and byteSingleDouble 0,
        /// Double stores iTypeRandom 0 and byteSingleDouble 1, and Random stores iTypeRandom 1.
        /// </summary>
        private void CurrentStars_ColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Lighting.getInstance().m_bColorPicker = true;
                if (m_bLoadProfile)
                {
                    btnSave.IsEnabled = true;
                }
                // Single and Double each check their first colour radio. That radio directs the
                // next picker or slider edit into Current_Stars_Single or Current_Stars_Double01.
                if (RbtnSingle_StarsCurrent.IsChecked == true)
                {
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                    m_settings[lvEffect.SelectedIndex].byteSingleDouble = 0;
                    RbtnSingleColor_StarsCurrent_Stars.IsChecked = true;
                }
                else if (RbtnDouble_StarsCurrent.IsChecked == true)
                {
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                    m_settings[lvEffect.SelectedIndex].byteSingleDouble = 1;
                    RbtnDoubleColor01_StarsCurrent.IsChecked = true;
                }
                else if (RbtnRandom_StarCurrent.IsChecked == true)
                {
                    // Random mode changes only iTypeRandom, so byteSingleDouble keeps whichever
                    // single or double value was stored before.
                    m_settings[lvEffect.SelectedIndex].iTypeRandom = 1;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnCheck_RadioButton_StarryNight] Exception: " + ex.Message.ToString());
            }
        }
        #endregion
    }
}
