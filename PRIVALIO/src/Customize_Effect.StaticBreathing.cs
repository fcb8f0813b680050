/*
 * Keeps the color controls of the Static and Breathing lighting panels in step: the RGB fields,
 * the HSL fields, the hue text, the saturation and brightness sliders and the triangle color
 * picker. It also stores the chosen color in the per-effect settings. Picker mouse handlers
 * compute RGB from the picker and slider values, push it into the R/G/B controls and m_settings,
 * then refresh HSL through SetHSLParamsFromRGB. Slider handlers go the other way through
 * SetRGBParamsFromHSL. The flags m_bUsingPicker and bDoNotTriggerTextChange stop the text-changed
 * handlers from reverting values during these updates, and every array access uses
 * lvEffect.SelectedIndex.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Shell;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace PRIVALIO
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
		/// <summary>
		/// Turns an RGB triple into HSL with the active panel's picker, then writes H, S and L into
		/// their fields, S and L into that panel's two sliders, and the rounded hue into the hue
		/// text. The panel is chosen by matching the selected list item against localized names, so
		/// an item whose text contains more than one of those names updates more than one panel
		/// with the same h, s and l.
		/// </summary>
		private void SetHSLParamsFromRGB(int nR, int nG, int nB)
        {
            try
            {
                double h = 0;
                double s = 0;
                double l = 0;

                // Contains is a substring test against the name for the current m_iLanguageCode,
                // so it relies on the list item's string form holding the localized effect name.
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                {
                    // Only the R control carries the guard flag, and the text-changed handlers
                    // read only that control's flag; it stays true until this block's last line,
                    // so the handlers do not restore the last accepted color while these fields
                    // are being rewritten.
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorPicker_Static.RGBtoHSL(nR, nG, nB, ref h, ref s, ref l);
                    
                    ucColorH_Static.setValue(h);
                    ucColorS_Static.setValue(s);
                    ucColorL_Static.setValue(l);

                    // Assigning the sliders still raises their ValueChanged handlers, which set
                    // m_bStaticColor (or m_bBreathingColor) but skip the RGB recomputation unless
                    // that slider's left-button flag is set.
                    slider_S.Value = s;
                    slider_B.Value = l;

                    // Convert.ToInt32 rounds halves to the even integer, so a hue of 120.5 shows
                    // as 120 and 121.5 as 122.
                    int iHue = Convert.ToInt32(h);
                    TbStaticHue.Text = Convert.ToString(iHue);
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                }
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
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
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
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
                // If no list item is selected, SelectedValue is null and ToString throws; the
                // exception is only logged, so any panel already updated keeps its new values and
                // the guard flag of the failing panel may remain true.
                OutputDebugString("[PRIVALIO][SetHSLParamsFromRGB] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Inverse of SetHSLParamsFromRGB: the active panel's picker turns H, S and L into RGB
        /// components, which go into the R/G/B fields, while the given H, S and L are copied into
        /// the HSL fields unchanged. It does not touch the sliders, because its callers already
        /// read their values from them, and it writes nothing to m_settings itself.
        /// </summary>
        private void SetRGBParamsFromHSL(double dH, double dS, double dL)
        {
            try
            {
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                {
                    ColorElements colorElements = ucColorPicker_Static.HSLtoRGB(dH, dS, dL);
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    // Components are truncated to int by Convert.ToInt32 with half-to-even
                    // rounding, so a computed 127.5 becomes 128 and 126.5 becomes 126.
                    ucColorR_Static.setValue(Convert.ToInt32(colorElements.R));
                    ucColorG_Static.setValue(Convert.ToInt32(colorElements.G));
                    ucColorB_Static.setValue(Convert.ToInt32(colorElements.B));

                    ucColorH_Static.setValue(dH);
                    ucColorS_Static.setValue(dS);
                    ucColorL_Static.setValue(dL);

                    int iHue = Convert.ToInt32(dH);
                    TbStaticHue.Text = Convert.ToString(iHue);
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                }
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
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
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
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
                // A null SelectedValue or a failing conversion ends the update here and is only
                // logged, leaving the fields partly rewritten.
                OutputDebugString("[PRIVALIO][SetRGBParamsFromHSL] Exception: " + ex.Message.ToString());
            }
        }

        #region Static Mode
        /// <summary>
        /// A press on the Static picker: the selected effect's picker converts the current
        /// saturation and brightness slider values into RGB. That color goes into the R/G/B
        /// controls and the effect's iColor, SetMultiStaticColor is called, and the HSL fields are
        /// refreshed from the same RGB.
        /// </summary>
        private void OnMouseLeftButtonDown_Static(object sender, MouseButtonEventArgs e)
        {
            try
            {
                GradientSlider();
                // While this flag is true, OnTextChanged_Static skips its range check and does not
                // update the last accepted color, which is why this handler writes iColor itself
                // below.
                m_bUsingPicker = true;
                // The per-effect arrays m_colorPicker, m_colorR, m_colorG, m_colorB and m_settings
                // are all indexed by the list's selected index, so each needs an entry for every
                // list item; with no selection the index is -1 and the access throws.
                ColorElements colorElements = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_S.Value, slider_B.Value);

                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.B));

                m_settings[lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(colorElements.R);
                m_settings[lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(colorElements.G);
                m_settings[lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(colorElements.B);

                SetMultiStaticColor();
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));

                // If anything above throws, the catch block logs it without clearing
                // m_bUsingPicker, so the text-changed check stays off until a later picker event
                // resets it.
                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Customize_Effect][OnMouseLeftButtonDown_Static] Exception: " + ex.Message.ToString());
            }
        }
       
        /// <summary>
        /// Same update as the mouse-down handler, repeated on every move while the left button is
        /// held, so dragging across the picker changes the color continuously; unlike the press, it
        /// does not call GradientSlider.
        /// </summary>
        private void OnPreviewMouseMove_Static(object sender, MouseEventArgs e)
        {
            try
            {
                // Plain hovering without the left button reaches this handler too and must not
                // change the color.
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;

                m_bUsingPicker = true;

                ColorElements colorElements = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_S.Value, slider_B.Value);

                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.B));

                m_settings[lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(colorElements.R);
                m_settings[lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(colorElements.G);
                m_settings[lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(colorElements.B);

                SetMultiStaticColor();
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));

                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Customize_Effect][OnPreviewMouseMove_Static] Exception: " + ex.Message.ToString());
            }
        }

        private void OnClick_Static(object sender, EventArgs e)
        {

        }       
       
        /// <summary>
        /// Validates a change of the Static R/G/B text. Outside picker updates it restores the last
        /// accepted color when a component is negative or maps outside the picker's triangle, and
        /// remembers the color when it fits. The remembered color, not the raw fields, is what
        /// reaches m_settings.
        /// </summary>
        private void OnTextChanged_Static(object Sender, TextChangedEventArgs e)
        {
            try
            {
               
                GradientSlider();

                if (!m_bUsingPicker)
                {
                    // A negative component is replaced by the last accepted color before the
                    // triangle test below.
                    if (ucColorR_Static.getValue() < 0 || ucColorG_Static.getValue() < 0 || ucColorB_Static.getValue() < 0)
                    {
                        ucColorR_Static.setValue(m_iLastColorR_Static);
                        ucColorG_Static.setValue(m_iLastColorG_Static);
                        ucColorB_Static.setValue(m_iLastColorB_Static);
                    }
	
					// RGBtoHSL here returns a point on the picker; only its Y is compared, against
					// the triangle grid's height, so a point lower than the grid is rejected.
					// Unlike the Breathing handler, no lower bound of 0 is checked here.
					if (ucColorPicker_Static.RGBtoHSL(ucColorR_Static.getValue(), ucColorG_Static.getValue(), ucColorB_Static.getValue()).Y <= ucColorPicker_Static.TriangleGrid.Height) {						
						
						m_iLastColorR_Static = ucColorR_Static.getValue();
                        m_iLastColorG_Static = ucColorG_Static.getValue();
                        m_iLastColorB_Static = ucColorB_Static.getValue();
					}
					else {                        
                        // When the change came from SetHSLParamsFromRGB or SetRGBParamsFromHSL,
                        // the handler leaves without reverting, and so also skips the settings
                        // write, SetMultiStaticColor and the Save button below.
                        if (ucColorR_Static.bDoNotTriggerTextChange == true)
                            return;
						
						ucColorR_Static.setValue(m_iLastColorR_Static);
                        ucColorG_Static.setValue(m_iLastColorG_Static);
                        ucColorB_Static.setValue(m_iLastColorB_Static);
					}
                } //if (!m_bUsingPicker)

                // m_bStaticColor is set by the Static slider handlers. Because the last-accepted
                // fields are not updated during picker updates, this write then repeats the
                // previous color, and the picker handlers store the new one themselves.
                if (m_bStaticColor == true)
                {
                    m_settings[lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(m_iLastColorR_Static);
                    m_settings[lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(m_iLastColorG_Static);
                    m_settings[lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(m_iLastColorB_Static);
                }

                // Runs on every accepted or reverted change, whether or not the settings were
                // written above.
                SetMultiStaticColor();
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Customize_Effect][OnTextChanged_Static] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Releasing the button ends a user drag, after which slider value changes no longer
        /// recompute RGB.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp(Object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = false;
        }

        /// <summary>
        /// The Preview event fires before the slider handles the press, so the flag is already true
        /// for the first ValueChanged of the drag.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = true;
        }

        /// <summary>
        /// Every change, including ones set in code by SetHSLParamsFromRGB, clears the picker flag
        /// of the Lighting instance and marks the static color as edited. RGB is recomputed only
        /// while the user holds the slider.
        /// </summary>
        private void slider_S_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            m_bStaticColor = true;

            if (m_sliderS_LMouseDown)
            {
                double dH;
                // The hue is read back from the H field's text; if it cannot be parsed, nothing is
                // recomputed, though the two flags above stay set.
                if (!double.TryParse(ucColorH_Static.tbColor.Text, out dH))
                    return;
                SetRGBParamsFromHSL(dH, slider_S.Value, slider_B.Value);

                int iHue = Convert.ToInt32(dH);
                TbStaticHue.Text = Convert.ToString(iHue);

                // Equal components, such as (128, 128, 128), are a gray with no hue to pick, so
                // the triangle picker is disabled and its marker hidden until saturation makes the
                // components differ again.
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

        /// <summary>
        /// Brightness drag: the same recomputation as the saturation slider, plus a check of the
        /// two extremes.
        /// </summary>
        private void slider_B_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            m_bStaticColor = true;

            if (m_sliderB_LMouseDown)
            {
                double dH;
                if (!double.TryParse(ucColorH_Static.tbColor.Text, out dH))
                    return;
                SetRGBParamsFromHSL(dH, slider_S.Value, slider_B.Value);

                int iHue = Convert.ToInt32(dH);
                TbStaticHue.Text = Convert.ToString(iHue);

                // At pure white (255, 255, 255) or pure black (0, 0, 0), the saturation slider is
                // disabled along with the picker. Any other result re-enables saturation and then
                // applies the same gray test as the saturation handler.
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

        /// <summary>
        /// Maps the checked Static brightness radio button to the effect's byteBrightness: 0 for
        /// the first button, the Brightness_ constants for the rest. The tests run in order, so if
        /// several were checked, the last one's value would remain.
        /// </summary>
        private void StaticBrightness_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;

            if (RBtnStaticBrightness_0.IsChecked == true)
                m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
            if (RBtnStaticBrightness_25.IsChecked == true)
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            if (RBtnStaticBrightness_50.IsChecked == true)
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            if (RBtnStaticBrightness_75.IsChecked == true)
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            if (RBtnStaticBrightness_100.IsChecked == true)
                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
        }
        #endregion

        #region Breathing Mode
        /// <summary>
        /// A press on the Breathing picker, converting the saturation and brightness slider values
        /// to RGB. Besides filling the R/G/B controls and iColor, it sets m_bBreathingColor so that
        /// OnTextChanged_Breathing writes the color into the breathing slot chosen by the mode
        /// radios.
        /// </summary>
        private void OnMouseLeftButtonDown_Breathing(object sender, MouseButtonEventArgs e)
        {
            try
            {
                m_bUsingPicker = true;
                m_bBreathingColor = true;

                ColorElements colorElements = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.B));

                m_settings[lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(colorElements.R);
                m_settings[lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(colorElements.G);
                m_settings[lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(colorElements.B);

                // No GradientSlider or SetMultiStaticColor call here, unlike the Static handlers;
                // the HSL fields are refreshed straight from the new RGB.
                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));

                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Customize_Effect][OnMouseLeftButtonDown_Breathing] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Drag counterpart of the Breathing mouse-down handler, active only while the left button
        /// is held.
        /// </summary>
        private void OnPreviewMouseMove_Breathing(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;

                m_bUsingPicker = true;
                m_bBreathingColor = true;

                ColorElements colorElements = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.B));

                m_settings[lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(colorElements.R);
                m_settings[lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(colorElements.G);
                m_settings[lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(colorElements.B);

                SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));

                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Customize_Effect][OnPreviewMouseMove_Breathing] Exception: " + ex.Message.ToString());
            }
        }

        private void OnClick_Breathing(object sender, EventArgs e)
        {

        }
          
        /// <summary>
        /// Validates a change of the Breathing R/G/B text and, once a breathing color has been
        /// chosen, stores the accepted color in the slot picked by the Single or Double radios and
        /// paints that radio's swatch. Unlike the Static handler, the triangle check runs during
        /// picker updates too, since m_bUsingPicker is not read here.
        /// </summary>
        private void OnTextChanged_Breathing(object Sender, TextChangedEventArgs e)
        {
            try
            {
                // This is the only way the handler enables Save on the early-return path below,
                // where the line after the check is never reached.
                if (m_bLoadProfile)
                    btnSave.IsEnabled = true;

                GradientSlider();

                if (ucColorR_Breathing.getValue() < 0 || ucColorG_Breathing.getValue() < 0 || ucColorB_Breathing.getValue() < 0)
                {
                    ucColorR_Breathing.setValue(m_iLastColorR_Breathing);
                    ucColorG_Breathing.setValue(m_iLastColorG_Breathing);
                    ucColorB_Breathing.setValue(m_iLastColorB_Breathing);
                }

                Point Pt_RGBtoHSL = ucColorPicker_Breathing.RGBtoHSL(ucColorR_Breathing.getValue(), ucColorG_Breathing.getValue(), ucColorB_Breathing.getValue());
                // A point is accepted only if its Y lies within 0 and the triangle grid's height;
                // the color is then remembered as the last accepted one.
                if (Pt_RGBtoHSL.Y >= 0 && Pt_RGBtoHSL.Y <= ucColorPicker_Breathing.TriangleGrid.Height)
                {
                    
                    m_iLastColorR_Breathing = ucColorR_Breathing.getValue();
                    m_iLastColorG_Breathing = ucColorG_Breathing.getValue();
                    m_iLastColorB_Breathing = ucColorB_Breathing.getValue();
                }
                else
                {
                    // Programmatic rewrites from the HSL helpers leave here, skipping the Save
                    // button and the slot writes below.
                    if (ucColorR_Breathing.bDoNotTriggerTextChange == true)
                        return;
                    
                    ucColorR_Breathing.setValue(m_iLastColorR_Breathing);
                    ucColorG_Breathing.setValue(m_iLastColorG_Breathing);
                    ucColorB_Breathing.setValue(m_iLastColorB_Breathing);
                }

                btnSave.IsEnabled = true;

                // Random mode checks neither Single nor Double, so in that mode nothing is stored
                // or painted, even with this flag set.
                if (m_bBreathingColor == true)
                {
                    Rectangle objR;
                    Rectangle objG;
                    Rectangle objB;
                    
                    if (RbtnSingle_Breathing.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].BreathingColor_Single[0] = m_iLastColorR_Breathing;
                        m_settings[lvEffect.SelectedIndex].BreathingColor_Single[1] = m_iLastColorG_Breathing;
                        m_settings[lvEffect.SelectedIndex].BreathingColor_Single[2] = m_iLastColorB_Breathing;

                        // FindName searches the applied control template for an element named
                        // Rect; if the template has not been applied, it returns null, and setting
                        // Fill throws into the catch block.
                        objR = RbtnSingleColor_Breathing.Template.FindName("Rect", RbtnSingleColor_Breathing) as Rectangle;
                        // Convert.ToByte throws OverflowException for values outside 0 to 255; the
                        // catch block only logs it.
                        objR.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Breathing), Convert.ToByte(m_iLastColorG_Breathing), Convert.ToByte(m_iLastColorB_Breathing)));
                    }
                    
                    if (RbtnDouble_Breathing.IsChecked == true)
                    {
                        // In Double mode, only the color slot whose radio is checked takes the
                        // color, so the first and second breathing colors are edited one at a
                        // time.
                        if (RbtnDoubleColor01_Breathing.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[0] = m_iLastColorR_Breathing;
                            m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[1] = m_iLastColorG_Breathing;
                            m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[2] = m_iLastColorB_Breathing;

                            objG = RbtnDoubleColor01_Breathing.Template.FindName("Rect", RbtnDoubleColor01_Breathing) as Rectangle;
                            objG.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Breathing), Convert.ToByte(m_iLastColorG_Breathing), Convert.ToByte(m_iLastColorB_Breathing)));
                        }
                        else if (RbtnDoubleColor02_Breathing.IsChecked == true)
                        {
                            m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[0] = m_iLastColorR_Breathing;
                            m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[1] = m_iLastColorG_Breathing;
                            m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[2] = m_iLastColorB_Breathing;

                            objB = RbtnDoubleColor02_Breathing.Template.FindName("Rect", RbtnDoubleColor02_Breathing) as Rectangle;
                            objB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Breathing), Convert.ToByte(m_iLastColorG_Breathing), Convert.ToByte(m_iLastColorB_Breathing)));
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Errors here are only logged, so a failure after the validation keeps the fields
                // as rewritten but may leave the settings slot or swatch unchanged.
                OutputDebugString("[PRIVALIO][Lighting][OnTextChanged_Breathing] Exception: " + ex.Message.ToString());
            }
        }
       
        /// <summary>
        /// Start of a user drag on the Breathing saturation slider; the Preview event is raised
        /// before the slider reacts.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Breathing(Object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = true;
        }

        /// <summary>
        /// End of the drag, after which value changes no longer recompute RGB.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp_Breathing(Object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = false;
        }

        /// <summary>
        /// Breathing counterpart of slider_S_ValueChanged: it always flags the breathing color as
        /// edited and, only during a user drag, rebuilds RGB from the hue text and both Breathing
        /// sliders.
        /// </summary>
        private void slider_Saturation_Breathing_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            m_bBreathingColor = true;

            if (m_sliderS_LMouseDown_Breathing)
            {
                double dH;
                // An unparsable hue text stops the recomputation, but the flags set above remain.
                if (!double.TryParse(ucColorH_Breathing.tbColor.Text, out dH))
                    return;
                SetRGBParamsFromHSL(dH, slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);

                int iHue = Convert.ToInt32(dH);
                TbBreathingHue.Text = Convert.ToString(iHue);

                // Equal R, G and B mean a gray with no hue, so the picker is disabled and its
                // marker hidden.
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

        /// <summary>
        /// Start of a user drag on the Breathing brightness slider.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Breathing(Object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = true;
        }

        /// <summary>
        /// End of that drag.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonUp_Breathing(Object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = false;
        }

        /// <summary>
        /// Breathing counterpart of slider_B_ValueChanged: after recomputing RGB during a drag, it
        /// disables the saturation slider and picker at pure white or black, and otherwise applies
        /// the gray test.
        /// </summary>
        private void slider_Brighness_Breathing_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            m_bBreathingColor = true;

            if (m_sliderB_LMouseDown_Breathing)
            {
                double dH;
                if (!double.TryParse(ucColorH_Breathing.tbColor.Text, out dH))
                    return;
                SetRGBParamsFromHSL(dH, slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);

                int iHue = Convert.ToInt32(dH);
                TbBreathingHue.Text = Convert.ToString(iHue);

                // Example: with brightness at an extreme that yields (0, 0, 0), the saturation
                // slider is disabled until brightness moves back into the range that gives any
                // other color.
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
        /// Applies the chosen Breathing color mode. Random sets iTypeRandom to 1 and greys out and
        /// disables the color controls. Double and Single set iTypeRandom to 0, store
        /// byteSingleDouble as 1 or 0, re-enable the controls, and check the first swatch radio so
        /// that later color edits land in that slot.
        /// </summary>
        private void BreathingColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = true;

            if (RbtnRandom_Breathing.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iTypeRandom = 1;

                // Unchecking RbtnSingle_Breathing here means the Single block below cannot also
                // run in the same call; the Double mode radio itself is not unchecked by this
                // block.
                RbtnDoubleColor01_Breathing.IsChecked = false;
                RbtnDoubleColor02_Breathing.IsChecked = false;
                RbtnSingle_Breathing.IsChecked = false;
                ucColorPicker_Breathing.IsEnabled = false;
                ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                slider_Brighness_Breathing.IsEnabled = false;
                slider_Saturation_Breathing.IsEnabled = false;

                // Gray text marks the hue and RGB fields as inactive in Random mode; the other two
                // modes restore LightGray.
                TbBreathingHue.Foreground = System.Windows.Media.Brushes.Gray;
                ucColorR_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
                ucColorG_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
                ucColorB_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
            }

            if (RbtnDouble_Breathing.IsChecked == true)
            {
                // Selecting the first swatch makes OnTextChanged_Breathing store edits into
                // BreathingColor_Double01 until the second swatch is chosen.
                RbtnDoubleColor01_Breathing.IsChecked = true;

                m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                m_settings[lvEffect.SelectedIndex].byteSingleDouble = 1;
                ucColorPicker_Breathing.IsEnabled = true;
                ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                slider_Brighness_Breathing.IsEnabled = true;
                slider_Saturation_Breathing.IsEnabled = true;

                TbBreathingHue.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorR_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorG_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorB_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
            }

            if (RbtnSingle_Breathing.IsChecked == true)
            {
                // Selecting the single swatch directs OnTextChanged_Breathing's writes into
                // BreathingColor_Single.
                RbtnSingleColor_Breathing.IsChecked = true;

                m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                m_settings[lvEffect.SelectedIndex].byteSingleDouble = 0;
                ucColorPicker_Breathing.IsEnabled = true;
                ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                slider_Brighness_Breathing.IsEnabled = true;
                slider_Saturation_Breathing.IsEnabled = true;

                TbBreathingHue.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorR_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorG_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
                ucColorB_Breathing.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
            }
        }
        #endregion
    }
}
