using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Point = System.Windows.Point;

namespace PRIVALIO
{
    /// <summary>
    /// The members the pieces of the Lighting page use and no piece holds. The colour, slider,
    /// gradient and wave-bar methods follow their Customize_Effect counterparts, on the page's one
    /// setting (m_setting) and the effect chosen in cbEffect.
    /// </summary>
    public partial class Lighting : UserControl
    {
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        const int Count = 5;

        public bool m_bColorPicker;

        setting m_setting = new setting();

        // The other design's effect objects (sync, backup).
        IEffectInterface static_mode = new StaticEffect();
        IEffectInterface breathing_mode = new BreathingEffect();
        IEffectInterface color_cycle_mode = new ColorCyclingEffect();
        IEffectInterface wave_mode = new WaveEffect();
        IEffectInterface custom_mode = new CustomEffect();
        BasicEffect basic_mode = new BasicEffect();

        // Wave colour bar: stop buttons, preset brushes, stops.
        List<RadioButton> rbbtnColorBar = new List<RadioButton>();
        LinearGradientBrush[] linearBrush = Customize_Effect.CreateLinearBrushes();
        LineColorPatternBrush[] StructLineBrush = new LineColorPatternBrush[Count];
        Rectangle rect;
        int count;
        int iSelectedCombobox;
        int iSelectedRadiobtn;
        int iLeftBorder;
        int iRightBorder;
        double dColorLenght;
        double dSelectElement;
        Point targetPoint;

        bool m_bLoadProfile;
        bool m_bMoveFlag;
        bool m_bUsingPicker;
        bool m_sliderS_LMouseDown;
        bool m_sliderB_LMouseDown;
        bool m_sliderS_LMouseDown_Breathing;
        bool m_sliderB_LMouseDown_Breathing;
        bool m_sliderS_LMouseDown_Wave;
        bool m_sliderB_LMouseDown_Wave;
        int m_iLastColorR_Wave;
        int m_iLastColorG_Wave;
        int m_iLastColorB_Wave;
        int m_iLastColorR_Breathing;
        int m_iLastColorG_Breathing;
        int m_iLastColorB_Breathing;

        public static Lighting getInstance()
        {
            return Instance;
        }

