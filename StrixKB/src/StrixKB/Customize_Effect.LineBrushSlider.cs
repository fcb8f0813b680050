/*
 * Builds the color-gradient settings for two LED effect editors. SaveColorSliderInfo fills the
 * shared StructLineBrush table with the stops of one of five preset palettes, picked by
 * iSelectedCombobox, and then overwrites one slot with the caller's color and proportion.
 * LineBrushSlider and LineBrushSlider_Ripple work the other way round. They read the color buttons
 * currently placed on the wave or ripple canvas and turn each button's horizontal position and
 * background into a GradientStop. The finished LinearGradientBrush is then painted onto the
 * slider's template rectangle and the matching combobox item. All three methods work on fields of
 * the partial class, so they act on whatever preset and buttons are current when they are called.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;



namespace StrixKB
{
	/// <summary>
	/// Customize_Effect.xaml 的互動邏輯
	/// </summary>
	public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Writes preset defaults into StructLineBrush and then stores the caller's stop at slot
        /// iIndex. The order of steps matters. Slots from iIndex upward are first set to -1, then
        /// the preset rewrites its own low slots, and last of all the caller's values replace slot
        /// iIndex. The -1 marker therefore survives only in slots above both the preset's stop
        /// count and iIndex.
        /// </summary>
        private void SaveColorSliderInfo(int iIndex, byte bColorR, byte bColorG, byte bColorB, double dColorproporty)
		{
            // Runs before the preset blocks so that those blocks can restore any slot they own.
            // Example: preset 2 with iIndex 1 marks slots 1 to 6 as -1. The preset then rewrites
            // slots 0 to 2, and the caller's values replace slot 1, which leaves -1 in slots 3 to
            // 6 only. An iIndex of 7 or more skips the loop.
            for (int i = iIndex; i < 7; i++)
			{  //當拉桿增加時，指派未使用到的數值為-1，讓Led的音樂模式拉桿(B)可判別為該拉桿減少，數值DataRead.int_IndexAll>拉桿數
				StructLineBrush[i].dproporty = -1;
			}

			// The single-color preset writes slot 0 only and never uses bColorR, bColorG, bColorB
			// or dColorproporty. With this preset, iIndex only decides where the -1 marking
			// starts.
			if (iSelectedCombobox == 0)
			{   /*單色純紅*/
				StructLineBrush[0].bColorR = 255;
				StructLineBrush[0].bColorG = 0;
				StructLineBrush[0].bColorB = 0;
				StructLineBrush[0].dproporty = 0;
			}
			// Two stops, at 0.5 and 1. When iIndex is 0 or 1, the caller's entry replaces one of
			// these defaults. A larger iIndex adds a separate stop above them.
			if (iSelectedCombobox == 1)
			{   /*二色紅-青*/
				StructLineBrush[0].bColorR = 255;
				StructLineBrush[0].bColorG = 0;
				StructLineBrush[0].bColorB = 0;
				StructLineBrush[0].dproporty = 0.5;
				StructLineBrush[1].bColorR = 10;
				StructLineBrush[1].bColorG = 255;
				StructLineBrush[1].bColorB = 240;
				StructLineBrush[1].dproporty = 1;

				// Comes after the defaults so the caller's slot wins over the preset. Example:
				// iIndex 0 with proporty 0.2 leaves slot 0 holding the caller's color at 0.2,
				// while slot 1 keeps its default at 1.
				StructLineBrush[iIndex].bColorR = bColorR;
				StructLineBrush[iIndex].bColorG = bColorG;
				StructLineBrush[iIndex].bColorB = bColorB;
				StructLineBrush[iIndex].dproporty = dColorproporty;
			}
			// Three stops, at 0, 0.28 and 1. Some channels take their values from the class fields
			// Brightness_100 and Brightness_25 rather than from literals, so those stops follow
			// whatever values the fields hold when this runs.
			if (iSelectedCombobox == 2)
			{   /*三色紫-紅-藍*/
				StructLineBrush[0].bColorR = Brightness_100;
				StructLineBrush[0].bColorG = Brightness_25;
				StructLineBrush[0].bColorB = 255;
				StructLineBrush[0].dproporty = 0;
				StructLineBrush[1].bColorR = 235;
				StructLineBrush[1].bColorG = 70;
				StructLineBrush[1].bColorB = 0;
				StructLineBrush[1].dproporty = 0.28;
				StructLineBrush[2].bColorR = 80;
				StructLineBrush[2].bColorG = Brightness_25;
				StructLineBrush[2].bColorB = 255;
				StructLineBrush[2].dproporty = 1;

				// Same override as in the other presets. If iIndex is 3 or more, this adds a
				// fourth entry after the preset's three, and the -1 slots start one slot higher.
				StructLineBrush[iIndex].bColorR = bColorR;
				StructLineBrush[iIndex].bColorG = bColorG;
				StructLineBrush[iIndex].bColorB = bColorB;
				StructLineBrush[iIndex].dproporty = dColorproporty;
			}
			// Four stops, at 0, 0.26, 0.48 and 1. The last stop's green channel comes from
			// Brightness_25.
			if (iSelectedCombobox == 3)
			{   /*四色藍-紅-黃-紫*/
				StructLineBrush[0].bColorR = 10;
				StructLineBrush[0].bColorG = 10;
				StructLineBrush[0].bColorB = 240;
				StructLineBrush[0].dproporty = 0;
				StructLineBrush[1].bColorR = 235;
				StructLineBrush[1].bColorG = 10;
				StructLineBrush[1].bColorB = 210;
				StructLineBrush[1].dproporty = 0.26;
				StructLineBrush[2].bColorR = 235;
				StructLineBrush[2].bColorG = 200;
				StructLineBrush[2].bColorB = 100;
				StructLineBrush[2].dproporty = 0.48;
				StructLineBrush[3].bColorR = 70;
				StructLineBrush[3].bColorG = Brightness_25;
				StructLineBrush[3].bColorB = 255;
				StructLineBrush[3].dproporty = 1;

				// Example: iIndex 4 with proporty 0.9 marks slots 4 to 6 as -1, the preset fills
				// slots 0 to 3, and then slot 4 becomes the caller's stop at 0.9. Slots 5 and 6
				// stay at -1.
				StructLineBrush[iIndex].bColorR = bColorR;
				StructLineBrush[iIndex].bColorG = bColorG;
				StructLineBrush[iIndex].bColorB = bColorB;
				StructLineBrush[iIndex].dproporty = dColorproporty;
			}
			// Seven stops spaced 0.17 apart from 0 up to 0.85, then 1. Both ends are pure red, so
			// the gradient starts and ends on the same color. This preset fills every slot from 0
			// to 6, so no -1 marker set by the loop above survives it.
			if (iSelectedCombobox == 4)
			{   /*七彩虹*/
				StructLineBrush[0].bColorR = 255;
				StructLineBrush[0].bColorG = 0;
				StructLineBrush[0].bColorB = 0;
				StructLineBrush[0].dproporty = 0;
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
				StructLineBrush[5].bColorR = 255;
				StructLineBrush[5].bColorG = 255;
				StructLineBrush[5].bColorB = 0;
				StructLineBrush[5].dproporty = 0.85;
				StructLineBrush[6].bColorR = 255;
				StructLineBrush[6].bColorG = 0;
				StructLineBrush[6].bColorB = 0;
				StructLineBrush[6].dproporty = 1;

				// With all seven slots already written, this only replaces one of the rainbow
				// stops in place.
				StructLineBrush[iIndex].bColorR = bColorR;
				StructLineBrush[iIndex].bColorG = bColorG;
				StructLineBrush[iIndex].bColorB = bColorB;
				StructLineBrush[iIndex].dproporty = dColorproporty;
			}
		}



        /// <summary>
        /// Rebuilds the brush for the current preset slot, linearBrush[iSelectedCombobox], from the
        /// color buttons on PatternWaveCanvas. The button at index i becomes gradient stop i, with
        /// its color taken from its SolidColorBrush background and its offset taken from its
        /// Canvas.Left. The new brush is then assigned both to the slider's template rectangle and
        /// to RectWaveComboboxitem, so the two always show the same gradient.
        /// </summary>
        void LineBrushSlider()
        {
            // Gives the current preset slot a new, empty LinearGradientBrush, so the stops added
            // below do not pile up on top of those from an earlier call.
            for (int i = 0; i < linearBrush.Length; i++)
            {
                linearBrush[iSelectedCombobox] = new LinearGradientBrush();
            }


            // Both local arrays have seven slots, matching the highest case in the switch below.
            // The canvas is expected to hold no more than seven children, or the fill loop indexes
            // past the arrays.
            Color[] color = new Color[7];
            double[] dproporty_Location = new double[7];

            // With an empty canvas, nothing is read or painted, and the rectangle and combobox
            // item keep their previous fill.
            if (PatternWaveCanvas.Children.Count > 0)
            {
                // The loop count comes from the canvas's children, but the buttons are read from
                // rbbtnColorBar. The first Children.Count entries of that array are therefore
                // assumed to be the buttons placed on the canvas.
                for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
                {
                    // Canvas.GetLeft returns NaN for an element whose Left was never set, and that
                    // would make the stop offset NaN as well.
                    dproporty_Location[i] = Canvas.GetLeft(rbbtnColorBar[i]);


                    // Any background other than a SolidColorBrush leaves color[i] at
                    // default(Color). Color.FromRgb later drops its alpha, so that stop is drawn
                    // as opaque black.
                    Brush set_color = rbbtnColorBar[i].Background;
                    if (set_color is SolidColorBrush)
                    {
                        // Turns the color into its hex string form and parses it back, which gives
                        // the same ARGB values.
                        String messColor = ((SolidColorBrush)set_color).Color.ToString();
                        color[i] = (Color)ColorConverter.ConvertFromString(messColor);
                    }
                }


                // Each case adds one stop per button, in button order. Every case ends by
                // assigning the same brush to the rectangle and the combobox item.
                switch (PatternWaveCanvas.Children.Count)
                {
                    case 1:
                        // The stop offset is (Canvas.Left + 10) / 140. A button at Left -10 maps
                        // to 0, one at 60 maps to 0.5, and one at 130 maps to 1. Color.FromRgb
                        // keeps only R, G and B, so every stop is fully opaque.
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));


                        // Looks up the element named RectSlider inside the slider's applied
                        // template. If the template has not been applied or has no such element,
                        // the "as" cast yields null, and the next assignment throws.
                        rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush[iSelectedCombobox];
                        //座標選單
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Two buttons give two stops, each with its own offset computed from its left
                    // position.
                    case 2:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));


                        rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush[iSelectedCombobox];
                        //座標選單
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Three stops. WPF sorts the stops by offset when drawing, so a button dragged
                    // to the left of another still lands in the right place along the gradient.
                    case 3:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));

                        rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush[iSelectedCombobox];
                        //座標選單
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Four stops. The color and the position for each stop both come from the same
                    // button index.
                    case 4:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (dproporty_Location[3] + 10) / 140));

                        rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush[iSelectedCombobox];
                        //座標選單
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Five stops, using the same offset formula for each.
                    case 5:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (dproporty_Location[3] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[4].R), Convert.ToByte(color[4].G), Convert.ToByte(color[4].B)), (dproporty_Location[4] + 10) / 140));

                        rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush[iSelectedCombobox];
                        //座標選單
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Six stops.
                    case 6:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (dproporty_Location[3] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[4].R), Convert.ToByte(color[4].G), Convert.ToByte(color[4].B)), (dproporty_Location[4] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[5].R), Convert.ToByte(color[5].G), Convert.ToByte(color[5].B)), (dproporty_Location[5] + 10) / 140));

                        rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush[iSelectedCombobox];
                        //座標選單
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Seven stops, which fills every slot of the local arrays.
                    case 7:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (dproporty_Location[3] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[4].R), Convert.ToByte(color[4].G), Convert.ToByte(color[4].B)), (dproporty_Location[4] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[5].R), Convert.ToByte(color[5].G), Convert.ToByte(color[5].B)), (dproporty_Location[5] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[6].R), Convert.ToByte(color[6].G), Convert.ToByte(color[6].B)), (dproporty_Location[6] + 10) / 140));

                        rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush[iSelectedCombobox];
                        //座標選單
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    default:
                        break;
                }
            }
            
        }





        /// <summary>
        /// Does the same work as LineBrushSlider for the ripple editor. It reads the buttons on
        /// PatternRippleCanvas and rbbtnColorBar_Ripple and paints sliderColorBar_Ripple and
        /// RectRippleComboboxitem. Unlike the wave version, it always builds and stores the brush
        /// in linearBrush_Ripple[0], whichever preset is selected.
        /// </summary>
        void LineBrushSlider_Ripple()
        {


            // Puts a new, empty brush in slot 0 so that the stops from an earlier call are
            // dropped.
            for (int i = 0; i < linearBrush_Ripple.Length; i++)
            {
                linearBrush_Ripple[0] = new LinearGradientBrush();
            }


            // Seven slots, as in the wave version. The ripple canvas is expected to hold at most
            // seven buttons.
            Color[] color = new Color[7];
            double[] dproporty_Location = new double[7];

            // With no buttons on the ripple canvas, the previous ripple fills stay as they were.
            if (PatternRippleCanvas.Children.Count > 0)
            {
                for (int i = 0; i < PatternRippleCanvas.Children.Count; i++)
                {
                    // Reads rbbtnColorBar_Ripple by index, so the first Children.Count entries are
                    // assumed to be the placed buttons. An unset Canvas.Left gives NaN.
                    dproporty_Location[i] = Canvas.GetLeft(rbbtnColorBar_Ripple[i]);


                    // A background that is not a SolidColorBrush leaves the default color, which
                    // is drawn as opaque black once the alpha is dropped below.
                    Brush set_color = rbbtnColorBar_Ripple[i].Background;
                    if (set_color is SolidColorBrush)
                    {
                        String messColor = ((SolidColorBrush)set_color).Color.ToString();
                        color[i] = (Color)ColorConverter.ConvertFromString(messColor);
                    }
                }


                // One stop per ripple button, added in button order. Every case then paints the
                // same brush onto the ripple slider and the ripple combobox item.
                switch (PatternRippleCanvas.Children.Count)
                {
                    case 1:
                        // Offset (Left + 10) / 140. Example: Left 25 gives 35 / 140 = 0.25.
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));


                        // Finds RectSlider in the ripple slider's applied template. A null result
                        // makes the following assignment throw.
                        rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush_Ripple[0];
                        //座標選單
                        RectRippleComboboxitem.Fill = linearBrush_Ripple[0];
                        break;
                    case 2:
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));


                        rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush_Ripple[0];
                        //座標選單
                        RectRippleComboboxitem.Fill = linearBrush_Ripple[0];
                        break;
                    // Three ripple stops. The offsets come from the button positions, not from the
                    // preset proportions stored by SaveColorSliderInfo.
                    case 3:
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));

                        rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush_Ripple[0];
                        //座標選單
                        RectRippleComboboxitem.Fill = linearBrush_Ripple[0];
                        break;
                    case 4:
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (dproporty_Location[3] + 10) / 140));

                        rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush_Ripple[0];
                        //座標選單
                        RectRippleComboboxitem.Fill = linearBrush_Ripple[0];
                        break;
                    // Five ripple stops.
                    case 5:
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (dproporty_Location[3] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[4].R), Convert.ToByte(color[4].G), Convert.ToByte(color[4].B)), (dproporty_Location[4] + 10) / 140));

                        rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush_Ripple[0];
                        //座標選單
                        RectRippleComboboxitem.Fill = linearBrush_Ripple[0];
                        break;
                    case 6:
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (dproporty_Location[3] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[4].R), Convert.ToByte(color[4].G), Convert.ToByte(color[4].B)), (dproporty_Location[4] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[5].R), Convert.ToByte(color[5].G), Convert.ToByte(color[5].B)), (dproporty_Location[5] + 10) / 140));

                        rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush_Ripple[0];
                        //座標選單
                        RectRippleComboboxitem.Fill = linearBrush_Ripple[0];
                        break;
                    // Seven ripple stops, the most the local arrays can hold.
                    case 7:
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                           Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (dproporty_Location[0] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                          Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (dproporty_Location[1] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (dproporty_Location[2] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (dproporty_Location[3] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[4].R), Convert.ToByte(color[4].G), Convert.ToByte(color[4].B)), (dproporty_Location[4] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[5].R), Convert.ToByte(color[5].G), Convert.ToByte(color[5].B)), (dproporty_Location[5] + 10) / 140));
                        linearBrush_Ripple[0].GradientStops.Add(new GradientStop(Color.FromRgb(
                            Convert.ToByte(color[6].R), Convert.ToByte(color[6].G), Convert.ToByte(color[6].B)), (dproporty_Location[6] + 10) / 140));

                        // The last case paints the rectangle and the combobox item just as the
                        // smaller cases do, so the two ripple previews match for every button
                        // count.
                        rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                        //橫條
                        rect.Fill = linearBrush_Ripple[0];
                        //座標選單
                        RectRippleComboboxitem.Fill = linearBrush_Ripple[0];
                        break;
                    default:
                        break;
                }
            }

        }
    }
}
