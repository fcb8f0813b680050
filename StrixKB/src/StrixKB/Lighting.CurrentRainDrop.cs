/*
 * Edits colours for two sets of controls, the Current ones and the RainDrop ones, in the shared
 * Lighting control. Saturation and brightness slider handlers rebuild RGB from the hue text and
 * both slider values, but only while the matching mouse-down flag is set by the preview mouse
 * handlers. The colour-level handlers choose which colour slot is being edited. The Current slot
 * handler loads that slot's stored RGB from m_setting into the fields. The RainDrop text handler
 * checks the field values and writes them into every checked RainDrop slot. Shared flags
 * (m_bColorPicker, m_bLoadProfile, m_bCurrentClick, m_bRainDropClick, m_bUsingPicker) link these
 * steps.
 */
using System;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using System.Windows.Media.Animation;

namespace StrixKB {
    public partial class Lighting : UserControl {

        //Star Current.
        private void slider_Saturation_Current_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            // Cleared on every value change, including changes not made by dragging, before the
            // drag check below.
            m_bColorPicker = false;
            // Only acts while the saturation-slider mouse-down flag is true, so value changes made
            // without holding the mouse on the slider leave the colour alone.
            if ( m_sliderS_LMouseDown_Current ) {
                double dH;
                // The hue is read back from the H field's text. Text that is not a number returns
                // here, with nothing updated.
                if ( !double.TryParse( ucColorH_Current.tbColor.Text, out dH ) ) {
                    return;
                }
                // The grey check below reads the R, G and B fields right after this call.
                SetRGBParamsFromHSL( dH, slider_Saturation_Current.Value, slider_Brighness_Current.Value );
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour: 120.5 becomes 120 and 121.5 becomes 122.
                int iH = Convert.ToInt32( dH );
                TbCurrentHue.Text = Convert.ToString( iH );

                // Equal R, G and B values, e.g. 128,128,128, form a grey with no hue to pick. The
                // picker is disabled and its marker collapsed until the channels differ again.
                if ( ucColorR_Current.getValue() == ucColorG_Current.getValue() && ucColorG_Current.getValue() == ucColorB_Current.getValue() ) {
                    ucColorPicker_Current.IsEnabled = false;
                    ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                } else {
                    ucColorPicker_Current.IsEnabled = true;
                    ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// A preview (tunnelling) mouse-down is raised before the slider handles the click. This
        /// means the flag is already true when the resulting ValueChanged arrives.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonDown_Current(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            m_sliderB_LMouseDown_Current = true;
        }

        /// <summary>
        /// Once cleared, brightness ValueChanged events are ignored until the next press.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonUp_Current(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            m_sliderB_LMouseDown_Current = false;
        }

        private void slider_Brighness_Current_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            m_bColorPicker = false;
            if ( m_sliderB_LMouseDown_Current ) {
                double dH;
                if ( !double.TryParse( ucColorH_Current.tbColor.Text, out dH ) ) {
                    return;
                }
                SetRGBParamsFromHSL( dH, slider_Saturation_Current.Value, slider_Brighness_Current.Value );
                int iH = Convert.ToInt32( dH );
                TbCurrentHue.Text = Convert.ToString( iH );

                // Pure white (255,255,255) or pure black (0,0,0) cannot be changed by saturation
                // in HSL. In that case the saturation slider is disabled as well as the picker.
                if ( ( ( ucColorR_Current.getValue() == 255 ) && ( ucColorG_Current.getValue() == 255 ) && ( ucColorB_Current.getValue() == 255 ) )
                  || ( ( ucColorR_Current.getValue() == 0 ) && ( ucColorG_Current.getValue() == 0 ) && ( ucColorB_Current.getValue() == 0 ) ) ) {
                    slider_Saturation_Current.IsEnabled = false;
                    ucColorPicker_Current.IsEnabled = false;
                    ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                } else {
                    slider_Saturation_Current.IsEnabled = true;

                    // Any other grey still disables the picker, as in the saturation handler, but
                    // leaves saturation enabled.
                    if ( ( ( ucColorR_Current.getValue() == ucColorG_Current.getValue() ) && ( ucColorG_Current.getValue() == ucColorB_Current.getValue() ) ) ) {
                        ucColorPicker_Current.IsEnabled = false;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                    } else {
                        ucColorPicker_Current.IsEnabled = true;
                        // This branch copies the control's own Visibility to the marker instead of
                        // Visible, so a hidden control keeps the marker hidden.
                        ucColorPicker_Current.CircleRGB.Visibility = this.Visibility;
                    }
                }
            }
        }



