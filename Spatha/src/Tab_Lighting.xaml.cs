/*
 * Keeps the lighting tab's colour controls in step and stores lighting byte packets in the current
 * profile. The controls are RGB number boxes, HSL boxes, saturation and brightness sliders,
 * triangle colour pickers and preview swatches, for the static, breathing, reactive and
 * colour-cycle effects. Picker and slider events compute a colour, write it into the number boxes,
 * then go through SetHSLParamsFromRGB or SetRGBParamsFromHSL, which pick the effect's controls by
 * cbEffect.SelectedIndex. Flags stop these paths from feeding back into each other: the
 * m_bUsing...ColorPicker flags and bDoNotTriggerTextChange are raised while code writes the boxes,
 * and mouse-down flags let slider ValueChanged handlers act only during a drag. Many handlers also
 * enable BtnSave, and many wrap their work in a try/catch that only logs.
 */
using System;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Controls.Primitives;

using SPATHALib;

namespace Spatha
{
    /// <summary>
    /// Logica di interazione per Tab_Lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Files one lighting packet into the current profile's slot, using byteOut[1] as the zone
        /// selector: 0 fills Logo, ScrollWheel and SideButton, and 1, 2 and 3 fill one zone each.
        /// Any other selector stores nothing. In each stored array, byte 0 becomes the zone number
        /// (1, 2 or 3) and byte 1 takes the value of byte 2. Example: {x, 0, 5, ...} gives Logo {1,
        /// 5, 5, ...}, ScrollWheel {2, 5, 5, ...} and SideButton {3, 5, 5, ...}.
        /// </summary>
        private void save_profile(byte[] byteOut)
        {
            // The all-zones case clones byteOut once per zone, so each zone gets its own array and
            // the byte 0 and byte 1 rewrites of one zone do not touch the others.
            if (byteOut[1] == 0) //save all LED 's data
            {
                //Logo
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_Logo = (byte[])byteOut.Clone();
                // Byte 0 is overwritten with the zone number, so whatever byteOut held there is
                // not kept in the stored copy.
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_Logo[0] = (byte)0x01;
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_Logo[1] = byteOut[2];

                //ScrollWheel
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_ScrollWheel = (byte[])byteOut.Clone();
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_ScrollWheel[0] = (byte)0x02;
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_ScrollWheel[1] = byteOut[2];

                //SideButton
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_SideButton = (byte[])byteOut.Clone();
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_SideButton[0] = (byte)0x03;
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_SideButton[1] = byteOut[2];
            }
            else if (byteOut[1] == 1)
            {
                // This single-zone case stores byteOut itself rather than a clone, so writing
                // bytes 0 and 1 below also changes the caller's array. Byte 2 is read after byte 0
                // is written, which is harmless because byte 2 is never written.
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_Logo = byteOut;
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_Logo[0] = (byte)0x01;
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_Logo[1] = byteOut[2];
            }
            else if (byteOut[1] == 2)
            {
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_ScrollWheel = byteOut;
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_ScrollWheel[0] = (byte)0x02;
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_ScrollWheel[1] = byteOut[2];
            }
            else if (byteOut[1] == 3)
            {
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_SideButton = byteOut;
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_SideButton[0] = (byte)0x03;
                MainPage.getInstance().profile_info[MainPage.getInstance().profile].byteLightingInfo_SideButton[1] = byteOut[2];
            }
        }

