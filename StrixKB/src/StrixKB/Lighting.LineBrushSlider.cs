/*
 * Keeps the color stops of the lighting gradient sliders and turns the colored handles on the wave
 * and ripple canvases into gradient brushes. SaveColorSliderInfo fills the shared StructLineBrush
 * table, which has up to seven entries. It writes the preset stops for the item chosen in
 * iSelectedCombobox, then puts one caller-supplied stop at a given index. LineBrushSlider and
 * LineBrushSlider_Ripple each read the position and color of every handle button and build a
 * LinearGradientBrush from them. They store it in their brush array at the iSelectedCombobox slot
 * and paint it onto the slider template's RectSlider part and a combobox preview rectangle. All
 * three methods depend on iSelectedCombobox, and both brush builders write the shared rect field.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace StrixKB
{
    /// <summary>
    /// Lighting.xaml 的互動邏輯
    /// </summary>
    public partial class Lighting
    {
        /// <summary>
        /// Rebuilds the stop table in three steps. It marks entries from iIndex upward as unused,
        /// writes the preset stops of the selected combobox item, and then writes the supplied stop
        /// at iIndex. Example with iSelectedCombobox 3, iIndex 2 and proportion 0.4: entries 2 to 6
        /// get -1, entries 0 to 3 get the preset, and entry 2 is replaced by the supplied color at
        /// 0.4. The result is entries 0, 1 and 3 from the preset, 2 from the caller, and 4 to 6
        /// still -1.
        /// </summary>
        private void SaveColorSliderInfo(int iIndex, byte bColorR, byte bColorG, byte bColorB, double dColorproporty)
        {
            // A proportion of -1 marks an entry as unused. The loop starts at iIndex, so entries
            // below iIndex keep their old values unless the preset below overwrites them. With
            // iIndex 7 or more the loop does not run at all.
            for (int iSliderAmount = iIndex; iSliderAmount < 7; iSliderAmount++)
            {
                StructLineBrush[iSliderAmount].dproporty = -1;
            }
            // Item 0 is a single red stop at 0. This branch never writes the supplied color or
            // proportion, so iIndex only affects which entries the loop above set to -1.
            if (iSelectedCombobox == 0)
            {
                StructLineBrush[0].bColorR = 255;
                StructLineBrush[0].bColorG = 0;
                StructLineBrush[0].bColorB = 0;
                StructLineBrush[0].dproporty = 0;
            }

            // Item 1 is a two-stop preset, and its first stop sits at 0.5 rather than 0. As in the
            // later branches, the supplied stop is written after the preset, so it wins when
            // iIndex falls inside the preset.
            if (iSelectedCombobox == 1)
            {
                StructLineBrush[0].bColorR = 255;
                StructLineBrush[0].bColorG = 0;
                StructLineBrush[0].bColorB = 0;
                StructLineBrush[0].dproporty = 0.5;

                StructLineBrush[1].bColorR = 10;
                StructLineBrush[1].bColorG = 255;
                StructLineBrush[1].bColorB = 240;
                StructLineBrush[1].dproporty = 1;

                // If iIndex lies past the preset, the supplied stop is written there. Any entries
                // between the preset's end and iIndex keep whatever they held before. For example,
                // iIndex 4 here leaves entries 2 and 3 untouched, because the reset loop started
                // at 4.
                StructLineBrush[iIndex].bColorR = bColorR;
                StructLineBrush[iIndex].bColorG = bColorG;
                StructLineBrush[iIndex].bColorB = bColorB;
                StructLineBrush[iIndex].dproporty = dColorproporty;
            }

            // Item 2 is a three-stop preset at proportions 0, 0.28 and 1.
            if (iSelectedCombobox == 2)
            {
                StructLineBrush[0].bColorR = 100;
                StructLineBrush[0].bColorG = 25;
                StructLineBrush[0].bColorB = 255;
                StructLineBrush[0].dproporty = 0;

                StructLineBrush[1].bColorR = 235;
                StructLineBrush[1].bColorG = 70;
                StructLineBrush[1].bColorB = 0;
                StructLineBrush[1].dproporty = 0.28;

                StructLineBrush[2].bColorR = 80;
                StructLineBrush[2].bColorG = 25;
                StructLineBrush[2].bColorB = 255;
                StructLineBrush[2].dproporty = 1;

                // The supplied stop overwrites the preset entry at iIndex, or extends the table
                // when iIndex is 3 or more.
                StructLineBrush[iIndex].bColorR = bColorR;
                StructLineBrush[iIndex].bColorG = bColorG;
                StructLineBrush[iIndex].bColorB = bColorB;
                StructLineBrush[iIndex].dproporty = dColorproporty;
            }

            // Item 3 is a four-stop preset at 0, 0.26, 0.48 and 1.
            if (iSelectedCombobox == 3)
            {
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
                StructLineBrush[3].bColorG = 25;
                StructLineBrush[3].bColorB = 255;
                StructLineBrush[3].dproporty = 1;

                // Written last, so with iIndex 0 to 3 the preset stop at that index is discarded
                // in favour of the caller's color and proportion.
                StructLineBrush[iIndex].bColorR = bColorR;
                StructLineBrush[iIndex].bColorG = bColorG;
                StructLineBrush[iIndex].bColorB = bColorB;
                StructLineBrush[iIndex].dproporty = dColorproporty;
            }

            // Item 4 fills all seven entries at even steps of 0.17 from 0 to 1. It starts and ends
            // on the same red, so after this branch no entry keeps the -1 marker unless the caller
            // passes -1. A value of iSelectedCombobox outside 0 to 4 matches no branch, leaving
            // only the -1 reset.
            if (iSelectedCombobox == 4)
            {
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

                // The supplied stop replaces the preset at iIndex. Because this preset already
                // covers indexes 0 to 6, no slot is added.
                StructLineBrush[iIndex].bColorR = bColorR;
                StructLineBrush[iIndex].bColorG = bColorG;
                StructLineBrush[iIndex].bColorB = bColorB;
                StructLineBrush[iIndex].dproporty = dColorproporty;
            }
        }

        /// <summary>
        /// Builds the wave slider's gradient from the handle buttons. It reads each handle's
        /// Canvas.Left and solid background color, then adds one GradientStop per handle, for one
        /// to seven handles. The finished brush goes into linearBrush at the iSelectedCombobox slot
        /// and becomes the Fill of both the slider's RectSlider part and RectWaveComboboxitem.
        /// </summary>
        private void LineBrushSlider()
        {
            // Every pass assigns the same slot, linearBrush[iSelectedCombobox]. The only effect is
            // that this one slot ends up holding a new empty brush, while the other slots keep
            // their current brushes.
            for (int Count = 0; Count < linearBrush.Length; Count++)
            {
                linearBrush[iSelectedCombobox] = new LinearGradientBrush();
            }

            // Both arrays are sized for the seven-stop maximum. Slots past the handle count stay
            // at default values and are never read, because the switch below only reads the first
            // Children.Count entries.
            Color[] colorbar = new Color[7];
            double[] left = new double[7];

            // With no children the method stops here. The slot keeps the fresh empty brush, and
            // neither rectangle's Fill is changed.
            if (PatternWaveCanvas.Children.Count > 0)
            {
                // The count comes from the canvas children, but positions and colors come from
                // rbbtnColorBar at the same index. The array therefore needs at least as many
                // buttons as the canvas has children.
                for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
                {
                    // Canvas.GetLeft returns NaN for a button whose Left was never set, and that
                    // NaN would carry into the stop offset below.
                    left[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                    Brush brush = (Brush)rbbtnColorBar[i].Background;
                    // A background that is not a SolidColorBrush leaves colorbar[i] at its default
                    // Color, so that handle adds a stop with zero red, green and blue.
                    if (brush is SolidColorBrush)
                    {
                        // The color is turned into its hex text form and parsed back with
                        // ColorConverter. This yields the same ARGB value, including alpha, as a
                        // separate Color.
                        string hexColor = ((SolidColorBrush)brush).Color.ToString();
                        colorbar[i] = (Color)(ColorConverter.ConvertFromString(hexColor));
                    }
                }

                // The number of handles selects how many stops are added, in handle index order. A
                // count above seven matches no case, so the brush stays empty and neither
                // rectangle is repainted.
                switch (PatternWaveCanvas.Children.Count)
                {
                    case 1:
                        {
                            // The offset maps a handle's left edge onto the 0 to 1 gradient range
                            // as (left + 10) / 140. For example, left 60 gives 70 / 140 = 0.5,
                            // left -10 gives 0, and left 130 gives 1. Color.FromRgb drops the
                            // parsed alpha, so every stop is fully opaque.
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));

                            // FindName only finds the RectSlider part once the slider's template
                            // has been applied. The as-cast yields null if no Rectangle by that
                            // name is found. The result goes into the rect field, which the ripple
                            // builder also overwrites.
                            rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                            rect.Fill = linearBrush[iSelectedCombobox];
                            // The combobox preview gets the same brush instance as the slider
                            // rectangle, so both show identical stops.
                            RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                            break;
                        }
                    case 2:
                        {
                            // Two handles give a two-stop gradient. Each stop's offset comes from
                            // its own handle position by the same formula.
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));

                            rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                            rect.Fill = linearBrush[iSelectedCombobox];
                            RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                            break;
                        }
                    case 3:
                        {
                            // Three handles, three stops, added in index order. Each handle's
                            // offset is independent of the others.
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));

                            rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                            rect.Fill = linearBrush[iSelectedCombobox];
                            RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                            break;
                        }
                    case 4:
                        {
                            // Four handles give four stops, built the same way as the smaller
                            // cases.
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[3]).R), Convert.ToByte((colorbar[3]).G), Convert.ToByte((colorbar[3]).B)), (left[3] + 10) / (140)));

                            rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                            rect.Fill = linearBrush[iSelectedCombobox];
                            RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                            break;
                        }
                    case 5:
                        {
                            // Five handles give five stops.
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[3]).R), Convert.ToByte((colorbar[3]).G), Convert.ToByte((colorbar[3]).B)), (left[3] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[4]).R), Convert.ToByte((colorbar[4]).G), Convert.ToByte((colorbar[4]).B)), (left[4] + 10) / (140)));

                            rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                            rect.Fill = linearBrush[iSelectedCombobox];
                            RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                            break;
                        }
                    case 6:
                        {
                            // Six handles give six stops.
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[3]).R), Convert.ToByte((colorbar[3]).G), Convert.ToByte((colorbar[3]).B)), (left[3] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[4]).R), Convert.ToByte((colorbar[4]).G), Convert.ToByte((colorbar[4]).B)), (left[4] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[5]).R), Convert.ToByte((colorbar[5]).G), Convert.ToByte((colorbar[5]).B)), (left[5] + 10) / (140)));

                            rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                            rect.Fill = linearBrush[iSelectedCombobox];
                            RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                            break;
                        }
                    case 7:
                        {
                            // Seven handles, the maximum the arrays and switch allow, give seven
                            // stops.
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[3]).R), Convert.ToByte((colorbar[3]).G), Convert.ToByte((colorbar[3]).B)), (left[3] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[4]).R), Convert.ToByte((colorbar[4]).G), Convert.ToByte((colorbar[4]).B)), (left[4] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[5]).R), Convert.ToByte((colorbar[5]).G), Convert.ToByte((colorbar[5]).B)), (left[5] + 10) / (140)));
                            linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[6]).R), Convert.ToByte((colorbar[6]).G), Convert.ToByte((colorbar[6]).B)), (left[6] + 10) / (140)));

                            rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                            rect.Fill = linearBrush[iSelectedCombobox];
                            RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Ripple counterpart of LineBrushSlider. It follows the same steps but reads
        /// PatternRippleCanvas and rbbtnColorBar_Ripple, and stores the brush in linearBrush_Ripple
        /// at the iSelectedCombobox slot. It paints sliderColorBar_Ripple's RectSlider part and
        /// RectRippleComboboxitem, and like the wave method it leaves its last RectSlider lookup in
        /// the shared rect field.
        /// </summary>
        private void LineBrushSlider_Ripple()
        {
            // As in the wave method, every pass replaces only
            // linearBrush_Ripple[iSelectedCombobox] with a new empty brush. The other ripple slots
            // are not touched.
            for (int Count = 0; Count < linearBrush_Ripple.Length; Count++)
            {
                linearBrush_Ripple[iSelectedCombobox] = new LinearGradientBrush();
            }

            // Sized for at most seven ripple handles. Unused slots stay at their defaults.
            Color[] colorbar = new Color[7];
            double[] left = new double[7];

            // An empty ripple canvas leaves the new empty brush in place and repaints nothing.
            if (PatternRippleCanvas.Children.Count > 0)
            {
                // The handle count comes from PatternRippleCanvas.Children, while values are read
                // from rbbtnColorBar_Ripple by the same index. The array must therefore cover
                // every child index.
                for (int i = 0; i < PatternRippleCanvas.Children.Count; i++)
                {
                    // An unset Left reads as NaN here, just as in the wave method.
                    left[i] = Canvas.GetLeft(rbbtnColorBar_Ripple[i]);
                    Brush brush = (Brush)rbbtnColorBar_Ripple[i].Background;
                    // Only solid backgrounds supply a color. Any other brush leaves the default
                    // Color in colorbar[i].
                    if (brush is SolidColorBrush)
                    {
                        // The hex round trip produces a standalone Color equal to the background's
                        // ARGB value.
                        string hexColor = ((SolidColorBrush)brush).Color.ToString();
                        colorbar[i] = (Color)(ColorConverter.ConvertFromString(hexColor));
                    }
                }

                // One case per handle count from one to seven. Larger counts add no stops and skip
                // the repaint.
                switch (PatternRippleCanvas.Children.Count)
                {
                    case 1:
                        {
                            // The offset is (left + 10) / 140. For example, a handle at left 25
                            // gives 35 / 140 = 0.25. Alpha is forced opaque by Color.FromRgb.
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));

                            // Looks up the RectSlider part inside the ripple slider's template,
                            // which must already be applied. This replaces whatever rect held from
                            // an earlier wave or ripple call.
                            rect = this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as Rectangle;
                            rect.Fill = linearBrush_Ripple[iSelectedCombobox];
                            // The ripple combobox preview shares the slider rectangle's brush
                            // instance.
                            RectRippleComboboxitem.Fill = linearBrush_Ripple[iSelectedCombobox];
                            break;
                        }
                    case 2:
                        {
                            // Two ripple handles give two stops, in handle index order.
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));

                            rect = this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as Rectangle;
                            rect.Fill = linearBrush_Ripple[iSelectedCombobox];
                            RectRippleComboboxitem.Fill = linearBrush_Ripple[iSelectedCombobox];
                            break;
                        }
                    case 3:
                        {
                            // Three ripple handles give three stops.
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));

                            rect = this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as Rectangle;
                            rect.Fill = linearBrush_Ripple[iSelectedCombobox];
                            RectRippleComboboxitem.Fill = linearBrush_Ripple[iSelectedCombobox];
                            break;
                        }
                    case 4:
                        {
                            // Four ripple handles give four stops.
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[3]).R), Convert.ToByte((colorbar[3]).G), Convert.ToByte((colorbar[3]).B)), (left[3] + 10) / (140)));

                            rect = this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as Rectangle;
                            rect.Fill = linearBrush_Ripple[iSelectedCombobox];
                            RectRippleComboboxitem.Fill = linearBrush_Ripple[iSelectedCombobox];
                            break;
                        }
                    case 5:
                        {
                            // Five ripple handles give five stops.
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[3]).R), Convert.ToByte((colorbar[3]).G), Convert.ToByte((colorbar[3]).B)), (left[3] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[4]).R), Convert.ToByte((colorbar[4]).G), Convert.ToByte((colorbar[4]).B)), (left[4] + 10) / (140)));

                            rect = this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as Rectangle;
                            rect.Fill = linearBrush_Ripple[iSelectedCombobox];
                            RectRippleComboboxitem.Fill = linearBrush_Ripple[iSelectedCombobox];
                            break;
                        }
                    case 6:
                        {
                            // Six ripple handles give six stops.
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[3]).R), Convert.ToByte((colorbar[3]).G), Convert.ToByte((colorbar[3]).B)), (left[3] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[4]).R), Convert.ToByte((colorbar[4]).G), Convert.ToByte((colorbar[4]).B)), (left[4] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[5]).R), Convert.ToByte((colorbar[5]).G), Convert.ToByte((colorbar[5]).B)), (left[5] + 10) / (140)));

                            rect = this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as Rectangle;
                            rect.Fill = linearBrush_Ripple[iSelectedCombobox];
                            RectRippleComboboxitem.Fill = linearBrush_Ripple[iSelectedCombobox];
                            break;
                        }
                    case 7:
                        {
                            // Seven ripple handles, the largest supported count, fill every slot
                            // of colorbar and left.
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[0]).R), Convert.ToByte((colorbar[0]).G), Convert.ToByte((colorbar[0]).B)), (left[0] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[1]).R), Convert.ToByte((colorbar[1]).G), Convert.ToByte((colorbar[1]).B)), (left[1] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[2]).R), Convert.ToByte((colorbar[2]).G), Convert.ToByte((colorbar[2]).B)), (left[2] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[3]).R), Convert.ToByte((colorbar[3]).G), Convert.ToByte((colorbar[3]).B)), (left[3] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[4]).R), Convert.ToByte((colorbar[4]).G), Convert.ToByte((colorbar[4]).B)), (left[4] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[5]).R), Convert.ToByte((colorbar[5]).G), Convert.ToByte((colorbar[5]).B)), (left[5] + 10) / (140)));
                            linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte((colorbar[6]).R), Convert.ToByte((colorbar[6]).G), Convert.ToByte((colorbar[6]).B)), (left[6] + 10) / (140)));

                            // The final case repaints the same two ripple rectangles as the
                            // smaller cases, with the seven-stop brush.
                            rect = this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as Rectangle;
                            rect.Fill = linearBrush_Ripple[iSelectedCombobox];
                            RectRippleComboboxitem.Fill = linearBrush_Ripple[iSelectedCombobox];
                            break;
                        }
                }
            }
        }
    }
}