        /// <summary>
        /// Marks picker mode. In single mode it checks the sky slot button, which makes the sky
        /// colour the one being edited.
        /// </summary>
        private void CurrentSky_ColorLevel_Checked( object sender, RoutedEventArgs e ) {
            m_bColorPicker = true;
            // Save is enabled here only while m_bLoadProfile is true.
            if ( m_bLoadProfile ) { BtnSave.IsEnabled = true; }
            // IsChecked is a nullable bool, so comparing with true treats both false and null as
            // not checked.
            if ( RbtnSingle_SkyCurrent.IsChecked == true )

            {
                RbtnSingleColor_StarsCurrent_Sky.IsChecked = true;
            }
        }



        /// <summary>
        /// Maps the chosen stars colour level to a slot. Single selects the single slot, double
        /// selects the first of the two, and random unchecks all three slot buttons so no stars
        /// slot is edited.
        /// </summary>
        private void CurrentStars_ColorLevel_Checked( object sender, RoutedEventArgs e ) {
            try {
                m_bColorPicker = true;
                if ( m_bLoadProfile ) { BtnSave.IsEnabled = true; }
                if ( RbtnSingle_StarsCurrent.IsChecked == true ) {
                    RbtnSingleColor_StarsCurrent_Stars.IsChecked = true;
                } else {
                    if ( RbtnDouble_StarsCurrent.IsChecked == true ) {
                        RbtnDoubleColor01_StarsCurrent.IsChecked = true;
                    } else {  //Random.
                        if ( RbtnRandom_StarCurrent.IsChecked == true ) {
                            // Unchecking from code leaves no stars slot button checked while
                            // random is selected.
                            RbtnSingleColor_StarsCurrent_Stars.IsChecked = false;
                            RbtnDoubleColor01_StarsCurrent.IsChecked = false;
                            RbtnDoubleColor02_StarsCurrent.IsChecked = false;
                        }
                    }
                }
            } catch ( Exception ex ) {
                // The log tag reads OnCheck_RadioButton_StarryNight, the same text
                // RainDropStars_ColorLevel_Checked logs. Search the debug output by that tag, not
                // by this method's name.
                OutputDebugString( "[StrixKB][Lighting][OnCheck_RadioButton_StarryNight] Exception: " + ex.Message.ToString() );
            }
        }



