/*
 * Builds the wave pattern's gradient from the colored marker buttons placed on a canvas, and
 * handles the red, green and blue preset buttons of the Static, Breathing and Wave color panels.
 * LineBrushSlider reads each marker's horizontal position and solid color, turns them into
 * gradient stops on the brush for the selected combobox entry, and paints that brush on the slider
 * template's rectangle and on the combobox item rectangle. rgbButton_Click works out which preset
 * button raised the event. It writes a fixed RGB/HSL triple into that panel's value controls and
 * sliders, then calls the shared SetHSLParamsFromRGB and GradientSlider helpers. Last, it enables
 * or disables the panel's saturation slider and color picker, depending on whether the color now
 * held is white, black, grey or a true hue.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PRIVALIO {
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl {
        #region LineBrushSlider
        /// <summary>
        /// Rebuilds linearBrush[iSelectedCombobox] from the markers on PatternWaveCanvas, one
        /// gradient stop per marker, then assigns that brush to both wave preview rectangles. It
        /// relies on rbbtnColorBar holding a button for every canvas child index, since it reads
        /// positions and colors through that array and not through Children.
        /// </summary>
        private void LineBrushSlider() {
            // Every pass writes to the same iSelectedCombobox slot, not slot i, so after the loop
            // only that entry holds a new, empty LinearGradientBrush, and the stops added below
            // start from zero.
            for (int i = 0; i < linearBrush.Length; i++) {
                linearBrush[iSelectedCombobox] = new LinearGradientBrush();
            }
            // Both arrays have five slots, so the canvas may hold at most five children. A sixth
            // child would index past them in the loop below.
            Color[] color = new Color[5];
            double[] _left = new double[5];

            // With no markers on the canvas nothing is added or assigned. The selected entry keeps
            // the empty brush made above, and the preview rectangles keep their old fill.
            if (PatternWaveCanvas.Children.Count > 0) {
                for (int i = 0; i < PatternWaveCanvas.Children.Count; i++) {

                    // Canvas.GetLeft returns NaN for a button whose Left was never set. That NaN
                    // would flow unchanged into the stop offset below.
                    _left[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                    Brush brushtest = rbbtnColorBar[i].Background;

                    // Only solid backgrounds supply a color. Any other brush leaves color[i] at
                    // default(Color), all channels zero, which Color.FromRgb later turns into an
                    // opaque black stop.
                    if (brushtest is SolidColorBrush) {
                        // Converting the color to its #AARRGGBB text and parsing it back yields
                        // the same Color value, alpha included.
                        string sbrushtest = ((SolidColorBrush)brushtest).Color.ToString();
                        color[i] = (Color)ColorConverter.ConvertFromString(sbrushtest);
                    }
                }
                // Each case adds stops for exactly the first Count markers, in child index order
                // rather than left-to-right order, and then applies the brush. The cases differ
                // only in how many stops they add.
                switch (PatternWaveCanvas.Children.Count) {
                    case 1:
                        // Color.FromRgb drops the marker's alpha, so every stop is fully opaque.
                        // The offset maps the button's left edge onto 0..1 over a 140-unit track:
                        // left -10 gives 0, left 60 gives 70/140 = 0.5, left 130 gives 1.
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[0].R),
                            Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)),
                            (_left[0] + 10) / (140)));
                        // FindName looks inside the slider's applied template. If the template is
                        // not applied yet, or has no element named RectSlider, the as-cast yields
                        // null and the Fill assignment throws.
                        rect = sliderColorBar_Wave.Template.FindName("RectSlider",
                            sliderColorBar_Wave) as System.Windows.Shapes.Rectangle;
                        rect.Fill = linearBrush[iSelectedCombobox];
                        // Both rectangles get the same brush instance, so later changes to that
                        // brush's stops show in both.
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Two markers give two stops. Where both have the same left value, they share
                    // one offset and the gradient jumps sharply at that point.
                    case 2:
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[0].R),
                            Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)),
                            (_left[0] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[1].R),
                            Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)),
                            (_left[1] + 10) / (140)));
                        rect = sliderColorBar_Wave.Template.FindName("RectSlider",
                            sliderColorBar_Wave) as System.Windows.Shapes.Rectangle;
                        rect.Fill = linearBrush[iSelectedCombobox];
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Three stops, taken from markers 0, 1 and 2 with offsets worked out as in the
                    // one-marker case.
                    case 3:
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[0].R),
                            Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)),
                            (_left[0] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[1].R),
                            Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)),
                            (_left[1] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[2].R),
                            Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)),
                            (_left[2] + 10) / (140)));
                        rect = sliderColorBar_Wave.Template.FindName("RectSlider",
                            sliderColorBar_Wave) as System.Windows.Shapes.Rectangle;
                        rect.Fill = linearBrush[iSelectedCombobox];
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Four stops, from markers 0 through 3.
                    case 4:
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[0].R),
                            Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)),
                            (_left[0] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[1].R),
                            Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)),
                            (_left[1] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[2].R),
                            Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)),
                            (_left[2] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[3].R),
                            Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)),
                            (_left[3] + 10) / (140)));
                        rect = sliderColorBar_Wave.Template.FindName("RectSlider",
                            sliderColorBar_Wave) as System.Windows.Shapes.Rectangle;
                        rect.Fill = linearBrush[iSelectedCombobox];
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                    // Five stops, the most the arrays allow, from markers 0 through 4.
                    case 5:
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[0].R),
                            Convert.ToByte(color[0].G),
                            Convert.ToByte(color[0].B)), (_left[0] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[1].R),
                            Convert.ToByte(color[1].G),
                            Convert.ToByte(color[1].B)), (_left[1] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[2].R),
                            Convert.ToByte(color[2].G),
                            Convert.ToByte(color[2].B)), (_left[2] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[3].R),
                            Convert.ToByte(color[3].G),
                            Convert.ToByte(color[3].B)), (_left[3] + 10) / (140)));
                        linearBrush[iSelectedCombobox].GradientStops.Add(
                            new GradientStop(Color.FromRgb(Convert.ToByte(color[4].R),
                            Convert.ToByte(color[4].G), Convert.ToByte(color[4].B)),
                            (_left[4] + 10) / (140)));
                        rect = sliderColorBar_Wave.Template.FindName("RectSlider",
                            sliderColorBar_Wave) as System.Windows.Shapes.Rectangle;
                        rect.Fill = linearBrush[iSelectedCombobox];
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                }
            }
            #endregion
        }
        /// <summary>
        /// Shared click handler for the nine preset buttons (red, green, blue for each of Static,
        /// Breathing and Wave). The if blocks are independent rather than else-if, but a sender
        /// equals at most one button, so at most one block runs. Each block follows the same order:
        /// set values, sync through the helpers, then gate the saturation slider and picker on the
        /// result.
        /// </summary>
        private void rgbButton_Click(object sender,RoutedEventArgs e) {
            // Set before the sender is checked, so the flag is raised even when the sender is not
            // a Button or matches none of the nine.
            m_bColorPicker = true;

            // A click from any other kind of element does nothing further.
            if (sender is Button)
            {
                #region Static
                // Static red preset: RGB 255,0,0 with hue 0, saturation 1 and lightness 0.5, the
                // HSL form of pure red.
                if (sender == BtnStaticImglight_r) {
                    // Only the R control's flag is raised for the update and lowered at the end.
                    // The G, B, H, S and L controls are not flagged. If any call in between
                    // throws, the flag stays true.
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorR_Static.setValue(255);
                    ucColorG_Static.setValue(0);
                    ucColorB_Static.setValue(0);
                    ucColorH_Static.setValue(0);
                    ucColorS_Static.setValue(1);
                    ucColorL_Static.setValue(0.5);
                    // Saturation and brightness sliders take the same S=1 and L=0.5 written into
                    // the S and L controls, so sliders and text fields agree.
                    slider_S.Value = 1;
                    slider_B.Value = 0.5;
                    // Only saturation 1 and lightness 0.5 are passed. The hue used for the
                    // conversion comes from the picker itself, not from the preset's hue.
                    ColorElements rgb = ucColorPicker_Static.HSLtoRGB(1, 0.5);

                    // If the returned components are fractional, Convert.ToInt32 rounds to
                    // nearest, with halves going to even.
                    SetHSLParamsFromRGB(Convert.ToInt32(rgb.R), Convert.ToInt32(rgb.G), Convert.ToInt32(rgb.B));
                    // Called after the values are set, so the slider gradients are redrawn from
                    // the new color.
                    GradientSlider();//for fix color of slider

                    // Reads the controls back rather than using the constants above, so the result
                    // reflects whatever SetHSLParamsFromRGB and GradientSlider left in them. Pure
                    // white or pure black has no usable saturation, so the saturation slider and
                    // the picker are both disabled and the picker's circle hidden.
                    if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255
                        && ucColorB_Static.getValue() == 255)
                        || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0
                        && ucColorB_Static.getValue() == 0)) {
                        slider_S.IsEnabled = false;
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                    }
                    else {
                        // Any grey with equal channels, for example 128,128,128, keeps saturation
                        // adjustable but disables the picker and hides its circle, since there is
                        // no hue to place.
                        slider_S.IsEnabled = true;
                        if ((ucColorR_Static.getValue() == ucColorG_Static.getValue())
                            && (ucColorG_Static.getValue() == ucColorB_Static.getValue())) {
                            ucColorPicker_Static.IsEnabled = false;
                            ucColorPicker_Static.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                        }
                        else {
                            // With the controls still reading 255,0,0, neither test above matches,
                            // so this branch runs and the picker ends enabled with its circle
                            // shown.
                            ucColorPicker_Static.IsEnabled = true;
                            ucColorPicker_Static.CircleRGB.Visibility =
                            System.Windows.Visibility.Visible;
                        }
                    }
                    // Lowered only after all the reads above, so none of those value changes run
                    // with the flag down.
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                }

                // Static green preset: RGB 0,255,0 and hue 120, otherwise the same steps and
                // gating as the red block.
                if (sender == BtnStaticImglight_g) {
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorR_Static.setValue(0);
                    ucColorG_Static.setValue(255);
                    ucColorB_Static.setValue(0);
                    // Hue 120 is green's position on the 0–360 hue circle; saturation and
                    // lightness match the red preset.
                    ucColorH_Static.setValue(120);
                    ucColorS_Static.setValue(1);
                    ucColorL_Static.setValue(0.5);
                    slider_S.Value = 1;
                    slider_B.Value = 0.5;
                    ColorElements rgb = ucColorPicker_Static.HSLtoRGB(1, 0.5);

                    SetHSLParamsFromRGB(Convert.ToInt32(rgb.R), Convert.ToInt32(rgb.G), Convert.ToInt32(rgb.B));

                    GradientSlider();//for fix color of slider

                    if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255
                        && ucColorB_Static.getValue() == 255)
                        || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0
                        && ucColorB_Static.getValue() == 0)) {
                        slider_S.IsEnabled = false;
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                    }
                    else {
                        slider_S.IsEnabled = true;
                        if ((ucColorR_Static.getValue() == ucColorG_Static.getValue())
                            && (ucColorG_Static.getValue() == ucColorB_Static.getValue())) {
                            ucColorPicker_Static.IsEnabled = false;
                            ucColorPicker_Static.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                        }
                        else {

                            // Pure green has unequal channels, so this branch shows the picker
                            // circle if the controls still read 0,255,0.
                            ucColorPicker_Static.IsEnabled = true;
                            ucColorPicker_Static.CircleRGB.Visibility =
                            System.Windows.Visibility.Visible;
                        }
                    }
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                }

                // Static blue preset: RGB 0,0,255 and hue 240.
                if (sender == BtnStaticImglight_b) {
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorR_Static.setValue(0);
                    ucColorG_Static.setValue(0);
                    ucColorB_Static.setValue(255);
                    ucColorH_Static.setValue(240);
                    ucColorS_Static.setValue(1);
                    ucColorL_Static.setValue(0.5);
                    slider_S.Value = 1;
                    slider_B.Value = 0.5;

                    // Same call as the other presets, with only saturation 1 and lightness 0.5
                    // passed.
                    ColorElements rgb = ucColorPicker_Static.HSLtoRGB(1, 0.5);

                    SetHSLParamsFromRGB(Convert.ToInt32(rgb.R), Convert.ToInt32(rgb.G), Convert.ToInt32(rgb.B));

                    GradientSlider();//for fix color of slider


                    // Same white/black test as the red and green blocks, using the Static
                    // controls.
                    if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 
                        && ucColorB_Static.getValue() == 255)
                        || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0
                        && ucColorB_Static.getValue() == 0)) {
                        slider_S.IsEnabled = false;
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility =
                                System.Windows.Visibility.Hidden;
                    }
                    else {
                        slider_S.IsEnabled = true;
                        if ((ucColorR_Static.getValue() == ucColorG_Static.getValue())
                            && (ucColorG_Static.getValue() == ucColorB_Static.getValue())) {
                            ucColorPicker_Static.IsEnabled = false;
                            ucColorPicker_Static.CircleRGB.Visibility =
                                System.Windows.Visibility.Hidden;
                        }
                        else {
                            ucColorPicker_Static.IsEnabled = true;
                            ucColorPicker_Static.CircleRGB.Visibility =
                                System.Windows.Visibility.Visible;
                        }
                    }
                    // Closes the suppression window opened at the start of the blue block.
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Breathing
                // Breathing red preset. It uses the Breathing controls, the Breathing picker and
                // its own saturation and brightness sliders, in the same order as the Static
                // blocks.
                if (sender == BtnBreathingImglight_r) {
                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorR_Breathing.setValue(255);
                    ucColorG_Breathing.setValue(0);
                    ucColorB_Breathing.setValue(0);
                    ucColorH_Breathing.setValue(0);
                    ucColorS_Breathing.setValue(1);
                    ucColorL_Breathing.setValue(0.5);
                    slider_Saturation_Breathing.Value = 1;
                    slider_Brighness_Breathing.Value = 0.5;

                    // The conversion uses the Breathing picker, so the hue it applies is that
                    // picker's own.
                    ColorElements rgb = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);

                    // These are the same SetHSLParamsFromRGB and GradientSlider used by the Static
                    // blocks. Nothing passed to them names the Breathing panel.
                    SetHSLParamsFromRGB(Convert.ToInt32(rgb.R), Convert.ToInt32(rgb.G), Convert.ToInt32(rgb.B));

                    GradientSlider();//for fix color of slider

                    // Same read-back test as the Static blocks, applied to the Breathing R, G and
                    // B controls.
                    if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255
                        && ucColorB_Breathing.getValue() == 255)
                        || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0
                        && ucColorB_Breathing.getValue() == 0)) {
                        // Black or white: both the Breathing saturation slider and the Breathing
                        // picker are disabled.
                        slider_Saturation_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                    }
                    else {
                        slider_Saturation_Breathing.IsEnabled = true;
                        // Equal channels with neither extreme: saturation stays enabled but the
                        // picker is disabled.
                        if ((ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue())
                            && (ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())) {
                            ucColorPicker_Breathing.IsEnabled = false;
                            ucColorPicker_Breathing.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                        }
                        else {
                            ucColorPicker_Breathing.IsEnabled = true;
                            ucColorPicker_Breathing.CircleRGB.Visibility =
                            System.Windows.Visibility.Visible;
                        }
                    }
                    // Restores normal change handling on the Breathing R control.
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;
                }


                // Breathing green preset: RGB 0,255,0, hue 120.
                if (sender == BtnBreathingImglight_g) {
                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorR_Breathing.setValue(0);
                    ucColorG_Breathing.setValue(255);
                    ucColorB_Breathing.setValue(0);
                    ucColorH_Breathing.setValue(120);
                    ucColorS_Breathing.setValue(1);
                    ucColorL_Breathing.setValue(0.5);
                    slider_Saturation_Breathing.Value = 1;
                    slider_Brighness_Breathing.Value = 0.5;

                    ColorElements rgb = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);

                    // The RGB from the Breathing picker is handed to the shared helper, as in the
                    // red block.
                    SetHSLParamsFromRGB(Convert.ToInt32(rgb.R), Convert.ToInt32(rgb.G), Convert.ToInt32(rgb.B));

                    GradientSlider();//for fix color of slider

                    if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255
                        && ucColorB_Breathing.getValue() == 255)
                        || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0
                        && ucColorB_Breathing.getValue() == 0)) {
                        slider_Saturation_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                    }
                    else {
                        slider_Saturation_Breathing.IsEnabled = true;
                        if ((ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue())
                            && (ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())) {
                            ucColorPicker_Breathing.IsEnabled = false;
                            ucColorPicker_Breathing.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                        }
                        else {
                            ucColorPicker_Breathing.IsEnabled = true;
                            ucColorPicker_Breathing.CircleRGB.Visibility =
                            System.Windows.Visibility.Visible;
                        }
                    }
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;
                }


                // Breathing blue preset: RGB 0,0,255, hue 240.
                if (sender == BtnBreathingImglight_b) {
                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorR_Breathing.setValue(0);
                    ucColorG_Breathing.setValue(0);
                    ucColorB_Breathing.setValue(255);
                    ucColorH_Breathing.setValue(240);
                    ucColorS_Breathing.setValue(1);
                    ucColorL_Breathing.setValue(0.5);
                    slider_Saturation_Breathing.Value = 1;
                    slider_Brighness_Breathing.Value = 0.5;
                    ColorElements rgb = ucColorPicker_Breathing.HSLtoRGB(1, 0.5);
                    SetHSLParamsFromRGB(Convert.ToInt32(rgb.R), Convert.ToInt32(rgb.G), Convert.ToInt32(rgb.B));
                    GradientSlider();//for fix color of slider

                    // The same three-way gating: black or white, grey, or a true hue.
                    if ((ucColorR_Breathing.getValue() == 255 && ucColorG_Breathing.getValue() == 255
                        && ucColorB_Breathing.getValue() == 255)
                        || (ucColorR_Breathing.getValue() == 0 && ucColorG_Breathing.getValue() == 0
                        && ucColorB_Breathing.getValue() == 0)) {
                        slider_Saturation_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.IsEnabled = false;
                        ucColorPicker_Breathing.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                    }
                    else {
                        slider_Saturation_Breathing.IsEnabled = true;
                        if ((ucColorR_Breathing.getValue() == ucColorG_Breathing.getValue())
                            && (ucColorG_Breathing.getValue() == ucColorB_Breathing.getValue())) {
                            ucColorPicker_Breathing.IsEnabled = false;
                            ucColorPicker_Breathing.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                        }
                        else {
                            ucColorPicker_Breathing.IsEnabled = true;
                            ucColorPicker_Breathing.CircleRGB.Visibility =
                            System.Windows.Visibility.Visible;
                        }
                    }
                    // Lowered only after the enable and visibility updates are done.
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Wave
                // Wave red preset. It targets the Wave controls, the Wave picker and the Wave
                // sliders. It changes the panel's value controls, not the canvas markers or
                // linearBrush that LineBrushSlider reads.
                if (sender == BtnWaveImglight_r) {
                    ucColorR_Wave.bDoNotTriggerTextChange = true;
                    ucColorR_Wave.setValue(255);
                    ucColorG_Wave.setValue(0);
                    ucColorB_Wave.setValue(0);
                    ucColorH_Wave.setValue(0);
                    ucColorS_Wave.setValue(1);
                    ucColorL_Wave.setValue(0.5);
                    slider_Saturation_Wave.Value = 1;
                    slider_Brighness_Wave.Value = 0.5;

                    // Converted with the Wave picker, using saturation 1 and lightness 0.5.
                    ColorElements rgb = ucColorPicker_Wave.HSLtoRGB(1, 0.5);

                    // Same shared helper call as the Static and Breathing blocks.
                    SetHSLParamsFromRGB(Convert.ToInt32(rgb.R), Convert.ToInt32(rgb.G), Convert.ToInt32(rgb.B));

                    GradientSlider();//for fix color of slider

                    // Read back from the Wave controls after the helpers have run.
                    if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255
                        && ucColorB_Wave.getValue() == 255)
                        || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0
                        && ucColorB_Wave.getValue() == 0)) {
                        // Black or white disables both the Wave saturation slider and the Wave
                        // picker.
                        slider_Saturation_Wave.IsEnabled = false;
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                    }
                    else {
                        slider_Saturation_Wave.IsEnabled = true;
                        // Grey keeps Wave saturation enabled but disables the picker.
                        if ((ucColorR_Wave.getValue() == ucColorG_Wave.getValue())
                            && (ucColorG_Wave.getValue() == ucColorB_Wave.getValue())) {
                            ucColorPicker_Wave.IsEnabled = false;
                            ucColorPicker_Wave.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                        }
                        else {
                            ucColorPicker_Wave.IsEnabled = true;
                            ucColorPicker_Wave.CircleRGB.Visibility =
                            System.Windows.Visibility.Visible;
                        }
                    }
                    // Restores change handling on the Wave R control.
                    ucColorR_Wave.bDoNotTriggerTextChange = false;
                }

                // Wave green preset: RGB 0,255,0, hue 120.
                if (sender == BtnWaveImglight_g) {
                    ucColorR_Wave.bDoNotTriggerTextChange = true;
                    ucColorR_Wave.setValue(0);
                    ucColorG_Wave.setValue(255);
                    ucColorB_Wave.setValue(0);
                    ucColorH_Wave.setValue(120);
                    ucColorS_Wave.setValue(1);
                    ucColorL_Wave.setValue(0.5);
                    slider_Saturation_Wave.Value = 1;
                    slider_Brighness_Wave.Value = 0.5;

                    ColorElements rgb = ucColorPicker_Wave.HSLtoRGB(1, 0.5);

                    // Same shared helper call, fed from the Wave picker's conversion.
                    SetHSLParamsFromRGB(Convert.ToInt32(rgb.R), Convert.ToInt32(rgb.G), Convert.ToInt32(rgb.B));

                    GradientSlider();//for fix color of slider

                    // Same three-way gating on the Wave controls.
                    if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255
                        && ucColorB_Wave.getValue() == 255)
                        || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0
                        && ucColorB_Wave.getValue() == 0)) {
                        slider_Saturation_Wave.IsEnabled = false;
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                    }
                    else {
                        slider_Saturation_Wave.IsEnabled = true;
                        if ((ucColorR_Wave.getValue() == ucColorG_Wave.getValue())
                            && (ucColorG_Wave.getValue() == ucColorB_Wave.getValue())) {
                            ucColorPicker_Wave.IsEnabled = false;
                            ucColorPicker_Wave.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                        }
                        else {
                            ucColorPicker_Wave.IsEnabled = true;
                            ucColorPicker_Wave.CircleRGB.Visibility =
                            System.Windows.Visibility.Visible;
                        }
                    }
                    // Closes the Wave green block's suppression window.
                    ucColorR_Wave.bDoNotTriggerTextChange = false;
                }

                // Wave blue preset: RGB 0,0,255, hue 240, and the last of the nine blocks.
                if (sender == BtnWaveImglight_b) {
                    ucColorR_Wave.bDoNotTriggerTextChange = true;
                    ucColorR_Wave.setValue(0);
                    ucColorG_Wave.setValue(0);
                    ucColorB_Wave.setValue(255);
                    ucColorH_Wave.setValue(240);
                    ucColorS_Wave.setValue(1);
                    ucColorL_Wave.setValue(0.5);
                    slider_Saturation_Wave.Value = 1;
                    slider_Brighness_Wave.Value = 0.5;
                    ColorElements rgb = ucColorPicker_Wave.HSLtoRGB(1, 0.5);
                    // Shared helper call, as in every preset block.
                    SetHSLParamsFromRGB(Convert.ToInt32(rgb.R), Convert.ToInt32(rgb.G), Convert.ToInt32(rgb.B));
                    GradientSlider();//for fix color of slider

                    // Same three-way gating; with the controls still reading 0,0,255 the picker
                    // ends enabled.
                    if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255
                        && ucColorB_Wave.getValue() == 255)
                        || (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0
                        && ucColorB_Wave.getValue() == 0)) {
                        slider_Saturation_Wave.IsEnabled = false;
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                    }
                    else {
                        slider_Saturation_Wave.IsEnabled = true;
                        if ((ucColorR_Wave.getValue() == ucColorG_Wave.getValue())
                            && (ucColorG_Wave.getValue() == ucColorB_Wave.getValue())) {
                            ucColorPicker_Wave.IsEnabled = false;
                            ucColorPicker_Wave.CircleRGB.Visibility =
                            System.Windows.Visibility.Hidden;
                        }
                        else {
                            ucColorPicker_Wave.IsEnabled = true;
                            ucColorPicker_Wave.CircleRGB.Visibility =
                            System.Windows.Visibility.Visible;
                        }
                    }
                    // Lowered last, after every read and UI update in the Wave blue block.
                    ucColorR_Wave.bDoNotTriggerTextChange = false;
                }
                #endregion
            }
        }
    }
}
