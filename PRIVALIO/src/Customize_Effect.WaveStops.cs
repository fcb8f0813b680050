/*
 * Handles the five color-stop buttons on the wave effect's color bar: selecting a stop, finding
 * its neighbours, adding gradient stops and recording stop presets. PreviewMouseDown reads the
 * clicked button's color into m_setting.SeparateColor, passes it to the HSL state and the RGB
 * inputs, and calls slideLimit, which stores the indices of the nearest buttons on each side in
 * iLeftBorder and iRightBorder. AddPositionCheck reports whether more than 31 units are free to
 * the right of a stop, treating 140 as the right end. lineGradientBrush adds a stop to the current
 * preset's brush and repaints the slider rectangle. For the first button it also records the stop
 * through SaveColorSliderInfo, which rebuilds StructLineBrush from the preset chosen by
 * iSelectedCombobox.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PRIVALIO
{
    /// <summary>
    /// Interaction logic for Customize_Effect.xaml
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
		/// <summary>
		/// Works out which of rbbtnColorBar[0..4] raised the event by reference equality; a sender
		/// that matches none only leaves every button unchecked. iSelectedRadiobtn is stored
		/// 1-based (button 0 gives 1), which is the form slideLimit, AddPositionCheck and
		/// lineGradientBrush take.
		/// </summary>
		private void PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			int i;
			// Clears one button per child of PatternWaveCanvas, so rbbtnColorBar must hold at
			// least as many buttons as the canvas has children; no branch below sets IsChecked
			// back to true.
			for (i = 0; i < PatternWaveCanvas.Children.Count; i++)
			{
				rbbtnColorBar[i].IsChecked = false;
			}
			
			// Scratch space: each branch fills only the slot that matches its own button.
			Color[] colors = new Color[5];

			Brush brush;
			if (sender == rbbtnColorBar[0])
			{
				iSelectedRadiobtn = 1;
				// Recomputes iLeftBorder and iRightBorder as the nearest buttons on either side of
				// this button's Canvas.Left.
				slideLimit(Canvas.GetLeft(rbbtnColorBar[0]), iSelectedRadiobtn);

				brush = rbbtnColorBar[0].Background;

				// Only a solid brush updates the stored row; with any other brush the row keeps
				// its earlier values, and the repaint below paints the button with them.
				if (brush is SolidColorBrush)
				{
					Color color = ((SolidColorBrush)brush).Color;
					// The color is round-tripped through its string form; only R, G and B are kept
					// afterwards, so any alpha is dropped.
					var c = color.ToString();

					colors[0] = (Color)ColorConverter.ConvertFromString(c);

					// Row 0 of SeparateColor belongs to button 0; columns 0, 1 and 2 hold R, G and
					// B.
					m_setting.SeparateColor[0, 0] = Convert.ToByte(colors[0].R);
					m_setting.SeparateColor[0, 1] = Convert.ToByte(colors[0].G);
					m_setting.SeparateColor[0, 2] = Convert.ToByte(colors[0].B);
				}
				// Updates the HSL state from the stored row before the RGB inputs are set.
				SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[0, 0]), Convert.ToInt32(m_setting.SeparateColor[0, 1]), Convert.ToInt32(m_setting.SeparateColor[0, 2]));
				// Repaints the button as an opaque brush built from the stored row.
				rbbtnColorBar[0].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[0, 0]), Convert.ToByte(m_setting.SeparateColor[0, 1]), Convert.ToByte(m_setting.SeparateColor[0, 2])));

				// The flag is raised on the red input only, stays up across all three setValue
				// calls, and is lowered at the end of the branch.
				ucColorR_Wave.bDoNotTriggerTextChange = true;
				ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[0, 0]));
				ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[0, 1]));
				ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[0, 2]));

				// Pure white (255,255,255) or pure black (0,0,0) disables the saturation slider
				// and the picker and hides its marker. A gray such as (128,128,128) keeps
				// saturation enabled but disables the picker. Any other color, e.g. (200,40,40),
				// enables both and shows the marker.
				if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
				{
					slider_Saturation_Wave.IsEnabled = false;
					ucColorPicker_Wave.IsEnabled = false;
					ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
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
				ucColorR_Wave.bDoNotTriggerTextChange = false;
			}

			else if (sender == rbbtnColorBar[1])
			{
				// Same steps as above for button 1, using row 1 of SeparateColor and
				// iSelectedRadiobtn 2.
				iSelectedRadiobtn = 2;
				slideLimit(Canvas.GetLeft(rbbtnColorBar[1]), iSelectedRadiobtn);

				brush = rbbtnColorBar[1].Background;

				if (brush is SolidColorBrush)
				{
					Color color = ((SolidColorBrush)brush).Color;
					var c = color.ToString();

					colors[1] = (Color)ColorConverter.ConvertFromString(c);

					m_setting.SeparateColor[1, 0] = Convert.ToByte(colors[1].R);
					m_setting.SeparateColor[1, 1] = Convert.ToByte(colors[1].G);
					m_setting.SeparateColor[1, 2] = Convert.ToByte(colors[1].B);
				}
				SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[1, 0]), Convert.ToInt32(m_setting.SeparateColor[1, 1]), Convert.ToInt32(m_setting.SeparateColor[1, 2]));
				rbbtnColorBar[1].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[1, 0]), Convert.ToByte(m_setting.SeparateColor[1, 1]), Convert.ToByte(m_setting.SeparateColor[1, 2])));

				ucColorR_Wave.bDoNotTriggerTextChange = true;
				ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[1, 0]));
				ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[1, 1]));
				ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[1, 2]));

				if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
				{
					slider_Saturation_Wave.IsEnabled = false;
					ucColorPicker_Wave.IsEnabled = false;
					ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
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
				ucColorR_Wave.bDoNotTriggerTextChange = false;
			}
			else if (sender == rbbtnColorBar[2])
			{
				// Button 2: row 2 and iSelectedRadiobtn 3.
				iSelectedRadiobtn = 3;
				slideLimit(Canvas.GetLeft(rbbtnColorBar[2]), iSelectedRadiobtn);

				brush = rbbtnColorBar[2].Background;

				if (brush is SolidColorBrush)
				{
					Color color = ((SolidColorBrush)brush).Color;
					var c = color.ToString();

					colors[2] = (Color)ColorConverter.ConvertFromString(c);

					m_setting.SeparateColor[2, 0] = Convert.ToByte(colors[2].R);
					m_setting.SeparateColor[2, 1] = Convert.ToByte(colors[2].G);
					m_setting.SeparateColor[2, 2] = Convert.ToByte(colors[2].B);
				}
				SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[2, 0]), Convert.ToInt32(m_setting.SeparateColor[2, 1]), Convert.ToInt32(m_setting.SeparateColor[2, 2]));
				rbbtnColorBar[2].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[2, 0]), Convert.ToByte(m_setting.SeparateColor[2, 1]), Convert.ToByte(m_setting.SeparateColor[2, 2])));

				ucColorR_Wave.bDoNotTriggerTextChange = true;
				ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[2, 0]));
				ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[2, 1]));
				ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[2, 2]));

				if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
				{
					slider_Saturation_Wave.IsEnabled = false;
					ucColorPicker_Wave.IsEnabled = false;
					ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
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
				ucColorR_Wave.bDoNotTriggerTextChange = false;
			}
			else if (sender == rbbtnColorBar[3])
			{
				// Button 3: row 3 and iSelectedRadiobtn 4.
				iSelectedRadiobtn = 4;
				slideLimit(Canvas.GetLeft(rbbtnColorBar[3]), iSelectedRadiobtn);

				brush = rbbtnColorBar[3].Background;

				if (brush is SolidColorBrush)
				{
					Color color = ((SolidColorBrush)brush).Color;
					var c = color.ToString();

					colors[3] = (Color)ColorConverter.ConvertFromString(c);

					m_setting.SeparateColor[3, 0] = Convert.ToByte(colors[3].R);
					m_setting.SeparateColor[3, 1] = Convert.ToByte(colors[3].G);
					m_setting.SeparateColor[3, 2] = Convert.ToByte(colors[3].B);
				}
				SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[3, 0]), Convert.ToInt32(m_setting.SeparateColor[3, 1]), Convert.ToInt32(m_setting.SeparateColor[3, 2]));
				rbbtnColorBar[3].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[3, 0]), Convert.ToByte(m_setting.SeparateColor[3, 1]), Convert.ToByte(m_setting.SeparateColor[3, 2])));

				ucColorR_Wave.bDoNotTriggerTextChange = true;
				ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[3, 0]));
				ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[3, 1]));
				ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[3, 2]));

				if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
				{
					slider_Saturation_Wave.IsEnabled = false;
					ucColorPicker_Wave.IsEnabled = false;
					ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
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
				ucColorR_Wave.bDoNotTriggerTextChange = false;
			}

			else if (sender == rbbtnColorBar[4])
			{
				// Button 4: row 4 and iSelectedRadiobtn 5.
				iSelectedRadiobtn = 5;
				slideLimit(Canvas.GetLeft(rbbtnColorBar[4]), iSelectedRadiobtn);

				brush = rbbtnColorBar[4].Background;

				if (brush is SolidColorBrush)
				{
					Color color = ((SolidColorBrush)brush).Color;
					var c = color.ToString();

					colors[4] = (Color)ColorConverter.ConvertFromString(c);

					m_setting.SeparateColor[4, 0] = Convert.ToByte(colors[4].R);
					m_setting.SeparateColor[4, 1] = Convert.ToByte(colors[4].G);
					m_setting.SeparateColor[4, 2] = Convert.ToByte(colors[4].B);
				}
				SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[4, 0]), Convert.ToInt32(m_setting.SeparateColor[4, 1]), Convert.ToInt32(m_setting.SeparateColor[4, 2]));
				rbbtnColorBar[4].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[4, 0]), Convert.ToByte(m_setting.SeparateColor[4, 1]), Convert.ToByte(m_setting.SeparateColor[4, 2])));

				ucColorR_Wave.bDoNotTriggerTextChange = true;
				ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[4, 0]));
				ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[4, 1]));
				ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[4, 2]));

				if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
				{
					slider_Saturation_Wave.IsEnabled = false;
					ucColorPicker_Wave.IsEnabled = false;
					ucColorPicker_Wave.CircleRGB.Visibility = Visibility.Hidden;
				}
				else
				{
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
				ucColorR_Wave.bDoNotTriggerTextChange = false;
			}
		}

		/// <summary>
		/// Empty handler: checking a button changes no state here.
		/// </summary>
		private void OnChecked(object sender, RoutedEventArgs e)
		{
		}
		
		/// <summary>
		/// Returns true when more than 31 units separate the stop at 1-based iSelected from the
		/// nearest stop strictly to its right, or from 140 when none lies to its right. Example: a
		/// stop at 40 with others at 10 and 90 gives a gap of 50 and true; a stop at 120 with none
		/// to its right gives 140 − 120 = 20 and false.
		/// </summary>
		private bool AddPositionCheck(int iSelected)
		{
			bool b = false;
			bool bCheck = false;
			double d = 0;

			double bLeft;
			double[] CirclesLeft = new double[Count];

			bLeft = Canvas.GetLeft(rbbtnColorBar[iSelected - 1]);

			// Starting d at 140 lets any narrower real gap replace it.
			d = 140;

			for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
			{
				if (i != iSelected - 1)
				{
					CirclesLeft[i] = 0;
					CirclesLeft[i] = Canvas.GetLeft(rbbtnColorBar[i]);
					// Only stops strictly to the right count. A stop at the same Left is ignored,
					// and stops to the left never shrink d.
					if (CirclesLeft[i] > bLeft)
					{
						bCheck = true;
						if ((CirclesLeft[i] - bLeft) < d)
						{
							d = CirclesLeft[i] - bLeft;
						}
					}
				}
			}
			// No stop lies to the right, so the free space runs from bLeft up to 140.
			if (!bCheck)
			{
				bCheck = true;
				d = d - bLeft;
			}
			if (!bCheck)
			{
				d = 32;
			}
			// Because d is a double, a gap of exactly 31 is rejected while 31.5 passes.
			if (d > 31)
			{
				b = true;
			}
			else
			{
				b = false;
			}
			return b;
		}

		/// <summary>
		/// Adds a stop in the given color at the selected button's position to
		/// linearBrush[iSelectedCombobox], then refills the slider's RectSlider rectangle with that
		/// brush. Stops build up on the same brush across calls, since nothing here removes earlier
		/// ones. A value of iSelected outside 1 to 5 does nothing.
		/// </summary>
		private void lineGradientBrush(int iSelected, double dAddPosition, byte bColorR, byte bColorG, byte bColorB, double dCanvasDistance)//颜色滑块
		{
			double dColorproporty = 0;
			if (iSelected == 1)
			{
				// Buttons 0 and 1 are offset by 24 (16 + 8) before dividing by 140, buttons 2 to 4
				// by 16 only. Example: Left 46 on button 0 gives (46 + 24) / 140 = 0.5.
				dColorproporty = (Canvas.GetLeft(rbbtnColorBar[0]) + 16 + 8) / 140;//圆钮所在Slider的比例（以三角座标为主）
				linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB),dColorproporty));
				// The slider's template must already be applied for FindName to return the
				// RectSlider rectangle.
				rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
				rect.Fill = linearBrush[iSelectedCombobox];

				// Only the first button's stop is recorded, at index count, through
				// SaveColorSliderInfo.
				SaveColorSliderInfo(count, bColorR, bColorG, bColorB, dColorproporty);
			}

			if (iSelected == 2)
			{
				dColorproporty = (Canvas.GetLeft(rbbtnColorBar[1]) + 16 + 8) / 140;//圆钮所在Slider的比例（以三角座标为主）
				linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dColorproporty));

				rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
				rect.Fill = linearBrush[iSelectedCombobox];
			}

			if (iSelected == 3)
			{
				// Offset 16 only: Left 54 gives (54 + 16) / 140 = 0.5.
				dColorproporty = (Canvas.GetLeft(rbbtnColorBar[2]) + 16) / 140;//圆钮所在Slider的比例（以三角座标为主）
				linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dColorproporty));

				rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
				rect.Fill = linearBrush[iSelectedCombobox];
			}

			if (iSelected == 4)
			{
				dColorproporty = (Canvas.GetLeft(rbbtnColorBar[3]) + 16) / 140;//圆钮所在Slider的比例（以三角座标为主）
				linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dColorproporty));

				rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
				rect.Fill = linearBrush[iSelectedCombobox];
			}

			if (iSelected == 5)
			{
				dColorproporty = (Canvas.GetLeft(rbbtnColorBar[4]) + 16) / 140;//圆钮所在Slider的比例（以三角座标为主）
				linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dColorproporty));

				rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
				rect.Fill = linearBrush[iSelectedCombobox];
			}

		}

		/// <summary>
		/// Finds the buttons nearest to dTarget on each side and stores their indices in
		/// iRightBorder (strictly greater Left) and iLeftBorder (equal or smaller Left, leaving out
		/// the button at 1-based iRadioSelected). Each ends at -99 when no button qualifies, or
		/// stays -2 if rbbtnColorBar is empty. Also raises m_bMoveFlag.
		/// </summary>
		private void slideLimit(double dTarget,int iRadioSelected)//各圆钮位置比对
		{
			m_bMoveFlag = true;

			// -99 marks a slot as not on that side. An array creation with both a size and a
			// five-value initializer compiles only if Count is a constant equal to 5.
			double[] bTemplate = new double[Count] { -99, -99, -99, -99, -99 };
			double[] bTemplate_R = new double[Count] { -99, -99, -99, -99, -99 };

			iLeftBorder = -2;
			iRightBorder = -2;

			// A button at exactly dTarget goes to the left array, so the selected button, passed
			// in at its own Left, lands there.
			for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
			{
				if (Canvas.GetLeft(rbbtnColorBar[i]) > dTarget)
				{
					bTemplate_R[i] = Canvas.GetLeft(rbbtnColorBar[i]);
				}
				else
				{
					bTemplate[i] = Canvas.GetLeft(rbbtnColorBar[i]);
				}
			}

			// Removes the selected button from the left array so it cannot be its own left
			// neighbour; it never entered the right array, so it is left out entirely.
			if (iRadioSelected == 1)
			{
				bTemplate[0] = -99;
			}
			if (iRadioSelected == 2)
			{
				bTemplate[1] = -99;
			}
			if (iRadioSelected == 3)
			{
				bTemplate[2] = -99;
			}
			if (iRadioSelected == 4)
			{
				bTemplate[3] = -99;
			}
			if (iRadioSelected == 5)
			{
				bTemplate[4] = -99;
			}
			// Starting both at 140 means a neighbour 140 or more units away is never chosen.
			double dR = 140;
			double dL = 140;
			// Removes the entry at index 5, if there is one, since the loop below indexes the
			// five-slot arrays by j.
			if (rbbtnColorBar.Count > 5)
			{
				rbbtnColorBar.RemoveAt(5);
			}
			for (int j = 0; j < rbbtnColorBar.Count; j++)
			{
				// A candidate must not be negative (> -1 skips the -99 marker) and must be
				// strictly closer than the best so far, so on a tie the lower index wins. The
				// else-if turns the initial -2 into -99 at the first miss but never overwrites an
				// index once one is found. Example: with dTarget 50 and others at 10, 80 and 120,
				// iRightBorder becomes the 80 button and iLeftBorder the 10 button.
				if (Math.Abs(bTemplate_R[j] - dTarget) < dR && bTemplate_R[j] > -1)
				{
					dR = Math.Abs(bTemplate_R[j] - dTarget);
					iRightBorder = j;
				}
				else if (iRightBorder < -1)
				{
					iRightBorder = -99;
				}

				if (Math.Abs(bTemplate[j] - dTarget) < dL && bTemplate[j] > -1)
				{
					dL = Math.Abs(bTemplate[j] - dTarget);
					iLeftBorder = j;
				}
				else if (iLeftBorder < -1)
				{
					iLeftBorder = -99;
				}
			}
		}

		/// <summary>
		/// Rebuilds StructLineBrush from the preset chosen by iSelectedCombobox (0 to 4), then
		/// writes the caller's color and proportion at iIndex. Entries from iIndex to Count − 1 are
		/// first marked -1, but the preset slots are written afterwards, so a preset stop at or
		/// after iIndex is restored.
		/// </summary>
		private void SaveColorSliderInfo(int iIndex, byte bColorR, byte bColorG, byte bColorB, double dColorproporty)//保存滑块颜色
		{
			// A dproporty of -1 marks an entry as unused.
			for (int i = iIndex; i < Count; i++)
			{
				StructLineBrush[i].dproporty = -1;
			}

			// Preset 0 sets only entry 0 and does not store the caller's stop, so every entry from
			// iIndex on stays at -1 except entry 0.
			if (iSelectedCombobox == 0)//红
			{
				StructLineBrush[0].bColorR = 255;
				StructLineBrush[0].bColorG = 0;
				StructLineBrush[0].bColorB = 0;
				StructLineBrush[0].dproporty = 0.0;
			}
			if (iSelectedCombobox == 1)//假彩色
			{
				StructLineBrush[0].bColorR = 255;
				StructLineBrush[0].bColorG = 0;
				StructLineBrush[0].bColorB = 0;
				StructLineBrush[0].dproporty = 0.5;

				StructLineBrush[1].bColorR = 10;
				StructLineBrush[1].bColorG = 255;
				StructLineBrush[1].bColorB = 240;
				StructLineBrush[1].dproporty = 1.0;

				// The caller's stop overrides the preset at iIndex; e.g. iIndex 1 replaces the 1.0
				// stop, while entry 0 keeps red at 0.5.
				StructLineBrush[iIndex].bColorR = bColorR;
				StructLineBrush[iIndex].bColorG = bColorG;
				StructLineBrush[iIndex].bColorB = bColorB;
				StructLineBrush[iIndex].dproporty = dColorproporty;
			}
			if (iSelectedCombobox == 2)//虹彩
			{
				StructLineBrush[0].bColorR = 100;
				StructLineBrush[0].bColorG = 25;
				StructLineBrush[0].bColorB = 255;
				StructLineBrush[0].dproporty = 0.000;
				StructLineBrush[1].bColorR = 235;
				StructLineBrush[1].bColorG = 70;
				StructLineBrush[1].bColorB = 0;
				StructLineBrush[1].dproporty = 0.280;
				StructLineBrush[2].bColorR = 80;
				StructLineBrush[2].bColorG = 25;
				StructLineBrush[2].bColorB = 255;
				StructLineBrush[2].dproporty = 1.000;

				StructLineBrush[iIndex].bColorR = bColorR;
				StructLineBrush[iIndex].bColorG = bColorG;
				StructLineBrush[iIndex].bColorB = bColorB;
				StructLineBrush[iIndex].dproporty = dColorproporty;
			}
			if (iSelectedCombobox == 3)//冰火
			{
				StructLineBrush[0].bColorR = 10;
				StructLineBrush[0].bColorG = 10;
				StructLineBrush[0].bColorB = 240;
				StructLineBrush[0].dproporty = 0.000;
				StructLineBrush[1].bColorR = 235;
				StructLineBrush[1].bColorG = 10;
				StructLineBrush[1].bColorB = 210;
				StructLineBrush[1].dproporty = 0.26;
				StructLineBrush[2].bColorR = 235;
				StructLineBrush[2].bColorG = 200;
				StructLineBrush[2].bColorB = 100;
				StructLineBrush[2].dproporty = 0.48;
				StructLineBrush[3].bColorR = 70;
				StructLineBrush[3].bColorG = 25;
				StructLineBrush[3].bColorB = 255;
				StructLineBrush[3].dproporty = 1.000;

				// Example: iIndex 2 first marks entries 2 to 4 as -1. The preset then refills 0 to
				// 3, entry 2 is replaced by the caller's stop, and entry 4 stays at -1.
				StructLineBrush[iIndex].bColorR = bColorR;
				StructLineBrush[iIndex].bColorG = bColorG;
				StructLineBrush[iIndex].bColorB = bColorB;
				StructLineBrush[iIndex].dproporty = dColorproporty;
			}
			if (iSelectedCombobox == 4)//彩虹
			{
				StructLineBrush[0].bColorR = 255;
				StructLineBrush[0].bColorG = 0;
				StructLineBrush[0].bColorB = 0;
				StructLineBrush[0].dproporty = 0.00;
				StructLineBrush[1].bColorR = 255;
				StructLineBrush[1].bColorG = 0;
				StructLineBrush[1].bColorB = 255;
				StructLineBrush[1].dproporty = 0.17;
				StructLineBrush[2].bColorR = 0;
				StructLineBrush[2].bColorG = 0;
				StructLineBrush[2].bColorB = 255;
				StructLineBrush[2].dproporty = 0.34;
				StructLineBrush[3].bColorR = 0;
				StructLineBrush[3].bColorG = 255;
				StructLineBrush[3].bColorB = 255;
				StructLineBrush[3].dproporty = 0.51;
				StructLineBrush[4].bColorR = 0;
				StructLineBrush[4].bColorG = 255;
				StructLineBrush[4].bColorB = 0;
				StructLineBrush[4].dproporty = 0.68;

				// All five entries are preset in this branch, so for iIndex below Count the
				// caller's stop replaces exactly one of them and none stays at -1.
				StructLineBrush[iIndex].bColorR = bColorR;
				StructLineBrush[iIndex].bColorG = bColorG;
				StructLineBrush[iIndex].bColorB = bColorB;
				StructLineBrush[iIndex].dproporty = dColorproporty;
			}
		}

	}
}
