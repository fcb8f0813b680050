/*
 * Handles a click on any of the quick-colour buttons that set one lighting effect's colour
 * controls to pure red, green or blue. One handler serves every effect: it compares the sender
 * against each effect's red, green and blue buttons. The matching block writes that effect's RGB
 * values, hue, saturation and lightness values, and its two sliders. It then calls
 * SetHSLParamsFromRGB and GradientSlider, neither of which takes an effect argument. Finally it
 * decides, from the RGB values read back from the controls, whether that effect's saturation
 * slider and colour picker stay usable.
 */
using System;
using System.Windows;
using System.Windows.Controls;


namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
	
	public partial class Lighting : UserControl
    {
		/// <summary>
		/// Click handler shared by the red, green and blue buttons of every effect page. Only the
		/// sender reference selects which effect's controls are written, so any new effect needs
		/// its own three blocks here, keyed on its own buttons.
		/// </summary>
		private void rgbButton_Click(object sender, RoutedEventArgs e)
		{
			// Set before any sender comparison, so it is set even when the sender matches none of
			// the buttons below; nothing in this method resets it.
			m_bColorPicker = true;
			
			// The checks are separate if statements rather than else-if, so every comparison is
			// evaluated on each click and only a block whose button is the sender runs. This block
			// sets the Static effect to red: RGB (255, 0, 0), hue 0, saturation 1, lightness 0.5.
			if (sender == BtnStaticImglight_r)
			{
				//red
				ucColorR_Static.bDoNotTriggerTextChange = true;
				// Red (255, 0, 0) in HSL has max 1 and min 0. Lightness is (1 + 0) / 2 = 0.5 and
				// saturation is (1 - 0) / (1 - |2 × 0.5 - 1|) = 1, the S and L written below; hue
				// 0 degrees is red.
				ucColorR_Static.setValue(255);
				// Only the red control carries the suppression flag; the G, B, H, S and L controls
				// are written without it.
				ucColorG_Static.setValue(0);
				ucColorB_Static.setValue(0);
				ucColorH_Static.setValue(0);
				ucColorS_Static.setValue(1);
				ucColorL_Static.setValue(0.5);
				// The sliders are set to match the S and L controls. Assigning a WPF slider's
				// Value raises ValueChanged when the number changes, and WPF coerces the value
				// into the slider's Minimum to Maximum range.
				slider_S.Value = 1;
				slider_B.Value = 0.5;

				// The two arguments are the saturation 1 and brightness 0.5 just written; no hue
				// is passed in this call.
				ColorElements ce9 = ucColorPicker_Static.HSLtoRGB(1, 0.5);
				// If the components are floating-point, Convert.ToInt32 rounds to the nearest
				// integer with ties to even, so 127.5 becomes 128 and 126.5 becomes 126 instead of
				// being truncated.
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				// Called after SetHSLParamsFromRGB in every block; keep that order if either
				// method is changed.
				GradientSlider();

				// White or black: in HSL, lightness 1 or 0 gives the same colour at any saturation
				// and hue, so both the saturation slider and the picker are locked. The test reads
				// values back from the controls rather than using the constants above.
				if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255)
				  || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0))
				{
					slider_S.IsEnabled = false;
					ucColorPicker_Static.IsEnabled = false;
					// Hidden, unlike Collapsed, keeps the marker's layout space, so nothing
					// reflows when it is shown again.
					ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					// Any colour other than pure white or black leaves saturation adjustable.
					slider_S.IsEnabled = true;
					// Equal channels mean a grey with saturation 0, where hue is undefined, so the
					// picker is disabled while the saturation slider stays on. For (255, 0, 0)
					// read back unchanged, the channels differ and the else branch enables the
					// picker.
					if (ucColorR_Static.getValue() == ucColorG_Static.getValue() &&
						ucColorG_Static.getValue() == ucColorB_Static.getValue())
					{
						ucColorPicker_Static.IsEnabled = false;
						ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Static.IsEnabled = true;
						// Shown again so a marker hidden by an earlier grey, white or black choice
						// reappears for the pure colour.
						ucColorPicker_Static.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Cleared only at the end of the block; an exception in any call above leaves the
				// flag set on ucColorR_Static.
				ucColorR_Static.bDoNotTriggerTextChange = false;
			}
			// Static effect set to green: RGB (0, 255, 0), hue 120, saturation 1, lightness 0.5.
			if (sender == BtnStaticImglight_g)
			{
				//green
				ucColorR_Static.bDoNotTriggerTextChange = true;
				ucColorR_Static.setValue(0);
				ucColorG_Static.setValue(255);
				ucColorB_Static.setValue(0);
				// With green the largest channel, hue = 60 × ((B - R) / (max - min) + 2) = 60 × (0
				// + 2) = 120 degrees. S and L match the red case because max and min are again 1
				// and 0.
				ucColorH_Static.setValue(120);
				ucColorS_Static.setValue(1);
				ucColorL_Static.setValue(0.5);
				slider_S.Value = 1;
				slider_B.Value = 0.5;

				// Same arguments as in the red block; the call does not change with the chosen
				// primary.
				ColorElements ce9 = ucColorPicker_Static.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Same lock rule as the red block: pure white or black disables the saturation
				// slider and the picker.
				if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255)
				  || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0))
				{
					slider_S.IsEnabled = false;
					ucColorPicker_Static.IsEnabled = false;
					ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_S.IsEnabled = true;
					// For (0, 255, 0) read back unchanged, 0 differs from 255, so the picker is
					// enabled and its marker shown.
					if (ucColorR_Static.getValue() == ucColorG_Static.getValue() &&
						ucColorG_Static.getValue() == ucColorB_Static.getValue())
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
				// Clears the flag raised at the top of the green block.
				ucColorR_Static.bDoNotTriggerTextChange = false;
			}
			// Static effect set to blue: RGB (0, 0, 255), hue 240, saturation 1, lightness 0.5.
			if (sender == BtnStaticImglight_b)
			{
				//blue
				ucColorR_Static.bDoNotTriggerTextChange = true;
				ucColorR_Static.setValue(0);
				ucColorG_Static.setValue(0);
				ucColorB_Static.setValue(255);
				// With blue the largest channel, hue = 60 × ((R - G) / (max - min) + 4) = 60 × (0
				// + 4) = 240 degrees.
				ucColorH_Static.setValue(240);
				ucColorS_Static.setValue(1);
				ucColorL_Static.setValue(0.5);
				slider_S.Value = 1;
				slider_B.Value = 0.5;

				// Saturation 1 and brightness 0.5 again, equal to slider_S and slider_B as just
				// set.
				ColorElements ce9 = ucColorPicker_Static.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White-or-black test, read back from the Static R, G and B controls.
				if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255)
				  || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0))
				{
					slider_S.IsEnabled = false;
					ucColorPicker_Static.IsEnabled = false;
					ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_S.IsEnabled = true;
					// Grey test; (0, 0, 255) has unequal channels, so the else branch runs when
					// the values read back unchanged.
					if (ucColorR_Static.getValue() == ucColorG_Static.getValue() &&
						ucColorG_Static.getValue() == ucColorB_Static.getValue())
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
				// End of the Static blocks; the flag is lowered only on the red control, matching
				// where it was raised.
				ucColorR_Static.bDoNotTriggerTextChange = false;
			}

			// Breathing effect set to red. The logic is the same as the Static blocks, but the
			// sliders are slider_Saturation_Breathing and slider_Brighness_Breathing, not slider_S
			// and slider_B.
			if (sender == BtnBreathingImglight_r)
			{
				//red
				ucColorR_Breathing.bDoNotTriggerTextChange = true;
				// Writes (255, 0, 0); hue 0 with S 1 and L 0.5 is the same colour in HSL form.
				ucColorR_Breathing.setValue(255);
				ucColorG_Breathing.setValue(0);
				ucColorB_Breathing.setValue(0);
				ucColorH_Breathing.setValue(0);
				ucColorS_Breathing.setValue(1);
				ucColorL_Breathing.setValue(0.5);
				// Keeps the Breathing sliders in step with the ucColorS_Breathing and
				// ucColorL_Breathing values written above.
				slider_Saturation_Breathing.Value = 1;
				slider_Brighness_Breathing.Value = 0.5;

				// Converts through the Breathing picker, but the result still goes to the shared
				// SetHSLParamsFromRGB and GradientSlider, which take no effect argument.
				ColorElements ce9 = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White or black locks both the saturation slider and the picker for the Breathing
				// page only; other pages are untouched.
				if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255)
				  || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
				{
					slider_Saturation_Breathing.IsEnabled = false;
					ucColorPicker_Breathing.IsEnabled = false;
					ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Breathing.IsEnabled = true;
					// A grey, with equal channels, keeps saturation adjustable but disables the
					// picker and hides its marker.
					if (ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue() &&
						ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())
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
				// Lowers the suppression flag on the Breathing red control.
				ucColorR_Breathing.bDoNotTriggerTextChange = false;
			}
			// Breathing effect set to green: (0, 255, 0) with hue 120.
			if (sender == BtnBreathingImglight_g)
			{
				//green
				ucColorR_Breathing.bDoNotTriggerTextChange = true;
				ucColorR_Breathing.setValue(0);
				ucColorG_Breathing.setValue(255);
				ucColorB_Breathing.setValue(0);
				// 120 degrees is the green corner: 60 × (0 + 2) with green as the maximum channel.
				ucColorH_Breathing.setValue(120);
				ucColorS_Breathing.setValue(1);
				ucColorL_Breathing.setValue(0.5);
				slider_Saturation_Breathing.Value = 1;
				slider_Brighness_Breathing.Value = 0.5;

				// Same fixed saturation and brightness arguments as every other block.
				ColorElements ce9 = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Locks the Breathing saturation slider and picker only for pure white or black.
				if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255)
				  || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
				{
					slider_Saturation_Breathing.IsEnabled = false;
					ucColorPicker_Breathing.IsEnabled = false;
					ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Breathing.IsEnabled = true;
					// Green's channels differ, so the picker is enabled when the values read back
					// as written.
					if (ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue() &&
						ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())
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
				// End of the Breathing green block.
				ucColorR_Breathing.bDoNotTriggerTextChange = false;
			}
			// Breathing effect set to blue: (0, 0, 255) with hue 240.
			if (sender == BtnBreathingImglight_b)
			{
				//blue
				ucColorR_Breathing.bDoNotTriggerTextChange = true;
				ucColorR_Breathing.setValue(0);
				ucColorG_Breathing.setValue(0);
				ucColorB_Breathing.setValue(255);
				// 240 degrees is 60 × (0 + 4) with blue as the maximum channel.
				ucColorH_Breathing.setValue(240);
				ucColorS_Breathing.setValue(1);
				ucColorL_Breathing.setValue(0.5);
				slider_Saturation_Breathing.Value = 1;
				slider_Brighness_Breathing.Value = 0.5;

				// The Breathing picker's conversion result is passed on as integers through
				// Convert.ToInt32.
				ColorElements ce9 = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Same white-or-black lock, applied to the Breathing controls.
				if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255 && ucColorB_Breathing.getValue() == 255)
				  || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0 && ucColorB_Breathing.getValue() == 0))
				{
					slider_Saturation_Breathing.IsEnabled = false;
					ucColorPicker_Breathing.IsEnabled = false;
					ucColorPicker_Breathing.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Breathing.IsEnabled = true;
					// Grey test on the Breathing channels; the marker stays hidden for any R = G =
					// B value.
					if (ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue() &&
						ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())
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
				// Lowers the flag raised at the start of the Breathing blue block.
				ucColorR_Breathing.bDoNotTriggerTextChange = false;
			}

			// Reactive effect set to red. The block mirrors the Breathing ones, using the Reactive
			// controls and the slider_Saturation_Reactive and slider_Brighness_Reactive sliders.
			if (sender == BtnReactiveImglight_r)
			{
				//red
				ucColorR_Reactive.bDoNotTriggerTextChange = true;
				ucColorR_Reactive.setValue(255);
				ucColorG_Reactive.setValue(0);
				ucColorB_Reactive.setValue(0);
				// Red's HSL form is hue 0, saturation 1, lightness 0.5, written next to the RGB
				// triple so both views agree.
				ucColorH_Reactive.setValue(0);
				ucColorS_Reactive.setValue(1);
				ucColorL_Reactive.setValue(0.5);
				slider_Saturation_Reactive.Value = 1;
				slider_Brighness_Reactive.Value = 0.5;

				// The saturation and brightness arguments, 1 and 0.5, match the Reactive sliders
				// just set.
				ColorElements ce9 = ucColorPicker_Reactive.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White or black disables saturation and picker on the Reactive page.
				if ((ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255)
				  || (ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0))
				{
					slider_Saturation_Reactive.IsEnabled = false;
					ucColorPicker_Reactive.IsEnabled = false;
					ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Reactive.IsEnabled = true;
					// Unequal channels enable the Reactive picker; equal ones disable it and hide
					// its marker.
					if (ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() &&
						ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue())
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
				// Ends the Reactive red block.
				ucColorR_Reactive.bDoNotTriggerTextChange = false;
			}
			// Reactive effect set to green: (0, 255, 0), hue 120.
			if (sender == BtnReactiveImglight_g)
			{
				//green
				ucColorR_Reactive.bDoNotTriggerTextChange = true;
				ucColorR_Reactive.setValue(0);
				ucColorG_Reactive.setValue(255);
				ucColorB_Reactive.setValue(0);
				// Hue 120 matches the RGB triple: green is the maximum channel and red and blue
				// are equal at 0.
				ucColorH_Reactive.setValue(120);
				ucColorS_Reactive.setValue(1);
				ucColorL_Reactive.setValue(0.5);
				slider_Saturation_Reactive.Value = 1;
				slider_Brighness_Reactive.Value = 0.5;

				// Same conversion call as in the other Reactive blocks.
				ColorElements ce9 = ucColorPicker_Reactive.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Lock test on the Reactive RGB controls.
				if ((ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255)
				  || (ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0))
				{
					slider_Saturation_Reactive.IsEnabled = false;
					ucColorPicker_Reactive.IsEnabled = false;
					ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Reactive.IsEnabled = true;
					// For (0, 255, 0) read back unchanged, this is false and the picker is
					// enabled.
					if (ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() &&
						ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue())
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
				// Ends the Reactive green block.
				ucColorR_Reactive.bDoNotTriggerTextChange = false;
			}
			// Reactive effect set to blue: (0, 0, 255), hue 240.
			if (sender == BtnReactiveImglight_b)
			{
				//blue
				ucColorR_Reactive.bDoNotTriggerTextChange = true;
				ucColorR_Reactive.setValue(0);
				ucColorG_Reactive.setValue(0);
				ucColorB_Reactive.setValue(255);
				// Hue 240 matches the blue-maximum formula 60 × (0 + 4).
				ucColorH_Reactive.setValue(240);
				ucColorS_Reactive.setValue(1);
				ucColorL_Reactive.setValue(0.5);
				slider_Saturation_Reactive.Value = 1;
				slider_Brighness_Reactive.Value = 0.5;

				// Converts with saturation 1 and brightness 0.5.
				ColorElements ce9 = ucColorPicker_Reactive.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White-or-black lock for the Reactive controls.
				if ((ucColorR_Reactive.getValue() == 255 && ucColorG_Reactive.getValue() == 255 && ucColorB_Reactive.getValue() == 255)
				  || (ucColorR_Reactive.getValue() == 0 && ucColorG_Reactive.getValue() == 0 && ucColorB_Reactive.getValue() == 0))
				{
					slider_Saturation_Reactive.IsEnabled = false;
					ucColorPicker_Reactive.IsEnabled = false;
					ucColorPicker_Reactive.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Reactive.IsEnabled = true;
					// Grey test for the Reactive controls.
					if (ucColorR_Reactive.getValue() == ucColorG_Reactive.getValue() &&
						ucColorG_Reactive.getValue() == ucColorB_Reactive.getValue())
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
				// Ends the Reactive blocks.
				ucColorR_Reactive.bDoNotTriggerTextChange = false;
			}

			// Wave effect set to red, using the Wave controls and the slider_Saturation_Wave and
			// slider_Brighness_Wave sliders.
			if (sender == BtnWaveImglight_r)
			{
				//red
				ucColorR_Wave.bDoNotTriggerTextChange = true;
				ucColorR_Wave.setValue(255);
				ucColorG_Wave.setValue(0);
				ucColorB_Wave.setValue(0);
				// Hue 0, saturation 1 and lightness 0.5 are the HSL form of (255, 0, 0).
				ucColorH_Wave.setValue(0);
				ucColorS_Wave.setValue(1);
				ucColorL_Wave.setValue(0.5);
				slider_Saturation_Wave.Value = 1;
				slider_Brighness_Wave.Value = 0.5;

				// Same fixed arguments; only the picker instance differs between effects.
				ColorElements ce9 = ucColorPicker_Wave.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White or black locks the Wave saturation slider and picker.
				if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255)
				  || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
				{
					slider_Saturation_Wave.IsEnabled = false;
					ucColorPicker_Wave.IsEnabled = false;
					ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Wave.IsEnabled = true;
					// Grey disables only the Wave picker; the saturation slider was just enabled
					// above.
					if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() &&
						ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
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
				// Ends the Wave red block.
				ucColorR_Wave.bDoNotTriggerTextChange = false;
			}
			// Wave effect set to green: (0, 255, 0), hue 120.
			if (sender == BtnWaveImglight_g)
			{
				//green
				ucColorR_Wave.bDoNotTriggerTextChange = true;
				ucColorR_Wave.setValue(0);
				ucColorG_Wave.setValue(255);
				ucColorB_Wave.setValue(0);
				// Green's hue, 120, is 60 × (0 + 2).
				ucColorH_Wave.setValue(120);
				ucColorS_Wave.setValue(1);
				ucColorL_Wave.setValue(0.5);
				slider_Saturation_Wave.Value = 1;
				slider_Brighness_Wave.Value = 0.5;

				// Conversion through the Wave picker with saturation 1 and brightness 0.5.
				ColorElements ce9 = ucColorPicker_Wave.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Lock test on the Wave RGB controls.
				if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255)
				  || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
				{
					slider_Saturation_Wave.IsEnabled = false;
					ucColorPicker_Wave.IsEnabled = false;
					ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Wave.IsEnabled = true;
					// Unequal channels for green, so the Wave picker is enabled when the values
					// read back as written.
					if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() &&
						ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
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
				// Ends the Wave green block.
				ucColorR_Wave.bDoNotTriggerTextChange = false;
			}
			// Wave effect set to blue: (0, 0, 255), hue 240.
			if (sender == BtnWaveImglight_b)
			{
				//blue
				ucColorR_Wave.bDoNotTriggerTextChange = true;
				ucColorR_Wave.setValue(0);
				ucColorG_Wave.setValue(0);
				ucColorB_Wave.setValue(255);
				// Blue's hue, 240, is 60 × (0 + 4).
				ucColorH_Wave.setValue(240);
				ucColorS_Wave.setValue(1);
				ucColorL_Wave.setValue(0.5);
				slider_Saturation_Wave.Value = 1;
				slider_Brighness_Wave.Value = 0.5;

				// Same conversion call, passing the Wave picker's result on as integers.
				ColorElements ce9 = ucColorPicker_Wave.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White-or-black lock on the Wave page.
				if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255)
				  || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
				{
					slider_Saturation_Wave.IsEnabled = false;
					ucColorPicker_Wave.IsEnabled = false;
					ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Wave.IsEnabled = true;
					// Grey test on the Wave page.
					if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() &&
						ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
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
				// Ends the Wave blocks.
				ucColorR_Wave.bDoNotTriggerTextChange = false;
			}

			// Ripple effect set to red, using the Ripple controls and the slider_Saturation_Ripple
			// and slider_Brighness_Ripple sliders.
			if (sender == BtnRippleImglight_r)
			{
				//red
				ucColorR_Ripple.bDoNotTriggerTextChange = true;
				ucColorR_Ripple.setValue(255);
				ucColorG_Ripple.setValue(0);
				ucColorB_Ripple.setValue(0);
				// The red triple and hue 0, S 1, L 0.5 describe the same colour.
				ucColorH_Ripple.setValue(0);
				ucColorS_Ripple.setValue(1);
				ucColorL_Ripple.setValue(0.5);
				slider_Saturation_Ripple.Value = 1;
				slider_Brighness_Ripple.Value = 0.5;

				// Conversion through the Ripple picker with the two fixed arguments.
				ColorElements ce9 = ucColorPicker_Ripple.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White or black locks the Ripple saturation slider and picker.
				if ((ucColorR_Ripple.getValue() == 255 && ucColorG_Ripple.getValue() == 255 && ucColorB_Ripple.getValue() == 255)
				  || (ucColorR_Ripple.getValue() == 0 && ucColorG_Ripple.getValue() == 0 && ucColorB_Ripple.getValue() == 0))
				{
					slider_Saturation_Ripple.IsEnabled = false;
					ucColorPicker_Ripple.IsEnabled = false;
					ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Ripple.IsEnabled = true;
					// Grey disables the Ripple picker and hides its marker.
					if (ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue() &&
						ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue())
					{
						ucColorPicker_Ripple.IsEnabled = false;
						ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Ripple.IsEnabled = true;
						ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the Ripple red block.
				ucColorR_Ripple.bDoNotTriggerTextChange = false;
			}
			// Ripple effect set to green: (0, 255, 0), hue 120.
			if (sender == BtnRippleImglight_g)
			{
				//green
				ucColorR_Ripple.bDoNotTriggerTextChange = true;
				ucColorR_Ripple.setValue(0);
				ucColorG_Ripple.setValue(255);
				ucColorB_Ripple.setValue(0);
				// 120 degrees for green, as in the other green blocks.
				ucColorH_Ripple.setValue(120);
				ucColorS_Ripple.setValue(1);
				ucColorL_Ripple.setValue(0.5);
				slider_Saturation_Ripple.Value = 1;
				slider_Brighness_Ripple.Value = 0.5;

				// Same conversion call through the Ripple picker.
				ColorElements ce9 = ucColorPicker_Ripple.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Lock test on the Ripple RGB controls.
				if ((ucColorR_Ripple.getValue() == 255 && ucColorG_Ripple.getValue() == 255 && ucColorB_Ripple.getValue() == 255)
				  || (ucColorR_Ripple.getValue() == 0 && ucColorG_Ripple.getValue() == 0 && ucColorB_Ripple.getValue() == 0))
				{
					slider_Saturation_Ripple.IsEnabled = false;
					ucColorPicker_Ripple.IsEnabled = false;
					ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Ripple.IsEnabled = true;
					// The channels differ for green, so the Ripple marker is shown when the values
					// read back as written.
					if (ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue() &&
						ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue())
					{
						ucColorPicker_Ripple.IsEnabled = false;
						ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Ripple.IsEnabled = true;
						ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the Ripple green block.
				ucColorR_Ripple.bDoNotTriggerTextChange = false;
			}
			// Ripple effect set to blue: (0, 0, 255), hue 240.
			if (sender == BtnRippleImglight_b)
			{
				//blue
				ucColorR_Ripple.bDoNotTriggerTextChange = true;
				ucColorR_Ripple.setValue(0);
				ucColorG_Ripple.setValue(0);
				ucColorB_Ripple.setValue(255);
				// 240 degrees for blue, as in the other blue blocks.
				ucColorH_Ripple.setValue(240);
				ucColorS_Ripple.setValue(1);
				ucColorL_Ripple.setValue(0.5);
				slider_Saturation_Ripple.Value = 1;
				slider_Brighness_Ripple.Value = 0.5;

				// Conversion through the Ripple picker with saturation 1 and brightness 0.5.
				ColorElements ce9 = ucColorPicker_Ripple.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White-or-black lock for Ripple.
				if ((ucColorR_Ripple.getValue() == 255 && ucColorG_Ripple.getValue() == 255 && ucColorB_Ripple.getValue() == 255)
				  || (ucColorR_Ripple.getValue() == 0 && ucColorG_Ripple.getValue() == 0 && ucColorB_Ripple.getValue() == 0))
				{
					slider_Saturation_Ripple.IsEnabled = false;
					ucColorPicker_Ripple.IsEnabled = false;
					ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Ripple.IsEnabled = true;
					// Grey test for Ripple.
					if (ucColorR_Ripple.getValue() == ucColorG_Ripple.getValue() &&
						ucColorG_Ripple.getValue() == ucColorB_Ripple.getValue())
					{
						ucColorPicker_Ripple.IsEnabled = false;
						ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Ripple.IsEnabled = true;
						ucColorPicker_Ripple.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the Ripple blocks.
				ucColorR_Ripple.bDoNotTriggerTextChange = false;
			}

			// StarryNight effect set to red, using the StarryNight controls and sliders.
			if (sender == BtnStarryNightImglight_r)
			{
				//red
				ucColorR_StarryNight.bDoNotTriggerTextChange = true;
				ucColorR_StarryNight.setValue(255);
				ucColorG_StarryNight.setValue(0);
				ucColorB_StarryNight.setValue(0);
				// Hue 0 with S 1 and L 0.5 gives (255, 0, 0), consistent with the triple above.
				ucColorH_StarryNight.setValue(0);
				ucColorS_StarryNight.setValue(1);
				ucColorL_StarryNight.setValue(0.5);
				slider_Saturation_StarryNight.Value = 1;
				slider_Brighness_StarryNight.Value = 0.5;

				// Conversion through the StarryNight picker with the fixed arguments.
				ColorElements ce9 = ucColorPicker_StarryNight.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White or black locks the StarryNight saturation slider and picker.
				if ((ucColorR_StarryNight.getValue() == 255 && ucColorG_StarryNight.getValue() == 255 && ucColorB_StarryNight.getValue() == 255)
				  || (ucColorR_StarryNight.getValue() == 0 && ucColorG_StarryNight.getValue() == 0 && ucColorB_StarryNight.getValue() == 0))
				{
					slider_Saturation_StarryNight.IsEnabled = false;
					ucColorPicker_StarryNight.IsEnabled = false;
					ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_StarryNight.IsEnabled = true;
					// Grey disables the StarryNight picker.
					if (ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
						ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue())
					{
						ucColorPicker_StarryNight.IsEnabled = false;
						ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_StarryNight.IsEnabled = true;
						ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the StarryNight red block.
				ucColorR_StarryNight.bDoNotTriggerTextChange = false;
			}
			// StarryNight effect set to green: (0, 255, 0), hue 120.
			if (sender == BtnStarryNightImglight_g)
			{
				//green
				ucColorR_StarryNight.bDoNotTriggerTextChange = true;
				ucColorR_StarryNight.setValue(0);
				ucColorG_StarryNight.setValue(255);
				ucColorB_StarryNight.setValue(0);
				// Hue 120 for pure green.
				ucColorH_StarryNight.setValue(120);
				ucColorS_StarryNight.setValue(1);
				ucColorL_StarryNight.setValue(0.5);
				slider_Saturation_StarryNight.Value = 1;
				slider_Brighness_StarryNight.Value = 0.5;

				// Same conversion call through the StarryNight picker.
				ColorElements ce9 = ucColorPicker_StarryNight.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Lock test on the StarryNight RGB controls.
				if ((ucColorR_StarryNight.getValue() == 255 && ucColorG_StarryNight.getValue() == 255 && ucColorB_StarryNight.getValue() == 255)
				  || (ucColorR_StarryNight.getValue() == 0 && ucColorG_StarryNight.getValue() == 0 && ucColorB_StarryNight.getValue() == 0))
				{
					slider_Saturation_StarryNight.IsEnabled = false;
					ucColorPicker_StarryNight.IsEnabled = false;
					ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_StarryNight.IsEnabled = true;
					// For green's unequal channels the StarryNight picker is enabled.
					if (ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
						ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue())
					{
						ucColorPicker_StarryNight.IsEnabled = false;
						ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_StarryNight.IsEnabled = true;
						ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the StarryNight green block.
				ucColorR_StarryNight.bDoNotTriggerTextChange = false;
			}
			// StarryNight effect set to blue: (0, 0, 255), hue 240.
			if (sender == BtnStarryNightImglight_b)
			{
				//blue
				ucColorR_StarryNight.bDoNotTriggerTextChange = true;
				ucColorR_StarryNight.setValue(0);
				ucColorG_StarryNight.setValue(0);
				ucColorB_StarryNight.setValue(255);
				// Hue 240 for pure blue.
				ucColorH_StarryNight.setValue(240);
				ucColorS_StarryNight.setValue(1);
				ucColorL_StarryNight.setValue(0.5);
				slider_Saturation_StarryNight.Value = 1;
				slider_Brighness_StarryNight.Value = 0.5;

				// Conversion with saturation 1 and brightness 0.5.
				ColorElements ce9 = ucColorPicker_StarryNight.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White-or-black lock for StarryNight.
				if ((ucColorR_StarryNight.getValue() == 255 && ucColorG_StarryNight.getValue() == 255 && ucColorB_StarryNight.getValue() == 255)
				  || (ucColorR_StarryNight.getValue() == 0 && ucColorG_StarryNight.getValue() == 0 && ucColorB_StarryNight.getValue() == 0))
				{
					slider_Saturation_StarryNight.IsEnabled = false;
					ucColorPicker_StarryNight.IsEnabled = false;
					ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_StarryNight.IsEnabled = true;
					// Grey test for StarryNight.
					if (ucColorR_StarryNight.getValue() == ucColorG_StarryNight.getValue() &&
						ucColorG_StarryNight.getValue() == ucColorB_StarryNight.getValue())
					{
						ucColorPicker_StarryNight.IsEnabled = false;
						ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_StarryNight.IsEnabled = true;
						ucColorPicker_StarryNight.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the StarryNight blocks.
				ucColorR_StarryNight.bDoNotTriggerTextChange = false;
			}

			// Quicksand effect set to red, using the Quicksand controls and sliders.
			if (sender == BtnQuicksandImglight_r)
			{
				//red
				ucColorR_Quicksand.bDoNotTriggerTextChange = true;
				ucColorR_Quicksand.setValue(255);
				ucColorG_Quicksand.setValue(0);
				ucColorB_Quicksand.setValue(0);
				// Hue 0, S 1 and L 0.5 match the red triple.
				ucColorH_Quicksand.setValue(0);
				ucColorS_Quicksand.setValue(1);
				ucColorL_Quicksand.setValue(0.5);
				slider_Saturation_Quicksand.Value = 1;
				slider_Brighness_Quicksand.Value = 0.5;

				// Conversion through the Quicksand picker.
				ColorElements ce9 = ucColorPicker_Quicksand.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White or black locks the Quicksand saturation slider and picker.
				if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255)
				  || (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
				{
					slider_Saturation_Quicksand.IsEnabled = false;
					ucColorPicker_Quicksand.IsEnabled = false;
					ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Quicksand.IsEnabled = true;
					// Grey disables the Quicksand picker and hides its marker.
					if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() &&
						ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
					{
						ucColorPicker_Quicksand.IsEnabled = false;
						ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Quicksand.IsEnabled = true;
						ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the Quicksand red block.
				ucColorR_Quicksand.bDoNotTriggerTextChange = false;
			}
			// Quicksand effect set to green: (0, 255, 0), hue 120.
			if (sender == BtnQuicksandImglight_g)
			{
				//green
				ucColorR_Quicksand.bDoNotTriggerTextChange = true;
				ucColorR_Quicksand.setValue(0);
				ucColorG_Quicksand.setValue(255);
				ucColorB_Quicksand.setValue(0);
				// Hue 120 for pure green.
				ucColorH_Quicksand.setValue(120);
				ucColorS_Quicksand.setValue(1);
				ucColorL_Quicksand.setValue(0.5);
				slider_Saturation_Quicksand.Value = 1;
				slider_Brighness_Quicksand.Value = 0.5;

				// Same conversion call with the fixed arguments.
				ColorElements ce9 = ucColorPicker_Quicksand.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Lock test on the Quicksand RGB controls.
				if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255)
				  || (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
				{
					slider_Saturation_Quicksand.IsEnabled = false;
					ucColorPicker_Quicksand.IsEnabled = false;
					ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Quicksand.IsEnabled = true;
					// Green's channels differ, so the Quicksand picker is enabled.
					if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() &&
						ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
					{
						ucColorPicker_Quicksand.IsEnabled = false;
						ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Quicksand.IsEnabled = true;
						ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the Quicksand green block.
				ucColorR_Quicksand.bDoNotTriggerTextChange = false;
			}
			// Quicksand effect set to blue: (0, 0, 255), hue 240.
			if (sender == BtnQuicksandImglight_b)
			{
				//blue
				ucColorR_Quicksand.bDoNotTriggerTextChange = true;
				ucColorR_Quicksand.setValue(0);
				ucColorG_Quicksand.setValue(0);
				ucColorB_Quicksand.setValue(255);
				// Hue 240 for pure blue.
				ucColorH_Quicksand.setValue(240);
				ucColorS_Quicksand.setValue(1);
				ucColorL_Quicksand.setValue(0.5);
				slider_Saturation_Quicksand.Value = 1;
				slider_Brighness_Quicksand.Value = 0.5;

				// Conversion through the Quicksand picker.
				ColorElements ce9 = ucColorPicker_Quicksand.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White-or-black lock for Quicksand.
				if ((ucColorR_Quicksand.getValue() == 255 && ucColorG_Quicksand.getValue() == 255 && ucColorB_Quicksand.getValue() == 255)
				  || (ucColorR_Quicksand.getValue() == 0 && ucColorG_Quicksand.getValue() == 0 && ucColorB_Quicksand.getValue() == 0))
				{
					slider_Saturation_Quicksand.IsEnabled = false;
					ucColorPicker_Quicksand.IsEnabled = false;
					ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Quicksand.IsEnabled = true;
					// Grey test for Quicksand.
					if (ucColorR_Quicksand.getValue() == ucColorG_Quicksand.getValue() &&
						ucColorG_Quicksand.getValue() == ucColorB_Quicksand.getValue())
					{
						ucColorPicker_Quicksand.IsEnabled = false;
						ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Quicksand.IsEnabled = true;
						ucColorPicker_Quicksand.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the Quicksand blocks.
				ucColorR_Quicksand.bDoNotTriggerTextChange = false;
			}

			// Current effect set to red, using the Current controls and the
			// slider_Saturation_Current and slider_Brighness_Current sliders.
			if (sender == BtnCurrentImglight_r)
			{
				//red
				ucColorR_Current.bDoNotTriggerTextChange = true;
				ucColorR_Current.setValue(255);
				ucColorG_Current.setValue(0);
				ucColorB_Current.setValue(0);
				// Hue 0, S 1 and L 0.5 match the red triple.
				ucColorH_Current.setValue(0);
				ucColorS_Current.setValue(1);
				ucColorL_Current.setValue(0.5);
				slider_Saturation_Current.Value = 1;
				slider_Brighness_Current.Value = 0.5;

				// Conversion through the Current picker.
				ColorElements ce9 = ucColorPicker_Current.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White or black locks the Current saturation slider and picker.
				if ((ucColorR_Current.getValue() == 255 && ucColorG_Current.getValue() == 255 && ucColorB_Current.getValue() == 255)
				  || (ucColorR_Current.getValue() == 0 && ucColorG_Current.getValue() == 0 && ucColorB_Current.getValue() == 0))
				{
					slider_Saturation_Current.IsEnabled = false;
					ucColorPicker_Current.IsEnabled = false;
					ucColorPicker_Current.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Current.IsEnabled = true;
					// Grey disables the Current picker.
					if (ucColorR_Current.getValue() == ucColorG_Current.getValue() &&
						ucColorG_Current.getValue() == ucColorB_Current.getValue())
					{
						ucColorPicker_Current.IsEnabled = false;
						ucColorPicker_Current.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Current.IsEnabled = true;
						ucColorPicker_Current.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the Current red block.
				ucColorR_Current.bDoNotTriggerTextChange = false;
			}
			// Current effect set to green: (0, 255, 0), hue 120.
			if (sender == BtnCurrentImglight_g)
			{
				//green
				ucColorR_Current.bDoNotTriggerTextChange = true;
				ucColorR_Current.setValue(0);
				ucColorG_Current.setValue(255);
				ucColorB_Current.setValue(0);
				// Hue 120 for pure green.
				ucColorH_Current.setValue(120);
				ucColorS_Current.setValue(1);
				ucColorL_Current.setValue(0.5);
				slider_Saturation_Current.Value = 1;
				slider_Brighness_Current.Value = 0.5;

				// Same conversion call through the Current picker.
				ColorElements ce9 = ucColorPicker_Current.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Lock test on the Current RGB controls.
				if ((ucColorR_Current.getValue() == 255 && ucColorG_Current.getValue() == 255 && ucColorB_Current.getValue() == 255)
				  || (ucColorR_Current.getValue() == 0 && ucColorG_Current.getValue() == 0 && ucColorB_Current.getValue() == 0))
				{
					slider_Saturation_Current.IsEnabled = false;
					ucColorPicker_Current.IsEnabled = false;
					ucColorPicker_Current.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Current.IsEnabled = true;
					// Green's channels differ, so the Current picker is enabled.
					if (ucColorR_Current.getValue() == ucColorG_Current.getValue() &&
						ucColorG_Current.getValue() == ucColorB_Current.getValue())
					{
						ucColorPicker_Current.IsEnabled = false;
						ucColorPicker_Current.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Current.IsEnabled = true;
						ucColorPicker_Current.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the Current green block.
				ucColorR_Current.bDoNotTriggerTextChange = false;
			}
			// Current effect set to blue: (0, 0, 255), hue 240.
			if (sender == BtnCurrentImglight_b)
			{
				//blue
				ucColorR_Current.bDoNotTriggerTextChange = true;
				ucColorR_Current.setValue(0);
				ucColorG_Current.setValue(0);
				ucColorB_Current.setValue(255);
				// Hue 240 for pure blue.
				ucColorH_Current.setValue(240);
				ucColorS_Current.setValue(1);
				ucColorL_Current.setValue(0.5);
				slider_Saturation_Current.Value = 1;
				slider_Brighness_Current.Value = 0.5;

				// Conversion with saturation 1 and brightness 0.5.
				ColorElements ce9 = ucColorPicker_Current.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White-or-black lock for Current.
				if ((ucColorR_Current.getValue() == 255 && ucColorG_Current.getValue() == 255 && ucColorB_Current.getValue() == 255)
				  || (ucColorR_Current.getValue() == 0 && ucColorG_Current.getValue() == 0 && ucColorB_Current.getValue() == 0))
				{
					slider_Saturation_Current.IsEnabled = false;
					ucColorPicker_Current.IsEnabled = false;
					ucColorPicker_Current.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_Current.IsEnabled = true;
					// Grey test for Current.
					if (ucColorR_Current.getValue() == ucColorG_Current.getValue() &&
						ucColorG_Current.getValue() == ucColorB_Current.getValue())
					{
						ucColorPicker_Current.IsEnabled = false;
						ucColorPicker_Current.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_Current.IsEnabled = true;
						ucColorPicker_Current.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the Current blocks.
				ucColorR_Current.bDoNotTriggerTextChange = false;
			}
			// RainDrop effect set to red, using the RainDrop controls and the
			// slider_Saturation_RainDrop and slider_Brighness_RainDrop sliders.
			if (sender == BtnRainDropImglight_r)
			{
				//red
				ucColorR_RainDrop.bDoNotTriggerTextChange = true;
				ucColorR_RainDrop.setValue(255);
				ucColorG_RainDrop.setValue(0);
				ucColorB_RainDrop.setValue(0);
				// Hue 0, S 1 and L 0.5 match the red triple.
				ucColorH_RainDrop.setValue(0);
				ucColorS_RainDrop.setValue(1);
				ucColorL_RainDrop.setValue(0.5);
				slider_Saturation_RainDrop.Value = 1;
				slider_Brighness_RainDrop.Value = 0.5;

				// Conversion through the RainDrop picker.
				ColorElements ce9 = ucColorPicker_RainDrop.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White or black locks the RainDrop saturation slider and picker.
				if ((ucColorR_RainDrop.getValue() == 255 && ucColorG_RainDrop.getValue() == 255 && ucColorB_RainDrop.getValue() == 255)
				  || (ucColorR_RainDrop.getValue() == 0 && ucColorG_RainDrop.getValue() == 0 && ucColorB_RainDrop.getValue() == 0))
				{
					slider_Saturation_RainDrop.IsEnabled = false;
					ucColorPicker_RainDrop.IsEnabled = false;
					ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_RainDrop.IsEnabled = true;
					// Grey disables the RainDrop picker and hides its marker.
					if (ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue() &&
						ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue())
					{
						ucColorPicker_RainDrop.IsEnabled = false;
						ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_RainDrop.IsEnabled = true;
						ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the RainDrop red block.
				ucColorR_RainDrop.bDoNotTriggerTextChange = false;
			}
			// RainDrop effect set to green: (0, 255, 0), hue 120.
			if (sender == BtnRainDropImglight_g)
			{
				//green
				ucColorR_RainDrop.bDoNotTriggerTextChange = true;
				ucColorR_RainDrop.setValue(0);
				ucColorG_RainDrop.setValue(255);
				ucColorB_RainDrop.setValue(0);
				// Hue 120 for pure green.
				ucColorH_RainDrop.setValue(120);
				ucColorS_RainDrop.setValue(1);
				ucColorL_RainDrop.setValue(0.5);
				slider_Saturation_RainDrop.Value = 1;
				slider_Brighness_RainDrop.Value = 0.5;

				// Same conversion call through the RainDrop picker.
				ColorElements ce9 = ucColorPicker_RainDrop.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// Lock test on the RainDrop RGB controls.
				if ((ucColorR_RainDrop.getValue() == 255 && ucColorG_RainDrop.getValue() == 255 && ucColorB_RainDrop.getValue() == 255)
				  || (ucColorR_RainDrop.getValue() == 0 && ucColorG_RainDrop.getValue() == 0 && ucColorB_RainDrop.getValue() == 0))
				{
					slider_Saturation_RainDrop.IsEnabled = false;
					ucColorPicker_RainDrop.IsEnabled = false;
					ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_RainDrop.IsEnabled = true;
					// Green's channels differ, so the RainDrop picker is enabled.
					if (ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue() &&
						ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue())
					{
						ucColorPicker_RainDrop.IsEnabled = false;
						ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_RainDrop.IsEnabled = true;
						ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Ends the RainDrop green block.
				ucColorR_RainDrop.bDoNotTriggerTextChange = false;
			}
			// RainDrop effect set to blue: (0, 0, 255), hue 240. This is the last comparison, and
			// nothing follows it in the handler.
			if (sender == BtnRainDropImglight_b)
			{
				//blue
				ucColorR_RainDrop.bDoNotTriggerTextChange = true;
				ucColorR_RainDrop.setValue(0);
				ucColorG_RainDrop.setValue(0);
				ucColorB_RainDrop.setValue(255);
				// Hue 240 for pure blue, from 60 × (0 + 4).
				ucColorH_RainDrop.setValue(240);
				ucColorS_RainDrop.setValue(1);
				ucColorL_RainDrop.setValue(0.5);
				slider_Saturation_RainDrop.Value = 1;
				slider_Brighness_RainDrop.Value = 0.5;

				// Conversion through the RainDrop picker with saturation 1 and brightness 0.5.
				ColorElements ce9 = ucColorPicker_RainDrop.HSLtoRGB(1, 0.5);
				SetHSLParamsFromRGB(Convert.ToInt32(ce9.R), Convert.ToInt32(ce9.G), Convert.ToInt32(ce9.B));
				GradientSlider();

				// White-or-black lock for RainDrop.
				if ((ucColorR_RainDrop.getValue() == 255 && ucColorG_RainDrop.getValue() == 255 && ucColorB_RainDrop.getValue() == 255)
				  || (ucColorR_RainDrop.getValue() == 0 && ucColorG_RainDrop.getValue() == 0 && ucColorB_RainDrop.getValue() == 0))
				{
					slider_Saturation_RainDrop.IsEnabled = false;
					ucColorPicker_RainDrop.IsEnabled = false;
					ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
					slider_Saturation_RainDrop.IsEnabled = true;
					// Grey test for RainDrop; for (0, 0, 255) read back unchanged, the else branch
					// shows the marker.
					if (ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue() &&
						ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue())
					{
						ucColorPicker_RainDrop.IsEnabled = false;
						ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Hidden;
					}
					else
					{
						ucColorPicker_RainDrop.IsEnabled = true;
						ucColorPicker_RainDrop.CircleRGB.Visibility = Visibility.Visible;
					}
				}
				// Lowers the RainDrop red control's flag, the last step of the handler.
				ucColorR_RainDrop.bDoNotTriggerTextChange = false;
			}
		}
	}
}
