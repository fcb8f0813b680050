/*
 * Handlers for the lighting panel's effect selection and colour editing. The effect combobox hides
 * every effect canvas and then shows the one at the chosen index. Changing the Wave or Ripple
 * pattern combobox resets that pattern's radio buttons, sets a preview image and gradient, and
 * calls the pattern's slide method. The Static and Breathing editors keep the R, G, B boxes, the
 * triangle picker and the saturation and brightness sliders in step, rolling back to the last
 * accepted colour held in the m_iLastColor fields. Mouse-down flags gate the slider handlers, and
 * m_bUsingPicker is raised while a picker writes into the boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using StrixKB;

namespace StrixKB
{
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// One handler serves cbEffect, cbColorPattern_Wave and cbColorPattern_Ripple, telling them
        /// apart by comparing sender by reference. The three sender blocks are independent ifs, and
        /// GradientSlider runs at the end whatever the sender, even when none matched. comboBoxImg
        /// is a local that only carries the newly built preview image into the matching Image
        /// control.
        /// </summary>
        private void cbEffect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BitmapImage comboBoxImg = null;
            if (sender == cbEffect)
            {
                // Every effect canvas is hidden first, so at most one panel is visible after the
                // index branch below. An index of -1 (no selection) or above 10 matches no branch
                // and leaves them all hidden.
                Canvas_Static.Visibility = Visibility.Hidden;
                Canvas_Breathing.Visibility = Visibility.Hidden;
                Canvas_ColorCycle.Visibility = Visibility.Hidden;
                Canvas_Wave.Visibility = Visibility.Hidden;
                Canvas_Reactive.Visibility = Visibility.Hidden;
                Canvas_Ripple.Visibility = Visibility.Hidden;
                Canvas_StarryNight.Visibility = Visibility.Hidden;
                Canvas_Quicksand.Visibility = Visibility.Hidden;
                Canvas_Current.Visibility = Visibility.Hidden;
                Canvas_RainDrop.Visibility = Visibility.Hidden;
                Canvas_CustomEffect.Visibility = Visibility.Hidden;
                // Indexes 0 to 9 each enable Save and reveal one canvas, in this order: Static,
                // Breathing, ColorCycle, Wave, Reactive, Ripple, StarryNight, Quicksand, Current,
                // RainDrop.
                if (cbEffect.SelectedIndex == 0)
                {
                    BtnSave.IsEnabled = true;
                    Canvas_Static.Visibility = Visibility.Visible;
                }
                else if(cbEffect.SelectedIndex == 1)
                {
                    BtnSave.IsEnabled = true;
                    Canvas_Breathing.Visibility = Visibility.Visible;					
                }
                else if(cbEffect.SelectedIndex == 2)
                {
                    BtnSave.IsEnabled = true;
                    Canvas_ColorCycle.Visibility = Visibility.Visible;
                }
                else if(cbEffect.SelectedIndex == 3)
                {
                    BtnSave.IsEnabled = true;
                    // The remembered wave pattern is pushed back into the pattern combobox before
                    // the canvas appears. WPF raises SelectionChanged for that combobox only when
                    // the index actually differs, so LineBrushSlider is called here as well and
                    // runs even when no event fires.
                    cbColorPattern_Wave.SelectedIndex = iWaveSelectedPattern;
                    LineBrushSlider();
                    Canvas_Wave.Visibility = Visibility.Visible;
                }
                else if(cbEffect.SelectedIndex == 4)
                {
                    BtnSave.IsEnabled = true;
                    Canvas_Reactive.Visibility = Visibility.Visible;
                }
                else if(cbEffect.SelectedIndex == 5)
                {
                    BtnSave.IsEnabled = true;
                    // Same sequence as the Wave branch, using iRippleSelectedPattern and
                    // LineBrushSlider_Ripple.
                    cbColorPattern_Ripple.SelectedIndex = iRippleSelectedPattern;
                    LineBrushSlider_Ripple();
                    Canvas_Ripple.Visibility = Visibility.Visible;
                }
                else if(cbEffect.SelectedIndex == 6)
                {
                    BtnSave.IsEnabled = true;
                    Canvas_StarryNight.Visibility = Visibility.Visible;
                }
                else if(cbEffect.SelectedIndex == 7)
                {
                    BtnSave.IsEnabled = true;
                    Canvas_Quicksand.Visibility = Visibility.Visible;
                }
                else if(cbEffect.SelectedIndex == 8)
                {
                    BtnSave.IsEnabled = true;
                    Canvas_Current.Visibility = Visibility.Visible;
                }
                else if(cbEffect.SelectedIndex == 9)
                {
                    BtnSave.IsEnabled = true;
                    Canvas_RainDrop.Visibility = Visibility.Visible;
                }
                else if(cbEffect.SelectedIndex == 10)
                {
                    // Index 10 reads the "Customize Effect" key of the "Profile" section.
                    // Convert.ToInt32 gives 0 for a null result, throws on non-numeric text, and
                    // nothing in this handler catches it. With status 1, the profile is loaded and
                    // the custom effect started only when "Default" is 0; with status 1 and a
                    // nonzero Default nothing starts. Any other status starts the effect without
                    // loading. This branch neither enables Save nor shows a canvas, so
                    // Canvas_CustomEffect stays hidden here.
                    int iLoadPorfileStatus = Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Customize Effect"));
                    if(iLoadPorfileStatus == 1)
                    {
                        if (Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Default")) == 0)
                        {
                            Customize_Effect.getInstance().LoadProfile();
                            MainPage.getInstance().StartCustomEffect();
                        }
                    }
                    else
                        MainPage.getInstance().StartCustomEffect();
                }
            }
            
            if(sender == cbColorPattern_Wave)
            {
                // Choosing a wave pattern rebuilds the pattern area. The canvas children are
                // removed, count restarts at 0, and rbbtnColorBar is padded with new RadioButtons
                // up to seven entries so the unchecks below can index 0 through 6. A list already
                // longer than seven is left as it is.
                BtnSave.IsEnabled = true;
                PatternWaveCanvas.Children.Clear();
                count = 0;
                if (rbbtnColorBar.Count != 7)
                {
                    for(int num = rbbtnColorBar.Count; num < 7; num++)
                    {
                        rbbtnColorBar.Add(new RadioButton());
                    } 
                }
                // iSelectedRadiobtn is one field shared by the Wave and Ripple blocks, so a
                // pattern change in either resets the selected radio to 0 for both.
                iSelectedRadiobtn = 0;
                rbbtnColorBar[0].IsChecked = false;
                rbbtnColorBar[1].IsChecked = false;
                rbbtnColorBar[2].IsChecked = false;
                rbbtnColorBar[3].IsChecked = false;
                rbbtnColorBar[4].IsChecked = false;
                rbbtnColorBar[5].IsChecked = false;
                rbbtnColorBar[6].IsChecked = false;
                
                // The five pattern items are tested with separate ifs, not else-if; only the item
                // whose IsSelected is true runs, and it sets iSelectedCombobox and
                // iWaveSelectedPattern to its position 0–4. The fifth item loads
                // point_patten_7.png, so image file numbers do not follow item positions.
                if (cbColorPattern00_Wave.IsSelected)
                {
                    iSelectedCombobox = 0;
                    iWaveSelectedPattern = 0;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_1.png"));
                    ImgWaveComboboxitem.Source = comboBoxImg;
                    // rect is a shared field that is pointed at the wave preview rectangle before
                    // its fill is set from linearBrush at the pattern's index. ColorPatternSlide
                    // then gets the matching rbSelected value plus the current Wave R, G and B;
                    // Convert.ToByte throws OverflowException for any box value outside 0–255.
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[0];
                    ColorPatternSlide(rbSelected.rb0Selected,Convert.ToByte(ucColorR_Wave.getValue()),Convert.ToByte(ucColorG_Wave.getValue()),Convert.ToByte(ucColorB_Wave.getValue()),dSelectElement);                    
                }
                
                if (cbColorPattern01_Wave.IsSelected)
                {
                    iSelectedCombobox = 1;
                    iWaveSelectedPattern = 1;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_2.png"));
                    ImgWaveComboboxitem.Source = comboBoxImg;
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[1];
                    ColorPatternSlide(rbSelected.rb1Selected,Convert.ToByte(ucColorR_Wave.getValue()),Convert.ToByte(ucColorG_Wave.getValue()),Convert.ToByte(ucColorB_Wave.getValue()),dSelectElement);                    
                }
                
                if (cbColorPattern02_Wave.IsSelected)
                {
                    iSelectedCombobox = 2;
                    iWaveSelectedPattern = 2;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_3.png"));
                    ImgWaveComboboxitem.Source = comboBoxImg;
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[2];
                    ColorPatternSlide(rbSelected.rb2Selected,Convert.ToByte(ucColorR_Wave.getValue()),Convert.ToByte(ucColorG_Wave.getValue()),Convert.ToByte(ucColorB_Wave.getValue()),dSelectElement);                    
                }
                
                if (cbColorPattern03_Wave.IsSelected)
                {
                    iSelectedCombobox = 3;
                    iWaveSelectedPattern = 3;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_4.png"));
                    ImgWaveComboboxitem.Source = comboBoxImg;
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[3];
                    ColorPatternSlide(rbSelected.rb3Selected,Convert.ToByte(ucColorR_Wave.getValue()),Convert.ToByte(ucColorG_Wave.getValue()),Convert.ToByte(ucColorB_Wave.getValue()),dSelectElement);                    
                }
                
                if (cbColorPattern04_Wave.IsSelected)
                {
                    iSelectedCombobox = 4;
                    iWaveSelectedPattern = 4;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_7.png"));
                    ImgWaveComboboxitem.Source = comboBoxImg;
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[4];
                    ColorPatternSlide(rbSelected.rb4Selected,Convert.ToByte(ucColorR_Wave.getValue()),Convert.ToByte(ucColorG_Wave.getValue()),Convert.ToByte(ucColorB_Wave.getValue()),dSelectElement);                    
                }
                // LineBrushSlider runs once after whichever pattern block ran, and also when none
                // of the five items is selected.
                LineBrushSlider();
            }

            if (sender == cbColorPattern_Ripple)
            {
                // The Ripple pattern path follows the Wave path, using rbbtnColorBar_Ripple,
                // PatternRippleCanvas, linearBrush_Ripple and iRippleSelectedPattern. Only its
                // second item loads a ripple-specific image, point_patten_2_Ripple.png.
                BtnSave.IsEnabled = true;
                PatternRippleCanvas.Children.Clear();                
                count = 0;
                if (rbbtnColorBar_Ripple.Count != 7)
                {
                    for (int num = rbbtnColorBar_Ripple.Count; num < 7; num++)
                    {
                        rbbtnColorBar_Ripple.Add(new RadioButton());
                    }
                }
                iSelectedRadiobtn = 0;
                rbbtnColorBar_Ripple[0].IsChecked = false;
                rbbtnColorBar_Ripple[1].IsChecked = false;
                rbbtnColorBar_Ripple[2].IsChecked = false;
                rbbtnColorBar_Ripple[3].IsChecked = false;
                rbbtnColorBar_Ripple[4].IsChecked = false;
                rbbtnColorBar_Ripple[5].IsChecked = false;
                rbbtnColorBar_Ripple[6].IsChecked = false;
                if (cbColorPattern00_Ripple.IsSelected)
                {
                    iSelectedCombobox = 0;
                    iRippleSelectedPattern = 0;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_1.png"));
                    ImgRippleComboboxitem.Source = comboBoxImg;
                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[0];
                    // The colour arguments here are read from the Wave colour boxes,
                    // ucColorR_Wave, ucColorG_Wave and ucColorB_Wave, the same source the Wave
                    // path uses.
                    ColorPatternSlide_Ripple(rbSelected.rb0Selected, Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), dSelectElement);                    
                }

                if (cbColorPattern01_Ripple.IsSelected)
                {
                    iSelectedCombobox = 1;
                    iRippleSelectedPattern = 1;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_2_Ripple.png"));
                    ImgRippleComboboxitem.Source = comboBoxImg;
                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[1];
                    ColorPatternSlide_Ripple(rbSelected.rb1Selected, Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), dSelectElement);                    
                }

                if (cbColorPattern02_Ripple.IsSelected)
                {
                    iSelectedCombobox = 2;
                    iRippleSelectedPattern = 2;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_3.png"));
                    ImgRippleComboboxitem.Source = comboBoxImg;
                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[2];
                    ColorPatternSlide_Ripple(rbSelected.rb2Selected, Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), dSelectElement);                    
                }

                if (cbColorPattern03_Ripple.IsSelected)
                {
                    iSelectedCombobox = 3;
                    iRippleSelectedPattern = 3;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_4.png"));
                    ImgRippleComboboxitem.Source = comboBoxImg;
                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[3];
                    ColorPatternSlide_Ripple(rbSelected.rb3Selected, Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), dSelectElement);
                }

                if (cbColorPattern04_Ripple.IsSelected)
                {
                    iSelectedCombobox = 4;
                    iRippleSelectedPattern = 4;
                    comboBoxImg = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_7.png"));
                    ImgRippleComboboxitem.Source = comboBoxImg;
                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[4];
                    ColorPatternSlide_Ripple(rbSelected.rb4Selected, Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), dSelectElement);
                }
                // Runs after the Ripple pattern blocks whether or not any item matched, just as
                // LineBrushSlider does for Wave.
                LineBrushSlider_Ripple();
            }
            GradientSlider(); 
        }

        /// <summary>
        /// Validates the Static RGB boxes after a text change. Save is enabled only while
        /// m_bLoadProfile is set, and GradientSlider refreshes on every change. The check is
        /// skipped while m_bUsingPicker is true, so values written by the picker handlers below are
        /// kept as given.
        /// </summary>
        private void OnTextChanged_Static(Object Sender, TextChangedEventArgs e)
        {
            try
            {
                if (m_bLoadProfile)
                    BtnSave.IsEnabled = true;
                GradientSlider();
                if (!m_bUsingPicker)
                {
                    // A negative value in any channel restores all three channels to the last
                    // accepted colour before the HSL check runs.
                    if (ucColorR_Static.getValue() < 0 || ucColorG_Static.getValue() < 0 || ucColorB_Static.getValue() < 0)
                    {
                        ucColorR_Static.setValue(m_iLastColorR_Static);
                        ucColorG_Static.setValue(m_iLastColorG_Static);
                        ucColorB_Static.setValue(m_iLastColorB_Static);
                    }

                    Point pointHSL = ucColorPicker_Static.RGBtoHSL(ucColorR_Static.getValue(),
                                                ucColorG_Static.getValue(),
                                                ucColorB_Static.getValue());

                    // The colour is accepted only when its picker point lies inside the band: X
                    // between round((81.4 − Y) / 1.732) and round((Y + 81.404) / 1.732), and Y
                    // between 0 and the TriangleGrid height. At Y = 0 both bounds round to 47, so
                    // only X = 47 passes. At Y = 40 the bounds are 24 (from 23.90) and 70 (from
                    // 70.09).
                    if (pointHSL.X >= Math.Round((81.4 - pointHSL.Y) / 1.732, 0) &&
                        pointHSL.X <= Math.Round((pointHSL.Y + 81.404) / 1.732, 0) &&
                        pointHSL.Y >= 0 &&
                        pointHSL.Y <= ucColorPicker_Static.TriangleGrid.Height)
                    {
                        // Accepted values become the new rollback point, used by the
                        // negative-value check above and by the reject branch below.
                        m_iLastColorR_Static = ucColorR_Static.getValue();
                        m_iLastColorG_Static = ucColorG_Static.getValue();
                        m_iLastColorB_Static = ucColorB_Static.getValue();
                    }
                    else
                    {
                        // When the R box's bDoNotTriggerTextChange is set, a rejected colour stays
                        // in the boxes instead of being rolled back.
                        if (ucColorR_Static.bDoNotTriggerTextChange)
                            return;

                        ucColorR_Static.setValue(m_iLastColorR_Static);
                        ucColorG_Static.setValue(m_iLastColorG_Static);
                        ucColorB_Static.setValue(m_iLastColorB_Static);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions, for example from value conversion, are only written to
                // OutputDebugString, and the handler returns normally.
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_Static] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// HSLtoRGB gets the Static saturation and brightness slider values and returns the colour
        /// written into the three boxes. m_bUsingPicker is raised around those writes so
        /// OnTextChanged_Static skips its band check. SetHSLParamsFromRGB then updates the HSL side
        /// from the same converted channels.
        /// </summary>
        private void OnMouseLeftButtonDown_Static(object sender, MouseButtonEventArgs e)
        {
            try
            {
                m_bUsingPicker = true;
                ColorElements eleRGB = ucColorPicker_Static.HSLtoRGB(slider_S.Value, slider_B.Value);
                ucColorR_Static.setValue(Convert.ToInt32(eleRGB.R));
                ucColorG_Static.setValue(Convert.ToInt32(eleRGB.G));
                ucColorB_Static.setValue(Convert.ToInt32(eleRGB.B));
                SetHSLParamsFromRGB(Convert.ToInt32(eleRGB.R), Convert.ToInt32(eleRGB.G), Convert.ToInt32(eleRGB.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_Static] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Dragging repeats the click handler's steps only while the left button is held; a plain
        /// mouse move returns at once.
        /// </summary>
        private void OnPreviewMouseMove_Static(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;
                m_bUsingPicker = true;
                ColorElements eleRGB = ucColorPicker_Static.HSLtoRGB(slider_S.Value, slider_B.Value);
                ucColorR_Static.setValue(Convert.ToInt32(eleRGB.R));
                ucColorG_Static.setValue(Convert.ToInt32(eleRGB.G));
                ucColorB_Static.setValue(Convert.ToInt32(eleRGB.B));
                SetHSLParamsFromRGB(Convert.ToInt32(eleRGB.R), Convert.ToInt32(eleRGB.G), Convert.ToInt32(eleRGB.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_Static] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Tracks whether the left button is down on slider_S. slider_S_ValueChanged recalculates
        /// the colour only while this flag is true; at other times a value change just clears
        /// m_bColorPicker.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = false;
        }
        private void slider_S_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = true;
        }

        /// <summary>
        /// Recomputes RGB from the hue text in ucColorH_Static and both slider values. Hue text
        /// that fails double.TryParse ends the handler and leaves the colour unchanged.
        /// Convert.ToInt32 rounds halves to even, so a hue of 120.5 shows as 120 in TbStaticHue and
        /// 121.5 shows as 122.
        /// </summary>
        private void slider_S_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown)
            {
                double iLastHue;
                if (!double.TryParse(ucColorH_Static.tbColor.Text, out iLastHue))
                {
                    return;
                }
                SetRGBParamsFromHSL(iLastHue, slider_S.Value, slider_B.Value);
                int iHue = Convert.ToInt32(iLastHue);
                TbStaticHue.Text = Convert.ToString(iHue);
                // Equal R, G and B (a grey) disables the picker and hides its marker circle; any
                // other colour turns both back on.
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

        }

        /// <summary>
        /// Same button tracking for slider_B, read by slider_B_ValueChanged.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown = false;
        }
        private void slider_B_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown = true;
        }

        /// <summary>
        /// Same recalculation as slider_S_ValueChanged, driven by the brightness slider, with an
        /// extra rule for the saturation slider.
        /// </summary>
        private void slider_B_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown)
            {
                double iLastHue;
                if (!double.TryParse(ucColorH_Static.tbColor.Text, out iLastHue))
                {
                    return;
                }
                SetRGBParamsFromHSL(iLastHue, slider_S.Value, slider_B.Value);
                int iHue = Convert.ToInt32(iLastHue);
                TbStaticHue.Text = Convert.ToString(iHue);

                // Pure white (255,255,255) or pure black (0,0,0) also disables slider_S along with
                // the picker. Other greys, such as (128,128,128), keep slider_S enabled but still
                // disable the picker; any non-grey colour enables both.
                if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255) ||
                    (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0))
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
            }
        }

        /// <summary>
        /// Checking this control only enables Save; it stores no brightness value itself.
        /// </summary>
        private void StaticBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        /// <summary>
        /// Breathing version of OnTextChanged_Static, but it skips validation while
        /// m_bBreathingClick is set rather than m_bUsingPicker. Its acceptance test only requires Y
        /// between 0 and the TriangleGrid height; X is not bounded here.
        /// </summary>
        private void OnTextChanged_Breathing(object Sender, TextChangedEventArgs e)
        {
            try
            {
                if (m_bLoadProfile)
                    BtnSave.IsEnabled = true;
                GradientSlider();
                if (!m_bBreathingClick)
                {
                    if (ucColorR_Breathing.getValue() < 0 || ucColorG_Breathing.getValue() < 0 || ucColorB_Breathing.getValue() < 0)
                    {
                        ucColorR_Breathing.setValue(m_iLastColorR_Breathing);
                        ucColorG_Breathing.setValue(m_iLastColorG_Breathing);
                        ucColorB_Breathing.setValue(m_iLastColorB_Breathing);
                    }

                    Point pointHSL = ucColorPicker_Breathing.RGBtoHSL(ucColorR_Breathing.getValue(),
                                                ucColorG_Breathing.getValue(),
                                                ucColorB_Breathing.getValue());

                    if (pointHSL.Y >= 0 && pointHSL.Y <= ucColorPicker_Breathing.TriangleGrid.Height)
                    {
                        // An accepted colour is copied into each checked slot among the single
                        // colour and the two double colours. That slot's swatch gets a new
                        // SolidColorBrush, and m_setting stores R, G, B at indexes 0, 1, 2.
                        // Convert.ToByte throws for values above 255, and the catch below logs it.
                        m_iLastColorR_Breathing = ucColorR_Breathing.getValue();
                        m_iLastColorG_Breathing = ucColorG_Breathing.getValue();
                        m_iLastColorB_Breathing = ucColorB_Breathing.getValue();
                        if (RbtnSingle_Breathing.IsChecked == true)
                        {
                            RecSingleColor_Breathing.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Breathing), Convert.ToByte(m_iLastColorG_Breathing), Convert.ToByte(m_iLastColorB_Breathing)));
                            // Each write into a checked slot sets bDoNotTriggerTextChange on the R
                            // box. While that flag stays set, the reject branch below returns
                            // early and out-of-band input is not rolled back.
                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            m_setting.BreathingColor_Single[0] = m_iLastColorR_Breathing;
                            m_setting.BreathingColor_Single[1] = m_iLastColorG_Breathing;
                            m_setting.BreathingColor_Single[2] = m_iLastColorB_Breathing;
                        }
                        if (RbtnDoubleColor01_Breathing.IsChecked == true)
                        {
                            RbtnDoubleColor01_Breathing.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Breathing), Convert.ToByte(m_iLastColorG_Breathing), Convert.ToByte(m_iLastColorB_Breathing)));
                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            m_setting.BreathingColor_Double01[0] = m_iLastColorR_Breathing;
                            m_setting.BreathingColor_Double01[1] = m_iLastColorG_Breathing;
                            m_setting.BreathingColor_Double01[2] = m_iLastColorB_Breathing;
                        }
                        if (RbtnDoubleColor02_Breathing.IsChecked == true)
                        {
                            RbtnDoubleColor02_Breathing.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Breathing), Convert.ToByte(m_iLastColorG_Breathing), Convert.ToByte(m_iLastColorB_Breathing)));
                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            m_setting.BreathingColor_Double02[0] = m_iLastColorR_Breathing;
                            m_setting.BreathingColor_Double02[1] = m_iLastColorG_Breathing;
                            m_setting.BreathingColor_Double02[2] = m_iLastColorB_Breathing;
                        }
                    }
                    else
                    {
                        if (ucColorR_Breathing.bDoNotTriggerTextChange)
                            return;

                        ucColorR_Breathing.setValue(m_iLastColorR_Breathing);
                        ucColorG_Breathing.setValue(m_iLastColorG_Breathing);
                        ucColorB_Breathing.setValue(m_iLastColorB_Breathing);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the Static handler, failures are only logged and do not reach the caller.
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_Breathing] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same flow as the Static picker click, using the Breathing saturation and brightness
        /// sliders. The flag raised here is m_bUsingPicker, which OnTextChanged_Breathing does not
        /// read; that handler's check depends on m_bBreathingClick instead.
        /// </summary>
        private void OnMouseLeftButtonDown_Breathing(object sender, MouseButtonEventArgs e)
        {
            try
            {
                m_bUsingPicker = true;
                ColorElements eleRGB = ucColorPicker_Breathing.HSLtoRGB(slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                ucColorR_Breathing.setValue(Convert.ToInt32(eleRGB.R));
                ucColorG_Breathing.setValue(Convert.ToInt32(eleRGB.G));
                ucColorB_Breathing.setValue(Convert.ToInt32(eleRGB.B));
                SetHSLParamsFromRGB(Convert.ToInt32(eleRGB.R), Convert.ToInt32(eleRGB.G), Convert.ToInt32(eleRGB.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_Breathing] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Drag version of the Breathing picker click; it acts only while the left button is held.
        /// </summary>
        private void OnPreviewMouseMove_Breathing(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;
                m_bUsingPicker = true;
                ColorElements eleRGB = ucColorPicker_Breathing.HSLtoRGB(slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                ucColorR_Breathing.setValue(Convert.ToInt32(eleRGB.R));
                ucColorG_Breathing.setValue(Convert.ToInt32(eleRGB.G));
                ucColorB_Breathing.setValue(Convert.ToInt32(eleRGB.B));
                SetHSLParamsFromRGB(Convert.ToInt32(eleRGB.R), Convert.ToInt32(eleRGB.G), Convert.ToInt32(eleRGB.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_Breathing] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Mouse-down flag for the Breathing saturation slider;
        /// slider_Saturation_Breathing_ValueChanged recalculates only while it is true.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = true;
        }

        private void slider_S_PreviewMouseLeftButtonUp_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = false;
        }

        /// <summary>
        /// Reads the hue from ucColorH_Breathing's text; text that fails to parse leaves everything
        /// unchanged. Otherwise RGB is rebuilt from the hue and both Breathing sliders, the rounded
        /// hue goes to TbBreathingHue, and a grey result disables the Breathing picker and hides
        /// its circle.
        /// </summary>
        private void slider_Saturation_Breathing_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown_Breathing)
            {
                double iLastHue_Breathing;
                if (!double.TryParse(ucColorH_Breathing.tbColor.Text, out iLastHue_Breathing))
                {
                    return;
                }
                SetRGBParamsFromHSL(iLastHue_Breathing, slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                int iHue_Breathing = Convert.ToInt32(iLastHue_Breathing);
                TbBreathingHue.Text = Convert.ToString(iHue_Breathing);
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

        /// <summary>
        /// Mouse-down flag for the Breathing brightness slider, read by
        /// slider_Brighness_Breathing_ValueChanged.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = true;
        }

        private void slider_B_PreviewMouseLeftButtonUp_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = false;
        }

        /// <summary>
        /// Brightness version for Breathing. m_bColorPicker is cleared on every value change, even
        /// when the button flag is false and no colour is recalculated.
        /// </summary>
        private void slider_Brighness_Breathing_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown_Breathing)
            {
                double iLastHue_Breathing;
                if (!double.TryParse(ucColorH_Breathing.tbColor.Text, out iLastHue_Breathing))
                {
                    return;
                }
                SetRGBParamsFromHSL(iLastHue_Breathing, slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                int iHue_Breathing = Convert.ToInt32(iLastHue_Breathing);
                TbBreathingHue.Text = Convert.ToString(iHue_Breathing);

                // White or black disables the Breathing saturation slider and the picker. Other
                // greys keep the saturation slider enabled but still disable the picker.
                if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255) ||
                    (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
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
            }
        }
    }
}