        /// <summary>
        /// Converts an RGB colour (each 0 to 255) to HSL and writes it into the controls of the
        /// effect selected in cbEffect: index 0 for static, 1 for breathing, 4 for reactive. Other
        /// indexes change nothing, but GradientSlider still runs.
        /// </summary>
        private void SetHSLParamsFromRGB(int nR, int nG, int nB)
        {
            try
            {
                // dH, dS and dL are filled by RGBtoHSL through its ref parameters; the zeros only
                // satisfy definite assignment.
                double dH = 0,
                                dS = 0,
                                dL = 0;
                int iHue = 0;
                switch (cbEffect.SelectedIndex)
                {
                    case 0:
                        // Raised while the boxes are rewritten so that the number-box TextChanged
                        // handler, which reads this flag on the R box, does not revert the colour
                        // when it falls outside its triangle test.
                        UcStaticColorR.bDoNotTriggerTextChange = true;
                        //state color
                        UcStaticColorPicker.RGBtoHSL(System.Convert.ToDouble(nR), System.Convert.ToDouble(nG), System.Convert.ToDouble(nB), ref dH, ref dS, ref dL);
                        ucColorH_Static.setValue(dH);
                        ucColorS_Static.setValue(dS);
                        ucColorL_Static.setValue(dL);
                        // Unlike SetRGBParamsFromHSL, this path also moves the saturation and
                        // brightness sliders. Their ValueChanged handlers ignore the change unless
                        // a mouse drag flag is set.
                        slider_S.Value = dS;
                        slider_B.Value = dL;
                        // Convert.ToInt32 rounds half to even, so a hue of 120.5 shows as 120 and
                        // 121.5 as 122 in the hue text and on the wheel slider.
                        iHue = System.Convert.ToInt32(dH);
                        TbStaticHue.Text = System.Convert.ToString(iHue);
                        UcStaticColorPicker.ColorWheelSlider.Value = System.Convert.ToDouble(iHue);
                        // Convert.ToByte throws OverflowException for values outside 0 to 255.
                        // That exception is caught below, and any step after it, including
                        // clearing the flag, is skipped.
                        StaticSetColor(System.Convert.ToByte(nR), System.Convert.ToByte(nG), System.Convert.ToByte(nB));
                        UcStaticColorR.bDoNotTriggerTextChange = false;
                        break;
                    case 1:
                        UcBreathingColorR.bDoNotTriggerTextChange = true;
                        UcBreathingColorPicker.RGBtoHSL(System.Convert.ToDouble(nR), System.Convert.ToDouble(nG), System.Convert.ToDouble(nB), ref dH, ref dS, ref dL);
                        ucColorH_Breathing.setValue(dH);
                        ucColorS_Breathing.setValue(dS);
                        ucColorL_Breathing.setValue(dL);
                        slider_S_Breathing.Value = dS;
                        slider_B_Breathing.Value = dL;
                        iHue = System.Convert.ToInt32(dH);
                        TbBreathingHue.Text = System.Convert.ToString(iHue);
                        UcBreathingColorPicker.ColorWheelSlider.Value = System.Convert.ToDouble(iHue);
                        BreathingSetColor(System.Convert.ToByte(nR), System.Convert.ToByte(nG), System.Convert.ToByte(nB));
                        UcBreathingColorR.bDoNotTriggerTextChange = false;
                        break;
                    case 4:
                        UcReactiveColorR.bDoNotTriggerTextChange = true;
                        UcReactiveColorPicker.RGBtoHSL(System.Convert.ToDouble(nR), System.Convert.ToDouble(nG), System.Convert.ToDouble(nB), ref dH, ref dS, ref dL);
                        ucColorH_Reactive.setValue(dH);
                        ucColorS_Reactive.setValue(dS);
                        ucColorL_Reactive.setValue(dL);
                        slider_S_Reactive.Value = dS;
                        slider_B_Reactive.Value = dL;
                        iHue = System.Convert.ToInt32(dH);
                        TbReactiveHue.Text = System.Convert.ToString(iHue);
                        UcReactiveColorPicker.ColorWheelSlider.Value = System.Convert.ToDouble(iHue);
                        ReactiveSetColor(System.Convert.ToByte(nR), System.Convert.ToByte(nG), System.Convert.ToByte(nB));
                        UcReactiveColorR.bDoNotTriggerTextChange = false;
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                    case 7:
                        break;
                    case 8:
                        break;
                    case 9:
                        break;
                    default:
                        break;
                }
                // Runs for every effect index, including those the switch leaves alone.
                GradientSlider();
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the debugger output; the caller never learns that
                // the update stopped part way.
                OutputDebugString("[Strix][SetHSLParamsFromRGB] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// The reverse of SetHSLParamsFromRGB: turns hue, saturation and lightness into RGB with
        /// the effect's picker, then writes the RGB boxes, the HSL boxes, the hue text and the
        /// preview for the effect chosen by cbEffect.SelectedIndex. It does not move the sliders or
        /// the colour wheel slider, which is why the slider handlers can call it mid-drag without
        /// re-entering themselves.
        /// </summary>
        private void SetRGBParamsFromHSL(double dH, double dS, double dL)
        {
            try
            {
                int iHue = 0;
                switch (cbEffect.SelectedIndex)
                {
                    case 0:
                        ColorElements ObjectsColorS = UcStaticColorPicker.HSLtoRGB(dH, dS, dL);
                        // Raised after HSLtoRGB and before the boxes are written, so the
                        // TextChanged triggered by each setValue sees the flag and does not revert
                        // the computed colour.
                        UcStaticColorR.bDoNotTriggerTextChange = true;
                        UcStaticColorR.setValue(System.Convert.ToInt32(ObjectsColorS.R));
                        UcStaticColorG.setValue(System.Convert.ToInt32(ObjectsColorS.G));
                        UcStaticColorB.setValue(System.Convert.ToInt32(ObjectsColorS.B));
                        ucColorH_Static.setValue(dH);
                        ucColorS_Static.setValue(dS);
                        ucColorL_Static.setValue(dL);
                        iHue = System.Convert.ToInt32(dH);
                        TbStaticHue.Text = System.Convert.ToString(iHue);
                        // Components from HSLtoRGB must fit in a byte here; an out-of-range value
                        // throws, and the exception is caught and logged below.
                        StaticSetColor(System.Convert.ToByte(ObjectsColorS.R), System.Convert.ToByte(ObjectsColorS.G), System.Convert.ToByte(ObjectsColorS.B));
                        UcStaticColorR.bDoNotTriggerTextChange = false;
                        break;
                    case 1:
                        ColorElements ObjectsColorB = UcBreathingColorPicker.HSLtoRGB(dH, dS, dL);
                        UcBreathingColorR.bDoNotTriggerTextChange = true;
                        UcBreathingColorR.setValue(System.Convert.ToInt32(ObjectsColorB.R));
                        UcBreathingColorG.setValue(System.Convert.ToInt32(ObjectsColorB.G));
                        UcBreathingColorB.setValue(System.Convert.ToInt32(ObjectsColorB.B));
                        ucColorH_Breathing.setValue(dH);
                        ucColorS_Breathing.setValue(dS);
                        ucColorL_Breathing.setValue(dL);
                        iHue = System.Convert.ToInt32(dH);
                        TbBreathingHue.Text = System.Convert.ToString(iHue);
                        BreathingSetColor(System.Convert.ToByte(ObjectsColorB.R), System.Convert.ToByte(ObjectsColorB.G), System.Convert.ToByte(ObjectsColorB.B));
                        UcBreathingColorR.bDoNotTriggerTextChange = false;
                        break;
                    case 4:
                        ColorElements ObjectsColorR = UcReactiveColorPicker.HSLtoRGB(dH, dS, dL);
                        UcReactiveColorR.bDoNotTriggerTextChange = true;
                        UcReactiveColorR.setValue(System.Convert.ToInt32(ObjectsColorR.R));
                        UcReactiveColorG.setValue(System.Convert.ToInt32(ObjectsColorR.G));
                        UcReactiveColorB.setValue(System.Convert.ToInt32(ObjectsColorR.B));
                        ucColorH_Reactive.setValue(dH);
                        ucColorS_Reactive.setValue(dS);
                        ucColorL_Reactive.setValue(dL);
                        iHue = System.Convert.ToInt32(dH);
                        TbReactiveHue.Text = System.Convert.ToString(iHue);
                        ReactiveSetColor(System.Convert.ToByte(ObjectsColorR.R), System.Convert.ToByte(ObjectsColorR.G), System.Convert.ToByte(ObjectsColorR.B));
                        UcReactiveColorR.bDoNotTriggerTextChange = false;
                        break;
                    case 5:
                        break;
                    case 6:
                        break;
                    case 7:
                        break;
                    case 8:
                        break;
                    case 9:
                        break;
                    default:
                        break;
                }
                GradientSlider();
            }
            catch (Exception ex)
            {
                OutputDebugString("[Strix][SetRGBParamsFromHSL] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Choosing a brightness option only marks the profile as changed by enabling BtnSave; the
        /// wireless variant below does the same.
        /// </summary>
        private void StaticBrightness_Wire_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][StaticBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }

        private void StaticBrightness_Wireless_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][StaticBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }

        // setting the static light color
        private void StaticSetColor(byte rValue, byte gValue, byte bValue)
        {
            // The last static colour is kept in fields so other code can read the current choice
            // without reparsing the number boxes.
            LastStaticColor_R = rValue;
            LastStaticColor_G = gValue;
            LastStaticColor_B = bValue;
            // Alpha 255 makes the S1_color swatch fully opaque.
            S1_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue,gValue, bValue));
        }

        /// <summary>
        /// A click on the static picker reads the colour at the current saturation and brightness
        /// slider values and pushes it to the boxes, the swatch and the HSL controls.
        /// </summary>
        private void StaticColorPicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // Held true for the whole update so the number-box handlers that test this flag
                // skip validation while code, not the user, changes the boxes.
                m_bUsingStaticColorPicker = true;
                ColorElements Objects = UcStaticColorPicker.HSLtoRGB(slider_S.Value, slider_B.Value);
                UcStaticColorR.setValue(System.Convert.ToInt32(Objects.R));
                UcStaticColorG.setValue(System.Convert.ToInt32(Objects.G));
                UcStaticColorB.setValue(System.Convert.ToInt32(Objects.B));
                StaticSetColor(System.Convert.ToByte(Objects.R), System.Convert.ToByte(Objects.G), System.Convert.ToByte(Objects.B));
                // SetHSLParamsFromRGB calls StaticSetColor again when cbEffect is on index 0, so
                // the swatch is set twice with the same colour. On other indexes only the call on
                // the line above paints it.
                SetHSLParamsFromRGB(System.Convert.ToByte(Objects.R), System.Convert.ToByte(Objects.G), System.Convert.ToByte(Objects.B));
                m_bUsingStaticColorPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][StaticColorPicker_MouseLeftButtonDown] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// BtnSave is enabled on any mouse move over the picker, but the colour is only recomputed
        /// while the left button is held, which turns a drag into a live colour update.
        /// </summary>
        private void StaticColorPicker_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    m_bUsingStaticColorPicker = true;
                    ColorElements Objects = UcStaticColorPicker.HSLtoRGB(slider_S.Value, slider_B.Value);
                    UcStaticColorR.setValue(System.Convert.ToInt32(Objects.R));
                    UcStaticColorG.setValue(System.Convert.ToInt32(Objects.G));
                    UcStaticColorB.setValue(System.Convert.ToInt32(Objects.B));
                    StaticSetColor(System.Convert.ToByte(Objects.R), System.Convert.ToByte(Objects.G), System.Convert.ToByte(Objects.B));
                    SetHSLParamsFromRGB(System.Convert.ToByte(Objects.R), System.Convert.ToByte(Objects.G), System.Convert.ToByte(Objects.B));
                    m_bUsingStaticColorPicker = false;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][StaticColorPicker_PreviewMouseMove] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Clears the drag flag that gates slider_S_ValueChanged.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = false;
        }

        /// <summary>
        /// Sets the drag flag on preview mouse-down, so it is set before the value change the click
        /// causes.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = true;
        }

        /// <summary>
        /// Acts only while the user drags the saturation slider, so values written into slider_S by
        /// SetHSLParamsFromRGB do not start a second conversion. The hue comes from the static H
        /// box text; if it does not parse as a number, nothing changes.
        /// </summary>
        private void slider_S_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown)
            {
                double iHue;
                if (!double.TryParse(ucColorH_Static.tbColor.Text, out iHue)) { return; }
                SetRGBParamsFromHSL(iHue, slider_S.Value, slider_B.Value);
                int iHueToInt = System.Convert.ToInt32(iHue);
                TbStaticHue.Text = System.Convert.ToString(iHueToInt);
                GradientSlider();

                // When R, G and B are equal the colour is a grey with no usable hue, for example
                // 128, 128, 128 at zero saturation, so the picker is disabled and its marker
                // hidden until a tinted colour returns.
                if (UcStaticColorR.getValue() == UcStaticColorG.getValue() && UcStaticColorG.getValue() == UcStaticColorB.getValue())
                {
                    UcStaticColorPicker.IsEnabled = false;
                    UcStaticColorPicker.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    UcStaticColorPicker.IsEnabled = true;
                    UcStaticColorPicker.CircleRGB.Visibility = Visibility.Visible;
                }

                BtnSave.IsEnabled = true;
            }
        }

        private void slider_B_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown = false;
        }

        private void slider_B_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown = true;
        }

        /// <summary>
        /// Same drag gate and hue lookup as the saturation handler, with an extra rule for the
        /// brightness extremes.
        /// </summary>
        private void slider_B_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown)
            {
                double iHue;
                if (!double.TryParse(ucColorH_Static.tbColor.Text, out iHue)) { return; }
                SetRGBParamsFromHSL(iHue, slider_S.Value, slider_B.Value);
                int iHueToInt = System.Convert.ToInt32(iHue);
                TbStaticHue.Text = System.Convert.ToString(iHueToInt);
                GradientSlider();

                // Pure white (255, 255, 255) or pure black (0, 0, 0) cannot take any saturation,
                // so the saturation slider is disabled along with the picker. Any other colour
                // re-enables the slider, and the grey test then decides the picker's state.
                if ( (UcStaticColorR.getValue() == 255 && UcStaticColorG.getValue() == 255 && UcStaticColorB.getValue() == 255) || (UcStaticColorR.getValue() == 0 && UcStaticColorG.getValue() == 0 && UcStaticColorB.getValue() == 0) )
                {
                    slider_S.IsEnabled = false;
                    UcStaticColorPicker.IsEnabled = false;
                    UcStaticColorPicker.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_S.IsEnabled = true;
                    if (UcStaticColorR.getValue() == UcStaticColorG.getValue() && UcStaticColorG.getValue() == UcStaticColorB.getValue())
                    {
                        UcStaticColorPicker.IsEnabled = false;
                        UcStaticColorPicker.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        UcStaticColorPicker.IsEnabled = true;
                        UcStaticColorPicker.CircleRGB.Visibility = Visibility.Visible;
                    }
                }

                BtnSave.IsEnabled = true;
            }
        }

        /// <summary>
        /// Breathing brightness options, wired or wireless, only enable BtnSave.
        /// </summary>
        private void BreathingBrightness_Wire_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][BreathingBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }

        private void BreathingBrightness_Wireless_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][BreathingBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }

        // setting the breathing light color
        private void BreathingSetColor(byte rValue, byte gValue, byte bValue)
        {
            // Writes the colour into whichever breathing slot button is checked. The two tests are
            // independent, so if both were checked both slots would take the colour, and if
            // neither is checked only the last-colour fields change.
            if (RBtn_B1.IsChecked == true)
            {
                LastBreathingColor1_R = rValue;
                LastBreathingColor1_G = gValue;
                LastBreathingColor1_B = bValue;
                RBtn_B1.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (RBtn_B2.IsChecked == true)
            {
                LastBreathingColor2_R = rValue;
                LastBreathingColor2_G = gValue;
                LastBreathingColor2_B = bValue;
                RBtn_B2.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }

            // Last color
            m_iLastBreathingColorR = rValue;
            m_iLastBreathingColorG = gValue;
            m_iLastBreathingColorB = bValue;
        }

        /// <summary>
        /// Validates a user edit in the breathing RGB boxes. Values are reverted to the last
        /// accepted colour when any is negative or when the colour falls outside the picker
        /// triangle; otherwise they become the new accepted colour. Either way, the accepted colour
        /// is then applied to the breathing slots.
        /// </summary>
        private void BreathingColorNumUpDown_TextChanged(object Sender, TextChangedEventArgs e) // 'Sender' is shaded because it has the same name as an existing type name.
        {
            try
            {
                Point ColorPoint;
                BtnSave.IsEnabled = true;

                // Using ColorPicker to change value no need to check
                if (m_bUsingBreathingColorPicker) { return; }

                // Invalid input if not integer smaller than 256 and not null
                if (UcBreathingColorR.getValue() < 0 || UcBreathingColorG.getValue() < 0 || UcBreathingColorB.getValue() < 0)
                {
                    UcBreathingColorR.setValue(m_iLastBreathingColorR);
                    UcBreathingColorG.setValue(m_iLastBreathingColorG);
                    UcBreathingColorB.setValue(m_iLastBreathingColorB);
                }

                // This RGBtoHSL overload returns a point on the picker triangle. The test keeps X
                // between two sloped edges and Y between 0 and the triangle grid height. At Y = 0
                // both edges round to X = 47, and at Y = 17.32 they round to 37 and 57, so the
                // allowed band widens as Y grows.
                ColorPoint = UcBreathingColorPicker.RGBtoHSL(System.Convert.ToDouble(UcBreathingColorR.getValue()), System.Convert.ToDouble(UcBreathingColorG.getValue()), System.Convert.ToDouble(UcBreathingColorB.getValue()));
                if (ColorPoint.X >= System.Math.Round((81.4 - ColorPoint.Y) / 1.732, 0) && ColorPoint.X <= System.Math.Round((ColorPoint.Y + 81.404) / 1.732, 0) && ColorPoint.Y >= 0 && ColorPoint.Y <= UcBreathingColorPicker.TriangleGrid.Height)
                {
                    m_iLastBreathingColorR = UcBreathingColorR.getValue();
                    m_iLastBreathingColorG = UcBreathingColorG.getValue();
                    m_iLastBreathingColorB = UcBreathingColorB.getValue();
                }
                else
                {
                    // An out-of-range colour written by SetRGBParamsFromHSL or
                    // SetHSLParamsFromRGB, with the flag raised, is left in the boxes. The handler
                    // returns before reverting or repainting, and the last accepted colour stays
                    // unchanged.
                    if (UcBreathingColorR.bDoNotTriggerTextChange) { return; }
                    UcBreathingColorR.setValue(m_iLastBreathingColorR);
                    UcBreathingColorG.setValue(m_iLastBreathingColorG);
                    UcBreathingColorB.setValue(m_iLastBreathingColorB);
                }

                // Applies the last accepted colour, which equals the boxes when the input passed
                // and the restored values when it did not.
                BreathingSetColor(System.Convert.ToByte(m_iLastBreathingColorR), System.Convert.ToByte(m_iLastBreathingColorG), System.Convert.ToByte(m_iLastBreathingColorB));
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][BreathingColorNumUpDown_TextChanged] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Breathing version of the static picker click: reads the colour at the breathing slider
        /// values and fans it out to the boxes, the slot buttons and the HSL controls.
        /// </summary>
        private void BreathingColorPicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // Makes BreathingColorNumUpDown_TextChanged return early while the three setValue
                // calls below rewrite the boxes one at a time. Otherwise a half-written colour
                // could fail the triangle test and be reverted.
                m_bUsingBreathingColorPicker = true;
                ColorElements Objects = UcBreathingColorPicker.HSLtoRGB(slider_S_Breathing.Value, slider_B_Breathing.Value);
                UcBreathingColorR.setValue(System.Convert.ToInt32(Objects.R));
                UcBreathingColorG.setValue(System.Convert.ToInt32(Objects.G));
                UcBreathingColorB.setValue(System.Convert.ToInt32(Objects.B));
                BreathingSetColor(System.Convert.ToByte(Objects.R), System.Convert.ToByte(Objects.G), System.Convert.ToByte(Objects.B));
                SetHSLParamsFromRGB(System.Convert.ToByte(Objects.R), System.Convert.ToByte(Objects.G), System.Convert.ToByte(Objects.B));
                m_bUsingBreathingColorPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][BreathingColorPicker_MouseLeftButtonDown] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Enables BtnSave on any move, but recomputes the breathing colour only while the left
        /// button is down.
        /// </summary>
        private void BreathingColorPicker_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    m_bUsingBreathingColorPicker = true;
                    ColorElements Objects = UcBreathingColorPicker.HSLtoRGB(slider_S_Breathing.Value, slider_B_Breathing.Value);
                    UcBreathingColorR.setValue(System.Convert.ToInt32(Objects.R));
                    UcBreathingColorG.setValue(System.Convert.ToInt32(Objects.G));
                    UcBreathingColorB.setValue(System.Convert.ToInt32(Objects.B));
                    BreathingSetColor(System.Convert.ToByte(Objects.R), System.Convert.ToByte(Objects.G), System.Convert.ToByte(Objects.B));
                    SetHSLParamsFromRGB(System.Convert.ToByte(Objects.R), System.Convert.ToByte(Objects.G), System.Convert.ToByte(Objects.B));
                    m_bUsingBreathingColorPicker = false;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][BreathingColorPicker_PreviewMouseMove] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Shows the editing panel of the selected breathing slot and hides the other. The sender
        /// must be a RadioButton or the cast throws; no try/catch surrounds it.
        /// </summary>
        private void Breathing_Select(object sender, RoutedEventArgs e)
        {
            B1.Visibility = Visibility.Hidden;
            B2.Visibility = Visibility.Hidden;

            if ((RadioButton)sender == RBtn_B1) B1.Visibility = Visibility.Visible;

            if ((RadioButton)sender == RBtn_B2) B2.Visibility = Visibility.Visible;
        }

        private void slider_S_PreviewMouseLeftButtonUp_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = false;
        }

        private void slider_S_PreviewMouseLeftButtonDown_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = true;
        }

        /// <summary>
        /// Breathing copy of slider_S_ValueChanged: acts only during a drag, reads the hue from the
        /// breathing H box, and disables the picker for grey colours.
        /// </summary>
        private void slider_S_ValueChanged_Breathing(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown_Breathing)
            {
                double iHue;
                if (!double.TryParse(ucColorH_Breathing.tbColor.Text, out iHue)) { return; }
                SetRGBParamsFromHSL(iHue, slider_S_Breathing.Value, slider_B_Breathing.Value);
                int iHueToInt = System.Convert.ToInt32(iHue);
                TbBreathingHue.Text = System.Convert.ToString(iHueToInt);
                GradientSlider();

                if (UcBreathingColorR.getValue() == UcBreathingColorG.getValue() && UcBreathingColorG.getValue() == UcBreathingColorB.getValue())
                {
                    UcBreathingColorPicker.IsEnabled = false;
                    UcBreathingColorPicker.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    UcBreathingColorPicker.IsEnabled = true;
                    UcBreathingColorPicker.CircleRGB.Visibility = Visibility.Visible;
                }

                BtnSave.IsEnabled = true;
            }
        }

        private void slider_B_PreviewMouseLeftButtonUp_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = false;
        }

        private void slider_B_PreviewMouseLeftButtonDown_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Breathing = true;
        }

        /// <summary>
        /// Breathing copy of slider_B_ValueChanged: white or black also disables the breathing
        /// saturation slider.
        /// </summary>
        private void slider_B_ValueChanged_Breathing(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderB_LMouseDown_Breathing)
            {
                double iHue;
                if (!double.TryParse(ucColorH_Breathing.tbColor.Text, out iHue)) { return; }
                SetRGBParamsFromHSL(iHue, slider_S_Breathing.Value, slider_B_Breathing.Value);
                int iHueToInt = System.Convert.ToInt32(iHue);
                TbBreathingHue.Text = System.Convert.ToString(iHueToInt);
                GradientSlider();

                if ((UcBreathingColorR.getValue() == 255 && UcBreathingColorG.getValue() == 255 && UcBreathingColorB.getValue() == 255) || (UcBreathingColorR.getValue() == 0 && UcBreathingColorG.getValue() == 0 && UcBreathingColorB.getValue() == 0))
                {
                    slider_S_Breathing.IsEnabled = false;
                    UcBreathingColorPicker.IsEnabled = false;
                    UcBreathingColorPicker.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_S_Breathing.IsEnabled = true;
                    if (UcBreathingColorR.getValue() == UcBreathingColorG.getValue() && UcBreathingColorG.getValue() == UcBreathingColorB.getValue())
                    {
                        UcBreathingColorPicker.IsEnabled = false;
                        UcBreathingColorPicker.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        UcBreathingColorPicker.IsEnabled = true;
                        UcBreathingColorPicker.CircleRGB.Visibility = Visibility.Visible;
                    }
                }

                BtnSave.IsEnabled = true;
            }
        }

        /// <summary>
        /// Both a selection change in the function combo box and a mouse-down on one of its items
        /// reset the colour-cycle colours through ColorCycleDefaultSetting.
        /// </summary>
        private void Function_Cb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ColorCycleDefaultSetting();
        }

        private void Function_CbItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ColorCycleDefaultSetting();
        }

        private void Function_CbItem_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Maps the colour-cycle slider to a pixel column of Default.png and uses that pixel's
        /// colour as the custom cycle colour. Example: a value of 5 gives y = 5 * 28 * 6 / 10 = 84,
        /// so the colour is read from pixel 84.
        /// </summary>
        private void Sdcolor_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            BtnSave.IsEnabled = true;
            // calculate point of default image (*168 = *28*6, *28 width for sin/cos function/ *6 speed/ /10 slider range)
            int y = Convert.ToInt32((Sdcolor.Value) * 28 * 6 / 10);
            // find the color from start to point
            BitmapImage bmp = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_Spatha/Image/Default.png"));
            // Assumes 4 bytes per pixel, matching the blue, green, red, alpha order read below.
            int stride = bmp.PixelWidth * 4;
            int size = bmp.PixelHeight * stride;
            byte[] pixels = new byte[size];
            bmp.CopyPixels(pixels, Convert.ToInt32(stride), 0);
            // Indexing 4 * y without a row offset reads column y of the first row, so y must be
            // below the image's pixel width for the read to stay in that row.
            int cIndex = 4 * y;
            byte b = pixels[cIndex];
            byte g = pixels[cIndex + 1];
            byte r = pixels[cIndex + 2];
            byte a = pixels[cIndex + 3];

            // ColorCycleCustomSetting is expected to refresh the LastColorCycleColor arrays that
            // the gradient below reads.
            ColorCycleCustomSetting(r, g, b);

            // rectangle gradient effect
            LinearGradientBrush myBrush = new LinearGradientBrush();
            myBrush.StartPoint = new System.Windows.Point(0, 0);
            myBrush.EndPoint = new System.Windows.Point(1, 0);
            // Builds a horizontal 12-stop gradient, from (0,0) to (1,0), out of the first 12
            // entries of the colour-cycle arrays, at offsets 0, 0.09, … 0.99. The arrays must hold
            // at least 12 entries.
            for (int i = 0; i < 12; i++)
            {
                myBrush.GradientStops.Add(new GradientStop(Color.FromRgb(LastColorCycleColor_R[i], LastColorCycleColor_G[i], LastColorCycleColor_B[i]), i * 0.09));
            }
            rect.Fill = myBrush;
        }

        /// <summary>
        /// Colour-cycle brightness options, wired or wireless, only enable BtnSave.
        /// </summary>
        private void ColorCycleBrightness_Wire_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][ColorCycleBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }

        private void ColorCycleBrightness_Wireless_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][ColorCycleBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Colour-cycle version of the breathing number-box check: negative values or a colour
        /// outside the picker triangle revert to the m_iLasColorCycleColor fields, and valid input
        /// replaces them. The accepted colour is then passed to ColorCycleCustomSetting.
        /// </summary>
        private void ColorCycleColorNumUpDown_TextChanged(object Sender, TextChangedEventArgs e) // 'Sender' is shaded because it has the same name as an existing type name.
        {
            try
            {
                BtnSave.IsEnabled = true;

                // Using ColorPicker to change value no need to check
                if (m_bUsingColorCycleColorPicker) { return; }
                Point ColorPoint;

                // Invalid input if not integer smaller than 256 and not null
                if (UcColorCycleColorR.getValue() < 0 || UcColorCycleColorG.getValue() < 0 || UcColorCycleColorB.getValue() < 0)
                {
                    UcColorCycleColorR.setValue(m_iLasColorCycleColorR);
                    UcColorCycleColorG.setValue(m_iLasColorCycleColorG);
                    UcColorCycleColorB.setValue(m_iLasColorCycleColorB);
                }
                ColorPoint = UcColorCycleColorPicker.RGBtoHSL(System.Convert.ToDouble(UcColorCycleColorR.getValue()), System.Convert.ToDouble(UcColorCycleColorG.getValue()), System.Convert.ToDouble(UcColorCycleColorB.getValue()));
                // Same triangle bounds as the breathing check, measured against the colour-cycle
                // picker's grid height.
                if (ColorPoint.X >= System.Math.Round((81.4 - ColorPoint.Y) / 1.732, 0) && ColorPoint.X <= System.Math.Round((ColorPoint.Y + 81.404) / 1.732, 0) && ColorPoint.Y >= 0 && ColorPoint.Y <= UcColorCycleColorPicker.TriangleGrid.Height)
                {
                    m_iLasColorCycleColorR = UcColorCycleColorR.getValue();
                    m_iLasColorCycleColorG = UcColorCycleColorG.getValue();
                    m_iLasColorCycleColorB = UcColorCycleColorB.getValue();
                }
                else
                {
                    // A colour written by code with the flag raised is neither reverted nor
                    // applied.
                    if (UcColorCycleColorR.bDoNotTriggerTextChange) { return; }
                    UcColorCycleColorR.setValue(m_iLasColorCycleColorR);
                    UcColorCycleColorG.setValue(m_iLasColorCycleColorG);
                    UcColorCycleColorB.setValue(m_iLasColorCycleColorB);
                }

                ColorCycleCustomSetting(System.Convert.ToByte(m_iLasColorCycleColorR), System.Convert.ToByte(m_iLasColorCycleColorG), System.Convert.ToByte(m_iLasColorCycleColorB));
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][BreathingColorNumUpDown_TextChanged] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Takes the colour from the picker's parameterless HSLtoRGB overload rather than from
        /// slider values. Unlike the static and breathing pickers, it does not call
        /// SetHSLParamsFromRGB, so no HSL boxes or sliders are updated.
        /// </summary>
        private void ColorCycleColorPicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                // Guards the three box writes below from ColorCycleColorNumUpDown_TextChanged,
                // which returns early while this is true.
                m_bUsingColorCycleColorPicker = true;
                ColorElements Objects = UcColorCycleColorPicker.HSLtoRGB();
                UcColorCycleColorR.setValue(System.Convert.ToInt32(Objects.R));
                UcColorCycleColorG.setValue(System.Convert.ToInt32(Objects.G));
                UcColorCycleColorB.setValue(System.Convert.ToInt32(Objects.B));
                ColorCycleCustomSetting(System.Convert.ToByte(Objects.R), System.Convert.ToByte(Objects.G), System.Convert.ToByte(Objects.B));
                m_bUsingColorCycleColorPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][BreathingColorPicker_MouseLeftButtonDown] Exception: " + ex.Message.ToString());
            }
        }
    }
}
