/*
 * Event handlers for the breathing, colour-cycle and wave effect editors turn radio-button,
 * slider, text-field and colour-picker input into values in m_settings, always at the slot picked
 * in lvEffect. Typed RGB values are checked against the picker's HSL grid and reverted to the last
 * accepted colour when they fall outside it. Slider handlers react only while their own mouse-down
 * flag is set, and the wave picker sets m_bUsingPicker so its own text changes skip that check.
 * m_bBreathingColor is set by slider moves and cleared when a colour slot is chosen, so only some
 * breathing text changes are written into a stored slot.
 */
using System;

namespace StrixKB {
    public partial class Customize_Effect : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        /// <summary>
        /// Runs on each edit of the breathing RGB fields. It checks the entry, keeps or reverts it,
        /// and, when m_bBreathingColor is set, copies the accepted colour into whichever stored
        /// slot matches the checked mode and repaints that slot's swatch.
        /// </summary>
        private void OnTextChanged_Breathing(object Sender, System.Windows.Controls.TextChangedEventArgs e) {
            try {
                // Once a profile is loaded, this enables Save before validation, so Save is
                // enabled even when the method later returns early without reaching the second
                // enable.
                if (m_bLoadProfile)
                    this.btnSave.IsEnabled = true;
                // GradientSlider runs on every text change, before any value is checked or
                // reverted.
                this.GradientSlider();
                // A negative value in any of the three fields puts all three back to the last
                // accepted colour, so the HSL conversion below never sees a negative component.
                if (this.ucColorR_Breathing.getValue() < 0 || this.ucColorG_Breathing.getValue() < 0 || this.ucColorB_Breathing.getValue() < 0) {
                    this.ucColorR_Breathing.setValue(this.m_iLastColorR_Breathing);
                    this.ucColorG_Breathing.setValue(this.m_iLastColorG_Breathing);
                    this.ucColorB_Breathing.setValue(this.m_iLastColorB_Breathing);
                }
                // The colour is mapped to a point on the picker, and only its vertical coordinate
                // is tested. A Y from 0 to TriangleGrid.Height inclusive makes this colour the new
                // last accepted one.
                System.Windows.Point point = this.ucColorPicker_Breathing.RGBtoHSL((double)this.ucColorR_Breathing.getValue(), (double)this.ucColorG_Breathing.getValue(), (double)this.ucColorB_Breathing.getValue());
                if (point.Y >= 0.0 && point.Y <= this.ucColorPicker_Breathing.TriangleGrid.Height) {
                    this.m_iLastColorR_Breathing = this.ucColorR_Breathing.getValue();
                    this.m_iLastColorG_Breathing = this.ucColorG_Breathing.getValue();
                    this.m_iLastColorB_Breathing = this.ucColorB_Breathing.getValue();
                } else if (this.ucColorR_Breathing.bDoNotTriggerTextChange)
                    return;
                else {
                    // Otherwise all three fields are set back to the last accepted colour, and the
                    // code goes on to store that reverted colour below.
                    this.ucColorR_Breathing.setValue(this.m_iLastColorR_Breathing);
                    this.ucColorG_Breathing.setValue(this.m_iLastColorG_Breathing);
                    this.ucColorB_Breathing.setValue(this.m_iLastColorB_Breathing);
                }
                // Save is enabled on every path that gets past validation, whether the colour was
                // accepted or reverted.
                this.btnSave.IsEnabled = true;
                // The slider handlers set m_bBreathingColor and BreathingDoubleColor_Checked
                // clears it. Values loaded into the fields after a slot is chosen are therefore
                // not written back into a slot until a slider has moved again.
                if (this.m_bBreathingColor) {
                    bool? nullable;
                    // Single mode writes the m_iLastColor values into BreathingColor_Single at the
                    // selected index. HasValue is necessarily true once GetValueOrDefault has
                    // returned true.
                    if (this.RbtnSingle_Breathing.IsChecked.GetValueOrDefault()) {
                        nullable = this.RbtnSingle_Breathing.IsChecked;
                        if (nullable.HasValue) {
                            this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[0] = this.m_iLastColorR_Breathing;
                            this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[1] = this.m_iLastColorG_Breathing;
                            this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[2] = this.m_iLastColorB_Breathing;
                            // The swatch is the element named "Rect" inside the radio button's
                            // applied template, looked up by name on each call.
                            System.Windows.Shapes.Rectangle template = this.RbtnSingleColor_Breathing.Template.FindName("Rect", (System.Windows.FrameworkElement)this.RbtnSingleColor_Breathing) as System.Windows.Shapes.Rectangle;
                            // Convert.ToByte throws OverflowException for a component above 255,
                            // such as 300. The catch below logs it after the slot array has
                            // already been updated.
                            template.Fill = (System.Windows.Media.Brush)new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_iLastColorR_Breathing), Convert.ToByte(this.m_iLastColorG_Breathing), Convert.ToByte(this.m_iLastColorB_Breathing)));
                        }
                    }
                    bool? nullable1 = this.RbtnDouble_Breathing.IsChecked;

