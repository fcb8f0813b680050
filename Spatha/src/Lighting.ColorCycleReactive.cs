/*
 * Handles two lighting colour editors and a set of brightness toggles on the Lighting control,
 * plus the Save button state they share. The colour cycle editor keeps twelve RGB slots in
 * parallel arrays; dragging its picker writes the chosen colour into every checked slot,
 * ColorCycleDefaultSetting loads a fixed palette and paints a horizontal gradient, and
 * ColorMode_Select shows the panel of the clicked slot. The reactive editor keeps one colour:
 * picker clicks and drags fill the RGB boxes and the R1_color swatch under a guard flag that makes
 * the box TextChanged handler skip its checks, while typed values are kept only if their picker
 * position lies in the allowed region. Its saturation and brightness sliders act only while the
 * left button is held, rebuilding RGB from the hue text and disabling controls for greys, black
 * and white. Each handler enables Save, and exceptions are written to the debugger output instead
 * of being rethrown.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Timers;
using Microsoft.Win32;
using SPATHALib;

namespace Spatha
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl
    {
        #region Debug

        /// <summary>
        /// Native kernel32 call that sends a string to an attached debugger; every catch block in
        /// this file reports through it, so failures are invisible without a debugger or a
        /// debug-output viewer.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);
        #endregion

        #region Vari<p/>
        
        /// <summary>
        /// Starts false and is only ever cleared here, by both reactive slider ValueChanged
        /// handlers, before their drag check.
        /// </summary>
        public bool m_bColorPicker = new bool();
        /// <summary>
        /// True only while ColorCycleColorPicker_PreviewMouseMove is pushing a picked colour into
        /// the RGB boxes and the checked slots.
        /// </summary>
        private bool m_bUsingColorCycleColorPicker = false;
        /// <summary>
        /// Parallel arrays for the twelve colour cycle slots: index i holds the colour of button
        /// C(i+1)_color, so index 0 is C1_color and index 11 is C12_color.
        /// </summary>
        private byte[] LastColorCycleColor_R = new byte[12];
        private byte[] LastColorCycleColor_G = new byte[12];
        private byte[] LastColorCycleColor_B = new byte[12];
        /// <summary>
        /// While true, ReactiveColorNumUpDown_TextChanged returns right after enabling Save, so the
        /// box values written by the picker handlers skip its range checks.
        /// </summary>
        private bool m_bUsingReactiveColorPicker = false;
        /// <summary>
        /// Drag flags: set by the sliders' PreviewMouseLeftButtonDown and cleared on button up, so
        /// the ValueChanged handlers react only while the user holds the left button.
        /// </summary>
        bool m_sliderS_LMouseDown_Reactive = false;
        bool m_sliderB_LMouseDown_Reactive = false;
        /// <summary>
        /// Last reactive colour accepted from the RGB boxes, starting as 255,0,0; in this file it
        /// is written only by the accept branch of ReactiveColorNumUpDown_TextChanged and is put
        /// back into the boxes when input is rejected.
        /// </summary>
        int m_iLastReactiveColorR = 255;
        int m_iLastReactiveColorG = 0;
        int m_iLastReactiveColorB = 0;
        /// <summary>
        /// Colour currently shown on the R1_color swatch, written only by ReactiveSetColor; each
        /// byte starts at 0.
        /// </summary>
        byte LastReactiveColor_R = new byte();
        byte LastReactiveColor_G = new byte();
        byte LastReactiveColor_B = new byte();
        #endregion

        #region // Color cycle

        /// <summary>
        /// While the left button is held over the colour cycle picker, converts the picker position
        /// to RGB, shows it in the three boxes and stores it in every checked slot.
        /// </summary>
        private void ColorCycleColorPicker_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //Enabled Save Button
                BtnSave.IsEnabled = true;

                // Save is enabled before this check, so any mouse move over the picker enables it,
                // even without a drag.
                if (!(e.LeftButton == MouseButtonState.Pressed))
                {
                    return;
                }
                m_bUsingColorCycleColorPicker = true;

                // Unlike the reactive picker, this call passes no saturation or brightness values.
                ColorElements cl = UcColorCycleColorPicker.HSLtoRGB();

                UcColorCycleColorR.setValue(Convert.ToInt32(cl.R));
                UcColorCycleColorG.setValue(Convert.ToInt32(cl.G));
                UcColorCycleColorB.setValue(Convert.ToInt32(cl.B));

                // If no slot button is checked, the boxes still update but no slot changes.
                ColorCycleCustomSetting(Convert.ToByte(cl.R), Convert.ToByte(cl.G), Convert.ToByte(cl.B));
                m_bUsingColorCycleColorPicker = false;
            }
            catch (Exception ex)
            {
                // The tag text is fixed and does not follow the method name, so search for it as
                // written.
                OutputDebugString("[Spatha][Lighting][BreathingColorPicker_PreviewMouseMove] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Loads the fixed twelve-colour palette into the slot arrays and buttons, then paints rect
        /// with a gradient built from those same arrays, so the gradient always matches the buttons
        /// at this moment.
        /// </summary>
        private void ColorCycleDefaultSetting()
        {
            #region 
            LastColorCycleColor_R[0] = 255;
            LastColorCycleColor_G[0] = 0;
            LastColorCycleColor_B[0] = 0;
            C1_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[0], LastColorCycleColor_G[0], LastColorCycleColor_B[0]));

            LastColorCycleColor_R[1] = 255;
            LastColorCycleColor_G[1] = 0;
            LastColorCycleColor_B[1] = 159;
            C2_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[1], LastColorCycleColor_G[1], LastColorCycleColor_B[1]));

            LastColorCycleColor_R[2] = 225;
            LastColorCycleColor_G[2] = 0;
            LastColorCycleColor_B[2] = 255;
            C3_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[2], LastColorCycleColor_G[2], LastColorCycleColor_B[2]));

            LastColorCycleColor_R[3] = 76;
            LastColorCycleColor_G[3] = 0;
            LastColorCycleColor_B[3] = 255;
            C4_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[3], LastColorCycleColor_G[3], LastColorCycleColor_B[3]));

            LastColorCycleColor_R[4] = 0;
            LastColorCycleColor_G[4] = 34;
            LastColorCycleColor_B[4] = 255;
            C5_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[4], LastColorCycleColor_G[4], LastColorCycleColor_B[4]));

            LastColorCycleColor_R[5] = 0;
            LastColorCycleColor_G[5] = 202;
            LastColorCycleColor_B[5] = 255;
            C6_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[5], LastColorCycleColor_G[5], LastColorCycleColor_B[5]));

            LastColorCycleColor_R[6] = 0;
            LastColorCycleColor_G[6] = 255;
            LastColorCycleColor_B[6] = 197;
            C7_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[6], LastColorCycleColor_G[6], LastColorCycleColor_B[6]));

            LastColorCycleColor_R[7] = 0;
            LastColorCycleColor_G[7] = 255;
            LastColorCycleColor_B[7] = 47;
            C8_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[7], LastColorCycleColor_G[7], LastColorCycleColor_B[7]));

            LastColorCycleColor_R[8] = 61;
            LastColorCycleColor_G[8] = 255;
            LastColorCycleColor_B[8] = 0;
            C9_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[8], LastColorCycleColor_G[8], LastColorCycleColor_B[8]));

            LastColorCycleColor_R[9] = 219;
            LastColorCycleColor_G[9] = 255;
            LastColorCycleColor_B[9] = 0;
            C10_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[9], LastColorCycleColor_G[9], LastColorCycleColor_B[9]));

            LastColorCycleColor_R[10] = 255;
            LastColorCycleColor_G[10] = 170;
            LastColorCycleColor_B[10] = 0;
            C11_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[10], LastColorCycleColor_G[10], LastColorCycleColor_B[10]));

            LastColorCycleColor_R[11] = 255;
            LastColorCycleColor_G[11] = 6;
            LastColorCycleColor_B[11] = 0;
            C12_color.Background = new SolidColorBrush(Color.FromArgb(255, LastColorCycleColor_R[11], LastColorCycleColor_G[11], LastColorCycleColor_B[11]));
            

            // StartPoint (0,0) to EndPoint (1,0) in relative units makes the gradient run left to
            // right across rect, whatever its size.
            LinearGradientBrush myLinearGradientBrush = new LinearGradientBrush();
            myLinearGradientBrush.StartPoint = new Point(0, 0);
            myLinearGradientBrush.EndPoint = new Point(1, 0);

            for (int i = 0; i < 12; i++)
            {
                // Stop offsets are i*0.09: 0, 0.09, … 0.99 for i = 11, so stops are evenly spaced
                // and the last colour alone covers the final 0.01 of the width.
                myLinearGradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(LastColorCycleColor_R[i], LastColorCycleColor_G[i], LastColorCycleColor_B[i]), i*0.09));
            }
            rect.Fill = myLinearGradientBrush;
            #endregion
        }
        /// <summary>
        /// Copies one colour into every slot whose button is checked; several checked slots all
        /// receive the same colour. Only the arrays and button backgrounds change; rect.Fill is set
        /// only in ColorCycleDefaultSetting.
        /// </summary>
        private void ColorCycleCustomSetting(byte rValue, byte gValue, byte bValue)
        {
            #region
            if (C1_color.IsChecked == true)
            {
                LastColorCycleColor_R[0] = Convert.ToByte(rValue);
                LastColorCycleColor_G[0] = Convert.ToByte(gValue);
                LastColorCycleColor_B[0] = Convert.ToByte(bValue);
                C1_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C2_color.IsChecked == true)
            {
                LastColorCycleColor_R[1] = Convert.ToByte(rValue);
                LastColorCycleColor_G[1] = Convert.ToByte(gValue);
                LastColorCycleColor_B[1] = Convert.ToByte(bValue);
                C2_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C3_color.IsChecked == true)
            {
                LastColorCycleColor_R[2] = Convert.ToByte(rValue);
                LastColorCycleColor_G[2] = Convert.ToByte(gValue);
                LastColorCycleColor_B[2] = Convert.ToByte(bValue);
                C3_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C4_color.IsChecked == true)
            {
                LastColorCycleColor_R[3] = Convert.ToByte(rValue);
                LastColorCycleColor_G[3] = Convert.ToByte(gValue);
                LastColorCycleColor_B[3] = Convert.ToByte(bValue);
                C4_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C5_color.IsChecked == true)
            {
                LastColorCycleColor_R[4] = Convert.ToByte(rValue);
                LastColorCycleColor_G[4] = Convert.ToByte(gValue);
                LastColorCycleColor_B[4] = Convert.ToByte(bValue);
                C5_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C6_color.IsChecked == true)
            {
                LastColorCycleColor_R[5] = Convert.ToByte(rValue);
                LastColorCycleColor_G[5] = Convert.ToByte(gValue);
                LastColorCycleColor_B[5] = Convert.ToByte(bValue);
                C6_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C7_color.IsChecked == true)
            {
                LastColorCycleColor_R[6] = Convert.ToByte(rValue);
                LastColorCycleColor_G[6] = Convert.ToByte(gValue);
                LastColorCycleColor_B[6] = Convert.ToByte(bValue);
                C7_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C8_color.IsChecked == true)
            {
                LastColorCycleColor_R[7] = Convert.ToByte(rValue);
                LastColorCycleColor_G[7] = Convert.ToByte(gValue);
                LastColorCycleColor_B[7] = Convert.ToByte(bValue);
                C8_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C9_color.IsChecked == true)
            {
                LastColorCycleColor_R[8] = Convert.ToByte(rValue);
                LastColorCycleColor_G[8] = Convert.ToByte(gValue);
                LastColorCycleColor_B[8] = Convert.ToByte(bValue);
                C9_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C10_color.IsChecked == true)
            {
                LastColorCycleColor_R[9] = Convert.ToByte(rValue);
                LastColorCycleColor_G[9] = Convert.ToByte(gValue);
                LastColorCycleColor_B[9] = Convert.ToByte(bValue);
                C10_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C11_color.IsChecked == true)
            {
                LastColorCycleColor_R[10] = Convert.ToByte(rValue);
                LastColorCycleColor_G[10] = Convert.ToByte(gValue);
                LastColorCycleColor_B[10] = Convert.ToByte(bValue);
                C11_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            if (C12_color.IsChecked == true)
            {
                LastColorCycleColor_R[11] = Convert.ToByte(rValue);
                LastColorCycleColor_G[11] = Convert.ToByte(gValue);
                LastColorCycleColor_B[11] = Convert.ToByte(bValue);
                C12_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
            }
            #endregion
        }
        /// <summary>
        /// Hides all twelve slot panels C1…C12, then shows the one whose button raised the event,
        /// so at most one panel is visible afterwards.
        /// </summary>
        private void ColorMode_Select(object sender, RoutedEventArgs e)
        {
            C1.Visibility = Visibility.Hidden;
            C2.Visibility = Visibility.Hidden;
            C3.Visibility = Visibility.Hidden;
            C4.Visibility = Visibility.Hidden;
            C5.Visibility = Visibility.Hidden;
            C6.Visibility = Visibility.Hidden;
            C7.Visibility = Visibility.Hidden;
            C8.Visibility = Visibility.Hidden;
            C9.Visibility = Visibility.Hidden;
            C10.Visibility = Visibility.Hidden;
            C11.Visibility = Visibility.Hidden;
            C12.Visibility = Visibility.Hidden;

            // The checks compare by reference and are independent; a sender that is none of the
            // twelve buttons leaves every panel hidden.
            if (sender == C1_color)
            {
                C1.Visibility = Visibility.Visible;
            }
            if (sender == C2_color)
            {
                C2.Visibility = Visibility.Visible;
            }
            if (sender == C3_color)
            {
                C3.Visibility = Visibility.Visible;
            }
            if (sender == C4_color)
            {
                C4.Visibility = Visibility.Visible;
            }
            if (sender == C5_color)
            {
                C5.Visibility = Visibility.Visible;
            }
            if (sender == C6_color)
            {
                C6.Visibility = Visibility.Visible;
            }
            if (sender == C7_color)
            {
                C7.Visibility = Visibility.Visible;
            }
            if (sender == C8_color)
            {
                C8.Visibility = Visibility.Visible;
            }
            if (sender == C9_color)
            {
                C9.Visibility = Visibility.Visible;
            }
            if (sender == C10_color)
            {
                C10.Visibility = Visibility.Visible;
            }
            if (sender == C11_color)
            {
                C11.Visibility = Visibility.Visible;
            }
            if (sender == C12_color)
            {
                C12.Visibility = Visibility.Visible;
            }
        }

        #endregion

        #region // Wave

        /// <summary>
        /// Wave brightness option handler; its only effect is enabling Save, and the wireless
        /// variant below does the same.
        /// </summary>
        private void RandomBrightness_Wire_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                //Enabled Save Button
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][WaveBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }
        private void RandomBrightness_Wireless_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                //Enabled Save Button
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][WaveBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }

        #endregion

        #region // Comet

        /// <summary>
        /// Comet brightness option handlers; like the wave ones, they only enable Save.
        /// </summary>
        private void PowerBrightness_Wire_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                //Enabled Save Button
                BtnSave.IsEnabled = true;

            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][CometBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }
        private void PowerBrightness_Wireless_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                //Enabled Save Button
                BtnSave.IsEnabled = true;

            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][CometBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }

        #endregion

        #region // REACTIVE
        /// <summary>
        /// Reactive brightness option handlers; they only enable Save.
        /// </summary>
        private void ReactiveBrightness_Wire_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                //Enabled Save Button
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][ReactiveBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }
        private void ReactiveBrightness_Wireless_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                //Enabled Save Button
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][ReactiveBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }
        #region Reactive Color Picker
        /// <summary>
        /// Records the reactive colour and repaints the R1_color swatch with it at full alpha; the
        /// one place LastReactiveColor_* change.
        /// </summary>
        private void ReactiveSetColor(byte rValue, byte gValue, byte bValue)
        {
            LastReactiveColor_R = rValue;
            LastReactiveColor_G = gValue;
            LastReactiveColor_B = bValue;
            R1_color.Background = new SolidColorBrush(Color.FromArgb(255, rValue, gValue, bValue));
        }
        /// <summary>
        /// Validates typed reactive RGB values: negatives are replaced with the last accepted
        /// colour, and a colour whose picker point falls outside the allowed region is rejected.
        /// The swatch then shows the last accepted colour, which is the new one if it passed.
        /// </summary>
        private void ReactiveColorNumUpDown_TextChanged(object Sender, TextChangedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;

                // Picker handlers set this flag while writing the boxes, so their values are shown
                // without being checked here.
                if (m_bUsingReactiveColorPicker)
                {
                    return;
                }

                // A negative in any one box restores all three, keeping R, G and B from different
                // colours.
                if (UcReactiveColorR.getValue() < 0 || UcReactiveColorG.getValue() < 0 || UcReactiveColorB.getValue() < 0)
                {
                    UcReactiveColorR.setValue(m_iLastReactiveColorR);
                    UcReactiveColorG.setValue(m_iLastReactiveColorG);
                    UcReactiveColorB.setValue(m_iLastReactiveColorB);
                }

                // The boxes are read again here, so after a restore the check runs on the restored
                // values.
                Point p = UcReactiveColorPicker.RGBtoHSL(UcReactiveColorR.getValue(), UcReactiveColorG.getValue(), UcReactiveColorB.getValue());

                // The allowed X range widens as Y grows: at Y = 0 only X = 47 passes (both bounds
                // round to 47), and at Y = 81.4 X may run from 0 to 94. Y must also lie within the
                // picker's TriangleGrid height.
                if ((p.X >= Math.Round((81.40 - p.Y) / 1.732, 0)) && (p.X <= Math.Round((p.Y + 81.404) / 1.732, 0)) && (p.Y >= 0) && (p.Y <= UcReactiveColorPicker.TriangleGrid.Height))
                {
                    m_iLastReactiveColorR = UcReactiveColorR.getValue();
                    m_iLastReactiveColorG = UcReactiveColorG.getValue();
                    m_iLastReactiveColorB = UcReactiveColorB.getValue();
                }
                else
                {
                    // When the red box has this flag set, a rejected value is left in the boxes
                    // and the swatch is not updated.
                    if (UcReactiveColorR.bDoNotTriggerTextChange)
                    {
                        return;
                    }

                    UcReactiveColorR.setValue(m_iLastReactiveColorR);
                    UcReactiveColorG.setValue(m_iLastReactiveColorG);
                    UcReactiveColorB.setValue(m_iLastReactiveColorB);
                }

                // A box value above 255 makes Convert.ToByte throw; the catch logs it and the
                // swatch keeps its previous colour.
                ReactiveSetColor(Convert.ToByte(m_iLastReactiveColorR), Convert.ToByte(m_iLastReactiveColorG), Convert.ToByte(m_iLastReactiveColorB));
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][ReactiveColorNumUpDown_TextChanged] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// A single click on the reactive picker applies the colour at the pointer, using the
        /// current saturation and brightness slider values.
        /// </summary>
        private void ReactiveColorPicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;

                m_bUsingReactiveColorPicker = true;

                // The slider values are passed in, so the picked colour keeps the saturation and
                // brightness the user set.
                ColorElements cl = UcReactiveColorPicker.HSLtoRGB(slider_S_Reactive.Value, slider_B_Reactive.Value);

                UcReactiveColorR.setValue(Convert.ToInt32(cl.R));
                UcReactiveColorG.setValue(Convert.ToInt32(cl.G));
                UcReactiveColorB.setValue(Convert.ToInt32(cl.B));

                ReactiveSetColor(Convert.ToByte(cl.R), Convert.ToByte(cl.G), Convert.ToByte(cl.B));
                // Feeds the picked colour back into the HSL controls, so hue, saturation and
                // brightness follow the picker.
                SetHSLParamsFromRGB(Convert.ToByte(cl.R), Convert.ToByte(cl.G), Convert.ToByte(cl.B));

                // Cleared only after every step above succeeds.
                m_bUsingReactiveColorPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][ReactiveColorPicker_MouseLeftButtonDown] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Drag version of the click handler: it does the same work on each move while the left
        /// button is held.
        /// </summary>
        private void ReactiveColorPicker_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;

                // Save is already enabled at this point, even when no button is held.
                if (!(e.LeftButton == MouseButtonState.Pressed))
                {
                    return;
                }
                m_bUsingReactiveColorPicker = true;

                ColorElements cl = UcReactiveColorPicker.HSLtoRGB(slider_S_Reactive.Value, slider_B_Reactive.Value);

                UcReactiveColorR.setValue(Convert.ToInt32(cl.R));
                UcReactiveColorG.setValue(Convert.ToInt32(cl.G));
                UcReactiveColorB.setValue(Convert.ToInt32(cl.B));

                ReactiveSetColor(Convert.ToByte(cl.R), Convert.ToByte(cl.G), Convert.ToByte(cl.B));
                SetHSLParamsFromRGB(Convert.ToByte(cl.R), Convert.ToByte(cl.G), Convert.ToByte(cl.B));
                m_bUsingReactiveColorPicker = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][ReactiveColorPicker_PreviewMouseMove] Exception: " + ex.Message.ToString());

            }
        }
        /// <summary>
        /// Ends the saturation drag, so later value changes, such as ones set from code or the
        /// keyboard, are ignored.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Reactive = false;
        }

        /// <summary>
        /// Starts a saturation drag; it must come before ValueChanged for the change to be applied.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Reactive = true;
        }
        /// <summary>
        /// Rebuilds the reactive RGB from the hue text and both slider values while the saturation
        /// slider is dragged, then disables the picker for grey results.
        /// </summary>
        private void slider_S_ValueChanged_Reactive(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            if (m_sliderS_LMouseDown_Reactive)
            {
                // Hue comes from the hue box text. Non-numeric text leaves the colour unchanged.
                double hValue;
                // Non-numeric hue text leaves the colour and all controls unchanged.
                if (!double.TryParse(ucColorH_Reactive.tbColor.Text, out hValue))
                {
                    return;
                }
                SetRGBParamsFromHSL(hValue, slider_S_Reactive.Value, slider_B_Reactive.Value);
                // Convert.ToInt32 rounds halves to even, so a hue of 120.5 shows as 120 and 121.5
                // as 122.
                int number = Convert.ToInt32(hValue);
                TbReactiveHue.Text = Convert.ToString(number);

                GradientSlider();

                // Equal R, G and B is a grey with no hue to pick, so the picker and its marker
                // circle are hidden until the colour has a hue again.
                if ((UcReactiveColorR.getValue() == UcReactiveColorG.getValue()) && ((UcReactiveColorG.getValue() == UcReactiveColorB.getValue())))
                {
                    UcReactiveColorPicker.IsEnabled = false;
                    UcReactiveColorPicker.CircleRGB.Visibility = Visibility.Hidden;

                }
                else
                {
                    UcReactiveColorPicker.IsEnabled = true;
                    UcReactiveColorPicker.CircleRGB.Visibility = Visibility.Visible;
                }
                BtnSave.IsEnabled = true;
            }
        }
        private void slider_B_PreviewMouseLeftButtonUp_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Reactive = false;
        }

        private void slider_B_PreviewMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Reactive = true;
        }
        /// <summary>
        /// Same as the saturation handler, but driven by a brightness drag, and it also locks the
        /// saturation slider at the extremes.
        /// </summary>
        private void slider_B_ValueChanged_Reactive(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            if (m_sliderB_LMouseDown_Reactive)
            {
                double hValue;
                if (!double.TryParse(ucColorH_Reactive.tbColor.Text, out hValue))
                {
                    return;
                }
                SetRGBParamsFromHSL(hValue, slider_S_Reactive.Value, slider_B_Reactive.Value);
                int number = Convert.ToInt32(hValue);
                TbReactiveHue.Text = Convert.ToString(number);

                GradientSlider();

                // Pure white (255,255,255) and pure black (0,0,0) ignore saturation, so the
                // saturation slider is disabled along with the picker.
                if (UcReactiveColorR.getValue() == 255 && UcReactiveColorG.getValue() == 255 && UcReactiveColorB.getValue() == 255 ||
                    UcReactiveColorR.getValue() == 0 && UcReactiveColorG.getValue() == 0 && UcReactiveColorB.getValue() == 0)
                {
                    slider_S_Reactive.IsEnabled = false;
                    UcReactiveColorPicker.IsEnabled = false;
                    UcReactiveColorPicker.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    // Any other brightness re-enables saturation; the picker then follows the same
                    // grey rule as in the saturation handler.
                    slider_S_Reactive.IsEnabled = true;
                    if ((UcReactiveColorR.getValue() == UcReactiveColorG.getValue()) && ((UcReactiveColorG.getValue() == UcReactiveColorB.getValue())))
                    {
                        UcReactiveColorPicker.IsEnabled = false;
                        UcReactiveColorPicker.CircleRGB.Visibility = Visibility.Hidden;

                    }
                    else
                    {
                        UcReactiveColorPicker.IsEnabled = true;
                        UcReactiveColorPicker.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
                BtnSave.IsEnabled = true;
            }
        }

        #endregion

        #endregion
    }
}
