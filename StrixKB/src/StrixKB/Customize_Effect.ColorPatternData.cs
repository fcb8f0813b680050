/*
 * Moves the color-bar layout of the Wave and Ripple effects into the settings entry selected in
 * lvEffect, and loads it back. The two save methods read each bar's left position on its canvas
 * and sort the bars from left to right. They then fill seven color slots and seven boundary
 * locations, and write a color to the "Lighting" keys of the INI profile. The two paint methods
 * copy the current R, G and B control values into every checked bar and refresh the slider
 * gradient. The load method clears a canvas and rebuilds it from the stored slots, placing,
 * styling, wiring and coloring each bar. Wave and Ripple run the same logic on separate canvases,
 * button arrays and settings arrays.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;

namespace StrixKB
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>

    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Calculation of defined color location and define color (Wave).
        /// </summary>
        /// 
        private void waveColorPatternData()
        {
            // Only single-pattern mode is handled; otherwise the settings entry is left as it was.
            // IsChecked is a nullable bool, so a null state counts as unchecked.
            if (RbtnSingle_Wave.IsChecked == true)
            {
                // Clears the random-type flag on the selected entry before its color slots are
                // rewritten below.
                m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;

                // Sized for seven bars, the same number of slots the loop below always fills.
                System.Windows.Media.Color[] Converted_Color_Value = new System.Windows.Media.Color[7];
                double[] color_value = new double[7];
                List<double> x_value = new List<double>();

                // Bars are read by index from rbbtnColorBar, not from the canvas children. The
                // first N buttons of the array are taken as the ones on the canvas, where N is the
                // child count. More than seven children would index past color_value.
                for (int bar_i = 0; bar_i < PatternWaveCanvas.Children.Count; bar_i++)
                {
                    color_value[bar_i] = Canvas.GetLeft(rbbtnColorBar[bar_i]);
                    x_value.Add(color_value[bar_i]);
                }

                // Pairs each left position with its original bar index, then sorts by position.
                // OrderBy is stable, so bars at equal positions keep their index order. Example:
                // lefts {70, 0, 35} give x_sort {0, 35, 70} and y_sort {1, 2, 0}.
                var sortList = x_value
                                  .Select((x, i) => new KeyValuePair<double, double>(x, (double)i))
                                  .OrderBy(x => x.Key)
                                  .ToList();
                List<double> x_sort = sortList.Select(x => x.Key).ToList();
                // y_sort holds bar indices stored as doubles; they are turned back into ints when
                // the brushes are looked up.
                List<double> y_sort = sortList.Select(x => x.Value).ToList();

                // Always visits all seven slots. Slots for real bars are filled in left-to-right
                // order, and the slots past the bar count are padded.
                for (int num_bar_i = 0; num_bar_i < 7; num_bar_i++)
                {
                    // With exactly one bar, every pass takes this branch and writes only slot 0.
                    // Slots 1 to 6 keep whatever values they already held.
                    if (PatternWaveCanvas.Children.Count == 1)
                    {
                        // 255 is the value given to the last boundary, so the single bar spans the
                        // whole range. The boundary loop below does not run for one bar.
                        m_settings[lvEffect.SelectedIndex].SeparateLocation[0] = 255;

                        System.Windows.Media.Brush tb = rbbtnColorBar[0].Background;
                        // A non-solid brush is skipped, and the slot keeps its previous color.
                        if (tb is SolidColorBrush)
                        {
                            System.Windows.Media.Color Color_Value = ((SolidColorBrush)tb).Color;
                            string String_Color_Value = Color_Value.ToString();
                            // Round-trips the color through its "#AARRGGBB" text form. The R, G
                            // and B bytes read next are the brush's own channels.
                            Converted_Color_Value[0] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(String_Color_Value);

                            m_settings[lvEffect.SelectedIndex].SeparateColor[0, 0] = Convert.ToByte(Converted_Color_Value[0].R);
                            m_settings[lvEffect.SelectedIndex].SeparateColor[0, 1] = Convert.ToByte(Converted_Color_Value[0].G);
                            m_settings[lvEffect.SelectedIndex].SeparateColor[0, 2] = Convert.ToByte(Converted_Color_Value[0].B);

                            // Every pass writes the same three keys, so only the last pass's
                            // values remain.
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", Converted_Color_Value[0].R.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", Converted_Color_Value[0].G.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", Converted_Color_Value[0].B.ToString());
                        }
                    }
                    else if (PatternWaveCanvas.Children.Count <= num_bar_i)
                    {
                        // Slots at or past the bar count become black with location 255. For three
                        // bars, that is slots 3 to 6.
                        m_settings[lvEffect.SelectedIndex].SeparateLocation[num_bar_i] = 255;
                        m_settings[lvEffect.SelectedIndex].SeparateColor[num_bar_i, 0] = 0;
                        m_settings[lvEffect.SelectedIndex].SeparateColor[num_bar_i, 1] = 0;
                        m_settings[lvEffect.SelectedIndex].SeparateColor[num_bar_i, 2] = 0;

                        // The INI color is zeroed only when the canvas has no bars at all.
                        // Otherwise it keeps the last value written by the branch below.
                        if (PatternWaveCanvas.Children.Count == 0)
                        {
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", 0.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", 0.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", 0.ToString());
                        }
                    }
                    else if (PatternWaveCanvas.Children.Count > num_bar_i)
                    {
                        // y_sort maps a sorted position back to a bar index, so slot i gets the
                        // color of the i-th bar from the left. With y_sort {1, 2, 0}, slot 0 takes
                        // bar 1's color.
                        System.Windows.Media.Brush tb = rbbtnColorBar[Convert.ToInt32(y_sort[num_bar_i])].Background;

                        if (tb is SolidColorBrush)
                        {
                            System.Windows.Media.Color Color_Value = ((SolidColorBrush)tb).Color;
                            string String_Color_Value = Color_Value.ToString();
                            Converted_Color_Value[num_bar_i] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(String_Color_Value);

                            m_settings[lvEffect.SelectedIndex].SeparateColor[num_bar_i, 0] = Convert.ToByte(Converted_Color_Value[num_bar_i].R);
                            m_settings[lvEffect.SelectedIndex].SeparateColor[num_bar_i, 1] = Convert.ToByte(Converted_Color_Value[num_bar_i].G);
                            m_settings[lvEffect.SelectedIndex].SeparateColor[num_bar_i, 2] = Convert.ToByte(Converted_Color_Value[num_bar_i].B);

                            // These keys are rewritten for every real bar, so after the loop they
                            // hold the rightmost bar's color.
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", Converted_Color_Value[num_bar_i].R.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", Converted_Color_Value[num_bar_i].G.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", Converted_Color_Value[num_bar_i].B.ToString());
                        }
                    }
                }

                // Writes one boundary between each pair of neighbouring bars, so N bars give N - 1
                // boundaries. With zero or one bar the loop body never runs.
                for (int location = 0; location < PatternWaveCanvas.Children.Count - 1; location++)
                {
                    // The midpoint between neighbouring sorted positions is scaled by 100/140.
                    // Example: x_sort {20, 90} gives |20 - 90| * 0.5 = 35, plus 20 = 55, times 100
                    // / 140 ≈ 39.29.
                    double SeparatePoint = ((Math.Abs(x_sort[location] - x_sort[location + 1]) * 0.5) + x_sort[location]) * 100 / 140d;
                    // Convert.ToByte rounds to the nearest integer (ties to even), so 39.29 is
                    // stored as 39. It throws OverflowException for results outside 0–255, that
                    // is, midpoints beyond about 357 canvas units.
                    m_settings[lvEffect.SelectedIndex].SeparateLocation[location] = Convert.ToByte(SeparatePoint);
                    // Marks the slot of the last real bar with 255. It is rewritten on every pass,
                    // so it ends as 255 for any bar count of two or more.
                    m_settings[lvEffect.SelectedIndex].SeparateLocation[PatternWaveCanvas.Children.Count - 1] = 255;
                }
            }
        }

        /// <summary>
        /// Calculation of defined color location and define color (Ripple).
        /// </summary>
        private void RippleColorPatternData()
        {
            // Ripple counterpart of waveColorPatternData, using PatternRippleCanvas,
            // rbbtnColorBar_Ripple and the _Ripple settings arrays. It writes the same INI
            // "Lighting" keys as Wave, so whichever of the two runs last decides the stored color.
            if (RbtnSingle_Ripple.IsChecked == true)
            {
                m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;

                System.Windows.Media.Color[] Converted_Color_Value = new System.Windows.Media.Color[7];
                double[] color_value = new double[7];
                List<double> x_value = new List<double>();

                // As for Wave, the first N entries of rbbtnColorBar_Ripple stand for the N canvas
                // children, and at most seven fit color_value.
                for (int bar_i = 0; bar_i < PatternRippleCanvas.Children.Count; bar_i++)
                {
                    color_value[bar_i] = Canvas.GetLeft(rbbtnColorBar_Ripple[bar_i]);
                    x_value.Add(color_value[bar_i]);
                }

                // Sorts positions while keeping original indices. Example: lefts {10, 120} are
                // already in order, giving x_sort {10, 120} and y_sort {0, 1}.
                var sortList = x_value
                                  .Select((x, i) => new KeyValuePair<double, double>(x, (double)i))
                                  .OrderBy(x => x.Key)
                                  .ToList();
                List<double> x_sort = sortList.Select(x => x.Key).ToList();
                List<double> y_sort = sortList.Select(x => x.Value).ToList();

                for (int num_bar_i = 0; num_bar_i < 7; num_bar_i++)
                {
                    // With one Ripple bar only slot 0 is written, with location 255 and the bar's
                    // color. Slots 1 to 6 are untouched.
                    if (PatternRippleCanvas.Children.Count == 1)
                    {
                        m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[0] = 255;

                        System.Windows.Media.Brush tb = rbbtnColorBar_Ripple[0].Background;
                        if (tb is SolidColorBrush)
                        {
                            System.Windows.Media.Color Color_Value = ((SolidColorBrush)tb).Color;
                            string String_Color_Value = Color_Value.ToString();
                            Converted_Color_Value[0] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(String_Color_Value);

                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[0, 0] = Convert.ToByte(Converted_Color_Value[0].R);
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[0, 1] = Convert.ToByte(Converted_Color_Value[0].G);
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[0, 2] = Convert.ToByte(Converted_Color_Value[0].B);

                            IniHelper.getInstance().setProfile("Lighting", "ColorR", Converted_Color_Value[0].R.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", Converted_Color_Value[0].G.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", Converted_Color_Value[0].B.ToString());
                        }
                    }
                    else if (PatternRippleCanvas.Children.Count <= num_bar_i)
                    {
                        // Padding slots past the Ripple bar count become black with location 255.
                        m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[num_bar_i] = 255;
                        m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[num_bar_i, 0] = 0;
                        m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[num_bar_i, 1] = 0;
                        m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[num_bar_i, 2] = 0;

                        // The INI color is zeroed only for an empty Ripple canvas.
                        if (PatternRippleCanvas.Children.Count == 0)
                        {
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", 0.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", 0.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", 0.ToString());
                        }
                    }
                    else if (PatternRippleCanvas.Children.Count > num_bar_i)
                    {
                        // Slot i takes the brush of the bar that sits i-th from the left, found
                        // through y_sort.
                        System.Windows.Media.Brush tb = rbbtnColorBar_Ripple[Convert.ToInt32(y_sort[num_bar_i])].Background;

                        if (tb is SolidColorBrush)
                        {
                            System.Windows.Media.Color Color_Value = ((SolidColorBrush)tb).Color;
                            string String_Color_Value = Color_Value.ToString();
                            Converted_Color_Value[num_bar_i] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(String_Color_Value);

                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[num_bar_i, 0] = Convert.ToByte(Converted_Color_Value[num_bar_i].R);
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[num_bar_i, 1] = Convert.ToByte(Converted_Color_Value[num_bar_i].G);
                            m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[num_bar_i, 2] = Convert.ToByte(Converted_Color_Value[num_bar_i].B);

                            // Rewritten for each real bar, so the rightmost Ripple bar's color is
                            // what remains.
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", Converted_Color_Value[num_bar_i].R.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", Converted_Color_Value[num_bar_i].G.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", Converted_Color_Value[num_bar_i].B.ToString());
                        }
                    }
                }

                // N Ripple bars give N - 1 boundaries, and the last real slot is set to 255.
                for (int location = 0; location < PatternRippleCanvas.Children.Count - 1; location++)
                {
                    // Example: x_sort {10, 120} gives 55 * 0.5 + 10 = 65, times 100 / 140 ≈ 46.43,
                    // stored as byte 46.
                    double SeparatePoint = ((Math.Abs(x_sort[location] - x_sort[location + 1]) * 0.5) + x_sort[location]) * 100 / 140d;
                    m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[location] = Convert.ToByte(SeparatePoint);
                    m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[PatternRippleCanvas.Children.Count - 1] = 255;
                }
            }
        }

        /// <summary>
        /// Decide showing the color of defined color pattern within the color range chosen (Wave).
        /// </summary>
        private void waveColorPatternRBtnColor()
        {
            // Decide color of the iSelectedRadiobtn is 0.
            if (rbbtnColorBar[0].IsChecked == true)
            {
                // Builds a fresh brush from the current R, G and B control values. If a control
                // returns a value outside 0–255, Convert.ToByte throws.
                rbbtnColorBar[0].Background =
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                                                       Convert.ToByte(ucColorG_Wave.getValue()),
                                                                       Convert.ToByte(ucColorB_Wave.getValue())));

                // Runs after the background is set, so the gradient rebuild sees the bar's new
                // brush.
                LineBrushSlider();
            }
            // Decide color of the iSelectedRadiobtn is 1.
            if (rbbtnColorBar[1].IsChecked == true)
            {
                // Each bar is tested on its own, not through else-if. If several were checked,
                // each would get the same color and LineBrushSlider would run once per bar.
                rbbtnColorBar[1].Background =
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                                                       Convert.ToByte(ucColorG_Wave.getValue()),
                                                                       Convert.ToByte(ucColorB_Wave.getValue())));

                LineBrushSlider();
            }
            // Decide color of the iSelectedRadiobtn is 2.
            if (rbbtnColorBar[2].IsChecked == true)
            {
                rbbtnColorBar[2].Background =
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                                                       Convert.ToByte(ucColorG_Wave.getValue()),
                                                                       Convert.ToByte(ucColorB_Wave.getValue())));

                LineBrushSlider();
            }
            // Decide color of the iSelectedRadiobtn is 3.
            if (rbbtnColorBar[3].IsChecked == true)
            {
                // Bars 3 to 6 follow the same pattern. Only the checked state decides which bar is
                // painted, whether or not that bar is on the canvas.
                rbbtnColorBar[3].Background =
                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                                                           Convert.ToByte(ucColorG_Wave.getValue()),
                                                                           Convert.ToByte(ucColorB_Wave.getValue())));

                LineBrushSlider();
            }
            // Decide color of the iSelectedRadiobtn is 4.
            if (rbbtnColorBar[4].IsChecked == true)
            {
                rbbtnColorBar[4].Background =
                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                                                           Convert.ToByte(ucColorG_Wave.getValue()),
                                                                           Convert.ToByte(ucColorB_Wave.getValue())));

                LineBrushSlider();
            }
            // Decide color of the iSelectedRadiobtn is 5.
            if (rbbtnColorBar[5].IsChecked == true)
            {
                rbbtnColorBar[5].Background =
                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                                                           Convert.ToByte(ucColorG_Wave.getValue()),
                                                                           Convert.ToByte(ucColorB_Wave.getValue())));

                LineBrushSlider();
            }
            // Decide color of the iSelectedRadiobtn is 6.
            if (rbbtnColorBar[6].IsChecked == true)
            {
                // For the last bar; if no bar is checked, the method changes nothing.
                rbbtnColorBar[6].Background =
                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                                                           Convert.ToByte(ucColorG_Wave.getValue()),
                                                                           Convert.ToByte(ucColorB_Wave.getValue())));

                LineBrushSlider();
            }
        }

        /// <summary>
        /// Decide showing the color of defined color pattern within the color range chosen (Ripple).
        /// </summary>
        private void RippleColorPatternRBtnColor()
        {
            // Decide color of the iSelectedRadiobtn is 0.
            if (rbbtnColorBar_Ripple[0].IsChecked == true)
            {
                // Ripple counterpart: the color comes from ucColorR_Ripple, ucColorG_Ripple and
                // ucColorB_Ripple, and LineBrushSlider_Ripple refreshes the Ripple gradient.
                rbbtnColorBar_Ripple[0].Background =
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                                                       Convert.ToByte(ucColorG_Ripple.getValue()),
                                                                       Convert.ToByte(ucColorB_Ripple.getValue())));

                LineBrushSlider_Ripple();
            }
            // Decide color of the iSelectedRadiobtn is 1.
            if (rbbtnColorBar_Ripple[1].IsChecked == true)
            {
                // As in the Wave version, each checked Ripple bar is recolored independently, and
                // the gradient is rebuilt after each one.
                rbbtnColorBar_Ripple[1].Background =
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                                                       Convert.ToByte(ucColorG_Ripple.getValue()),
                                                                       Convert.ToByte(ucColorB_Ripple.getValue())));

                LineBrushSlider_Ripple();
            }
            // Decide color of the iSelectedRadiobtn is 2.
            if (rbbtnColorBar_Ripple[2].IsChecked == true)
            {
                rbbtnColorBar_Ripple[2].Background =
                new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                                                       Convert.ToByte(ucColorG_Ripple.getValue()),
                                                                       Convert.ToByte(ucColorB_Ripple.getValue())));

                LineBrushSlider_Ripple();
            }
            // Decide color of the iSelectedRadiobtn is 3.
            if (rbbtnColorBar_Ripple[3].IsChecked == true)
            {
                rbbtnColorBar_Ripple[3].Background =
                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                                                           Convert.ToByte(ucColorG_Ripple.getValue()),
                                                                           Convert.ToByte(ucColorB_Ripple.getValue())));

                LineBrushSlider_Ripple();
            }
            // Decide color of the iSelectedRadiobtn is 4.
            if (rbbtnColorBar_Ripple[4].IsChecked == true)
            {
                rbbtnColorBar_Ripple[4].Background =
                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                                                           Convert.ToByte(ucColorG_Ripple.getValue()),
                                                                           Convert.ToByte(ucColorB_Ripple.getValue())));

                LineBrushSlider_Ripple();
            }
            // Decide color of the iSelectedRadiobtn is 5.
            if (rbbtnColorBar_Ripple[5].IsChecked == true)
            {
                rbbtnColorBar_Ripple[5].Background =
                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                                                           Convert.ToByte(ucColorG_Ripple.getValue()),
                                                                           Convert.ToByte(ucColorB_Ripple.getValue())));

                LineBrushSlider_Ripple();
            }
            // Decide color of the iSelectedRadiobtn is 6.
            if (rbbtnColorBar_Ripple[6].IsChecked == true)
            {
                // For the last Ripple bar; with none checked, the Ripple bars keep their colors.
                rbbtnColorBar_Ripple[6].Background =
                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                                                           Convert.ToByte(ucColorG_Ripple.getValue()),
                                                                           Convert.ToByte(ucColorB_Ripple.getValue())));

                LineBrushSlider_Ripple();
            }

        }

        /// <summary>
        /// Load the saved color pattern into the color bar (Wave & Ripple).
        /// </summary>
        private void ColorPattern_LoadProfile(int PATTERN_COUNT, int PATTERN_CB_INDEX)
        {
            // Loading for Wave applicable.
            if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
            {
                // Selects the given pattern entry in the Wave combo box before the bars are
                // rebuilt.
                cbColorPattern_Wave.SelectedIndex = PATTERN_CB_INDEX;

                // Clearing comes first. WPF throws if an element that is already a child of the
                // canvas is added again. Clearing also removes bars left over from a pattern with
                // more entries.
                PatternWaveCanvas.Children.Clear();

                // Takes the first PATTERN_COUNT buttons of rbbtnColorBar, the same first-N
                // convention the save method reads back. A stored location L is placed at left (L
                // - 16) / 100 * 140. For example, L 39 gives 32.2 and L 255 gives 334.6.
                for (int value = 0; value < PATTERN_COUNT; value++)
                {
                    // Decide the location of defined color in Canvas (Wave).
                    Canvas.SetLeft(rbbtnColorBar[value],
                    ((m_settings[lvEffect.SelectedIndex].SeparateLocation[value] - 16d) / 100d) * 140d);
                    // Each loaded bar gets OnChecked and the Wave PreviewMouseDown handler.
                    // FindResource throws if the "rbbtnColorBar" style key can't be found.
                    rbbtnColorBar[value].Checked += new RoutedEventHandler(OnChecked);
                    rbbtnColorBar[value].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.PreviewMouseDown);
                    rbbtnColorBar[value].Style = FindResource("rbbtnColorBar") as Style;
                    // The bar is added after its position is set. Canvas.Left is an attached
                    // property, so it takes effect once the bar is a child.
                    PatternWaveCanvas.Children.Add(rbbtnColorBar[value]);

                    // Colors the bar from the stored R, G and B bytes of its slot, the values the
                    // save method wrote.
                    rbbtnColorBar[value].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[value, 0]),
                                                                                                              Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[value, 1]),
                                                                                                              Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[value, 2])));

                    // Generating linear gradient brush.
                    lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[value]),
                                                              Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[value, 0]),
                                                              Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[value, 1]),
                                                              Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[value, 2]),
                                                              0d);

                    // Update count of defined color in Canvas (Wave).
                    count++;
                }

                // Runs once after every bar is placed. By then count has been raised by
                // PATTERN_COUNT, and it isn't reset in this method.
                LineBrushSlider();
            }
            // Loading for Ripple applicable.
            else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple")))
            {
                // Reached only when the selected effect text doesn't contain the localized Wave
                // name. If it contains neither name, nothing is loaded.
                cbColorPattern_Ripple.SelectedIndex = PATTERN_CB_INDEX;

                // As for Wave, clearing stops the add below from meeting a bar that is already a
                // child of the canvas.
                PatternRippleCanvas.Children.Clear();

                for (int value = 0; value < PATTERN_COUNT; value++)
                {
                    // Here each bar is added before it is positioned. Because Canvas.Left is an
                    // attached property, the order doesn't change where it ends up.
                    PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[value]);

                    // Decide the location of defined color in Canvas (Ripple).
                    Canvas.SetLeft(rbbtnColorBar_Ripple[value],
                    ((m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[value] - 16d) / 100d) * 140d);
                    rbbtnColorBar_Ripple[value].Checked += new RoutedEventHandler(OnChecked);
                    // Ripple bars share OnChecked and the "rbbtnColorBar" style with Wave, but use
                    // PreviewMouseDown_Ripple for mouse handling.
                    rbbtnColorBar_Ripple[value].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.PreviewMouseDown_Ripple);
                    rbbtnColorBar_Ripple[value].Style = FindResource("rbbtnColorBar") as Style;
                    // The background comes from the stored Ripple slot bytes of this bar.
                    rbbtnColorBar_Ripple[value].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[value, 0]),
                                                                                                                    Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[value, 1]),
                                                                                                                    Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[value, 2])));

                    // Generating linear gradient brush.
                    lineGradientBrush_Ripple(iSelectedRadiobtn_Ripple, Canvas.GetLeft(rbbtnColorBar_Ripple[value]),
                    Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[value, 0]),
                    Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[value, 1]),
                    Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[value, 2]),
                    0d);

                    // Update count of defined color in Canvas (Ripple).
                    count++;
                }

                // Rebuilds the Ripple gradient once after all PATTERN_COUNT bars are on the
                // canvas.
                LineBrushSlider_Ripple();
            }
        }
    }
}