                    // This test is separate from the single-mode one, so double mode is handled
                    // even when single mode was also checked.
                    if (nullable1.GetValueOrDefault()) {
                        nullable = this.RbtnDouble_Breathing.IsChecked;
                        if (nullable.HasValue) {
                            bool? nullable2 = this.RbtnDoubleColor01_Breathing.IsChecked;
                            // Slot 01 takes priority: slot 02 is only looked at when slot 01 is
                            // not checked, and nothing is stored when neither is checked.
                            if (nullable2.GetValueOrDefault()) {
                                nullable = this.RbtnDoubleColor01_Breathing.IsChecked;
                                if (nullable.HasValue) {
                                    this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[0] = this.m_iLastColorR_Breathing;
                                    this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[1] = this.m_iLastColorG_Breathing;
                                    this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[2] = this.m_iLastColorB_Breathing;
                                    System.Windows.Shapes.Rectangle template = this.RbtnDoubleColor01_Breathing.Template.FindName("Rect", (System.Windows.FrameworkElement)this.RbtnDoubleColor01_Breathing) as System.Windows.Shapes.Rectangle;
                                    template.Fill = (System.Windows.Media.Brush)new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_iLastColorR_Breathing), Convert.ToByte(this.m_iLastColorG_Breathing), Convert.ToByte(this.m_iLastColorB_Breathing)));
                                }
                            }
                            else {
                                // Slot 02 gets the same three components and swatch repaint as
                                // slot 01, but in BreathingColor_Double02.
                                bool? nullable3 = this.RbtnDoubleColor02_Breathing.IsChecked;
                                if (nullable3.GetValueOrDefault()) {
                                    nullable = this.RbtnDoubleColor02_Breathing.IsChecked;
                                    if (nullable.HasValue) {
                                        this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[0] = this.m_iLastColorR_Breathing;
                                        this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[1] = this.m_iLastColorG_Breathing;
                                        this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[2] = this.m_iLastColorB_Breathing;
                                        System.Windows.Shapes.Rectangle template = this.RbtnDoubleColor02_Breathing.Template.FindName("Rect", (System.Windows.FrameworkElement)this.RbtnDoubleColor02_Breathing) as System.Windows.Shapes.Rectangle;
                                        template.Fill = (System.Windows.Media.Brush)new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_iLastColorR_Breathing), Convert.ToByte(this.m_iLastColorG_Breathing), Convert.ToByte(this.m_iLastColorB_Breathing)));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Every exception in this handler, including the byte overflow above, is only
                // logged with OutputDebugString and not rethrown.
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_Breathing] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// This flag and the one cleared in the mouse-up handler below mark a drag in progress on
        /// the saturation slider. slider_Saturation_Breathing_ValueChanged reads it.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Breathing(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.m_sliderS_LMouseDown_Breathing = true;
        }
        private void slider_S_PreviewMouseLeftButtonUp_Breathing(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.m_sliderS_LMouseDown_Breathing = false;
        }
        /// <summary>
        /// Each value change clears the shared Lighting m_bColorPicker flag and sets
        /// m_bBreathingColor. The colour is rebuilt only during a mouse drag, so changes made from
        /// code or the keyboard do nothing more.
        /// </summary>
        private void slider_Saturation_Breathing_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            Lighting.getInstance().m_bColorPicker = false;
            this.m_bBreathingColor = true;
            if (!this.m_sliderS_LMouseDown_Breathing)
                return;
            // Hue is read as text from the H field. Non-numeric text leaves the colour unchanged.
            double H;
            // The hue is read back as text from the H field. Text that is not numeric leaves the
            // colour unchanged.
            if (!double.TryParse(this.ucColorH_Breathing.tbColor.Text, out H))
                return;
            // The new RGB comes from that hue plus the current saturation and brightness slider
            // values.
            this.SetRGBParamsFromHSL(H, this.slider_Saturation_Breathing.Value, this.slider_Brighness_Breathing.Value);
            // Convert.ToInt32 rounds halves to even, so a hue of 120.5 shows as 120 and 121.5 as
            // 122 in TbBreathingHue.
            int num = Convert.ToInt32(H);
            this.TbBreathingHue.Text = Convert.ToString(num);
            // When all three components are equal, as in (128, 128, 128), the colour is grey. The
            // picker is then disabled and its marker circle hidden. Any other mix enables it
            // again.
            if (this.ucColorR_Breathing.getValue() == this.ucColorG_Breathing.getValue() && this.ucColorG_Breathing.getValue() == this.ucColorB_Breathing.getValue()) {
                this.ucColorPicker_Breathing.IsEnabled = false;
                this.ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
            }
            else {
                this.ucColorPicker_Breathing.IsEnabled = true;
                this.ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
            }
        }
        private void slider_B_PreviewMouseLeftButtonDown_Breathing(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.m_sliderB_LMouseDown_Breathing = true;
        }
        private void slider_B_PreviewMouseLeftButtonUp_Breathing(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.m_sliderB_LMouseDown_Breathing = false;
        }
        /// <summary>
        /// Works like the saturation handler, but reacts only while the brightness slider is being
        /// dragged, and it also controls whether the saturation slider is enabled.
        /// </summary>
        private void slider_Brighness_Breathing_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            Lighting.getInstance().m_bColorPicker = false;
            this.m_bBreathingColor = true;
            if (!this.m_sliderB_LMouseDown_Breathing)
                return;
            double H;
            if (!double.TryParse(this.ucColorH_Breathing.tbColor.Text, out H))
                return;
            this.SetRGBParamsFromHSL(H, this.slider_Saturation_Breathing.Value, this.slider_Brighness_Breathing.Value);
            int num = Convert.ToInt32(H);
            this.TbBreathingHue.Text = Convert.ToString(num);
            // Pure white (255, 255, 255) or pure black (0, 0, 0) disables both the saturation
            // slider and the picker, since in these two cases saturation has no effect on the
            // result.
            if (this.ucColorR_Breathing.getValue() == (int)byte.MaxValue && this.ucColorG_Breathing.getValue() == (int)byte.MaxValue && this.ucColorB_Breathing.getValue() == (int)byte.MaxValue || this.ucColorR_Breathing.getValue() == 0 && this.ucColorG_Breathing.getValue() == 0 && this.ucColorB_Breathing.getValue() == 0) {
                this.slider_Saturation_Breathing.IsEnabled = false;
                this.ucColorPicker_Breathing.IsEnabled = false;
                this.ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
            }
            else {
                this.slider_Saturation_Breathing.IsEnabled = true;
                // Other greys, such as (64, 64, 64), keep saturation usable but still disable the
                // picker and hide its circle.
                if (this.ucColorR_Breathing.getValue() == this.ucColorG_Breathing.getValue() && this.ucColorG_Breathing.getValue() == this.ucColorB_Breathing.getValue()) {
                    this.ucColorPicker_Breathing.IsEnabled = false;
                    this.ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else {
                    this.ucColorPicker_Breathing.IsEnabled = true;
                    this.ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Applies the chosen breathing colour type (random, double or single) to the selected slot
        /// and enables or greys out the colour controls to match. The three checks run one after
        /// another on the same call.
        /// </summary>
        private void BreathingColorLevel_Checked(object sender, System.Windows.RoutedEventArgs e) {
            this.btnSave.IsEnabled = true;
            bool? nullable1 = this.RbtnRandom_Breathing.IsChecked;
            // Random sets iTypeRandom to 1 and leaves byteSingleDouble as it was.
            if (nullable1.GetValueOrDefault() && nullable1.HasValue) {
                this.m_settings[this.lvEffect.SelectedIndex].iTypeRandom = 1;
                // This also unchecks RbtnSingle_Breathing. When random is checked, the single-mode
                // test at the end of this method therefore fails and returns.
                this.RbtnDoubleColor01_Breathing.IsChecked = new bool?(false);
                this.RbtnDoubleColor02_Breathing.IsChecked = new bool?(false);
                this.RbtnSingle_Breathing.IsChecked = new bool?(false);
                this.ucColorPicker_Breathing.IsEnabled = false;
                this.ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                this.slider_Brighness_Breathing.IsEnabled = false;
                this.slider_Saturation_Breathing.IsEnabled = false;
                // Gray text on the hue and RGB fields marks them as inactive while random colour
                // is selected. LightGray is used for the active state below.
                this.TbBreathingHue.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.Gray;
                this.ucColorR_Breathing.tbColor.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.Gray;
                this.ucColorG_Breathing.tbColor.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.Gray;
                this.ucColorB_Breathing.tbColor.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.Gray;
            }
            bool? nullable2 = this.RbtnDouble_Breathing.IsChecked;
            // Double mode stores byteSingleDouble 1 and clears iTypeRandom.
            if (nullable2.GetValueOrDefault() && nullable2.HasValue) {
                // Checking slot 01 here makes it the slot being edited each time double mode is
                // entered.
                this.RbtnDoubleColor01_Breathing.IsChecked = new bool?(true);
                this.m_settings[this.lvEffect.SelectedIndex].iTypeRandom = 0;
                this.m_settings[this.lvEffect.SelectedIndex].byteSingleDouble = (byte)1;
                this.ucColorPicker_Breathing.IsEnabled = true;
                this.ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                this.slider_Brighness_Breathing.IsEnabled = true;
                this.slider_Saturation_Breathing.IsEnabled = true;
                this.TbBreathingHue.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.LightGray;
                this.ucColorR_Breathing.tbColor.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.LightGray;
                this.ucColorG_Breathing.tbColor.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.LightGray;
                this.ucColorB_Breathing.tbColor.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.LightGray;
            }
            bool? nullable3 = this.RbtnSingle_Breathing.IsChecked;
            // Single mode is handled last, so it only takes effect when its own radio button is
            // still checked at this point.
            if (!nullable3.GetValueOrDefault() || !nullable3.HasValue)
                return;
            // Single mode checks its one swatch button and stores byteSingleDouble 0 and
            // iTypeRandom 0.
            this.RbtnSingleColor_Breathing.IsChecked = new bool?(true);
            this.m_settings[this.lvEffect.SelectedIndex].iTypeRandom = 0;
            this.m_settings[this.lvEffect.SelectedIndex].byteSingleDouble = (byte)0;
            this.ucColorPicker_Breathing.IsEnabled = true;
            this.ucColorPicker_Breathing.CircleRGB.Visibility = System.Windows.Visibility.Visible;
            this.slider_Brighness_Breathing.IsEnabled = true;
            this.slider_Saturation_Breathing.IsEnabled = true;
            this.TbBreathingHue.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.LightGray;
            this.ucColorR_Breathing.tbColor.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.LightGray;
            this.ucColorG_Breathing.tbColor.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.LightGray;
            this.ucColorB_Breathing.tbColor.Foreground = (System.Windows.Media.Brush)System.Windows.Media.Brushes.LightGray;
        }
        /// <summary>
        /// Loads the stored colour of the chosen breathing slot into the shared RGB fields, the
        /// level arrays and the HSL controls, and repaints that slot's swatch. It runs when a
        /// colour slot button is checked.
        /// </summary>
        private void BreathingDoubleColor_Checked(object sender, System.Windows.RoutedEventArgs e) {
            // Clearing m_bBreathingColor keeps the text changes caused by loading the fields from
            // writing back into a slot. It also sets the shared Lighting m_bColorPicker flag.
            Lighting.getInstance().m_bColorPicker = true;
            this.m_bBreathingColor = false;
            this.btnSave.IsEnabled = true;
            this.GradientSlider();
            bool? nullable1 = this.RbtnSingle_Breathing.IsChecked;
            // In single mode the colour comes from BreathingColor_Single, and double mode may
            // still be handled after it.
            if (nullable1.GetValueOrDefault() && nullable1.HasValue) {
                this.m_colorR[this.lvEffect.SelectedIndex].setValue(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[0]);
                this.m_colorG[this.lvEffect.SelectedIndex].setValue(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[1]);
                this.m_colorB[this.lvEffect.SelectedIndex].setValue(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[2]);
                // The single colour fills the same iCEColorLevel1 row that double slot 01 uses.
                this.iCEColorLevel1[this.lvEffect.SelectedIndex, 0] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[0];
                this.iCEColorLevel1[this.lvEffect.SelectedIndex, 1] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[1];
                this.iCEColorLevel1[this.lvEffect.SelectedIndex, 2] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[2];
                // SetHSLParamsFromRGB gets the stored components so the hue and slider controls
                // match the loaded colour.
                this.SetHSLParamsFromRGB(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[0], this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[1], this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[2]);
                System.Windows.Shapes.Rectangle template = this.RbtnSingleColor_Breathing.Template.FindName("Rect", (System.Windows.FrameworkElement)this.RbtnSingleColor_Breathing) as System.Windows.Shapes.Rectangle;
                template.Fill = (System.Windows.Media.Brush)new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[0]), Convert.ToByte(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[1]), Convert.ToByte(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Single[2])));
            }
            bool? nullable2 = this.RbtnDouble_Breathing.IsChecked;
            // The method stops here unless double mode is checked.
            if (!nullable2.GetValueOrDefault() || !nullable2.HasValue)
                return;
            bool? nullable3 = this.RbtnDoubleColor01_Breathing.IsChecked;
            // Slot 01 wins when it is checked. Slot 02 is read only otherwise, and nothing loads
            // when neither is checked.
            if (nullable3.GetValueOrDefault() && nullable3.HasValue) {
                this.m_colorR[this.lvEffect.SelectedIndex].setValue(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[0]);
                this.m_colorG[this.lvEffect.SelectedIndex].setValue(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[1]);
                this.m_colorB[this.lvEffect.SelectedIndex].setValue(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[2]);
                this.iCEColorLevel1[this.lvEffect.SelectedIndex, 0] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[0];
                this.iCEColorLevel1[this.lvEffect.SelectedIndex, 1] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[1];
                this.iCEColorLevel1[this.lvEffect.SelectedIndex, 2] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[2];
                this.SetHSLParamsFromRGB(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[0], this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[1], this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[2]);
                System.Windows.Shapes.Rectangle template = this.RbtnDoubleColor01_Breathing.Template.FindName("Rect", (System.Windows.FrameworkElement)this.RbtnDoubleColor01_Breathing) as System.Windows.Shapes.Rectangle;
                template.Fill = (System.Windows.Media.Brush)new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[0]), Convert.ToByte(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[1]), Convert.ToByte(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double01[2])));
            }
            else {
                bool? nullable4 = this.RbtnDoubleColor02_Breathing.IsChecked;
                if (!nullable4.GetValueOrDefault() || !nullable4.HasValue)
                    return;
                this.m_colorR[this.lvEffect.SelectedIndex].setValue(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[0]);
                this.m_colorG[this.lvEffect.SelectedIndex].setValue(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[1]);
                this.m_colorB[this.lvEffect.SelectedIndex].setValue(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[2]);
                // Slot 02 goes into iCEColorLevel2, while slot 01 and single both go into
                // iCEColorLevel1.
                this.iCEColorLevel2[this.lvEffect.SelectedIndex, 0] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[0];
                this.iCEColorLevel2[this.lvEffect.SelectedIndex, 1] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[1];
                this.iCEColorLevel2[this.lvEffect.SelectedIndex, 2] = this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[2];
                this.SetHSLParamsFromRGB(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[0], this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[1], this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[2]);
                System.Windows.Shapes.Rectangle template = this.RbtnDoubleColor02_Breathing.Template.FindName("Rect", (System.Windows.FrameworkElement)this.RbtnDoubleColor02_Breathing) as System.Windows.Shapes.Rectangle;
                template.Fill = (System.Windows.Media.Brush)new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[0]), Convert.ToByte(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[1]), Convert.ToByte(this.m_settings[this.lvEffect.SelectedIndex].BreathingColor_Double02[2])));
            }
        }
        /// <summary>
        /// Maps the checked breathing brightness button to byteBrightness. Level 0 stores 0 and the
        /// others store the Brightness_ constants.
        /// </summary>
        private void BreathingBrightness_Checked(object sender, System.Windows.RoutedEventArgs e) {
            this.btnSave.IsEnabled = true;
            // The buttons are checked in order from 0 to 100, so if more than one were checked the
            // highest one would be stored.
            bool? nullable1 = this.RBtnBreathingBrightness_0.IsChecked;
            if (nullable1.GetValueOrDefault() && nullable1.HasValue)
                this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = (byte)0;
            bool? nullable2 = this.RBtnBreathingBrightness_25.IsChecked;
            if (nullable2.GetValueOrDefault() && nullable2.HasValue)
                this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            bool? nullable3 = this.RBtnBreathingBrightness_50.IsChecked;
            if (nullable3.GetValueOrDefault() && nullable3.HasValue)
                this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            bool? nullable4 = this.RBtnBreathingBrightness_75.IsChecked;
            if (nullable4.GetValueOrDefault() && nullable4.HasValue)
                this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            bool? nullable5 = this.RBtnBreathingBrightness_100.IsChecked;
            if (!nullable5.GetValueOrDefault() || !nullable5.HasValue)
                return;
            this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_100;
        }
        /// <summary>
        /// Maps the breathing duration button to iSpeed: short is 0, medium is 1 and long is 2.
        /// </summary>
        private void BreathingDuration_Checked(object sender, System.Windows.RoutedEventArgs e) {
            this.btnSave.IsEnabled = true;
            bool? nullable1 = this.RbtnSpeedShort_DURATION_Breathing.IsChecked;
            if (nullable1.GetValueOrDefault() && nullable1.HasValue)
                this.m_settings[this.lvEffect.SelectedIndex].iSpeed = 0;
            bool? nullable2 = this.RbtnSpeedMedium_DURATION_Breathing.IsChecked;
            if (nullable2.GetValueOrDefault() && nullable2.HasValue)
                this.m_settings[this.lvEffect.SelectedIndex].iSpeed = 1;
            bool? nullable3 = this.RbtnSpeedLong_DURATION_Breathing.IsChecked;
            if (!nullable3.GetValueOrDefault() || !nullable3.HasValue)
                return;
            this.m_settings[this.lvEffect.SelectedIndex].iSpeed = 2;
        }
        /// <summary>
        /// One handler serves both the colour-cycle speed buttons and the brightness buttons. Speed
        /// is updated only from the sender, while brightness is read again from all five buttons on
        /// every call.
        /// </summary>
        private void OnCheck_RadioButton_ColorCycle(object sender, System.Windows.RoutedEventArgs e) {
            try {
                // Only the speed button that raised the event is read. A sender that is not one of
                // these three buttons leaves iSpeed unchanged.
                if (sender == this.rbSpeed_Slow_ColorCycle) {
                    bool? isChecked = this.rbSpeed_Slow_ColorCycle.IsChecked;
                    if (isChecked.GetValueOrDefault() && isChecked.HasValue)
                        this.m_settings[this.lvEffect.SelectedIndex].iSpeed = 0;
                }
                else if (sender == this.rbSpeed_Normal_ColorCycle) {
                    bool? isChecked = this.rbSpeed_Normal_ColorCycle.IsChecked;
                    if (isChecked.GetValueOrDefault() && isChecked.HasValue)
                        this.m_settings[this.lvEffect.SelectedIndex].iSpeed = 1;
                }
                else if (sender == this.rbSpeed_Fast_ColorCycle) {
                    bool? isChecked = this.rbSpeed_Fast_ColorCycle.IsChecked;
                    if (isChecked.GetValueOrDefault() && isChecked.HasValue)
                        this.m_settings[this.lvEffect.SelectedIndex].iSpeed = 2;
                }
                // Brightness is set from whichever colour-cycle brightness button is checked, no
                // matter which button raised the event. Level 0 stores 0.
                bool? nullable1 = this.RBtnColorCycleBrightness_0.IsChecked;
                if (nullable1.GetValueOrDefault() && nullable1.HasValue)
                    this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = (byte)0;
                bool? nullable2 = this.RBtnColorCycleBrightness_25.IsChecked;
                if (nullable2.GetValueOrDefault() && nullable2.HasValue)
                    this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_25;
                bool? nullable3 = this.RBtnColorCycleBrightness_50.IsChecked;
                if (nullable3.GetValueOrDefault() && nullable3.HasValue)
                    this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_50;
                bool? nullable4 = this.RBtnColorCycleBrightness_75.IsChecked;
                if (nullable4.GetValueOrDefault() && nullable4.HasValue)
                    this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_75;
                bool? nullable5 = this.RBtnColorCycleBrightness_100.IsChecked;
                if (nullable5.GetValueOrDefault() && nullable5.HasValue)
                    this.m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_100;
                this.btnSave.IsEnabled = true;
            }
            catch (Exception ex) {
                OutputDebugString("[StrixKB][Customize_Effect][OnCheck_RadioButton_ColorCycle] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// A click on the wave picker turns its current point into RGB, using the saturation and
        /// brightness slider values. The result goes into the RGB fields, m_settings iColor and the
        /// HSL controls.
        /// </summary>
        private void OnMouseLeftButtonDown_Wave(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            try {
                // m_bUsingPicker stays set while the fields are written, so OnTextChanged_Wave
                // does not check or revert values that came from the picker.
                this.m_bUsingPicker = true;
                ColorElements colorElements = this.m_colorPicker[this.lvEffect.SelectedIndex].HSLtoRGB(this.slider_Saturation_Wave.Value, this.slider_Brighness_Wave.Value);
                this.m_colorR[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.R));
                this.m_colorG[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.G));
                this.m_colorB[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.B));
                // Each component goes through Convert.ToInt32, which rounds half to even. The
                // stored colour therefore matches the integers placed in the fields.
                this.m_settings[this.lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(colorElements.R);
                this.m_settings[this.lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(colorElements.G);
                this.m_settings[this.lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(colorElements.B);
                this.SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                this.m_bUsingPicker = false;
                this.btnSave.IsEnabled = true;
            }
            catch (Exception ex) {
                OutputDebugString("[StrixKB][Customize_Effect][OnMouseLeftButtonDown_Wave] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Dragging on the picker repeats the click update on each move. The update runs only while
        /// the left button is held.
        /// </summary>
        private void OnPreviewMouseMove_Wave(object sender, System.Windows.Input.MouseEventArgs e) {
            try {
                if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
                    return;
                this.m_bUsingPicker = true;
                ColorElements colorElements = this.m_colorPicker[this.lvEffect.SelectedIndex].HSLtoRGB(this.slider_Saturation_Wave.Value, this.slider_Brighness_Wave.Value);
                this.m_colorR[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.R));
                this.m_colorG[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.G));
                this.m_colorB[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(colorElements.B));
                this.m_settings[this.lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(colorElements.R);
                this.m_settings[this.lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(colorElements.G);
                this.m_settings[this.lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(colorElements.B);
                this.SetHSLParamsFromRGB(Convert.ToInt32(colorElements.R), Convert.ToInt32(colorElements.G), Convert.ToInt32(colorElements.B));
                this.m_bUsingPicker = false;
                this.btnSave.IsEnabled = true;
            }
            catch (Exception ex) {
                OutputDebugString("[StrixKB][Customize_Effect][OnPreviewMouseMove_Wave] Exception: " + ex.Message.ToString());
            }
        }
        private void OnClick_Wave(object sender, EventArgs e) {
        }
        /// <summary>
        /// Runs on each edit of the wave RGB fields. It recolours the pattern buttons and
        /// gradients, then, unless the picker is the source, keeps or reverts the typed colour.
        /// </summary>
        private void OnTextChanged_Wave(object Sender, System.Windows.Controls.TextChangedEventArgs e) {
            try {
                this.waveColorPatternRBtnColor();
                this.GradientSlider();
                // While the picker is writing the fields, the value check is skipped and Save is
                // still enabled.
                if (!this.m_bUsingPicker) {
                    if (this.ucColorR_Wave.getValue() < 0 || this.ucColorG_Wave.getValue() < 0 || this.ucColorB_Wave.getValue() < 0) {
                        this.ucColorR_Wave.setValue(this.m_iLastColorR_Wave);
                        this.ucColorG_Wave.setValue(this.m_iLastColorG_Wave);
                        this.ucColorB_Wave.setValue(this.m_iLastColorB_Wave);
                    }
                    System.Windows.Point point = this.ucColorPicker_Wave.RGBtoHSL((double)this.ucColorR_Wave.getValue(), (double)this.ucColorG_Wave.getValue(), (double)this.ucColorB_Wave.getValue());
                    // Both X and Y must pass here, unlike breathing, which tests only Y. X must
                    // lie between two bounds that depend on Y. At Y = 0 both bounds round to 47,
                    // so only X = 47 passes. At Y = 81.4 the bounds are 0 and 94.
                    if (point.X >= Math.Round((81.4 - point.Y) / 1.732, 0) && point.X <= Math.Round((point.Y + 81.404) / 1.732, 0) && (point.Y >= 0.0 && point.Y <= this.ucColorPicker_Wave.TriangleGrid.Height)) {
                        this.m_iLastColorR_Wave = this.ucColorR_Wave.getValue();
                        this.m_iLastColorG_Wave = this.ucColorG_Wave.getValue();
                        this.m_iLastColorB_Wave = this.ucColorB_Wave.getValue();
                    } else {
                        // As in breathing, the R field's bDoNotTriggerTextChange flag makes a
                        // rejected colour return without reverting and without enabling Save.
                        if (this.ucColorR_Wave.bDoNotTriggerTextChange)
                            return;
                        this.ucColorR_Wave.setValue(this.m_iLastColorR_Wave);
                        this.ucColorG_Wave.setValue(this.m_iLastColorG_Wave);
                        this.ucColorB_Wave.setValue(this.m_iLastColorB_Wave);
                    }
                }
                this.btnSave.IsEnabled = true;
            } catch (Exception ex) {
                OutputDebugString("[StrixKB][Customize_Effect][OnTextChanged_Wave] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// The mouse-down flag and the matching mouse-up handler gate
        /// slider_Saturation_Wave_ValueChanged, the same way the breathing saturation slider is
        /// gated.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_Wave(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.m_sliderS_LMouseDown_Wave = true;
        }
        private void slider_S_PreviewMouseLeftButtonUp_Wave(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.m_sliderS_LMouseDown_Wave = false;
        }
        /// <summary>
        /// Same as the breathing saturation handler, but for the wave controls. It does not touch
        /// m_bBreathingColor, and only a drag rebuilds the colour from the H field and sliders.
        /// </summary>
        private void slider_Saturation_Wave_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e) {
            Lighting.getInstance().m_bColorPicker = false;
            if (!this.m_sliderS_LMouseDown_Wave)
                return;
            double H;
            if (!double.TryParse(this.ucColorH_Wave.tbColor.Text, out H))
                return;
            this.SetRGBParamsFromHSL(H, this.slider_Saturation_Wave.Value, this.slider_Brighness_Wave.Value);
            int num = Convert.ToInt32(H);
            this.TbWaveHue.Text = Convert.ToString(num);
            // Equal components, as in (200, 200, 200), disable the wave picker and hide its
            // circle. Any other colour shows it again.
            if (this.ucColorR_Wave.getValue() == this.ucColorG_Wave.getValue() && this.ucColorG_Wave.getValue() == this.ucColorB_Wave.getValue()) {
                this.ucColorPicker_Wave.IsEnabled = false;
                this.ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
            }
            else {
                this.ucColorPicker_Wave.IsEnabled = true;
                this.ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
            }
        }
        /// <summary>
        /// Marks a drag on the wave brightness slider. This is cleared by the mouse-up handler
        /// below.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Wave(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.m_sliderB_LMouseDown_Wave = true;
        }
        private void slider_B_PreviewMouseLeftButtonUp_Wave(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.m_sliderB_LMouseDown_Wave = false;
        }
    }
}
