/*
 * Handles the Quicksand color controls of Customize_Effect: a color picker, saturation and
 * brightness sliders, R/G/B entry boxes and six radio buttons that each pick one color slot. A
 * click or drag on the picker asks the per-effect picker for RGB from its current point and the
 * two slider values. It paints the checked slot's swatch, stores the bytes in that effect's
 * iColorRow arrays, and passes the triple on to the per-effect R/G/B controls and to
 * SetHSLParamsFromRGB. Edits in the R/G/B boxes run OnTextChanged_Quicksand, which keeps the last
 * triple whose HSL point fell inside the picker triangle and reverts to it otherwise. It then
 * writes that triple to the checked slot's iQuicksandColor array. Slider changes recompute RGB
 * only while the left button is held on that slider, tracked by paired down/up flags, and
 * m_bQuicksandColor is set by the picker and slider handlers before the text handler reads it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Serialization;
using System.Windows.Shapes;


namespace StrixKB
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Runs when the left button goes down on the Quicksand picker. lvEffect.SelectedIndex
        /// chooses the per-effect picker, settings and R/G/B controls. Exactly one slot is updated:
        /// the first checked RbtnQuicksand_Color button, in order 1 to 6. If none is checked, no
        /// swatch or iColorRow array changes, but the R/G/B controls and HSL values below are still
        /// updated.
        /// </summary>
        private void OnMouseLeftButtonDown_Quicksand(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // m_bUsingPicker stays true only until the steps below finish. m_bQuicksandColor
                // is left set, which later lets OnTextChanged_Quicksand write into the
                // iQuicksandColor slots.
                m_bUsingPicker = true;
                m_bQuicksandColor = true;

                Rectangle rect;
                Brush rgb;

                // The result's R, G and B go through Convert.ToByte below, which throws
                // OverflowException for anything outside 0 to 255. The catch at the end absorbs
                // that and skips every remaining step.
                ColorElements reslut = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Quicksand.Value, slider_Brighness_Quicksand.Value);

                if (RbtnQuicksand_Color1.IsChecked == true)
                {
                    // The swatch is the element named "Rect" in the radio button's template. The
                    // as cast gives null if that lookup finds no Rectangle, and setting Fill on
                    // null throws into the catch.
                    rect = RbtnQuicksand_Color1.Template.FindName("Rect", RbtnQuicksand_Color1) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    // The bytes are read back from the brush just assigned, so iColorRow1 gets
                    // exactly what Convert.ToByte produced. For example, a result of R 200, G 40,
                    // B 10 stores 200, 40, 10 at indices 0, 1 and 2.
                    m_settings[lvEffect.SelectedIndex].iColorRow1[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow1[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow1[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color2.IsChecked == true)
                {
                    // Slot 2 repeats the slot 1 steps against iColorRow2, and slots 3 to 6 below
                    // follow the same pattern with their own arrays.
                    rect = RbtnQuicksand_Color2.Template.FindName("Rect", RbtnQuicksand_Color2) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow2[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow2[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow2[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color3.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color3.Template.FindName("Rect", RbtnQuicksand_Color3) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow3[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow3[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow3[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color4.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color4.Template.FindName("Rect", RbtnQuicksand_Color4) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow4[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow4[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow4[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color5.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color5.Template.FindName("Rect", RbtnQuicksand_Color5) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow5[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow5[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow5[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color6.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color6.Template.FindName("Rect", RbtnQuicksand_Color6) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow6[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow6[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow6[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                // The per-effect R, G and B controls receive the same triple as Int32, matching
                // the swatch just painted.
                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(reslut.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(reslut.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(reslut.B));

                // SetHSLParamsFromRGB runs before m_bUsingPicker is cleared, so for the whole call
                // the picker still counts as in use.
                SetHSLParamsFromRGB(Convert.ToInt32(reslut.R), Convert.ToInt32(reslut.G), Convert.ToInt32(reslut.B));
                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                // Any exception, from a null swatch, an out-of-range byte or the index lookups,
                // ends here as a debug message. The flags and btnSave stay as they were at the
                // point of failure.
                OutputDebugString("[StrixKB][Customize_Effect][OnMouseLeftButtonDown_Quicksand] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Repeats the button-down handler on each mouse move, so dragging with the left button
        /// held keeps recoloring the checked slot. Moves without the left button return at once and
        /// change nothing, not even the two flags.
        /// </summary>
        private void OnPreviewMouseMove_Quicksand(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                    return;

                m_bUsingPicker = true;
                m_bQuicksandColor = true;

                Rectangle rect;
                Brush rgb;

                ColorElements reslut = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Quicksand.Value, slider_Brighness_Quicksand.Value);

                // The slot choice and iColorRow writes match OnMouseLeftButtonDown_Quicksand step
                // for step, so a click and a drag that end on the same point store the same
                // values.
                if (RbtnQuicksand_Color1.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color1.Template.FindName("Rect", RbtnQuicksand_Color1) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow1[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow1[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow1[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color2.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color2.Template.FindName("Rect", RbtnQuicksand_Color2) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow2[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow2[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow2[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color3.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color3.Template.FindName("Rect", RbtnQuicksand_Color3) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow3[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow3[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow3[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color4.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color4.Template.FindName("Rect", RbtnQuicksand_Color4) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow4[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow4[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow4[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color5.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color5.Template.FindName("Rect", RbtnQuicksand_Color5) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow5[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow5[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow5[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }
                else if (RbtnQuicksand_Color6.IsChecked == true)
                {
                    rect = RbtnQuicksand_Color6.Template.FindName("Rect", RbtnQuicksand_Color6) as Rectangle;
                    rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(reslut.R), Convert.ToByte(reslut.G), Convert.ToByte(reslut.B)));
                    rgb = rect.Fill;
                    m_settings[lvEffect.SelectedIndex].iColorRow6[0] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).R;
                    m_settings[lvEffect.SelectedIndex].iColorRow6[1] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).G;
                    m_settings[lvEffect.SelectedIndex].iColorRow6[2] = ((Color)rgb.GetValue(SolidColorBrush.ColorProperty)).B;
                }

                m_colorR[lvEffect.SelectedIndex].setValue(Convert.ToInt32(reslut.R));
                m_colorG[lvEffect.SelectedIndex].setValue(Convert.ToInt32(reslut.G));
                m_colorB[lvEffect.SelectedIndex].setValue(Convert.ToInt32(reslut.B));

                SetHSLParamsFromRGB(Convert.ToInt32(reslut.R), Convert.ToInt32(reslut.G), Convert.ToInt32(reslut.B));
                m_bUsingPicker = false;
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnPreviewMouseMove_Quicksand] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// The body is empty. Checking a radio button changes nothing by itself; the checked state
        /// is read only when one of the color handlers in this file runs.
        /// </summary>
        private void OnCheck_RadioButton_Quicksand(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// The body is empty, so this event causes no change here.
        /// </summary>
        private void OnClick_Quicksand(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Validates the R/G/B entry boxes after each text edit and keeps
        /// m_iLastColorR/G/B_Quicksand as the last accepted triple. When m_bQuicksandColor is set,
        /// that triple is written to the checked slot's iQuicksandColor0N array and painted on its
        /// swatch.
        /// </summary>
        private void OnTextChanged_Quicksand(System.Object Sender, TextChangedEventArgs e)
        {
            try
            {
                // GradientSlider runs before any early return, so it sees the values as typed even
                // when they are then rejected or reverted.
                GradientSlider();

                // While m_bSwitchRowColor is set, the edit is taken as is: no negative check, no
                // triangle check and no write to m_settings, only btnSave is enabled.
                if (m_bSwitchRowColor)
                {
                    btnSave.IsEnabled = true;
                    return;
                }

                // A negative value in any one box sends all three back to the last accepted
                // triple, so a valid channel is reverted too. The triangle test below then runs on
                // the restored values.
                if (ucColorR_Quicksand.getValue() < 0 || ucColorG_Quicksand.getValue() < 0 || ucColorB_Quicksand.getValue() < 0)
                {
                    ucColorR_Quicksand.setValue(m_iLastColorR_Quicksand);
                    ucColorG_Quicksand.setValue(m_iLastColorG_Quicksand);
                    ucColorB_Quicksand.setValue(m_iLastColorB_Quicksand);
                }

                // RGBtoHSL maps the triple to a Point on the picker, tested next against the
                // triangle's edges.
                Point point = ucColorPicker_Quicksand.RGBtoHSL(ucColorR_Quicksand.getValue(), ucColorG_Quicksand.getValue(), ucColorB_Quicksand.getValue());
                // X must lie between two rounded bounds that widen as Y grows, and Y must lie
                // between 0 and TriangleGrid.Height. At Y = 0 both bounds round to 47, so only X =
                // 47 passes. At Y = 10 they are round(41.22) = 41 and round(52.77) = 53.
                if (point.X >= Math.Round((81.4 - point.Y) / 1.732, 0) && point.X <= Math.Round((point.Y + 81.404) / 1.732, 0) && point.Y >= 0 && point.Y <= ucColorPicker_Quicksand.TriangleGrid.Height)
                {
                    // Inside the triangle, the typed triple becomes the new last accepted value.
                    m_iLastColorR_Quicksand = ucColorR_Quicksand.getValue();
                    m_iLastColorG_Quicksand = ucColorG_Quicksand.getValue();
                    m_iLastColorB_Quicksand = ucColorB_Quicksand.getValue();
                }
                else
                {
                    // When a point outside the triangle arrives while the R box has
                    // bDoNotTriggerTextChange set, the handler returns with no revert, no
                    // m_settings write and btnSave untouched.
                    if (ucColorR_Quicksand.bDoNotTriggerTextChange == true)
                        return;

                    // Otherwise all three boxes return to the last accepted triple. That triple is
                    // also what the slot write below uses, so a rejected triple never reaches
                    // m_settings.
                    ucColorR_Quicksand.setValue(m_iLastColorR_Quicksand);
                    ucColorG_Quicksand.setValue(m_iLastColorG_Quicksand);
                    ucColorB_Quicksand.setValue(m_iLastColorB_Quicksand);
                }

                // m_bQuicksandColor is set by the picker and slider handlers in this file and
                // cleared nowhere in it. Unless it is set, an edit here only updates the last
                // accepted values and btnSave.
                if (m_bQuicksandColor == true)
                {
                    // Slot choice uses the same first-checked order as the picker handlers, but
                    // the target is iQuicksandColor0N, not iColorRowN. If the swatch step throws,
                    // slot 1 has already stored its array while slots 2 to 6 store nothing,
                    // because their arrays are written after the swatch.
                    if (RbtnQuicksand_Color1.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor01[0] = m_iLastColorR_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor01[1] = m_iLastColorG_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor01[2] = m_iLastColorB_Quicksand;
                        Rectangle rect = RbtnQuicksand_Color1.Template.FindName("Rect", RbtnQuicksand_Color1) as Rectangle;
                        rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                    }
                    else if (RbtnQuicksand_Color2.IsChecked == true)
                    {
                        Rectangle rect = RbtnQuicksand_Color2.Template.FindName("Rect", RbtnQuicksand_Color2) as Rectangle;
                        rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor02[0] = m_iLastColorR_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor02[1] = m_iLastColorG_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor02[2] = m_iLastColorB_Quicksand;
                    }
                    else if (RbtnQuicksand_Color3.IsChecked == true)
                    {
                        Rectangle rect = RbtnQuicksand_Color3.Template.FindName("Rect", RbtnQuicksand_Color3) as Rectangle;
                        rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor03[0] = m_iLastColorR_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor03[1] = m_iLastColorG_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor03[2] = m_iLastColorB_Quicksand;
                    }
                    else if (RbtnQuicksand_Color4.IsChecked == true)
                    {
                        Rectangle rect = RbtnQuicksand_Color4.Template.FindName("Rect", RbtnQuicksand_Color4) as Rectangle;
                        rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor04[0] = m_iLastColorR_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor04[1] = m_iLastColorG_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor04[2] = m_iLastColorB_Quicksand;
                    }
                    else if (RbtnQuicksand_Color5.IsChecked == true)
                    {
                        Rectangle rect = RbtnQuicksand_Color5.Template.FindName("Rect", RbtnQuicksand_Color5) as Rectangle;
                        rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor05[0] = m_iLastColorR_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor05[1] = m_iLastColorG_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor05[2] = m_iLastColorB_Quicksand;
                    }
                    else if (RbtnQuicksand_Color6.IsChecked == true)
                    {
                        Rectangle rect = RbtnQuicksand_Color6.Template.FindName("Rect", RbtnQuicksand_Color6) as Rectangle;
                        rect.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_iLastColorR_Quicksand), Convert.ToByte(m_iLastColorG_Quicksand), Convert.ToByte(m_iLastColorB_Quicksand)));
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor06[0] = m_iLastColorR_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor06[1] = m_iLastColorG_Quicksand;
                        m_settings[lvEffect.SelectedIndex].iQuicksandColor06[2] = m_iLastColorB_Quicksand;
                    }
                }
                btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnTextChanged_Quicksand] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Uses the Preview event so the flag is already set when a click on the slider changes its
        /// Value. The ValueChanged handler recomputes RGB only while this flag is true.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Quicksand(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Quicksand = true;
        }
        /// <summary>
        /// Ends the window in which saturation changes recompute RGB.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp_Quicksand(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Quicksand = false;
        }
        /// <summary>
        /// Every value change clears m_bColorPicker on the shared Lighting instance and sets
        /// m_bQuicksandColor. RGB is recomputed only while the button flag is set. Hue comes from
        /// ucColorH_Quicksand's text; if that does not parse as a double, the handler returns with
        /// RGB unchanged.
        /// </summary>
        private void slider_Saturation_Quicksand_ValueChanged(System.Object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            m_bQuicksandColor = true;

            if (m_sliderS_LMouseDown_Quicksand)
            {
                double _hue;
                if (!double.TryParse(ucColorH_Quicksand.tbColor.Text, out _hue))
                {
                    return;
                }
                // SetRGBParamsFromHSL takes the parsed hue with both current slider values.
                // TbQuicksandHue shows the hue rounded by Convert.ToInt32, which rounds halves to
                // even, so 120.5 shows as 120 and 121.5 as 122.
                SetRGBParamsFromHSL(_hue, slider_Saturation_Quicksand.Value, slider_Brighness_Quicksand.Value);
                int temp = Convert.ToInt32(_hue);
                TbQuicksandHue.Text = Convert.ToString(temp);
                // Equal R, G and B is a gray with no hue, so the picker is disabled for it and
                // enabled again once the channels differ.
                if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                    ucColorPicker_Quicksand.IsEnabled = false;
                else
                    ucColorPicker_Quicksand.IsEnabled = true;
            }
        }

        /// <summary>
        /// Same drag flag pattern as the saturation slider, here gating brightness changes.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Quicksand(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Quicksand = true;
        }
        private void slider_B_PreviewMouseLeftButtonUp_Quicksand(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Quicksand = false;
        }
        /// <summary>
        /// Follows the saturation handler step for step; only the enabling of controls afterwards
        /// differs.
        /// </summary>
        private void slider_Brighness_Quicksand_ValueChanged(System.Object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            m_bQuicksandColor = true;

            if (m_sliderB_LMouseDown_Quicksand)
            {
                double _hue;
                if (!double.TryParse(ucColorH_Quicksand.tbColor.Text, out _hue))
                {
                    return;
                }
                SetRGBParamsFromHSL(_hue, slider_Saturation_Quicksand.Value, slider_Brighness_Quicksand.Value);
                int temp = Convert.ToInt32(_hue);
                TbQuicksandHue.Text = Convert.ToString(temp);
                // Pure white or pure black disables both the saturation slider and the picker, and
                // any other gray disables only the picker. For example, 128, 128, 128 keeps
                // saturation enabled but disables the picker, and 0, 0, 0 disables both.
                if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255) || (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
                {
                    slider_Saturation_Quicksand.IsEnabled = false;
                    ucColorPicker_Quicksand.IsEnabled = false;
                }
                else
                {
                    slider_Saturation_Quicksand.IsEnabled = true;
                    if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() && ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
                        ucColorPicker_Quicksand.IsEnabled = false;
                    else
                        ucColorPicker_Quicksand.IsEnabled = true;
                }
            }
        }
    }
}