        /// <summary>
        /// cbEffect shows the canvas of the chosen effect; cbColorPattern_Wave (wired here too)
        /// lays out the stops and gradient of the chosen wave pattern.
        /// </summary>
        private void cbEffect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (sender == cbEffect)
                {
                    Canvas_Static.Visibility = Visibility.Hidden;
                    Canvas_Breathing.Visibility = Visibility.Hidden;
                    Canvas_ColorCycle.Visibility = Visibility.Hidden;
                    Canvas_Wave.Visibility = Visibility.Hidden;
                    Canvas_CustomEffect.Visibility = Visibility.Hidden;
                    BtnSave.IsEnabled = true;
                    if (cbEffect.SelectedIndex == 0)
                    {
                        Canvas_Static.Visibility = Visibility.Visible;
                    }
                    else if (cbEffect.SelectedIndex == 1)
                    {
                        Canvas_Breathing.Visibility = Visibility.Visible;
                    }
                    else if (cbEffect.SelectedIndex == 2)
                    {
                        Canvas_ColorCycle.Visibility = Visibility.Visible;
                    }
                    else if (cbEffect.SelectedIndex == 3)
                    {
                        Canvas_Wave.Visibility = Visibility.Visible;
                        if (cbColorPattern_Wave.SelectedIndex < 0)
                        {
                            cbColorPattern_Wave.SelectedIndex = 0;
                        }
                    }
                    else if (cbEffect.SelectedIndex == 4)
                    {
                        Canvas_CustomEffect.Visibility = Visibility.Visible;
                    }
                }
                else if (sender == cbColorPattern_Wave)
                {
                    PatternWaveCanvas.Children.Clear();
                    count = 0;
                    for (int i = rbbtnColorBar.Count; i < 7; i++)
                    {
                        rbbtnColorBar.Add(new RadioButton());
                    }
                    iSelectedCombobox = cbColorPattern_Wave.SelectedIndex;
                    ImgWaveComboboxitem.Source = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_PRIVALIO/ComboBox/point_patten/point_patten_" + (iSelectedCombobox + 1) + ".png"));
                    ColorPatternSlide(iSelectedCombobox, Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), dSelectElement);
                    RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                    BtnSave.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Lighting][cbEffect_SelectionChanged] Exception: " + ex.Message);
            }
        }

        private void StaticBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        private void BreathingBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        private void BreathingDuration_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        /// <summary>
        /// Single, double or random breathing: the first swatch of the mode becomes the one the
        /// colour controls edit; random locks them.
        /// </summary>
        private void BreathingColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
            bool bRandom = RbtnRandom_Breathing.IsChecked == true;
            if (RbtnDouble_Breathing.IsChecked == true)
            {
                RbtnDoubleColor01_Breathing.IsChecked = true;
            }
            if (RbtnSingle_Breathing.IsChecked == true)
            {
                RbtnSingleColor_Breathing.IsChecked = true;
            }
            ucColorPicker_Breathing.IsEnabled = !bRandom;
            ucColorPicker_Breathing.CircleRGB.Visibility = bRandom ? Visibility.Hidden : Visibility.Visible;
            slider_Brighness_Breathing.IsEnabled = !bRandom;
            slider_Saturation_Breathing.IsEnabled = !bRandom;
        }

        /// <summary>
        /// A breathing swatch is chosen: its stored colour goes into the colour controls, which
        /// from then on edit that swatch (OnTextChanged_Breathing stores it back).
        /// </summary>
        private void BreathingColor_Checked(object sender, RoutedEventArgs e)
        {
            int[] color = BreathingSwatchColor();
            if (color == null)
                return;
            m_bColorPicker = true;
            BtnSave.IsEnabled = true;
            ucColorR_Breathing.bDoNotTriggerTextChange = true;
            ucColorR_Breathing.setValue(color[0]);
            ucColorG_Breathing.setValue(color[1]);
            ucColorB_Breathing.setValue(color[2]);
            ucColorR_Breathing.bDoNotTriggerTextChange = false;
            SetHSLParamsFromRGB(color[0], color[1], color[2]);
            GradientSlider();
        }

        /// <summary>
        /// The stored colour of the checked breathing swatch, or null when none is checked.
        /// </summary>
        private int[] BreathingSwatchColor()
        {
            if (RbtnSingleColor_Breathing.IsChecked == true)
                return m_setting.BreathingColor_Single;
            if (RbtnDoubleColor01_Breathing.IsChecked == true)
                return m_setting.BreathingColor_Double01;
            if (RbtnDoubleColor02_Breathing.IsChecked == true)
                return m_setting.BreathingColor_Double02;
            return null;
        }

        /// <summary>
        /// Keeps a breathing colour set through the controls in the checked swatch, and paints the
        /// swatch with it.
        /// </summary>
        private void StoreBreathingColor(int nR, int nG, int nB)
        {
            int[] color = BreathingSwatchColor();
            if (color == null)
                return;
            color[0] = nR;
            color[1] = nG;
            color[2] = nB;
            RadioButton swatch = RbtnSingleColor_Breathing.IsChecked == true ? RbtnSingleColor_Breathing
                : RbtnDoubleColor01_Breathing.IsChecked == true ? RbtnDoubleColor01_Breathing : RbtnDoubleColor02_Breathing;
            Rectangle swatchRect = swatch.Template.FindName("Rect", swatch) as Rectangle;
            if (swatchRect != null)
                swatchRect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(nR), Convert.ToByte(nG), Convert.ToByte(nB)));
        }

        /// <summary>
        /// A press or a drag on the Static or Breathing wheel, as OnMouseLeftButtonDown_Wave and
        /// OnPreviewMouseMove_Wave: the picked colour goes into the R, G and B boxes, then into
        /// the HSL controls.
        /// </summary>
        private void PickColor(MouseEventArgs e, ColorPicker picker, Slider saturation, Slider lightness,
            NumericUpDown colorR, NumericUpDown colorG, NumericUpDown colorB)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;
                m_bUsingPicker = true;
                ColorElements colorElement = picker.HSLtoRGB(saturation.Value, lightness.Value);
                colorR.setValue(Convert.ToInt32(colorElement.R));
                colorG.setValue(Convert.ToInt32(colorElement.G));
                colorB.setValue(Convert.ToInt32(colorElement.B));
                SetHSLParamsFromRGB(Convert.ToInt32(colorElement.R), Convert.ToInt32(colorElement.G), Convert.ToInt32(colorElement.B));
                m_bUsingPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Lighting][PickColor] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// A breathing colour typed, picked or set by a quick button is checked as OnTextChanged_Wave
        /// checks the wave colour, then kept in the checked swatch, which SaveEffect sends.
        /// </summary>
        private void OnTextChanged_Breathing(object Sender, TextChangedEventArgs e)
        {
            try
            {
                if (m_bLoadProfile == true)
                {
                    BtnSave.IsEnabled = true;
                }
                GradientSlider();
                if (!m_bUsingPicker)
                {
                    if (ucColorR_Breathing.getValue() < 0 || ucColorG_Breathing.getValue() < 0 || ucColorB_Breathing.getValue() < 0)
                    {
                        ucColorR_Breathing.setValue(m_iLastColorR_Breathing);
                        ucColorG_Breathing.setValue(m_iLastColorG_Breathing);
                        ucColorB_Breathing.setValue(m_iLastColorB_Breathing);
                    }
                    Point newPoint = ucColorPicker_Breathing.RGBtoHSL(ucColorR_Breathing.getValue(), ucColorG_Breathing.getValue(), ucColorB_Breathing.getValue());
                    if (newPoint.Y >= 0 && newPoint.Y <= ucColorPicker_Breathing.TriangleGrid.Height)
                    {
                        m_iLastColorR_Breathing = ucColorR_Breathing.getValue();
                        m_iLastColorG_Breathing = ucColorG_Breathing.getValue();
                        m_iLastColorB_Breathing = ucColorB_Breathing.getValue();
                    }
                    else
                    {
                        if (ucColorR_Breathing.bDoNotTriggerTextChange)
                        {
                            return;
                        }
                        ucColorR_Breathing.setValue(m_iLastColorR_Breathing);
                        ucColorG_Breathing.setValue(m_iLastColorG_Breathing);
                        ucColorB_Breathing.setValue(m_iLastColorB_Breathing);
                    }
                }
                StoreBreathingColor(ucColorR_Breathing.getValue(), ucColorG_Breathing.getValue(), ucColorB_Breathing.getValue());
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Lighting][OnTextChanged_Breathing] Exception: " + ex.Message.ToString());
            }
        }

		/// <summary>
		/// Pushes an RGB colour into the H, S and L boxes, the two sliders and the hue label of
		/// whichever effect is selected.
		/// </summary>
		private void SetHSLParamsFromRGB(int nR, int nG, int nB)
        {
            try
            {
                double h = 0;
                double s = 0;
                double l = 0;

                // Which block runs depends on whether the selected item's text contains the
                // localized effect name, so these lookups follow the current language. If one name
                // contains another, more than one block runs, and each one overwrites h, s and l.
                if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                {
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorPicker_Static.RGBtoHSL(nR, nG, nB, ref h, ref s, ref l);
                    
                    ucColorH_Static.setValue(h);
                    ucColorS_Static.setValue(s);
                    ucColorL_Static.setValue(l);

                    slider_S.Value = s;
                    slider_B.Value = l;

                    // Convert.ToInt32 rounds halves to even, so 120.5 shows as 120 and 121.5 as
                    // 122.
                    int iHue = Convert.ToInt32(h);
                    TbStaticHue.Text = Convert.ToString(iHue);
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                }
                if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                {
                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorPicker_Breathing.RGBtoHSL(nR, nG, nB, ref h, ref s, ref l);
                    
                    ucColorH_Breathing.setValue(h);
                    ucColorS_Breathing.setValue(s);
                    ucColorL_Breathing.setValue(l);

                    slider_Saturation_Breathing.Value = s;
                    slider_Brighness_Breathing.Value = l;

                    int iHue = Convert.ToInt32(h);
                    TbBreathingHue.Text = Convert.ToString(iHue);
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;
                }
                if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                {
                    ucColorR_Wave.bDoNotTriggerTextChange = true;
                    ucColorPicker_Wave.RGBtoHSL(nR, nG, nB, ref h, ref s, ref l);

                    ucColorH_Wave.setValue(h);
                    ucColorS_Wave.setValue(s);
                    ucColorL_Wave.setValue(l);

                    slider_Saturation_Wave.Value = s;
                    slider_Brighness_Wave.Value = l;

                    int iHue = Convert.ToInt32(h);
                    TbWaveHue.Text = Convert.ToString(iHue);
                    ucColorR_Wave.bDoNotTriggerTextChange = false;
                }
      
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][SetHSLParamsFromRGB] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// The reverse direction: turns H, S and L into RGB for the selected effect and refreshes
        /// all six boxes and the hue label.
        /// </summary>
        private void SetRGBParamsFromHSL(double dH, double dS, double dL)
        {
            try
            {
                if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                {
                    ColorElements colorElements = ucColorPicker_Static.HSLtoRGB(dH, dS, dL);
                    // The flag sits on the R box alone, but the static text handler checks it for
                    // all three channels. It must therefore be raised before any of the three
                    // setValue calls.
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorR_Static.setValue(Convert.ToInt32(colorElements.R));
                    ucColorG_Static.setValue(Convert.ToInt32(colorElements.G));
                    ucColorB_Static.setValue(Convert.ToInt32(colorElements.B));

                    ucColorH_Static.setValue(dH);
                    ucColorS_Static.setValue(dS);
                    ucColorL_Static.setValue(dL);

                    int iHue = Convert.ToInt32(dH);
                    TbStaticHue.Text = Convert.ToString(iHue);
                    // Cleared only after R, G, B and H, S, L have all been written, so the
                    // text-change handler sees the flag for the whole update. While the flag is
                    // set, a colour outside the triangle is kept instead of being rolled back to
                    // the last accepted one.
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                }
                if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                {
                    ColorElements colorElements = ucColorPicker_Breathing.HSLtoRGB(dH, dS, dL);
                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorR_Breathing.setValue(Convert.ToInt32(colorElements.R));
                    ucColorG_Breathing.setValue(Convert.ToInt32(colorElements.G));
                    ucColorB_Breathing.setValue(Convert.ToInt32(colorElements.B));

                    ucColorH_Breathing.setValue(dH);
                    ucColorS_Breathing.setValue(dS);
                    ucColorL_Breathing.setValue(dL);

                    int iHue = Convert.ToInt32(dH);
                    TbBreathingHue.Text = Convert.ToString(iHue);
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;
                }
                if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                {
                    ColorElements colorElements = ucColorPicker_Wave.HSLtoRGB(dH, dS, dL);
                    ucColorR_Wave.bDoNotTriggerTextChange = true;
                    ucColorR_Wave.setValue(Convert.ToInt32(colorElements.R));
                    ucColorG_Wave.setValue(Convert.ToInt32(colorElements.G));
                    ucColorB_Wave.setValue(Convert.ToInt32(colorElements.B));

                    ucColorH_Wave.setValue(dH);
                    ucColorS_Wave.setValue(dS);
                    ucColorL_Wave.setValue(dL);

                    int iHue = Convert.ToInt32(dH);
                    TbWaveHue.Text = Convert.ToString(iHue);
                    ucColorR_Wave.bDoNotTriggerTextChange = false;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][SetRGBParamsFromHSL] Exception: " + ex.Message.ToString());
            }
        }


        private void slider_S_PreviewMouseLeftButtonUp(Object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = false;
        }

        private void slider_S_PreviewMouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = true;
        }

        private void slider_S_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Any value change, including one set in code, clears the picker flag on Lighting.
            m_bColorPicker = false;

            // SetHSLParamsFromRGB also sets the slider values in code. Recomputing only while the
            // mouse is held on the slider stops that programmatic change from feeding back into
            // SetRGBParamsFromHSL.
            if (m_sliderS_LMouseDown)
            {
                // The hue is read back from the H box text, parsed with the current culture. The
                // sliders supply only saturation and brightness.
                double dH;
                if (!double.TryParse(ucColorH_Static.tbColor.Text, out dH))
                    return;
                SetRGBParamsFromHSL(dH, slider_S.Value, slider_B.Value);

                int iHue = Convert.ToInt32(dH);
                TbStaticHue.Text = Convert.ToString(iHue);

                // Equal R, G and B, for example (128,128,128), has no hue. The triangle is
                // disabled and its marker hidden until a slider change gives the colour a tint
                // again.
                if (ucColorR_Static.getValue() == ucColorG_Static.getValue() && ucColorG_Static.getValue() == ucColorB_Static.getValue())
                {
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    ucColorPicker_Static.IsEnabled = true;
                    ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        private void slider_B_PreviewMouseLeftButtonUp(Object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown = false;
        }

        private void slider_B_PreviewMouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown = true;
        }

        private void slider_B_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            // Same mouse-held guard as the saturation slider, for the same reason.
            if (m_sliderB_LMouseDown)
            {
                double dH;
                if (!double.TryParse(ucColorH_Static.tbColor.Text, out dH))
                    return;
                SetRGBParamsFromHSL(dH, slider_S.Value, slider_B.Value);

                int iHue = Convert.ToInt32(dH);
                TbStaticHue.Text = Convert.ToString(iHue);

                // Pure white (255,255,255) and pure black (0,0,0) ignore saturation, so the
                // saturation slider is disabled as well. Any other grey only locks the triangle.
                if (((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255)
                    || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0)))
                {
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_S.IsEnabled = true;
                    if (ucColorR_Static.getValue() == ucColorG_Static.getValue() && ucColorG_Static.getValue() == ucColorB_Static.getValue())
                    {
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Static.IsEnabled = true;
                        ucColorPicker_Static.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
        }

        private void slider_S_PreviewMouseLeftButtonDown_Breathing(Object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = true;
        }

        private void slider_S_PreviewMouseLeftButtonUp_Breathing(Object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = false;
        }

        private void slider_Saturation_Breathing_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            if (m_sliderS_LMouseDown_Breathing)
            {
                double dH;
                if (!double.TryParse(ucColorH_Breathing.tbColor.Text, out dH))
                    return;
                SetRGBParamsFromHSL(dH, slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);

                int iHue = Convert.ToInt32(dH);
                TbBreathingHue.Text = Convert.ToString(iHue);

                if (ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue() && ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())
                {
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    ucColorPicker_Breathing.IsEnabled = true;
                    ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        private void slider_B_PreviewMouseLeftButtonDown_Breathing(Object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = true;
        }

        private void slider_B_PreviewMouseLeftButtonUp_Breathing(Object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = false;
        }

        private void slider_Brighness_Breathing_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            if (m_sliderB_LMouseDown_Breathing)
            {
                double dH;
                if (!double.TryParse(ucColorH_Breathing.tbColor.Text, out dH))
                    return;
                SetRGBParamsFromHSL(dH, slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);

                int iHue = Convert.ToInt32(dH);
                TbBreathingHue.Text = Convert.ToString(iHue);

                if (((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255)
                    || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0)))
                {
                    slider_Saturation_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.IsEnabled = false;
                    ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Breathing.IsEnabled = true;

                    if (ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue() && ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())
                    {
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;                        
                    }
                    else
                    {
                        ucColorPicker_Breathing.IsEnabled = true;
                        ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Paints the saturation and brightness tracks of the chosen effect with its colour, as
        /// Customize_Effect.GradientSlider does: from white (saturation) or black (brightness) to
        /// the colour up to a little past the thumb, then flat grey.
        /// </summary>
        public void GradientSlider() {
            try {
                if(cbEffect.SelectedIndex == 0) {
                    PaintSliderTrack(slider_S, Colors.White, ucColorR_Static, ucColorG_Static, ucColorB_Static);
                    PaintSliderTrack(slider_B, Colors.Black, ucColorR_Static, ucColorG_Static, ucColorB_Static);
                }
                if(cbEffect.SelectedIndex == 1) {
                    PaintSliderTrack(slider_Saturation_Breathing, Colors.White, ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing);
                    PaintSliderTrack(slider_Brighness_Breathing, Colors.Black, ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing);
                }
                if(cbEffect.SelectedIndex == 3) {
                    PaintSliderTrack(slider_Saturation_Wave, Colors.White, ucColorR_Wave, ucColorG_Wave, ucColorB_Wave);
                    PaintSliderTrack(slider_Brighness_Wave, Colors.Black, ucColorR_Wave, ucColorG_Wave, ucColorB_Wave);
                }
            } catch(Exception e) {
                OutputDebugString("[PRIVALIO][Lighting][GradentSlider] Exception: " + e.Message.ToString());
            }
        }

        private void PaintSliderTrack(Slider slider, Color start, NumericUpDown colorR, NumericUpDown colorG, NumericUpDown colorB) {
            double colorI = slider.Value >= 0 && slider.Value < 0.35 ? 0.07 : slider.Value >= 0.35 && slider.Value < 0.65 ? 0.03 : 0;
            LinearGradientBrush lineGBrush = new LinearGradientBrush { StartPoint = new Point(0, 0), EndPoint = new Point(1, 1) };
            lineGBrush.GradientStops.Add(new GradientStop(start, 0));
            lineGBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(colorR.getValue()), Convert.ToByte(colorG.getValue()), Convert.ToByte(colorB.getValue())), slider.Value + colorI));
            lineGBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider.Value + colorI));
            lineGBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
            this.rect = slider.Template.FindName("RectSlider", slider) as Rectangle;
            this.rect.Fill = lineGBrush;
        }

        #region waveColorPatternData
        /// <summary>
        /// Writes the wave markers into the selected effect's settings: colours in left-to-right
        /// order, separation locations between neighbours, and the colour into the Lighting section
        /// of the profile.
        /// </summary>
        private void waveColorPatternData() {
            // Only single-colour mode writes the markers. In any other mode the settings and
            // profile are left as they were.
            if(RbtnSingle_Wave.IsChecked == true) {
                m_setting.iTypeRandom = 0;
                System.Windows.Media.Color[] color = new System.Windows.Media.Color[Count];
                double[] param = new double[Count];
                List<double> pList = new List<double>();
                for(int i = 0; i < PatternWaveCanvas.Children.Count; i++) {
                    param[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                    pList.Add(param[i]);
                }
                // Pairs each marker's left position with its index in rbbtnColorBar and sorts by
                // position, so settings slot i receives the i-th marker from the left, not the
                // i-th button. OrderBy is stable, so markers at the same position keep button
                // order. The index comes back as a double and is turned back into an int below.
                var list = pList.Select((x, i) => new KeyValuePair<double, double>(x, i))
                              .OrderBy(x => x.Key)
                              .ToList();
                var onlyKeysList = list.Select(x => x.Key).ToList();
                var onlyValueList = list.Select(x => x.Value).ToList();
                // Walks all Count setting slots, not just the markers on the canvas, so slots left
                // over from an earlier pattern get overwritten.
                for(int i = 0; i < Count; i++) {
                    // With one marker this branch is taken on every pass, and only slot 0 is
                    // written.
                    if(PatternWaveCanvas.Children.Count == 1) {
                        m_setting.SeparateLocation[0] = 255;
                        //為了取得色碼
                        Brush brush = rbbtnColorBar[0].Background;
                        if(brush is SolidColorBrush) {
                            string c = ((SolidColorBrush)brush).Color.ToString();
                            color[0] = (System.Windows.Media.Color)ColorConverter.ConvertFromString(c);
                            //Array
                            m_setting.SeparateColor[0, 0] = Convert.ToByte(color[0].R);
                            m_setting.SeparateColor[0, 1] = Convert.ToByte(color[0].G);
                            m_setting.SeparateColor[0, 2] = Convert.ToByte(color[0].B);
                            //INI
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", color[0].R.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", color[0].G.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", color[0].B.ToString());
                        }
                    } else if(PatternWaveCanvas.Children.Count <= i) {
                        // Slots past the last marker are reset to location 255 and black.
                        m_setting.SeparateLocation[i] = 255;
                        //為了歸零
                        m_setting.SeparateColor[i, 0] = 0;
                        m_setting.SeparateColor[i, 1] = 0;
                        m_setting.SeparateColor[i, 2] = 0;
                        //INI
                        if(PatternWaveCanvas.Children.Count == 0) {
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", 0.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", 0.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", 0.ToString());
                        }
                    } else if(PatternWaveCanvas.Children.Count > i) {

                        //為了取得色碼
                        Brush brush = rbbtnColorBar[Convert.ToInt32(onlyValueList[i])].Background;
                        if(brush is SolidColorBrush) {
                            string c = ((SolidColorBrush)brush).Color.ToString();
                            color[i] = (System.Windows.Media.Color)ColorConverter.ConvertFromString(c);
                            //Array
                            m_setting.SeparateColor[i, 0] = Convert.ToByte(color[i].R);
                            m_setting.SeparateColor[i, 1] = Convert.ToByte(color[i].G);
                            m_setting.SeparateColor[i, 2] = Convert.ToByte(color[i].B);
                            //INI
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", color[i].R.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", color[i].G.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", color[i].B.ToString());
                        }
                    }
                }

                for(int i = 0; i < PatternWaveCanvas.Children.Count - 1; i++) {
                    // Sorted positions can start below zero when a marker sits left of the canvas
                    // edge. Clamping keeps the computed location from going negative, which
                    // Convert.ToByte would reject with an OverflowException.
                    if(onlyKeysList[i] < 0)
                        onlyKeysList[i] = 0;
                    // separation point halfway between the current gradient stop and the next one
                    double a = (Math.Abs(onlyKeysList[i] - onlyKeysList[i + 1]) * 0.5 + onlyKeysList[i]) * 100 / 140;
                    // Worked example: sorted lefts 0 and 70 give (35 + 0) * 100 / 140 = 25.
                    // Convert.ToByte rounds to the nearest integer and throws once the result
                    // passes 255, which happens for markers far enough to the right.
                    m_setting.SeparateLocation[i] = Convert.ToByte(a);
                    // The slot after the last separation is always 255, the same value the unused
                    // slots get above. With a single marker this loop never runs, and the
                    // single-marker branch sets slot 0 to 255 instead.
                    m_setting.SeparateLocation[PatternWaveCanvas.Children.Count - 1] = 255;
                }
            }
        }
        #endregion
        #region waveColorPatternRBtnColor
        /// <summary>
        /// Recolours the first checked marker, testing indices 0 to 4 in order, with the wave RGB
        /// inputs, then rebuilds the gradient. If none is checked nothing changes.
        /// </summary>
        private void waveColorPatternRBtnColor() {
            if(rbbtnColorBar[0].IsChecked == true) {
                rbbtnColorBar[0].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            } else if(rbbtnColorBar[1].IsChecked == true) {
                rbbtnColorBar[1].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            } else if(rbbtnColorBar[2].IsChecked == true) {
                rbbtnColorBar[2].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            } else if(rbbtnColorBar[3].IsChecked == true) {
                rbbtnColorBar[3].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            } else if(rbbtnColorBar[4].IsChecked == true) {
                rbbtnColorBar[4].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            }
        }
        #endregion
        // Sortie pour colorpicker dans la fonction de déplacement de barre
        private void canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            IInputElement ce = e.Source as IInputElement;
            if (ce != null)
            {
                // The press offset is measured against the element that raised the event, which is
                // the stop being grabbed; the move handler subtracts it to keep the grab point
                // fixed.
                targetPoint = e.GetPosition(ce);
            }
        }

        private void canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if ((Canvas)sender == PatternWaveCanvas)
            {
                UIElement ui = Mouse.Captured as UIElement;

                // 針對滑鼠左鍵為拖曳狀態(pressd) 及 監聽有無mouse-up的情況
                if (e.LeftButton == MouseButtonState.Pressed && ui != null)
                {
                    Point colorPoint = e.GetPosition(PatternWaveCanvas);
                    dSelectElement = colorPoint.X;
                    // The stop's new left edge is the pointer position minus the offset where the
                    // press landed inside the stop, so the stop keeps its grip point under the
                    // cursor instead of jumping its left edge to the pointer.
                    dColorLenght = (colorPoint.X - targetPoint.X);

                    // With the flag set, neighbouring stops bound the drag, and an index of -1
                    // means there is no neighbour on that side, so the track end (0 or 130) is the
                    // limit; without the flag only the track ends apply.
                    if (m_bMoveFlag == true)
                    {
                        if (iLeftBorder > -1)
                        {
                            // If the drag would bring this stop within 10 units of its left
                            // neighbour, it is pinned 16 units right of that neighbour instead, so
                            // two stops never overlap; for example, with the neighbour at 40, any
                            // target below 50 becomes 56.
                            if (colorPoint.X - targetPoint.X < Canvas.GetLeft(rbbtnColorBar[iLeftBorder]) + 10.0)
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar[iLeftBorder]) + 16.0;

                                if (dColorLenght < 0)
                                {
                                    dColorLenght = 0;
                                }
                            }
                        }
                        else
                        {
                            if (colorPoint.X - targetPoint.X < 0)
                            {
                                dColorLenght = 0;
                            }
                        }

                        if (iRightBorder > -1)
                        {
                            // Mirror of the left-hand rule: a target within 10 units of the right
                            // neighbour is pinned 16 units left of it, and the result is still
                            // capped at 130, the right end of the track.
                            if (colorPoint.X - targetPoint.X > Canvas.GetLeft(rbbtnColorBar[iRightBorder]) - 10.0)
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar[iRightBorder]) - 16.0;

                                if (dColorLenght > 130.0)
                                {
                                    dColorLenght = 130.0;
                                }
                            }
                        }
                        else
                        {
                            if (colorPoint.X - targetPoint.X > 130.0)
                            {
                                dColorLenght = 130.0;
                            }
                        }
                    }
                    else
                    {
                        if (colorPoint.X - targetPoint.X < 0)
                        {
                            dColorLenght = 0;
                        }
                        else
                        {
                            if (colorPoint.X - targetPoint.X > 130.0)
                            {
                                dColorLenght = 130.0;
                            }
                        }
                    }

                    // The gradient is redrawn before the stop is repositioned on every move, so
                    // the colour bar follows the drag continuously.
                    LineBrushSlider();
                    Canvas.SetLeft(ui, dColorLenght); //重新定位x軸軸位子
                }
            }
        }

    }
}
