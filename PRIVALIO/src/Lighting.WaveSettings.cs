/*
 * Runs the wave lighting effect's settings panel. It enables the save button when an option
 * changes, keeps the R, G and B fields, the hue text, the saturation and brightness sliders and
 * the colour picker in step, and builds the preset colour-pattern bar. Colour edits flow two ways.
 * Dragging on the picker converts its position to RGB and writes the fields with m_bUsingPicker
 * set, so OnTextChanged_Wave skips its range check. Dragging a slider rebuilds RGB from the hue
 * text and the slider values. The m_iLastColor*_Wave fields hold the last colour the picker could
 * show and are used to roll back edits it cannot show. ColorPatternSlide paints the slider bar
 * with a gradient and calls CreateRadioBtn to place the matching colour buttons on the pattern
 * canvas.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace PRIVALIO
{
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// A colour-cycle brightness or speed choice changes nothing here except enabling save, so
        /// the new choice can be stored.
        /// </summary>
        void ColorCycleBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        void ColorCycleSpeed_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        void OnTextChanged_Wave(object Sender, TextChangedEventArgs e)
        {
            try
            {
                // Save is enabled only while m_bLoadProfile is true. Otherwise the text change
                // still updates the colour display but does not enable save.
                if (m_bLoadProfile == true)
                {
                    BtnSave.IsEnabled = true;
                }

                // The pattern button colour and the gradient slider are refreshed on every text
                // change, including changes written by the picker, and before the value is
                // validated.
                waveColorPatternRBtnColor();
                GradientSlider();

                // The picker handlers set m_bUsingPicker around their own writes, so their values
                // skip this check. Only edits from other sources are validated here.
                if (!m_bUsingPicker)
                {
                    // A negative reading in any channel restores all three channels from the last
                    // accepted colour before the conversion below.
                    if (ucColorR_Wave.getValue() < 0 || ucColorG_Wave.getValue() < 0 || ucColorB_Wave.getValue() < 0)
                    {
                        ucColorR_Wave.setValue(m_iLastColorR_Wave);
                        ucColorG_Wave.setValue(m_iLastColorG_Wave);
                        ucColorB_Wave.setValue(m_iLastColorB_Wave);
                    }
                    // RGB is mapped to a point on the picker. A Y outside 0..TriangleGrid.Height
                    // means the picker cannot show the colour. For a grid 200 high, Y = 120 is
                    // accepted and stored as the last colour, while Y = 210 takes the rollback
                    // branch.
                    Point newPoint = ucColorPicker_Wave.RGBtoHSL(ucColorR_Wave.getValue(), ucColorG_Wave.getValue(), ucColorB_Wave.getValue());
                    if (newPoint.Y >= 0 && newPoint.Y <= ucColorPicker_Wave.TriangleGrid.Height)
                    {
                        m_iLastColorR_Wave = ucColorR_Wave.getValue();
                        m_iLastColorG_Wave = ucColorG_Wave.getValue();
                        m_iLastColorB_Wave = ucColorB_Wave.getValue();
                    }
                    else
                    {
                        // While bDoNotTriggerTextChange is set on the R field, an out-of-range
                        // colour is left in the fields and no rollback happens.
                        if (ucColorR_Wave.bDoNotTriggerTextChange)
                        {
                            return;
                        }
                        // All three channels are reset together, so the fields always hold a
                        // colour the picker accepted, never a mix of old and new channels.
                        ucColorR_Wave.setValue(m_iLastColorR_Wave);
                        ucColorG_Wave.setValue(m_iLastColorG_Wave);
                        ucColorB_Wave.setValue(m_iLastColorB_Wave);
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Lighting][OnTextChanged_Wave] Exception: " + ex.Message.ToString());
            }
        }

        void OnMouseLeftButtonDown_Wave(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The flag is raised before the fields are written so that OnTextChanged_Wave does
                // not treat these values as user input and roll them back.
                m_bUsingPicker = true;
                // The picker converts its current position to RGB using the saturation and
                // brightness slider values. The returned components are converted to int for the
                // fields.
                ColorElements colorElement = ucColorPicker_Wave.HSLtoRGB(slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);
                ucColorR_Wave.setValue(Convert.ToInt32(colorElement.R));
                ucColorG_Wave.setValue(Convert.ToInt32(colorElement.G));
                ucColorB_Wave.setValue(Convert.ToInt32(colorElement.B));

                // The same RGB is fed back through SetHSLParamsFromRGB so the HSL controls match
                // what was just written to the fields.
                SetHSLParamsFromRGB(Convert.ToInt32(colorElement.R), Convert.ToInt32(colorElement.G), Convert.ToInt32(colorElement.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Lighting][OnMouseLeftButtonDown_Wave] Exception: " + ex.Message.ToString());
            }
        }

        void OnPreviewMouseMove_Wave(object sender, MouseEventArgs e)
        {
            try
            {
                // Moving without the left button held does nothing, so only a drag updates the
                // colour. The rest repeats the mouse-down path.
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;
                m_bUsingPicker = true;
                ColorElements colorElement = ucColorPicker_Wave.HSLtoRGB(slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);
                ucColorR_Wave.setValue(Convert.ToInt32(colorElement.R));
                ucColorG_Wave.setValue(Convert.ToInt32(colorElement.G));
                ucColorB_Wave.setValue(Convert.ToInt32(colorElement.B));
                SetHSLParamsFromRGB(Convert.ToInt32(colorElement.R), Convert.ToInt32(colorElement.G), Convert.ToInt32(colorElement.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Lighting][OnPreviewMouseMove_Wave] Exception: " + ex.Message.ToString());
            }
        }
        

        private void slider_S_PreviewMouseLeftButtonDown_Wave(object sender, MouseButtonEventArgs e)
        {
            // The press flag gates slider_Saturation_Wave_ValueChanged. Value changes made while
            // the slider is not pressed, such as values set from code, do not recompute the
            // colour.
            m_sliderS_LMouseDown_Wave = true;
        }

        private void slider_S_PreviewMouseLeftButtonUp_Wave(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Wave = false;
        }

        private void slider_Saturation_Wave_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // m_bColorPicker is cleared on every saturation change, pressed or not.
            // WaveColorLevel_Checked is what sets it again.
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown_Wave)
            {
                // The hue is read back from the H field's text. Non-numeric text leaves the colour
                // unchanged.
                // The hue is kept while S and L come from the sliders.
                double dH;
                if (!double.TryParse(ucColorH_Wave.tbColor.Text, out dH))
                    return;
                SetRGBParamsFromHSL(dH, slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);

                // Convert.ToInt32 rounds to the nearest integer with halves going to even, so
                // 120.5 shows as 120 and 121.5 as 122 in TbWaveHue.
                int iH = Convert.ToInt32(dH);
                TbWaveHue.Text = Convert.ToString(iH);

                // Equal R, G and B is a grey with no hue to pick, so the picker is disabled and
                // its marker hidden until the channels differ again.
                if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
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

        private void slider_B_PreviewMouseLeftButtonDown_Wave(object sender, MouseButtonEventArgs e)
        {
            // Same gating as the saturation slider: brightness changes recompute the colour only
            // while this flag is set by a press.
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

                double dH;
                if (!double.TryParse(ucColorH_Wave.tbColor.Text, out dH))
                    return;
                // The hue text stays fixed while saturation and brightness come from the sliders.
                // Non-numeric hue text returns early and leaves the colour unchanged.
                SetRGBParamsFromHSL(dH, slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);
                int iH = Convert.ToInt32(dH);
                TbWaveHue.Text = Convert.ToString(iH);

                // At pure white (255,255,255) or pure black (0,0,0), saturation no longer affects
                // an HSL colour, so the saturation slider and the picker are both disabled.
                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                { 
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Leaving either end re-enables saturation. Any other grey still disables the
                    // picker, following the same rule as the saturation handler.
                    slider_Saturation_Wave.IsEnabled = true;
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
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

        private void WaveColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Choosing a colour level marks m_bColorPicker true. The slider handlers clear it
                // again when a value changes.
                m_bColorPicker = true;
                if (m_bLoadProfile == true)
                {
                    BtnSave.IsEnabled = true;
                }

                // The IsChecked == true test already rules out null. The mask is hidden only for
                // the single-colour option, and its visibility is left unchanged for the others.
                if (RbtnSingle_Wave.IsChecked == true && RbtnSingle_Wave.IsChecked != null)
                {
                    mask_Wave.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Lighting][OnCheck_RadioButton_Wave] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Direction, brightness, speed and width choices enable save unconditionally. This differs
        /// from the text and colour-level handlers, which check m_bLoadProfile first.
        /// </summary>
        void WaveDiraction_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        void WaveBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        void WaveSpeed_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        void WaveWidth_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        /// <summary>
        /// iSelected 0 to 3 picks a preset: its radio buttons are placed, then gradient stops are
        /// appended to linearBrush[iSelected]. Other values do nothing here. The slider template
        /// must be applied first, because RectSlider is looked up inside it.
        /// </summary>
        void ColorPatternSlide(int iSelected, Byte bColorR, Byte bColorG, Byte bColorB, Double dpCavas)
        {
            switch (iSelected)
            {
                case 0:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);

                    // Two stops at offsets 0.0 and 1.0 stretch a single blend across the whole
                    // bar.
                    linearBrush[0].GradientStops.Add(new GradientStop(Color.FromRgb(0xFE, 0xBE, 0x3F), 0.0));
                    linearBrush[0].GradientStops.Add(new GradientStop(Color.FromRgb(0x4E, 0x00, 0x99), 1.0));

                    rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    rect.Fill = linearBrush[0];
                    break;

                case 1:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);

                    linearBrush[1].GradientStops.Add(new GradientStop(Color.FromRgb(0xFE, 0xBE, 0x3F), 0.0));
                    // The middle stop sits at 0.28, so the first blend covers 28% of the bar and
                    // the second covers the remaining 72%.
                    linearBrush[1].GradientStops.Add(new GradientStop(Color.FromRgb(0xFE, 0x3F, 0x7D), 0.280));
                    linearBrush[1].GradientStops.Add(new GradientStop(Color.FromRgb(0xF9, 0x1D, 0x1D), 1.0));

                    rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    rect.Fill = linearBrush[1];
                    break;

                case 2:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);

                    // Four stops alternate between two colours at offsets 0, 0.26, 0.48 and 1.0.
                    // The last blend is the longest, at 52% of the bar.
                    linearBrush[2].GradientStops.Add(new GradientStop(Color.FromRgb(0xFE, 0x4A, 0x3F), 0.0));
                    linearBrush[2].GradientStops.Add(new GradientStop(Color.FromRgb(0x41, 0x00, 0xFF), 0.26));
                    linearBrush[2].GradientStops.Add(new GradientStop(Color.FromRgb(0xFE, 0x4A, 0x3F), 0.48));
                    linearBrush[2].GradientStops.Add(new GradientStop(Color.FromRgb(0x41, 0x00, 0xFF), 1.0));

                    rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    rect.Fill = linearBrush[2];
                    break;

                case 3:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);

                    // Five stops are spaced 0.17 apart, from 0 to 0.68. Past 0.68 the last colour
                    // is held flat for the remaining 32% of the bar.
                    linearBrush[3].GradientStops.Add(new GradientStop(Color.FromRgb(0xC8, 0x00, 0xFF), 0.0));
                    linearBrush[3].GradientStops.Add(new GradientStop(Color.FromRgb(0x00, 0x76, 0xFF), 0.170));
                    linearBrush[3].GradientStops.Add(new GradientStop(Color.FromRgb(0x00, 0xFA, 0xFF), 0.34));
                    linearBrush[3].GradientStops.Add(new GradientStop(Color.FromRgb(0xFF, 0xF2, 0x00), 0.510));
                    linearBrush[3].GradientStops.Add(new GradientStop(Color.FromRgb(0xFF, 0x3E, 0x00), 0.680));

                    rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    rect.Fill = linearBrush[3];
                    break;
            }
        }

        /// <summary>
        /// Each branch styles the buttons it uses with the same style and a 15 by 20 size, then
        /// adds them to PatternWaveCanvas. Sharing a GroupName makes checking one button uncheck
        /// the others in the group. An iNum outside 0 to 4 leaves count at 0.
        /// </summary>
        void CreateRadioBtn(int iNum, Byte bColorR, Byte bColorG, Byte bColorB)
        {
            try
            {
                // count is reset, then set to i + 1 after each button is added. If an exception
                // stops a loop partway, count still equals the number of buttons actually added.
                count = 0;
                switch (iNum)
                {
                    case 0:
                        rbbtnColorBar[0].Visibility = Visibility.Visible;
                        rbbtnColorBar[0].Style = this.FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[0].Height = 20;
                        rbbtnColorBar[0].Width = 15;
                        rbbtnColorBar[0].GroupName = "WavePattern_Checkbox";
                        // The single button is placed at x = 40.
                        Canvas.SetLeft(rbbtnColorBar[0], 40);
                       rbbtnColorBar[0].Background = new SolidColorBrush(Color.FromRgb((byte)255, (byte)0, (byte)0));
                        rbbtnColorBar[0].Checked += new RoutedEventHandler(OnChecked);
                        rbbtnColorBar[0].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                        PatternWaveCanvas.Children.Add(rbbtnColorBar[0]);
                        count = 1;
                        break;

                    case 1:
                        for (int i = 0; i < 3; i++)
                        {
                            rbbtnColorBar[i].Visibility = Visibility.Visible;
                            rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar[i].Height = 20;
                            rbbtnColorBar[i].Width = 15;
                            rbbtnColorBar[i].GroupName = "WavePattern_Checkbox";
                            // Three buttons spaced 55 apart sit at x = 10, 65 and 120.
                            Canvas.SetLeft(rbbtnColorBar[i], 10 + i * 55);
                            if (i == 0)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)255, (byte)0, (byte)0));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)255, (byte)255, (byte)0));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)3, (byte)94, (byte)22));
                            }
                            rbbtnColorBar[i].Checked += new RoutedEventHandler(OnChecked);
                            rbbtnColorBar[i].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);

                            PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                            count = i + 1;
                        }
                        break;

                    case 2:
                        for (int i = 0; i < 3; i++)
                        {
                            rbbtnColorBar[i].Visibility = Visibility.Visible;
                            rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar[i].Height = 20;
                            rbbtnColorBar[i].Width = 15;
                            rbbtnColorBar[i].GroupName = "WavePattern_Checkbox";
                            // The same positions as the three-button layout above (10, 65, 120);
                            // only the colours differ.
                            Canvas.SetLeft(rbbtnColorBar[i], 10 + i * 55);
                            if (i == 0)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)13, (byte)0, (byte)175));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)255, (byte)4, (byte)0));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)255, (byte)248, (byte)0));
                            }
                            rbbtnColorBar[i].Checked += new RoutedEventHandler(OnChecked);
                            rbbtnColorBar[i].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                            count = i + 1;
                        }
                        break;

                    case 3:
                        for (int i = 0; i < 4; i++)
                        {
                            rbbtnColorBar[i].Visibility = Visibility.Visible;
                            rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar[i].Height = 20;
                            rbbtnColorBar[i].Width = 15;
                            rbbtnColorBar[i].GroupName = "WavePattern_Checkbox";
                            // Four buttons spaced 41 apart sit at x = 0, 41, 82 and 123.
                            Canvas.SetLeft(rbbtnColorBar[i], (i * 41));
                            if (i == 0)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)249, (byte)230, (byte)0));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)112, (byte)25, (byte)107));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)251, (byte)124, (byte)1));
                            }
                            else if (i == 3)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)0, (byte)40, (byte)116));
                            }
                            rbbtnColorBar[i].Checked += new RoutedEventHandler(OnChecked);
                            rbbtnColorBar[i].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                            count = i + 1;
                        }
                        break;

                    case 4:
                        for (int i = 0; i < 7; i++)
                        {
                            rbbtnColorBar[i].Visibility = Visibility.Visible;
                            rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar[i].Height = 20;
                            rbbtnColorBar[i].Width = 15;
                            rbbtnColorBar[i].GroupName = "WavePattern_Checkbox";
                            // The product is computed in float and then widened to double, so i =
                            // 3 gives about 65.4. The seven buttons span x = 0 to about 130.8.
                            Canvas.SetLeft(rbbtnColorBar[i], (double)(((float)(i)) * 21.8));
                            if (i == 0)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)255, (byte)0, (byte)16));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)232, (byte)0, (byte)255));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)0, (byte)2, (byte)255));
                            }
                            else if (i == 3)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)0, (byte)255, (byte)249));
                            }
                            else if (i == 4)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb((byte)0, (byte)255, (byte)8));
                            }
                            rbbtnColorBar[i].Checked += new RoutedEventHandler(OnChecked);
                            rbbtnColorBar[i].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                            count = i + 1;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from styling, resource lookup or adding to the canvas is only
                // logged. Buttons placed before the failure stay on the canvas.
                OutputDebugString("[PRIVALIO][Lighting][CreaterbBtn] Exception: " + ex.Message.ToString());
            }
        }
    }
}