        /// <summary>
        /// Serves the four Current slot buttons, telling them apart by sender. Each branch loads
        /// that slot's stored RGB into the HSL state, the button background and the R/G/B fields,
        /// then sets the saturation slider and picker state. The cast has no try block, so a sender
        /// that is not a RadioButton throws InvalidCastException.
        /// </summary>
        private void StarsCurrentDoubleColor_Checked( object sender, RoutedEventArgs e ) {
            m_bColorPicker = true;
            if ( m_bLoadProfile ) { BtnSave.IsEnabled = true; }
            // m_bCurrentClick brackets the loading in each branch. It is false again when the
            // method ends normally, but an exception inside a branch leaves it true.
            m_bCurrentClick = false;
            // A reference comparison, so only these exact button instances match.
            if ( ( RadioButton )sender == RbtnSingleColor_StarsCurrent_Sky )

            {
                // Unchecked buttons fall through, so only a button that is now checked loads its
                // colour.
                if ( RbtnSingleColor_StarsCurrent_Sky.IsChecked == true ) {
                    m_bCurrentClick = true;
                    m_bColorPicker = true;
                    // The HSL state is set from the stored colour before the fields are written,
                    // so hue and sliders match the loaded slot.
                    SetHSLParamsFromRGB( m_setting.Current_Sky[0], m_setting.Current_Sky[1], m_setting.Current_Sky[2] );
                    // Convert.ToByte throws OverflowException outside 0–255, e.g. for 256 or -1.
                    // The stored channel values must stay in that range.
                    RbtnSingleColor_StarsCurrent_Sky.Background = new SolidColorBrush( System.Windows.Media.Color.FromRgb( Convert.ToByte( m_setting.Current_Sky[0] ), Convert.ToByte( m_setting.Current_Sky[1] ), Convert.ToByte( m_setting.Current_Sky[2] ) ) );
                    // The flag is set only on the R field, just before its value is written.
                    ucColorR_Current.bDoNotTriggerTextChange = true;
                    // Converting to a byte and back to Int32 keeps the value unchanged but
                    // enforces the 0–255 range first.
                    ucColorR_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Sky[0] ) );
                    ucColorG_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Sky[1] ) );
                    ucColorB_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Sky[2] ) );

                    // Same white/black and grey rules as the brightness handler, applied to the
                    // loaded colour.
                    if ( ( ( ucColorR_Current.getValue() == 255 ) && ( ucColorG_Current.getValue() == 255 ) && ( ucColorB_Current.getValue() == 255 ) )
                      || ( ( ucColorR_Current.getValue() == 0 ) && ( ucColorG_Current.getValue() == 0 ) && ( ucColorB_Current.getValue() == 0 ) ) ) {
                        slider_Saturation_Current.IsEnabled = false;
                        ucColorPicker_Current.IsEnabled = false;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                    } else {
                        slider_Saturation_Current.IsEnabled = true;
                        if ( ( ( ucColorR_Current.getValue() == ucColorG_Current.getValue() ) && ( ucColorG_Current.getValue() == ucColorB_Current.getValue() ) ) ) {
                            ucColorPicker_Current.IsEnabled = false;
                            ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                        } else {
                            ucColorPicker_Current.IsEnabled = true;
                            ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
            }

            // Same steps for the single stars slot, using Current_Stars_Single.
            if ( ( RadioButton )sender == RbtnSingleColor_StarsCurrent_Stars )

            {
                if ( RbtnSingleColor_StarsCurrent_Stars.IsChecked == true ) {
                    m_bCurrentClick = true;
                    m_bColorPicker = true;
                    SetHSLParamsFromRGB( m_setting.Current_Stars_Single[0], m_setting.Current_Stars_Single[1], m_setting.Current_Stars_Single[2] );
                    RbtnSingleColor_StarsCurrent_Stars.Background = new SolidColorBrush( System.Windows.Media.Color.FromRgb( Convert.ToByte( m_setting.Current_Stars_Single[0] ), Convert.ToByte( m_setting.Current_Stars_Single[1] ), Convert.ToByte( m_setting.Current_Stars_Single[2] ) ) );
                    ucColorR_Current.bDoNotTriggerTextChange = true;
                    ucColorR_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Stars_Single[0] ) );
                    ucColorG_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Stars_Single[1] ) );
                    ucColorB_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Stars_Single[2] ) );

                    if ( ( ( ucColorR_Current.getValue() == 255 ) && ( ucColorG_Current.getValue() == 255 ) && ( ucColorB_Current.getValue() == 255 ) )
                      || ( ( ucColorR_Current.getValue() == 0 ) && ( ucColorG_Current.getValue() == 0 ) && ( ucColorB_Current.getValue() == 0 ) ) ) {
                        slider_Saturation_Current.IsEnabled = false;
                        ucColorPicker_Current.IsEnabled = false;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                    } else {
                        slider_Saturation_Current.IsEnabled = true;
                        if ( ( ( ucColorR_Current.getValue() == ucColorG_Current.getValue() ) && ( ucColorG_Current.getValue() == ucColorB_Current.getValue() ) ) ) {
                            ucColorPicker_Current.IsEnabled = false;
                            ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                        } else {
                            ucColorPicker_Current.IsEnabled = true;
                            ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
            }

            // Same steps for the first of the two stars slots, using Current_Stars_Double01.
            if ( ( RadioButton )sender == RbtnDoubleColor01_StarsCurrent )

            {
                if ( RbtnDoubleColor01_StarsCurrent.IsChecked == true ) {
                    m_bCurrentClick = true;
                    m_bColorPicker = true;
                    SetHSLParamsFromRGB( m_setting.Current_Stars_Double01[0], m_setting.Current_Stars_Double01[1], m_setting.Current_Stars_Double01[2] );
                    RbtnDoubleColor01_StarsCurrent.Background = new SolidColorBrush( System.Windows.Media.Color.FromRgb( Convert.ToByte( m_setting.Current_Stars_Double01[0] ), Convert.ToByte( m_setting.Current_Stars_Double01[1] ), Convert.ToByte( m_setting.Current_Stars_Double01[2] ) ) );
                    ucColorR_Current.bDoNotTriggerTextChange = true;
                    ucColorR_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Stars_Double01[0] ) );
                    ucColorG_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Stars_Double01[1] ) );
                    ucColorB_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Stars_Double01[2] ) );

                    if ( ( ( ucColorR_Current.getValue() == 255 ) && ( ucColorG_Current.getValue() == 255 ) && ( ucColorB_Current.getValue() == 255 ) )
                      || ( ( ucColorR_Current.getValue() == 0 ) && ( ucColorG_Current.getValue() == 0 ) && ( ucColorB_Current.getValue() == 0 ) ) ) {
                        slider_Saturation_Current.IsEnabled = false;
                        ucColorPicker_Current.IsEnabled = false;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                    } else {
                        slider_Saturation_Current.IsEnabled = true;
                        if ( ( ( ucColorR_Current.getValue() == ucColorG_Current.getValue() ) && ( ucColorG_Current.getValue() == ucColorB_Current.getValue() ) ) ) {
                            ucColorPicker_Current.IsEnabled = false;
                            ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                        } else {
                            ucColorPicker_Current.IsEnabled = true;
                            ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
            }

            // Same steps for the second of the two stars slots, using Current_Stars_Double02.
            if ( ( RadioButton )sender == RbtnDoubleColor02_StarsCurrent )

            {
                if ( RbtnDoubleColor02_StarsCurrent.IsChecked == true ) {
                    m_bCurrentClick = true;
                    m_bColorPicker = true;
                    SetHSLParamsFromRGB( m_setting.Current_Stars_Double02[0], m_setting.Current_Stars_Double02[1], m_setting.Current_Stars_Double02[2] );
                    RbtnDoubleColor02_StarsCurrent.Background = new SolidColorBrush( System.Windows.Media.Color.FromRgb( Convert.ToByte( m_setting.Current_Stars_Double02[0] ), Convert.ToByte( m_setting.Current_Stars_Double02[1] ), Convert.ToByte( m_setting.Current_Stars_Double02[2] ) ) );
                    ucColorR_Current.bDoNotTriggerTextChange = true;
                    ucColorR_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Stars_Double02[0] ) );
                    ucColorG_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Stars_Double02[1] ) );
                    ucColorB_Current.setValue( ( Int32 )Convert.ToByte( m_setting.Current_Stars_Double02[2] ) );

                    if ( ( ( ucColorR_Current.getValue() == 255 ) && ( ucColorG_Current.getValue() == 255 ) && ( ucColorB_Current.getValue() == 255 ) )
                      || ( ( ucColorR_Current.getValue() == 0 ) && ( ucColorG_Current.getValue() == 0 ) && ( ucColorB_Current.getValue() == 0 ) ) ) {
                        slider_Saturation_Current.IsEnabled = false;
                        ucColorPicker_Current.IsEnabled = false;
                        ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                    } else {
                        slider_Saturation_Current.IsEnabled = true;
                        if ( ( ( ucColorR_Current.getValue() == ucColorG_Current.getValue() ) && ( ucColorG_Current.getValue() == ucColorB_Current.getValue() ) ) ) {
                            ucColorPicker_Current.IsEnabled = false;
                            ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                        } else {
                            ucColorPicker_Current.IsEnabled = true;
                            ucColorPicker_Current.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
            }

            // Reset so the flag is true only during a branch's loading.
            m_bCurrentClick = false;
        }

        private void CurrentSpeed_Checked( object sender, RoutedEventArgs e ) {
            // Unlike the colour-level handlers, this enables Save without checking m_bLoadProfile.
            BtnSave.IsEnabled = true;
        }

        private void CurrentBrightness_Checked( object sender, RoutedEventArgs e ) {
            BtnSave.IsEnabled = true;
        }



        //RainDrop
        private void OnTextChanged_RainDrop( object Sender, TextChangedEventArgs e ) {
            // Runs for each RainDrop field text change. It refreshes the gradient and then, unless
            // m_bRainDropClick is set, checks the colour and stores it in every checked slot.
            try {
                if ( m_bLoadProfile ) { BtnSave.IsEnabled = true; }
                // The gradient refresh runs before the m_bRainDropClick check, so it runs on every
                // change.
                GradientSlider();

                // While m_bRainDropClick is true, nothing is checked or written into m_setting.
                if ( !m_bRainDropClick ) {
                    // A negative value in any one field restores all three fields to the last
                    // accepted colour. For example, R = -1 with G and B valid resets R, G and B
                    // together.
                    if ( ucColorR_RainDrop.getValue() < 0 || ucColorG_RainDrop.getValue() < 0 || ucColorB_RainDrop.getValue() < 0 ) {
                        ucColorR_RainDrop.setValue( m_iLastColorR_RainDrop );
                        ucColorG_RainDrop.setValue( m_iLastColorG_RainDrop );
                        ucColorB_RainDrop.setValue( m_iLastColorB_RainDrop );
                    }

                    // The RGB is converted to a picker point. Its Y is compared against the
                    // Current picker's triangle height, not the RainDrop picker's.
                    Point pointH = ucColorPicker_RainDrop.RGBtoHSL( ( double )( ucColorR_RainDrop.getValue() ), ( double )( ucColorG_RainDrop.getValue() ), ( double )( ucColorB_RainDrop.getValue() ) );
                    // A point with 0 <= Y <= height is accepted. Anything outside that range goes
                    // to the restore branch.
                    if ( pointH.Y >= 0 && pointH.Y <= ucColorPicker_Current.TriangleGrid.Height ) {
                        // The accepted colour becomes the rollback value for later rejected input.
                        m_iLastColorR_RainDrop = ucColorR_RainDrop.getValue();
                        m_iLastColorG_RainDrop = ucColorG_RainDrop.getValue();
                        m_iLastColorB_RainDrop = ucColorB_RainDrop.getValue();

                        //天空顏色.
                        if ( RbtnSingleColor_StarsRainDrop_Sky.IsChecked == true ) {
                            // The four slot checks are independent, so every checked slot button
                            // gets this colour as its background and its m_setting entry.
                            RbtnSingleColor_StarsRainDrop_Sky.Background = new SolidColorBrush( System.Windows.Media.Color.FromRgb( Convert.ToByte( m_iLastColorR_RainDrop ), Convert.ToByte( m_iLastColorG_RainDrop ), Convert.ToByte( m_iLastColorB_RainDrop ) ) );
                            ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                            // The stored sky colour is overwritten channel by channel with the
                            // accepted values.
                            m_setting.RainDrop_Sky[0] = m_iLastColorR_RainDrop;
                            m_setting.RainDrop_Sky[1] = m_iLastColorG_RainDrop;
                            m_setting.RainDrop_Sky[2] = m_iLastColorB_RainDrop;
                        }

                        //星星顏色 只有一個眼睛.
                        if ( RbtnSingleColor_StarsRainDrop_Stars.IsChecked == true ) {
                            RbtnSingleColor_StarsRainDrop_Stars.Background = new SolidColorBrush( System.Windows.Media.Color.FromRgb( Convert.ToByte( m_iLastColorR_RainDrop ), Convert.ToByte( m_iLastColorG_RainDrop ), Convert.ToByte( m_iLastColorB_RainDrop ) ) );
                            ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                            m_setting.RainDrop_Stars_Single[0] = m_iLastColorR_RainDrop;
                            m_setting.RainDrop_Stars_Single[1] = m_iLastColorG_RainDrop;
                            m_setting.RainDrop_Stars_Single[2] = m_iLastColorB_RainDrop;
                        }

                        //星星顏色 雙眼睛 第1個.
                        if ( RbtnDoubleColor01_StarsRainDrop.IsChecked == true ) {
                            RbtnDoubleColor01_StarsRainDrop.Background = new SolidColorBrush( System.Windows.Media.Color.FromRgb( Convert.ToByte( m_iLastColorR_RainDrop ), Convert.ToByte( m_iLastColorG_RainDrop ), Convert.ToByte( m_iLastColorB_RainDrop ) ) );
                            ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                            m_setting.RainDrop_Stars_Double01[0] = m_iLastColorR_RainDrop;
                            m_setting.RainDrop_Stars_Double01[1] = m_iLastColorG_RainDrop;
                            m_setting.RainDrop_Stars_Double01[2] = m_iLastColorB_RainDrop;
                        }

                        //星星顏色 雙眼睛 第2個.
                        if ( RbtnDoubleColor02_StarsRainDrop.IsChecked == true ) {

                            RbtnDoubleColor02_StarsRainDrop.Background = new SolidColorBrush( System.Windows.Media.Color.FromRgb( Convert.ToByte( m_iLastColorR_RainDrop ), Convert.ToByte( m_iLastColorG_RainDrop ), Convert.ToByte( m_iLastColorB_RainDrop ) ) );
                            ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                            m_setting.RainDrop_Stars_Double02[0] = m_iLastColorR_RainDrop;
                            m_setting.RainDrop_Stars_Double02[1] = m_iLastColorG_RainDrop;
                            m_setting.RainDrop_Stars_Double02[2] = m_iLastColorB_RainDrop;
                        }

                    } else {
                        // If the R field's flag is set, this returns without restoring the fields.
                        if ( ucColorR_RainDrop.bDoNotTriggerTextChange ) {
                            return;
                        }
                        // Otherwise the out-of-range input is replaced by the last accepted
                        // colour.
                        ucColorR_RainDrop.setValue( m_iLastColorR_RainDrop );
                        ucColorG_RainDrop.setValue( m_iLastColorG_RainDrop );
                        ucColorB_RainDrop.setValue( m_iLastColorB_RainDrop );

                    }
                }

            } catch ( Exception ex ) {
                // Any exception is only written to the debug output, and the fields keep whatever
                // values they had.
                OutputDebugString( "[StrixKB][Lighting][OnTextChanged_RainDrop] Exception: " + ex.Message.ToString() );
            }
        }

        /// <summary>
        /// Turns the picker position and the current saturation and brightness into RGB, writes the
        /// three fields, then syncs the HSL state. m_bUsingPicker is true during this, but stays
        /// true if an exception is thrown midway.
        /// </summary>
        private void OnMouseLeftButtonDown_RainDrop( object sender, MouseButtonEventArgs e ) {
            try {
                m_bUsingPicker = true;
                // Only saturation and brightness are passed, so the hue comes from the picker's
                // own state.
                ColorElements ce = ucColorPicker_RainDrop.HSLtoRGB( slider_Saturation_RainDrop.Value, slider_Brighness_RainDrop.Value );
                // Each setValue changes a field, so each can raise OnTextChanged_RainDrop with
                // partly updated channels.
                ucColorR_RainDrop.setValue( Convert.ToInt32( ce.R ) );
                ucColorG_RainDrop.setValue( Convert.ToInt32( ce.G ) );
                ucColorB_RainDrop.setValue( Convert.ToInt32( ce.B ) );

                // Each channel is rounded by Convert.ToInt32 with halves to even, so 127.5 becomes
                // 128 and 126.5 becomes 126.
                SetHSLParamsFromRGB( Convert.ToInt32( ce.R ), Convert.ToInt32( ce.G ), Convert.ToInt32( ce.B ) );

                m_bUsingPicker = false;
            } catch ( Exception ex ) {
                OutputDebugString( "[StrixKB][Lighting][OnMouseLeftButtonDown_RainDrop] Exception: " + ex.Message.ToString() );
            }
        }

        /// <summary>
        /// Same conversion as the mouse-down handler, repeated on each move so dragging updates the
        /// colour continuously.
        /// </summary>
        private void OnPreviewMouseMove_RainDrop( object sender, MouseEventArgs e ) {
            try {
                // Moves without the left button held are ignored.
                if ( e.LeftButton != MouseButtonState.Pressed ) { return; }
                m_bUsingPicker = true;

                ColorElements ce = ucColorPicker_RainDrop.HSLtoRGB( slider_Saturation_RainDrop.Value, slider_Brighness_RainDrop.Value );
                ucColorR_RainDrop.setValue( Convert.ToInt32( ce.R ) );
                ucColorG_RainDrop.setValue( Convert.ToInt32( ce.G ) );
                ucColorB_RainDrop.setValue( Convert.ToInt32( ce.B ) );

                SetHSLParamsFromRGB( Convert.ToInt32( ce.R ), Convert.ToInt32( ce.G ), Convert.ToInt32( ce.B ) );

                m_bUsingPicker = false;
            } catch ( Exception ex ) {
                OutputDebugString( "[StrixKB][Lighting][OnPreviewMouseMove_RainDrop] Exception: " + ex.Message.ToString() );
            }
        }

        /// <summary>
        /// Set before the slider reacts, so the ValueChanged from this press is already treated as
        /// a drag.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonDown_RainDrop( object sender, System.Windows.Input.MouseButtonEventArgs e ) {
            m_sliderS_LMouseDown_RainDrop = true;
        }

        private void slider_S_PreviewMouseLeftButtonUp_RainDrop( object sender, System.Windows.Input.MouseButtonEventArgs e ) {
            // Cleared on release, which stops saturation changes from recomputing the colour.
            m_sliderS_LMouseDown_RainDrop = false;
        }

        private void slider_Saturation_RainDrop_ValueChanged( object sender, RoutedPropertyChangedEventArgs<double> e ) {
            // Cleared on every value change, before the drag check.
            m_bColorPicker = false;
            if ( m_sliderS_LMouseDown_RainDrop ) {
                // The hue is read back from the H field's text; a text that is not a number
                // leaves the colour unchanged.
                double dH;
                if ( !double.TryParse( ucColorH_RainDrop.tbColor.Text, out dH ) ) {
                    return;
                }
                // Rebuilds RGB from the parsed hue and the current slider pair.
                SetRGBParamsFromHSL( dH, slider_Saturation_RainDrop.Value, slider_Brighness_RainDrop.Value );
                int iH = Convert.ToInt32( dH );
                // The hue label shows the rounded hue, e.g. 59.5 becomes 60.
                TbRainDropHue.Text = Convert.ToString( iH );

                // Any grey disables the RainDrop picker and collapses its marker.
                if ( ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue() && ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue() ) {
                    ucColorPicker_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                } else {
                    ucColorPicker_RainDrop.IsEnabled = true;
                    ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        private void slider_B_PreviewMouseLeftButtonDown_RainDrop( object sender, System.Windows.Input.MouseButtonEventArgs e ) {
            // Lets the brightness ValueChanged that this press causes recompute the colour.
            m_sliderB_LMouseDown_RainDrop = true;
        }

        private void slider_B_PreviewMouseLeftButtonUp_RainDrop( object sender, System.Windows.Input.MouseButtonEventArgs e ) {
            // After release, brightness changes no longer touch the colour.
            m_sliderB_LMouseDown_RainDrop = false;
        }

        private void slider_Brighness_RainDrop_ValueChanged( object sender, RoutedPropertyChangedEventArgs<double> e ) {
            // Cleared on every value change, before the drag check.
            m_bColorPicker = false;
            if ( m_sliderB_LMouseDown_RainDrop ) {
                double dH;
                if ( !double.TryParse( ucColorH_RainDrop.tbColor.Text, out dH ) ) {
                    return;
                }
                // Rebuilds RGB from the parsed hue and both RainDrop slider values.
                SetRGBParamsFromHSL( dH, slider_Saturation_RainDrop.Value, slider_Brighness_RainDrop.Value );
                int iH = Convert.ToInt32( dH );
                TbRainDropHue.Text = Convert.ToString( iH );

                // Pure white or black disables saturation and the picker, because saturation
                // cannot change either colour.
                if ( ( ( ucColorR_RainDrop.getValue() == 255 ) && ( ucColorG_RainDrop.getValue() == 255 ) && ( ucColorB_RainDrop.getValue() == 255 ) )
                    || ( ( ucColorR_RainDrop.getValue() == 0 ) && ( ucColorG_RainDrop.getValue() == 0 ) && ( ucColorB_RainDrop.getValue() == 0 ) ) ) {
                    slider_Saturation_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.IsEnabled = false;
                    ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                } else {
                    slider_Saturation_RainDrop.IsEnabled = true;

                    // Any other grey only disables the picker and collapses its marker.
                    if ( ( ( ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue() ) && ( ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue() ) ) ) {
                        ucColorPicker_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Collapsed;
                    } else {
                        ucColorPicker_RainDrop.IsEnabled = true;
                        // Unlike the matching Current branch, this always sets the marker to
                        // Visible.
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
        }

        //星星顏色 選擇 -> RadioButtonColorLevel Checked!
        private void RainDropSky_ColorLevel_Checked( object sender, RoutedEventArgs e ) {
            // Marks picker mode. Save is enabled only while m_bLoadProfile is true.
            m_bColorPicker = true;
            if ( m_bLoadProfile ) { BtnSave.IsEnabled = true; }
            // In single mode the sky slot button is checked, which makes it the target of field
            // edits.
            if ( RbtnSingle_SkyRainDrop.IsChecked == true ) {
                RbtnSingleColor_StarsRainDrop_Sky.IsChecked = true;
            }
        }

        /// <summary>
        /// Maps the RainDrop stars colour level to a slot. Single selects the single slot, double
        /// selects the first of the two, and any other checked level unchecks all three slot
        /// buttons.
        /// </summary>
        private void RainDropStars_ColorLevel_Checked( object sender, RoutedEventArgs e ) {
            try {
                m_bColorPicker = true;
                if ( m_bLoadProfile ) { BtnSave.IsEnabled = true; }
                // The single level takes precedence. Double is tested only when single is not
                // checked.
                if ( RbtnSingle_StarsRainDrop.IsChecked == true ) {
                    RbtnSingleColor_StarsRainDrop_Stars.IsChecked = true;
                } else {
                    if ( RbtnDouble_StarsRainDrop.IsChecked == true ) {
                        RbtnDoubleColor01_StarsRainDrop.IsChecked = true;
                    } else {
                        // Neither single nor double is checked here, so a checked sender is the
                        // RainDrop random button.
                        if ( ( sender as RadioButton )?.IsChecked == true ) {
                            // With all three unchecked, OnTextChanged_RainDrop writes into no
                            // stars slot; only the sky slot, if checked, still receives the
                            // colour.
                            RbtnSingleColor_StarsRainDrop_Stars.IsChecked = false;
                            RbtnDoubleColor01_StarsRainDrop.IsChecked = false;
                            RbtnDoubleColor02_StarsRainDrop.IsChecked = false;
                        }
                    }
                }
            } catch ( Exception ex ) {
                // Logged under the same tag as CurrentStars_ColorLevel_Checked, so the debug
                // output does not show which handler failed.
                OutputDebugString( "[StrixKB][Lighting][OnCheck_RadioButton_StarryNight] Exception: " + ex.Message.ToString() );
            }
        }

 
    }
}
