/*
 * Manages the draggable color stops that sit on a 140-unit-wide bar above the Wave and Ripple
 * gradient sliders, with each Wave method mirrored by a Ripple method that uses the Ripple lists,
 * canvas and brushes. CreateRadioBtn_Ripple places a preset set of stops on PatternRippleCanvas
 * and wires each one to PreviewMouseDown_Ripple. A mouse-down on a stop records its 1-based index
 * and calls slideLimit, which stores the indexes of its nearest neighbours in the shared
 * iLeftBorder/iRightBorder fields and raises m_bMoveFlag. AddPositionCheck reports whether there
 * is more than 31 units of free space to the right of a stop. lineGradientBrush turns a stop's
 * canvas position into a 0–1 gradient offset, adds a GradientStop there and repaints the slider's
 * "RectSlider" rectangle.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace StrixKB
{
    public partial class Customize_Effect : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Lays out one of five preset stop sets on PatternRippleCanvas and sets the shared count
        /// field to the number of stops placed. iNum 0, 1, 2, 3 and 4 give 1, 2, 3, 4 and 7 stops.
        /// Each stop is a 15x20 element styled from the "rbbtnColorBar" resource and is given a
        /// fixed background colour. Any other iNum places nothing and leaves count at 0.
        /// Exceptions, such as a missing style resource thrown by FindResource, are caught and
        /// logged, and the layout stops where it failed.
        /// </summary>
        private void CreateRadioBtn_Ripple(int iNum, byte bColorR, byte bColorG, byte bColorB)
        {
            try
            {
                // Reset first so that a failed or unmatched layout never reports the stop count
                // left over from an earlier call.
                count = 0;

                switch (iNum)
                {
                    case 0:
                        rbbtnColorBar_Ripple[0].Visibility = Visibility.Visible;
                        rbbtnColorBar_Ripple[0].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar_Ripple[0].Height = 20;
                        rbbtnColorBar_Ripple[0].Width = 15;
                        // A single stop sits at x = 40. Stops are 15 wide, so it spans 40–55 on
                        // the 140-unit bar.
                        Canvas.SetLeft(rbbtnColorBar_Ripple[0], 40);
                        rbbtnColorBar_Ripple[0].Background = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                        // The mouse-down hook is what records the selected stop and its
                        // neighbours. Without it, the ripple stops could not be tracked for
                        // dragging.
                        rbbtnColorBar_Ripple[0].Checked += OnChecked;
                        rbbtnColorBar_Ripple[0].PreviewMouseDown += PreviewMouseDown_Ripple;
                        PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[0]);
                        // Only stops that are actually on the canvas are counted. The
                        // slideLimit_Ripple and AddPositionCheck_Ripple loops walk canvas
                        // children, so count and the children must agree.
                        count = 1;
                        break;
                    case 1:
                        for (int i = 0; i < 2; i++)
                        {
                            rbbtnColorBar_Ripple[i].Visibility = Visibility.Visible;
                            rbbtnColorBar_Ripple[i].Style = FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar_Ripple[i].Height = 20;
                            rbbtnColorBar_Ripple[i].Width = 15;
                            // Two stops spaced 80 apart: i = 0 gives x = 20 and i = 1 gives x =
                            // 100.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[i], 20 + (i * 80));
                            if (i == 0)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(3, 94, 22));
                            }
                            rbbtnColorBar_Ripple[i].Checked += OnChecked;
                            rbbtnColorBar_Ripple[i].PreviewMouseDown += PreviewMouseDown_Ripple;
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[i]);
                            // count is raised after each stop is added. If an exception stops the
                            // loop, count equals the number of stops already on the canvas.
                            count = i + 1;
                        }
                        break;
                    case 2:
                        for (int i = 0; i < 3; i++)
                        {
                            rbbtnColorBar_Ripple[i].Visibility = Visibility.Visible;
                            rbbtnColorBar_Ripple[i].Style = FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar_Ripple[i].Height = 20;
                            rbbtnColorBar_Ripple[i].Width = 15;
                            // Three stops spaced 55 apart, at x = 10, 65 and 120.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[i], 10 + (i * 55));
                            if (i == 0)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(13, 0, 175));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(255, 4, 0));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(255, 248, 0));
                            }
                            rbbtnColorBar_Ripple[i].Checked += OnChecked;
                            rbbtnColorBar_Ripple[i].PreviewMouseDown += PreviewMouseDown_Ripple;
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[i]);
                            count = i + 1;
                        }
                        break;
                    case 3:
                        for (int i = 0; i < 4; i++)
                        {
                            rbbtnColorBar_Ripple[i].Visibility = Visibility.Visible;
                            rbbtnColorBar_Ripple[i].Style = FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar_Ripple[i].Height = 20;
                            rbbtnColorBar_Ripple[i].Width = 15;
                            // Four stops spaced 41 apart, at x = 0, 41, 82 and 123.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[i], 0 + (i * 41));
                            if (i == 0)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(249, 230, 0));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(112, Brightness_25, 107));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(251, 124, 1));
                            }
                            else if (i == 3)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(0, 40, 116));
                            }
                            rbbtnColorBar_Ripple[i].Checked += OnChecked;
                            rbbtnColorBar_Ripple[i].PreviewMouseDown += PreviewMouseDown_Ripple;
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[i]);
                            count = i + 1;
                        }
                        break;
                    case 4:
                        for (int i = 0; i < 7; i++)
                        {
                            rbbtnColorBar_Ripple[i].Visibility = Visibility.Visible;
                            rbbtnColorBar_Ripple[i].Style = FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar_Ripple[i].Height = 20;
                            rbbtnColorBar_Ripple[i].Width = 15;
                            // Seven stops spaced 21.8 apart, from x = 0 up to 6 × 21.8 = 130.8, so
                            // the last one still starts inside the 140-unit bar.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[i], (i * 21.8));
                            if (i == 0)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(255, 0, COL));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(232, 0, 255));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(0, 2, 255));
                            }
                            else if (i == 3)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(0, 255, 249));
                            }
                            else if (i == 4)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(0, 255, 8));
                            }
                            else if (i == 5)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(233, 255, 0));
                            }
                            else if (i == 6)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(255, 20, 0));
                            }
                            rbbtnColorBar_Ripple[i].Checked += OnChecked;
                            rbbtnColorBar_Ripple[i].PreviewMouseDown += PreviewMouseDown_Ripple;
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[i]);
                            count = i + 1;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. The caller gets no signal that the layout failed,
                // apart from count.
                OutputDebugString("[Strix][Lighting][CreaterbBtn_Ripple] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Maps the Wave stop that was pressed to its 1-based number, stores it in
        /// iSelectedRadiobtn and finds its neighbours through slideLimit using the stop's current
        /// left edge. The handler runs on the preview (tunnelling) pass, so the borders are set
        /// before the stop itself handles the press. A sender outside the first seven entries
        /// changes nothing.
        /// </summary>
        private void PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender == rbbtnColorBar[0])
            {
                // The stored number is 1-based: list index 0 becomes 1. AddPositionCheck and
                // lineGradientBrush subtract or match on that offset.
                iSelectedRadiobtn = 1; // Wave
                slideLimit(Canvas.GetLeft(rbbtnColorBar[0]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[1])
            {
                iSelectedRadiobtn = 2; // Wave
                slideLimit(Canvas.GetLeft(rbbtnColorBar[1]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[2])
            {
                iSelectedRadiobtn = 3; // Wave
                slideLimit(Canvas.GetLeft(rbbtnColorBar[2]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[3])
            {
                iSelectedRadiobtn = 4; // Wave
                slideLimit(Canvas.GetLeft(rbbtnColorBar[3]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[4])
            {
                iSelectedRadiobtn = 5; // Wave
                slideLimit(Canvas.GetLeft(rbbtnColorBar[4]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[5])
            {
                iSelectedRadiobtn = 6; // Wave
                slideLimit(Canvas.GetLeft(rbbtnColorBar[5]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[6])
            {
                iSelectedRadiobtn = 7; // Wave
                slideLimit(Canvas.GetLeft(rbbtnColorBar[6]), iSelectedRadiobtn);
            }
        }
        /// <summary>
        /// Ripple counterpart of PreviewMouseDown. It stores the 1-based number of the pressed
        /// ripple stop in iSelectedRadiobtn_Ripple and calls slideLimit_Ripple with that stop's
        /// left edge. A sender outside the first seven ripple entries changes nothing.
        /// </summary>
        private void PreviewMouseDown_Ripple(object sender, MouseButtonEventArgs e)
        {
            if (sender == rbbtnColorBar_Ripple[0])
            {
                iSelectedRadiobtn_Ripple = 1;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[0]), iSelectedRadiobtn_Ripple);
            }
            else if (sender == rbbtnColorBar_Ripple[1])
            {
                iSelectedRadiobtn_Ripple = 2;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[1]), iSelectedRadiobtn_Ripple);
            }
            else if (sender == rbbtnColorBar_Ripple[2])
            {
                iSelectedRadiobtn_Ripple = 3;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[2]), iSelectedRadiobtn_Ripple);
            }
            else if (sender == rbbtnColorBar_Ripple[3])
            {
                iSelectedRadiobtn_Ripple = 4;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[3]), iSelectedRadiobtn_Ripple);
            }
            else if (sender == rbbtnColorBar_Ripple[4])
            {
                iSelectedRadiobtn_Ripple = 5;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[4]), iSelectedRadiobtn_Ripple);
            }
            else if (sender == rbbtnColorBar_Ripple[5])
            {
                iSelectedRadiobtn_Ripple = 6;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[5]), iSelectedRadiobtn_Ripple);
            }
            else if (sender == rbbtnColorBar_Ripple[6])
            {
                iSelectedRadiobtn_Ripple = 7;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[6]), iSelectedRadiobtn_Ripple);
            }
        }

        /// <summary>
        /// Attached to the Checked event of every ripple stop. Its body is empty, so selection
        /// state is set by the PreviewMouseDown handlers instead.
        /// </summary>
        private void OnChecked(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Returns true when more than 31 units of free bar lie to the right of the Wave stop
        /// numbered iSelected (1-based). The free space is measured either to the nearest stop on
        /// its right or, if no stop is to its right, to the bar's end at 140. iSelected must be 1
        /// through the list length. Canvas child i is assumed to match list entry i, and at most
        /// seven children are supported by the local array.
        /// </summary>
        private bool AddPositionCheck(int iSelected)
        {
            bool isEnabled = false;
            bool pos = false;
            double iDistance = 0;
            double iCanvasLeft;
            double[] iUnselectedCanvasLeft = new double[7];
            // Convert the 1-based number back to a list index.
            iCanvasLeft = Canvas.GetLeft(rbbtnColorBar[iSelected - 1]);
            // Start at the bar width so that any real neighbour on the right, which must be closer
            // than 140, replaces it.
            iDistance = 140;
            // The loop is bounded by the canvas children rather than the list, so only stops
            // placed on the canvas are compared.
            for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
            {
                if (i != iSelected - 1)
                {
                    iUnselectedCanvasLeft[i] = 0;
                    iUnselectedCanvasLeft[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                    // Only stops strictly to the right count. A stop at the same x as the selected
                    // one is ignored.
                    if (iUnselectedCanvasLeft[i] > iCanvasLeft)
                    {
                        pos = true;
                        // Keep the smallest rightward gap. For example, selected at 20 with others
                        // at 65 and 120 gives gaps 45 and 100, so iDistance ends at 45.
                        if ((iUnselectedCanvasLeft[i] - iCanvasLeft) < iDistance)
                        {
                            iDistance = (iUnselectedCanvasLeft[i] - iCanvasLeft);
                        }
                    }
                }
            }
            // No stop lies to the right, so measure to the bar end instead. For example, a stop at
            // 123 gives 140 − 123 = 17, which is too small. A stop at 82 gives 58, which is
            // enough.
            if (!pos)
            {
                pos = true;
                iDistance = iDistance - iCanvasLeft;
            }
            if (!pos)
            {
                iDistance = 32;
            }
            // A gap of exactly 31 is rejected. Only 32 or more enables adding.
            if (iDistance > 31)
            {
                isEnabled = true;
            }
            else
            {
                isEnabled = false;
            }
            return isEnabled;
        }

        /// <summary>
        /// Ripple counterpart of AddPositionCheck. It uses the same 140-unit bar and the same
        /// threshold of more than 31, but reads rbbtnColorBar_Ripple and counts PatternRippleCanvas
        /// children.
        /// </summary>
        private bool AddPositionCheck_Ripple(int iSelected)
        {
            bool isEnabled = false;
            bool pos = false;
            double iDistance = 0;
            double iCanvasLeft;
            double[] iUnselectedCanvasLeft = new double[7];
            iCanvasLeft = Canvas.GetLeft(rbbtnColorBar_Ripple[iSelected - 1]);
            iDistance = 140;
            for (int i = 0; i < PatternRippleCanvas.Children.Count; i++)
            {
                if (i != iSelected - 1)
                {
                    iUnselectedCanvasLeft[i] = 0;
                    iUnselectedCanvasLeft[i] = Canvas.GetLeft(rbbtnColorBar_Ripple[i]);
                    if (iUnselectedCanvasLeft[i] > iCanvasLeft)
                    {
                        pos = true;
                        if ((iUnselectedCanvasLeft[i] - iCanvasLeft) < iDistance)
                        {
                            iDistance = (iUnselectedCanvasLeft[i] - iCanvasLeft);
                        }
                    }
                }
            }
            if (!pos)
            {
                pos = true;
                iDistance = iDistance - iCanvasLeft;
            }
            if (!pos)
            {
                iDistance = 32;
            }
            if (iDistance > 31)
            {
                isEnabled = true;
            }
            else
            {
                isEnabled = false;
            }
            return isEnabled;
        }

        /// <summary>
        /// Adds a GradientStop with the given RGB colour to linearBrush[iSelectedCombobox] and
        /// repaints the Wave slider. The stop's offset comes from the left edge of the stop
        /// numbered iSelected (1–7), divided by the 140-unit bar width. Any other iSelected adds
        /// nothing. The brush keeps growing, because each call appends a stop and none is removed
        /// here.
        /// </summary>
        private void lineGradientBrush(int iSelected, double dAddPosition, byte bColorR, byte bColorG, byte bColorB, double dCanvasDistance)
        {
            double dMiddlePosition = 0;
            if (iSelected == 1)
            {
                // Stops 1 and 2 are offset by 16 + 8. For example, a left edge of 40 gives (40 +
                // 24) / 140 ≈ 0.457.
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar[0]) + 16 + 8) / 140;
                ////在PatternWaveCanvas裡面加上新色
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                // The slider's template must already be applied and must contain a Rectangle named
                // "RectSlider". Otherwise FindName or the cast yields null and the next line
                // throws. The found rectangle is kept in the shared rect field.
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
                // Only the first stop's colour and offset are passed to SaveColorSliderInfo,
                // together with the current count.
                SaveColorSliderInfo(count, bColorR, bColorG, bColorB, dMiddlePosition);
            }

            if (iSelected == 2)
            {
                ////調整新位置
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar[1]) + 16 + 8) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
            if (iSelected == 3)
            {
                // From stop 3 onward only 16 is added. For example, a left edge of 65 gives 81 /
                // 140 ≈ 0.579, which is 8/140 less than stops 1 and 2 would get for the same
                // position.
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar[2]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
            if (iSelected == 4)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar[3]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
            if (iSelected == 5)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar[4]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
            if (iSelected == 6)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar[5]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
            if (iSelected == 7)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar[6]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
        }

        /// <summary>
        /// Ripple counterpart of lineGradientBrush. It appends to
        /// linearBrush_Ripple[iSelectedCombobox_Ripple] and repaints the "RectSlider" rectangle
        /// inside sliderColorBar_Ripple's template. The offsets use the same rule: (left + 24) /
        /// 140 for stops 1–2 and (left + 16) / 140 for stops 3–7.
        /// </summary>
        private void lineGradientBrush_Ripple(int iSelected, double dAddPosition, byte bColorR, byte bColorG, byte bColorB, double dCanvasDistance)
        {
            double dMiddlePosition = 0;
            if (iSelected == 1)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar_Ripple[0]) + 16 + 8) / 140;
                linearBrush_Ripple[iSelectedCombobox_Ripple].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];
                // The Ripple path also records its first stop through the same SaveColorSliderInfo
                // call as the Wave path.
                SaveColorSliderInfo(count, bColorR, bColorG, bColorB, dMiddlePosition);
            }

            if (iSelected == 2)
            {
                ////調整新位置
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar_Ripple[1]) + 16 + 8) / 140;
                linearBrush_Ripple[iSelectedCombobox_Ripple].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];
            }
            if (iSelected == 3)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar_Ripple[2]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox_Ripple].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];
            }
            if (iSelected == 4)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar_Ripple[3]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox_Ripple].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];
            }
            if (iSelected == 5)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar_Ripple[4]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox_Ripple].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];
            }
            if (iSelected == 6)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar_Ripple[5]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox_Ripple].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];
            }
            if (iSelected == 7)
            {
                dMiddlePosition = (Canvas.GetLeft(rbbtnColorBar_Ripple[6]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox_Ripple].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dMiddlePosition));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];
            }
        }

        /// <summary>
        /// Finds the nearest Wave stops on either side of the selected one, which sits at x =
        /// dTarget. Their list indexes go into iRightBorder (nearest strictly to the right) and
        /// iLeftBorder (nearest at or left of dTarget, excluding the selected stop itself). A side
        /// with no neighbour gets −99. Sets m_bMoveFlag so that a drag can start.
        /// </summary>
        private void slideLimit(double dTarget, int iRadioSelected)
        {
            m_bMoveFlag = true;
            // −99 marks an empty slot. Later tests accept only values above −1, so any stop with a
            // negative left edge is treated as absent.
            double[] dTwentyBehind = { -99, -99, -99, -99, -99, -99, -99 };
            double[] dTwentyAhead = { -99, -99, -99, -99, -99, -99, -99 };
            // −2 means "not decided yet". The search loop turns it into −99 the first time an
            // index fails to match. An empty list leaves −2.
            iLeftBorder = -2;
            iRightBorder = -2;
            double dDeleteTemp, dResetTemp;
            // Stops are split around dTarget. The selected stop equals dTarget, so it always lands
            // in the behind group.
            for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
            {
                ////分類在ColorBar裡面的節點
                if (Canvas.GetLeft(rbbtnColorBar[i]) > dTarget)
                {
                    dTwentyAhead[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                }
                else
                {
                    dTwentyBehind[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                }
            }
            // Drop the selected stop from the behind group so that it cannot be picked as its own
            // left neighbour.
            if (iRadioSelected == 1)
            {
                dTwentyBehind[0] = -99;
            }
            if (iRadioSelected == 2)
            {
                dTwentyBehind[1] = -99;
            }
            if (iRadioSelected == 3)
            {
                dTwentyBehind[2] = -99;
            }
            if (iRadioSelected == 4)
            {
                dTwentyBehind[3] = -99;
            }
            if (iRadioSelected == 5)
            {
                dTwentyBehind[4] = -99;
            }
            if (iRadioSelected == 6)
            {
                dTwentyBehind[5] = -99;
            }
            if (iRadioSelected == 7)
            {
                dTwentyBehind[6] = -99;
            }
            ////找地點來放置新節點
            dDeleteTemp = 140;
            dResetTemp = 140;
            // When the list holds more than seven entries, the entry at index 7 is removed before
            // scanning, because the two arrays have only seven slots.
            if (rbbtnColorBar.Count > 7)
            {
                rbbtnColorBar.RemoveAt(7);
            }
            // List entries beyond the canvas child count keep −99 in both arrays and are skipped.
            for (int i = 0; i < rbbtnColorBar.Count; i++)
            {
                // Strict < means that on equal distances the lower index wins.
                if (Math.Abs(dTwentyAhead[i] - dTarget) < dDeleteTemp && dTwentyAhead[i] > -1)
                {
                    dDeleteTemp = Math.Abs(dTwentyAhead[i] - dTarget);
                    iRightBorder = i;
                }
                else
                {
                    // Once a real index is found, it is never overwritten by −99. Only the −2
                    // placeholder becomes −99.
                    if (iRightBorder < -1)
                    {
                        iRightBorder = -99;
                    }
                }
                // Example with stops at 20 and 100 and stop 2 selected: 20 is behind at distance
                // 80, so iLeftBorder = 0. Nothing is ahead, so iRightBorder ends at −99.
                if (Math.Abs(dTwentyBehind[i] - dTarget) < dResetTemp && dTwentyBehind[i] > -1)
                {
                    dResetTemp = Math.Abs(dTwentyBehind[i] - dTarget);
                    iLeftBorder = i;
                }
                else
                {
                    if (iLeftBorder < -1)
                    {
                        iLeftBorder = -99;
                    }
                }
            }
        }

        /// <summary>
        /// Ripple counterpart of slideLimit. It runs the same split around dTarget, the same −99
        /// and −2 markers and the same 140 distance cap over rbbtnColorBar_Ripple and
        /// PatternRippleCanvas. It writes the same shared iLeftBorder, iRightBorder and m_bMoveFlag
        /// fields as the Wave version, so whichever ran last decides their values.
        /// </summary>
        private void slideLimit_Ripple(double dTarget, int iRadioSelected)
        {
            m_bMoveFlag = true;
            double[] dTwentyBehind = { -99, -99, -99, -99, -99, -99, -99 };
            double[] dTwentyAhead = { -99, -99, -99, -99, -99, -99, -99 };
            iLeftBorder = -2;
            iRightBorder = -2;
            double dDeleteTemp, dResetTemp;
            for (int i = 0; i < PatternRippleCanvas.Children.Count; i++)
            {
                ////分類在ColorBar裡面的節點
                if (Canvas.GetLeft(rbbtnColorBar_Ripple[i]) > dTarget)
                {
                    dTwentyAhead[i] = Canvas.GetLeft(rbbtnColorBar_Ripple[i]);
                }
                else
                {
                    dTwentyBehind[i] = Canvas.GetLeft(rbbtnColorBar_Ripple[i]);
                }
            }
            if (iRadioSelected == 1)
            {
                dTwentyBehind[0] = -99;
            }
            if (iRadioSelected == 2)
            {
                dTwentyBehind[1] = -99;
            }
            if (iRadioSelected == 3)
            {
                dTwentyBehind[2] = -99;
            }
            if (iRadioSelected == 4)
            {
                dTwentyBehind[3] = -99;
            }
            if (iRadioSelected == 5)
            {
                dTwentyBehind[4] = -99;
            }
            if (iRadioSelected == 6)
            {
                dTwentyBehind[5] = -99;
            }
            if (iRadioSelected == 7)
            {
                dTwentyBehind[6] = -99;
            }
            ////找地點來放置新節點
            dDeleteTemp = 140;
            dResetTemp = 140;
            // When the ripple list holds more than seven entries, the entry at index 7 is removed
            // to match the seven-slot arrays.
            if (rbbtnColorBar_Ripple.Count > 7)
            {
                rbbtnColorBar_Ripple.RemoveAt(7);
            }
            for (int i = 0; i < rbbtnColorBar_Ripple.Count; i++)
            {
                if (Math.Abs(dTwentyAhead[i] - dTarget) < dDeleteTemp && dTwentyAhead[i] > -1)
                {
                    dDeleteTemp = Math.Abs(dTwentyAhead[i] - dTarget);
                    iRightBorder = i;
                }
                else
                {
                    if (iRightBorder < -1)
                    {
                        iRightBorder = -99;
                    }
                }
                // Same nearest-neighbour rule on the left side: the smallest distance under 140
                // wins, and the lower index wins on ties.
                if (Math.Abs(dTwentyBehind[i] - dTarget) < dResetTemp && dTwentyBehind[i] > -1)
                {
                    dResetTemp = Math.Abs(dTwentyBehind[i] - dTarget);
                    iLeftBorder = i;
                }
                else
                {
                    if (iLeftBorder < -1)
                    {
                        iLeftBorder = -99;
                    }
                }
            }
        }
    }
}
