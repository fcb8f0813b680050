/*
 * Event handlers for the Ripple and Reactive lighting effects of the Lighting control keep the
 * color widgets and the stored setting arrays in step. The Ripple handler switches between
 * single-color and random modes, and random mode clears the stored separate colors and masks the
 * pattern editor. The Reactive handlers form a loop: typing into the R/G/B boxes validates the
 * color and writes it to whichever single or double slot radio button is checked, while clicking
 * or dragging the picker or dragging a slider converts HSL back into those boxes. The shared flag
 * m_bReactiveClick is raised while a radio handler loads a stored color into the boxes, and while
 * it is true OnTextChanged_Reactive skips its body. The brightness, speed, width and duration
 * handlers only enable the save button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using Microsoft.Win32;

namespace StrixKB
{
	public partial class Lighting : UserControl
	{
        // Ripple ..
	    private void RippleColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            // Any exception is written to the debug output and swallowed, so controls after the
            // failing statement keep their previous state.
            try { 
	            m_bColorPicker = true;
	            // The save button is enabled here only when m_bLoadProfile is true. The plain
	            // option handlers below enable it without that check.
	            if ( m_bLoadProfile ) BtnSave.IsEnabled = true;
	
			    // Single mode makes the Ripple color editing usable again: it enables the pattern
			    // combo box, the add and delete buttons, the picker, the RGB buttons and both
			    // sliders, and it hides the three masks.
			    if ( RbtnSingle_Ripple.IsChecked == true  )
		        {
	                cbColorPattern_Ripple.IsEnabled = true;
	
	                RectCombox_Mask.Visibility    = Visibility.Hidden;
	                sliderColorBar_Ripple_Mask.Visibility = Visibility.Hidden;
	                PatternRippleCanvas_Mask.Visibility   = Visibility.Hidden;      
	                         
	                BtnAdd_Ripple.IsEnabled = true;
	                BtnDel_Ripple.IsEnabled = true; 
	                        
	                ucColorPicker_Ripple.IsEnabled = true;
	                ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Visible;
	                BtnRippleImglight_r.IsEnabled  = true;
	                BtnRippleImglight_g.IsEnabled  = true;
	                BtnRippleImglight_b.IsEnabled  = true;
	                        
	                slider_Saturation_Ripple.IsEnabled = true;
	                slider_Brighness_Ripple.IsEnabled  = true;
	
	                TbRippleHue.Foreground         = System.Windows.Media.Brushes.LightGray;
	                ucColorR_Ripple.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
	                ucColorG_Ripple.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
	                ucColorB_Ripple.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
			    }    
			    else if ( RbtnRandom_Ripple.IsChecked == true )
			    {
	                // Random mode first resets all seven location slots, indexes 0 to 6, to 255.
	                m_setting.SeparateLocation_Ripple[0] = 255;
	                m_setting.SeparateLocation_Ripple[1] = 255;
	                m_setting.SeparateLocation_Ripple[2] = 255;
	                m_setting.SeparateLocation_Ripple[3] = 255;
	                m_setting.SeparateLocation_Ripple[4] = 255;
	                m_setting.SeparateLocation_Ripple[5] = 255;
	                m_setting.SeparateLocation_Ripple[6] = 255;

			        // The loop runs over channels i = 0, 1, 2 for each of the seven color rows.
			        // Every stored separate color therefore becomes (0, 0, 0), so all 21 entries
			        // are zero when it ends.
			        for ( int i = 0; i < 3; i++ )
			        {
	                    m_setting.SeparateColor_Ripple[0,i] = 0;
	                    m_setting.SeparateColor_Ripple[1,i] = 0;
	                    m_setting.SeparateColor_Ripple[2,i] = 0;
	                    m_setting.SeparateColor_Ripple[3,i] = 0;
                        m_setting.SeparateColor_Ripple[4,i] = 0;
                        m_setting.SeparateColor_Ripple[5,i] = 0;
                        m_setting.SeparateColor_Ripple[6,i] = 0;
			        }

	                cbColorPattern_Ripple.IsEnabled = false;
	
	                // The three masks are shown over the combo rectangle, the color bar and the
	                // pattern canvas, and the controls below are disabled. This leaves nothing in
	                // random mode that edits the colors just cleared.
	                RectCombox_Mask.Visibility    = Visibility.Visible;
	                sliderColorBar_Ripple_Mask.Visibility = Visibility.Visible;
	                PatternRippleCanvas_Mask.Visibility   = Visibility.Visible;      
	                         
	                BtnAdd_Ripple.IsEnabled = false;
	                BtnDel_Ripple.IsEnabled = false; 
	                        
	                ucColorPicker_Ripple.IsEnabled = false;
	                ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
	                BtnRippleImglight_r.IsEnabled  = false;
	                BtnRippleImglight_g.IsEnabled  = false;
	                BtnRippleImglight_b.IsEnabled  = false;
	                        
	                slider_Saturation_Ripple.IsEnabled = false;
	                slider_Brighness_Ripple.IsEnabled  = false;

	                // Gray marks the disabled state of the hue and RGB text. The single-color
	                // branch restores LightGray.
	                TbRippleHue.Foreground         = System.Windows.Media.Brushes.Gray;
	                ucColorR_Ripple.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
	                ucColorG_Ripple.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
	                ucColorB_Ripple.tbColor.Foreground = System.Windows.Media.Brushes.Gray;	    		
			    }
            } catch (Exception ex) {
                OutputDebugString("[strixKB][Lighting][RippleColorLevel_Checked] Exception: " + ex.Message.ToString());
            }
	    }    

        /// <summary>
        /// Ripple and Reactive option handlers like this one enable save unconditionally, whatever
        /// the state of m_bLoadProfile.
        /// </summary>
        private void RippleBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        private void RippleSpeed_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        private void RippleWidth_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }
        
        // Reactive....        
        private void OnTextChanged_Reactive(object Sender, TextChangedEventArgs e)
        {
            try { 
	            if ( m_bLoadProfile ) BtnSave.IsEnabled = true;
	            // GradientSlider runs on every text change, even while m_bReactiveClick is set and
	            // the rest of the body is skipped.
	            GradientSlider();
	            // When m_bReactiveClick is true, a radio handler is loading a stored color into
	            // the boxes. In that case nothing is validated or written back to m_setting.
	            if ( !m_bReactiveClick  )
	            {
	                // If any box reports a negative value, all three boxes are put back to the
	                // last accepted color before conversion.
	                if ( ucColorR_Reactive.getValue() < 0 || ucColorG_Reactive.getValue() < 0  || ucColorB_Reactive.getValue() < 0)
	                {
			            ucColorR_Reactive.setValue( m_iLastColorR_Reactive );
			            ucColorG_Reactive.setValue( m_iLastColorG_Reactive );
			            ucColorB_Reactive.setValue( m_iLastColorB_Reactive );
	                }
	
	                // The RGB value is converted through the picker. The color is accepted only
	                // when the Y of the returned point lies between 0 and the TriangleGrid height,
	                // both bounds included.
	                Point pt = ucColorPicker_Reactive.RGBtoHSL(ucColorR_Reactive.getValue(), ucColorG_Reactive.getValue(), ucColorB_Reactive.getValue());
	                if ( pt.Y >= 0 && pt.Y <= ucColorPicker_Reactive.TriangleGrid.Height )
	                {
	                    // These fields hold the last accepted color. They feed the restore steps
	                    // at the top of this method and in the else branch.
	                    m_iLastColorR_Reactive = ucColorR_Reactive.getValue();
	                    m_iLastColorG_Reactive = ucColorG_Reactive.getValue();
	                    m_iLastColorB_Reactive = ucColorB_Reactive.getValue();

	                    // The three slot checks are separate ifs, not else-ifs. The color is
	                    // written to every slot whose radio button is checked at this moment.
	                    if ( RbtnSingle_Reactive.IsChecked == true )
	                    {
	                        // Convert.ToByte throws OverflowException for values above 255. A box
	                        // value of 256 therefore lands in the catch below, and nothing is
	                        // stored for that slot.
	                        RecSingleColor_Reactive.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_iLastColorR_Reactive), Convert.ToByte(m_iLastColorG_Reactive), Convert.ToByte(m_iLastColorB_Reactive)));
				            // This flag on the R box is read in the else branch below. While it is
				            // set, an out-of-range result returns without restoring the boxes.
				            ucColorR_Reactive.bDoNotTriggerTextChange= true;

				            m_setting.ReactiveColor_Single[0]= m_iLastColorR_Reactive;
				            m_setting.ReactiveColor_Single[1]= m_iLastColorG_Reactive;
				            m_setting.ReactiveColor_Single[2]= m_iLastColorB_Reactive;
	                    }

	                    if ( RbtnDoubleColor01_Reactive.IsChecked == true  )
	                    {
				            RbtnDoubleColor01_Reactive.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_iLastColorR_Reactive), Convert.ToByte(m_iLastColorG_Reactive), Convert.ToByte(m_iLastColorB_Reactive)));
				            ucColorR_Reactive.bDoNotTriggerTextChange= true;

				            // Double01 and Double02 each keep their own three-entry RGB array in
				            // m_setting, indexed R, G, B as 0, 1, 2.
				            m_setting.ReactiveColor_Double01[0]= m_iLastColorR_Reactive;
				            m_setting.ReactiveColor_Double01[1]= m_iLastColorG_Reactive;
				            m_setting.ReactiveColor_Double01[2]= m_iLastColorB_Reactive;
			            }
				            
	                    if ( RbtnDoubleColor02_Reactive.IsChecked == true )
	                    {
				            RbtnDoubleColor02_Reactive.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_iLastColorR_Reactive), Convert.ToByte(m_iLastColorG_Reactive), Convert.ToByte(m_iLastColorB_Reactive)));
				            ucColorR_Reactive.bDoNotTriggerTextChange= true;

				            m_setting.ReactiveColor_Double02[0]= m_iLastColorR_Reactive;
				            m_setting.ReactiveColor_Double02[1]= m_iLastColorG_Reactive;
				            m_setting.ReactiveColor_Double02[2]= m_iLastColorB_Reactive;
			            }
			        }
	                else
	                {
			            // The conversion fell outside the triangle. Unless the R box flag is set,
			            // all three boxes revert to the last accepted color.
			            if ( ucColorR_Reactive.bDoNotTriggerTextChange ) return;
			            ucColorR_Reactive.setValue(m_iLastColorR_Reactive);
			            ucColorG_Reactive.setValue(m_iLastColorG_Reactive);
			            ucColorB_Reactive.setValue(m_iLastColorB_Reactive);
	                }				
	            }
            } catch (Exception ex) {
                OutputDebugString("[StrixKB][Lighting][OnTextChanged_Reactive] Exception: " + ex.Message.ToString());
            }
        }       

        private void OnMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            try {
	            // m_bUsingPicker is raised only for the span of the conversion and box updates,
	            // and it is cleared at the end of the try.
	            m_bUsingPicker = true;
	            // The picker combines the current saturation and brightness slider values into an
	            // RGB color. That color is then pushed into the boxes and back into the HSL
	            // parameters.
	            ColorElements clrE = ucColorPicker_Reactive.HSLtoRGB(slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);
	            ucColorR_Reactive.setValue(Convert.ToInt32(clrE.R));
	            ucColorG_Reactive.setValue(Convert.ToInt32(clrE.G));
	            ucColorB_Reactive.setValue(Convert.ToInt32(clrE.B));
	            SetHSLParamsFromRGB(Convert.ToInt32(clrE.R), Convert.ToInt32(clrE.G), Convert.ToInt32(clrE.B));
	            m_bUsingPicker = false;
            } catch (Exception ex) {
                OutputDebugString("[StrixKB][Lighting][OnMouseLeftButtonDown_Reactive] Exception: " + ex.Message.ToString());
            }
        }  

        private void OnPreviewMouseMove_Reactive(object sender, MouseEventArgs e)
        {
            try {
	            // Moves without the left button held are ignored. Otherwise each move repeats the
	            // click conversion, so dragging updates the color continuously.
	            if(e.LeftButton != MouseButtonState.Pressed)
		            return;
	            m_bUsingPicker = true;
	            ColorElements clrE = ucColorPicker_Reactive.HSLtoRGB(slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value);
	            ucColorR_Reactive.setValue(Convert.ToInt32(clrE.R));
	            ucColorG_Reactive.setValue(Convert.ToInt32(clrE.G));
	            ucColorB_Reactive.setValue(Convert.ToInt32(clrE.B));
	            SetHSLParamsFromRGB(Convert.ToInt32(clrE.R), Convert.ToInt32(clrE.G), Convert.ToInt32(clrE.B));
	            m_bUsingPicker = false;
            } catch (Exception ex) {
                OutputDebugString("[StrixKB][Lighting][OnPreviewMouseMove_Reactive] Exception: " + ex.Message.ToString());
            }
        }
        
        private void slider_S_PreviewMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            // This flag stays true from mouse down to mouse up on the saturation slider. The
            // ValueChanged handler only recomputes the color while it is true, so value changes
            // made in code with the button up leave the RGB boxes untouched.
            m_sliderS_LMouseDown_Reactive = true;
        }

        private void slider_S_PreviewMouseLeftButtonUp_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Reactive = false;
        }

        private void slider_Saturation_Reactive_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // m_bColorPicker is cleared on every value change, including ones that return early
            // below.
            m_bColorPicker = false;

            if ( m_sliderS_LMouseDown_Reactive )
            {
	            double dHue;
	            // Hue is read back from the H box text. If that text does not parse as a number,
	            // the slider change is not applied to the color.
	            if (!double.TryParse(ucColorH_Reactive.tbColor.Text, out dHue))
	            {
		            return;
	            }
	            SetRGBParamsFromHSL(dHue, slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value); 
	            // Convert.ToInt32 rounds half to even, so a hue of 120.5 shows as 120 and 121.5
	            // shows as 122.
	            int iHue = Convert.ToInt32(dHue);
	            TbReactiveHue.Text = Convert.ToString(iHue);

	
	            // A gray color with R = G = B has no hue to pick, for example (128, 128, 128). The
	            // picker is disabled and its marker circle hidden, and both are restored for any
	            // color whose channels differ.
	            if ( ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue() )
	            {
		            ucColorPicker_Reactive.IsEnabled = false; 
		            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
	            }		
	            else
	            {
		            ucColorPicker_Reactive.IsEnabled = true; 
		            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
	            }   
            }
        }

        private void slider_B_PreviewMouseLeftButtonDown_Reactive(object sender, MouseButtonEventArgs e)
        {
            // This works like the saturation flag, but for the brightness slider and its
            // ValueChanged handler.
            m_sliderB_LMouseDown_Reactive = true;
        }
        private void slider_B_PreviewMouseLeftButtonUp_Reactive(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown_Reactive = false;
        }
        private void slider_Brighness_Reactive_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            if ( m_sliderB_LMouseDown_Reactive )
            {
	            double dHue;
	            if (!double.TryParse(ucColorH_Reactive.tbColor.Text, out dHue))
	            {
		            return;
	            }
	            SetRGBParamsFromHSL(dHue, slider_Saturation_Reactive.Value, slider_Brighness_Reactive.Value); 
	            int iHue = Convert.ToInt32(dHue);
	            TbReactiveHue.Text = Convert.ToString(iHue);	
	            // Pure white (255, 255, 255) and pure black (0, 0, 0) also disable the saturation
	            // slider. Other grays disable only the picker.
	            if ( (ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255) ||
		             (ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0)  )
		            {
			            slider_Saturation_Reactive.IsEnabled= false;
			            ucColorPicker_Reactive.IsEnabled = false; 
			            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
		            } 
	            else
	            {
		            slider_Saturation_Reactive.IsEnabled= true;
		            if ( ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue() )
		            {
			            ucColorPicker_Reactive.IsEnabled = false; 
			            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
		            }		
		            else
		            {
			            ucColorPicker_Reactive.IsEnabled = true; 
			            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
		            }
	            }  
            }
        }

        private void ReactiveColorLevel_Checked(object sender, RoutedEventArgs e)
        {
            try {
	            m_bColorPicker = true;
	            if ( m_bLoadProfile ) BtnSave.IsEnabled = true;
	
	            // The flag starts false, so a checked event from any other radio button leaves
	            // text edits active.
	            m_bReactiveClick = false;
	
	            // The cast throws InvalidCastException if the sender is not a RadioButton, and
	            // that exception is caught and logged below.
	            if ( (RadioButton)sender == RbtnSingle_Reactive )
	            {
	                if ( RbtnSingle_Reactive.IsChecked == true )
	                {
			            // The flag is raised before the boxes are filled with the stored single
			            // color, so the resulting text changes do not store anything.
			            m_bReactiveClick = true;
		                m_bColorPicker = true;

		                // The stored single color is pushed into the HSL parameters, the preview
		                // rectangle and the three boxes. The white, black and gray checks then run
		                // on the loaded values.
		                SetHSLParamsFromRGB( m_setting.ReactiveColor_Single[0], m_setting.ReactiveColor_Single[1], m_setting.ReactiveColor_Single[2]);
		                RecSingleColor_Reactive.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.ReactiveColor_Single[0]), Convert.ToByte(m_setting.ReactiveColor_Single[1]), Convert.ToByte(m_setting.ReactiveColor_Single[2])));
				
		                ucColorR_Reactive.bDoNotTriggerTextChange= true;	
		                ucColorR_Reactive.setValue(Convert.ToByte(m_setting.ReactiveColor_Single[0]));
		                ucColorG_Reactive.setValue(Convert.ToByte(m_setting.ReactiveColor_Single[1]));
		                ucColorB_Reactive.setValue(Convert.ToByte(m_setting.ReactiveColor_Single[2]));

		                if ( (ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255) ||
				             (ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0)  )
				            {
					            slider_Saturation_Reactive.IsEnabled= false;
					            ucColorPicker_Reactive.IsEnabled = false; 
					            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
				            } 
		                else
		                {
					        slider_Saturation_Reactive.IsEnabled= true;
					        if ( ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue() )
					        {
						        ucColorPicker_Reactive.IsEnabled = false; 
						        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
					        }		
					        else
					        {
						        ucColorPicker_Reactive.IsEnabled = true; 
						        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
					        }
		                }       
	                } 
	            }

	            // The flag is lowered again, so edits typed after loading are validated and
	            // stored.
	            m_bReactiveClick = false;
	            // This block runs for whichever mode button is checked, not just the sender. It
	            // runs after the checks above and enables the picker and both sliders, so they end
	            // enabled even for a white, black or gray single color.
	            if ( RbtnSingle_Reactive.IsChecked == true )
	            {
		            // Single mode unchecks both double-color buttons, so OnTextChanged_Reactive
		            // writes only to ReactiveColor_Single.
		            RbtnDoubleColor01_Reactive.IsChecked= false;
		            RbtnDoubleColor02_Reactive.IsChecked= false;

		            ucColorPicker_Reactive.IsEnabled = true; 
		            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
		            slider_Brighness_Reactive.IsEnabled = true;
		            slider_Saturation_Reactive.IsEnabled = true;
		            BtnReactiveImglight_r.IsEnabled = true;
		            BtnReactiveImglight_g.IsEnabled = true;
		            BtnReactiveImglight_b.IsEnabled = true;
		            TbReactiveHue.Foreground = System.Windows.Media.Brushes.LightGray;
		            ucColorR_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
		            ucColorG_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
		            ucColorB_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
	            }
	
	            if ( RbtnDouble_Reactive.IsChecked == true  )
	            {
		            // In WPF, checking this button raises its Checked event when it was unchecked.
		            // That makes ReactiveDoubleColor_Checked load the first double color into the
		            // boxes.
		            RbtnDoubleColor01_Reactive.IsChecked= true;

		            ucColorPicker_Reactive.IsEnabled = true; 
		            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
		            slider_Brighness_Reactive.IsEnabled = true;
		            slider_Saturation_Reactive.IsEnabled = true;
		
		            BtnReactiveImglight_r.IsEnabled = true;
		            BtnReactiveImglight_g.IsEnabled = true;
		            BtnReactiveImglight_b.IsEnabled = true;
		            TbReactiveHue.Foreground = System.Windows.Media.Brushes.LightGray;
		            ucColorR_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
		            ucColorG_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
		            ucColorB_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.LightGray;
		            }
	
	            // Random mode unchecks both double slots and disables every color-editing control.
	            // The hue and RGB text is shown in Gray.
	            if ( RbtnRandom_Reactive.IsChecked == true )
	            {
		            RbtnDoubleColor01_Reactive.IsChecked= false;
		            RbtnDoubleColor02_Reactive.IsChecked= false;

		            ucColorPicker_Reactive.IsEnabled = false; 
		            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
		            slider_Brighness_Reactive.IsEnabled = false;
		            slider_Saturation_Reactive.IsEnabled = false;
	
		            BtnReactiveImglight_r.IsEnabled = false;
		            BtnReactiveImglight_g.IsEnabled = false;
		            BtnReactiveImglight_b.IsEnabled = false;
		            TbReactiveHue.Foreground = System.Windows.Media.Brushes.Gray;
		            ucColorR_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
		            ucColorG_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
		            ucColorB_Reactive.tbColor.Foreground = System.Windows.Media.Brushes.Gray;
	            }
            } catch (Exception ex) {
                OutputDebugString("[StrixKB][Lighting][ReactiveColorLevel_Checked] Exception: " + ex.Message.ToString());
            }
        }    

        /// <summary>
        /// This handler has no try/catch of its own, so an exception from the conversions here
        /// propagates to the caller.
        /// </summary>
        private void ReactiveDoubleColor_Checked(object sender, RoutedEventArgs e)
        {

            m_bColorPicker = true;
            if ( m_bLoadProfile ) BtnSave.IsEnabled = true;

            // The steps for each double slot match the single-color load in
            // ReactiveColorLevel_Checked, with the button background as the preview. Both slots
            // share the same boxes, picker and sliders.
            m_bReactiveClick = false;

            if ( (RadioButton)sender == RbtnDoubleColor01_Reactive )
            {
	            // The stored color is loaded only when the sender has become checked. Unchecking a
	            // slot button leaves the boxes alone.
	            if ( RbtnDoubleColor01_Reactive.IsChecked == true )
	            {
		            m_bReactiveClick = true;
		            m_bColorPicker = true;

		            SetHSLParamsFromRGB(m_setting.ReactiveColor_Double01[0], m_setting.ReactiveColor_Double01[1], m_setting.ReactiveColor_Double01[2]);
		            RbtnDoubleColor01_Reactive.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.ReactiveColor_Double01[0]), Convert.ToByte(m_setting.ReactiveColor_Double01[1]), Convert.ToByte(m_setting.ReactiveColor_Double01[2])));
		
		            // This flag on the R box is also read by OnTextChanged_Reactive to skip the
		            // restore on an out-of-range color.
		            ucColorR_Reactive.bDoNotTriggerTextChange= true;	
		            ucColorR_Reactive.setValue(Convert.ToByte(m_setting.ReactiveColor_Double01[0]));
		            ucColorG_Reactive.setValue(Convert.ToByte(m_setting.ReactiveColor_Double01[1]));
		            ucColorB_Reactive.setValue(Convert.ToByte(m_setting.ReactiveColor_Double01[2]));

	                // White or black disables saturation and the picker, and any other gray
	                // disables only the picker.
	                if ( (ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255) ||
			             (ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0)  )
			            {
				            slider_Saturation_Reactive.IsEnabled= false;
				            ucColorPicker_Reactive.IsEnabled = false; 
				            ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
			            } 
		            else
		            {
				        slider_Saturation_Reactive.IsEnabled= true;
				        if ( ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue() )
				        {
					        ucColorPicker_Reactive.IsEnabled = false; 
					        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
				        }		
				        else
				        {
					        ucColorPicker_Reactive.IsEnabled = true; 
					        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
				        }
		            }       
	            } 
	
            }

             // This is the same load as for Double01, but it reads and previews
             // ReactiveColor_Double02.
             if ( (RadioButton)sender == RbtnDoubleColor02_Reactive )
             {
	            if ( RbtnDoubleColor02_Reactive.IsChecked == true )
	            {
		            m_bReactiveClick = true;
		            m_bColorPicker = true;

		            SetHSLParamsFromRGB(m_setting.ReactiveColor_Double02[0], m_setting.ReactiveColor_Double02[1], m_setting.ReactiveColor_Double02[2]);
		            RbtnDoubleColor02_Reactive.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.ReactiveColor_Double02[0]), Convert.ToByte(m_setting.ReactiveColor_Double02[1]), Convert.ToByte(m_setting.ReactiveColor_Double02[2])));
		
		            ucColorR_Reactive.bDoNotTriggerTextChange= true;	
		            ucColorR_Reactive.setValue(Convert.ToByte(m_setting.ReactiveColor_Double02[0]));
		            ucColorG_Reactive.setValue(Convert.ToByte(m_setting.ReactiveColor_Double02[1]));
		            ucColorB_Reactive.setValue(Convert.ToByte(m_setting.ReactiveColor_Double02[2]));

                    if ( (ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255) ||
                         (ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0)  )
                        {
	                        slider_Saturation_Reactive.IsEnabled= false;
	                        ucColorPicker_Reactive.IsEnabled = false; 
	                        ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
                        } 
                    else
                    {
		                slider_Saturation_Reactive.IsEnabled= true;
		                if ( ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() && ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue() )
		                {
			                ucColorPicker_Reactive.IsEnabled = false; 
			                ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
		                }		
		                else
		                {
			                ucColorPicker_Reactive.IsEnabled = true; 
			                ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Visible;
		                }
                    }       
	            } 
            }
            // The flag is cleared whichever slot was loaded, so later typed edits are stored
            // again.
            m_bReactiveClick = false;
        }  
        private void ReactiveBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        private void ReactiveDuration_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }
        
	}
}
