/*
 * Builds and manages the colour-stop radio buttons for two gradient colour bars, one on
 * PatternWaveCanvas and one on PatternRippleCanvas, and paints each bar's gradient from those
 * stops. CreateRadioBtn_Ripple places a preset set of stops on the Ripple canvas and records how
 * many in count. Pressing a stop runs a PreviewMouseDown handler that stores its one-based index
 * in iSelectedRadiobtn and calls the matching slide-limit routine. That routine finds the nearest
 * stops on each side and leaves their zero-based indices in iLeftBorder and iRightBorder. The
 * add-position checks and gradient routines read stop positions through Canvas.Left on a 140-unit
 * bar and write into the brush chosen by iSelectedCombobox. Each Wave routine has a Ripple twin
 * that differs only in the list, canvas, brush and slider it touches, plus a save call in the
 * Ripple gradient routine.
 */
#region << Using >>

using System;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

#endregion

namespace StrixKB
{
    /// <summary>
    /// Lighting.xaml 的互動邏輯
    /// </summary>
    public partial class Lighting : UserControl
    {
        #region << Create ColorBar RadioButtons >>

        // [ ColorBar / Ripple mode ]
        private void CreateRadioBtn_Ripple(int iNum, Byte bColorR, Byte bColorG, Byte bColorB)
        {
            // Any exception from the style lookup or from adding to the canvas is caught below and
            // only written to debug output, so a failed build leaves count at the number of stops
            // placed before the failure.
            try
            {
                // count is reset first, so an iNum outside 0 to 4 matches no case and leaves it at
                // zero; each case then raises it to the number of stops added, and
                // lineGradientBrush_Ripple later passes it to SaveColorSliderInfo.
                count = 0;
                // iNum picks a preset layout: 0, 1, 2, 3 and 4 give 1, 2, 3, 4 and 7 stops,
                // reusing the first entries of rbbtnColorBar_Ripple in order, so the list must
                // already hold at least that many buttons.
                switch (iNum)
                {
                    case 0:
                        rbbtnColorBar_Ripple[0].Visibility = System.Windows.Visibility.Visible;
                        // FindResource searches this control's resources and throws if the key is
                        // missing; that exception lands in the catch below.
                        rbbtnColorBar_Ripple[0].Style = this.FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar_Ripple[0].Height = 20;
                        rbbtnColorBar_Ripple[0].Width = 15;
                        // Sharing one group name makes the stops mutually exclusive, so checking
                        // one unchecks the others in the group.
                        rbbtnColorBar_Ripple[0].GroupName = "RipplePattern_Checkbox";
                        // A lone stop sits 40 units along the 140-unit bar that the gradient and
                        // room checks use.
                        Canvas.SetLeft(rbbtnColorBar_Ripple[0], 40);
                        rbbtnColorBar_Ripple[0].Background = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                        rbbtnColorBar_Ripple[0].Checked += new RoutedEventHandler(OnChecked);
                        // The preview handler is what records the pressed stop and computes its
                        // neighbours for this bar.
                        rbbtnColorBar_Ripple[0].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown_Ripple);
                        // The button becomes a child of PatternRippleCanvas; the Ripple
                        // slide-limit and room checks count these children to know how many stops
                        // exist.
                        PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[0]);
                        count = 1;
                        break;

                    case 1:
                        for (int i = 0; i < 2; i++)
                        {
                            rbbtnColorBar_Ripple[i].Visibility = System.Windows.Visibility.Visible;
                            rbbtnColorBar_Ripple[i].Style = this.FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar_Ripple[i].Height = 20;
                            rbbtnColorBar_Ripple[i].Width = 15;
                            rbbtnColorBar_Ripple[i].GroupName = "RipplePattern_Checkbox";
                            // Positions are 20 + i * 80, giving 20 and 100.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[i], 20 + i * 80);

                            if (i == 0)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(255, 0, 0));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(3, 94, 22));
                            }

                            rbbtnColorBar_Ripple[i].Checked += new RoutedEventHandler(OnChecked);
                            rbbtnColorBar_Ripple[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown_Ripple);
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[i]);
                            // count tracks stops added so far, so after the loop it equals 2, or
                            // the number placed before an Add that threw.
                            count = i + 1;
                        }
                        break;

                    case 2:
                        for (int i = 0; i < 3; i++)
                        {
                            rbbtnColorBar_Ripple[i].Visibility = System.Windows.Visibility.Visible;
                            rbbtnColorBar_Ripple[i].Style = this.FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar_Ripple[i].Height = 20;
                            rbbtnColorBar_Ripple[i].Width = 15;
                            rbbtnColorBar_Ripple[i].GroupName = "RipplePattern_Checkbox";
                            // Positions are 10 + i * 55, giving 10, 65 and 120.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[i], 10 + i * 55);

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

                            rbbtnColorBar_Ripple[i].Checked += new RoutedEventHandler(OnChecked);
                            rbbtnColorBar_Ripple[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown_Ripple);
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[i]);
                            count = i + 1;
                        }
                        break;

                    case 3:
                        for (int i = 0; i < 4; i++)
                        {
                            rbbtnColorBar_Ripple[i].Visibility = System.Windows.Visibility.Visible;
                            rbbtnColorBar_Ripple[i].Style = this.FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar_Ripple[i].Height = 20;
                            rbbtnColorBar_Ripple[i].Width = 15;
                            rbbtnColorBar_Ripple[i].GroupName = "RipplePattern_Checkbox";
                            // Positions are i * 41, giving 0, 41, 82 and 123; the last stop's
                            // 15-unit width ends at 138, inside the 140-unit bar.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[i], i * 41);

                            if (i == 0)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(249, 230, 0));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(112, 25, 107));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(251, 124, 1));
                            }
                            else if (i == 3)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(0, 40, 116));
                            }

                            rbbtnColorBar_Ripple[i].Checked += new RoutedEventHandler(OnChecked);
                            rbbtnColorBar_Ripple[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown_Ripple);
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[i]);
                            count = i + 1;
                        }
                        break;

                    case 4:
                        // The seven-stop layout fills every slot of the seven-entry position
                        // arrays used by the room and slide-limit routines below.
                        for (int i = 0; i < 7; i++)
                        {
                            rbbtnColorBar_Ripple[i].Visibility = System.Windows.Visibility.Visible;
                            rbbtnColorBar_Ripple[i].Style = this.FindResource("rbbtnColorBar") as Style;
                            rbbtnColorBar_Ripple[i].Height = 20;
                            rbbtnColorBar_Ripple[i].Width = 15;
                            rbbtnColorBar_Ripple[i].GroupName = "RipplePattern_Checkbox";
                            // Spacing of 21.8 gives 0, 21.8, 43.6, 65.4, 87.2, 109 and 130.8,
                            // fractional left edges that feed straight into the gradient offsets.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[i], i * 21.8);

                            if (i == 0)
                            {
                                rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(255, 0, 16));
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

                            rbbtnColorBar_Ripple[i].Checked += new RoutedEventHandler(OnChecked);
                            rbbtnColorBar_Ripple[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown_Ripple);
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[i]);
                            count = i + 1;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; stops already added stay on the canvas.
                OutputDebugString("[Strix][Lighting][CreaterbBtn_Ripple] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Wave-mode press handler: it clears every stop's check state, then maps the pressed
        /// button to its one-based index and computes its neighbour borders. Because
        /// PreviewMouseDown fires before the button's own click handling, the pressed button can
        /// still become checked after the loop clears it.
        /// </summary>
        private void PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            //Clear all radio button
            for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
            {
                // The list is indexed by the canvas child count, so rbbtnColorBar must hold at
                // least as many entries as PatternWaveCanvas has children.
                rbbtnColorBar[i].IsChecked = false;
            }

            //PreviewMouseDown on Radio button
            if (sender == rbbtnColorBar[0])
            {
                // The index is one-based so that zero can mean no selection; slideLimit skips its
                // border search while iSelectedRadiobtn is zero.
                iSelectedRadiobtn = 1;
                // Passing the button's own Canvas.Left as the target puts it in slideLimit's
                // left-side bucket, which is why slideLimit then blanks the slot of the selected
                // stop.
                slideLimit(Canvas.GetLeft(rbbtnColorBar[0]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[1])
            {
                iSelectedRadiobtn = 2;
                slideLimit(Canvas.GetLeft(rbbtnColorBar[1]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[2])
            {
                iSelectedRadiobtn = 3;
                slideLimit(Canvas.GetLeft(rbbtnColorBar[2]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[3])
            {
                iSelectedRadiobtn = 4;
                slideLimit(Canvas.GetLeft(rbbtnColorBar[3]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[4])
            {
                iSelectedRadiobtn = 5;
                slideLimit(Canvas.GetLeft(rbbtnColorBar[4]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[5])
            {
                iSelectedRadiobtn = 6;
                slideLimit(Canvas.GetLeft(rbbtnColorBar[5]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar[6])
            {
                // A sender that is none of the first seven buttons matches no branch and leaves
                // the selection and borders unchanged.
                iSelectedRadiobtn = 7;
                slideLimit(Canvas.GetLeft(rbbtnColorBar[6]), iSelectedRadiobtn);
            }
        }

        //[Ripple mode] PreviewMouseDown on Radio button
        private void PreviewMouseDown_Ripple(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Unlike the Wave handler this one clears nothing first; the group name set at
            // creation keeps only one Ripple stop checked.
            if (sender == rbbtnColorBar_Ripple[0])
            {
                iSelectedRadiobtn = 1;
                // iSelectedRadiobtn is shared by both modes, so it holds whichever stop was
                // pressed last on either bar.
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[0]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar_Ripple[1])
            {
                iSelectedRadiobtn = 2;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[1]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar_Ripple[2])
            {
                iSelectedRadiobtn = 3;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[2]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar_Ripple[3])
            {
                iSelectedRadiobtn = 4;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[3]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar_Ripple[4])
            {
                iSelectedRadiobtn = 5;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[4]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar_Ripple[5])
            {
                iSelectedRadiobtn = 6;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[5]), iSelectedRadiobtn);
            }
            else if (sender == rbbtnColorBar_Ripple[6])
            {
                iSelectedRadiobtn = 7;
                slideLimit_Ripple(Canvas.GetLeft(rbbtnColorBar_Ripple[6]), iSelectedRadiobtn);
            }
        }

        #endregion

        #region << On Checked RadioButton >>

        //Radio button On Checked
        private void OnChecked(object sender, RoutedEventArgs e)
        {
            
        }

        #endregion

        #region << Radio Btn Add Position Check >>

        //Slider add position check
        private bool AddPositionCheck(int iSelected)
        {
            // Decides whether there is room to the right of the one-based stop iSelected. It
            // measures the gap to the nearest stop further right, or to the 140-unit end when
            // there is none, and allows the add only when that gap exceeds 31.
            bool bAllow = false;
            bool bExist = false;
            double dDistance = 0;
            double dSelectedRadiobtn;
            // Seven slots match the largest stop layout this class builds; the selected stop's own
            // slot is left at zero.
            double[] dCheckAdd = new double[7];

            // iSelected is one-based, so a value of 0 would read index -1 and throw.
            dSelectedRadiobtn = Canvas.GetLeft(rbbtnColorBar[iSelected - 1]);
            dDistance = 140 - 0; //(Total length - sX)

            for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
            {
                if (i != iSelected - 1)
                {
                    dCheckAdd[i] = 0;
                    dCheckAdd[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                    // Only stops strictly to the right count; a stop at the same position is
                    // ignored.
                    if (dCheckAdd[i] > dSelectedRadiobtn)
                    {
                        bExist = true;
                        // Keeps the smallest rightward gap: with stops at 0, 41, 82 and 123 and
                        // iSelected = 2, the gaps 41 and 82 leave dDistance = 41.
                        if (dCheckAdd[i] - dSelectedRadiobtn < dDistance)
                        {
                            dDistance = dCheckAdd[i] - dSelectedRadiobtn; //range
                        }
                    }
                }
            }
            // With no stop to the right, the gap becomes the room left to the bar end; for the
            // stop at 123 that is 140 - 123 = 17.
            if (!bExist)
            {
                bExist = true;
                dDistance = dDistance - dSelectedRadiobtn;
            }
            if (!bExist)
            {
                dDistance = 32;
            }
            // Worked through: a gap of 41 returns true, a gap of 17 returns false, and a gap of
            // exactly 31 also returns false.
            if (dDistance > 31)
            {
                bAllow = true;
            }
            else
            {
                bAllow = false;
            }
            return bAllow;
        }

        //[ Ripple mode ] Radio btn add position check
        private bool AddPositionCheck_Ripple(int iSelected)
        {
            // Same room check as AddPositionCheck, on the Ripple list and canvas. In the
            // seven-stop Ripple layout every gap is 21.8 and the last stop has 140 - 130.8 = 9.2
            // left, so the check returns false for every stop.
            bool bAllow = false;
            bool bExist = false;
            double dDistance = 0;
            double dSelectedRadiobtn;
            double[] dCheckAdd = new double[7];

            dSelectedRadiobtn = Canvas.GetLeft(rbbtnColorBar_Ripple[iSelected - 1]);
            dDistance = 140 - 0; //(Total length - sX)

            // The loop bound is the child count of PatternRippleCanvas, which sets how far
            // rbbtnColorBar_Ripple and the seven-slot array are indexed.
            for (int i = 0; i < PatternRippleCanvas.Children.Count; i++)
            {
                if (i != iSelected - 1)
                {
                    dCheckAdd[i] = 0;
                    dCheckAdd[i] = Canvas.GetLeft(rbbtnColorBar_Ripple[i]);
                    if (dCheckAdd[i] > dSelectedRadiobtn)
                    {
                        bExist = true;
                        if (dCheckAdd[i] - dSelectedRadiobtn < dDistance)
                        {
                            dDistance = dCheckAdd[i] - dSelectedRadiobtn; //range
                        }
                    }
                }
            }
            if (!bExist)
            {
                bExist = true;
                dDistance = dDistance - dSelectedRadiobtn;
            }
            if (!bExist)
            {
                dDistance = 32;
            }
            if (dDistance > 31)
            {
                bAllow = true;
            }
            else
            {
                bAllow = false;
            }
            return bAllow;
        }

        #endregion

        #region << LinearGradientBrush >>

        //Linear Gradient Brush
        private void lineGradientBrush(int iSelected, double dAddPosition, Byte bColorR, Byte bColorG, Byte bColorB, double dCanvasDistance)
        {
            // Appends one gradient stop for the one-based button iSelected to the Wave brush
            // chosen by iSelectedCombobox and repaints the slider's RectSlider with it. The offset
            // is the button's left edge plus a shift, over the 140-unit bar: buttons 1 and 2 shift
            // by 24, the rest by 16. Stops are added, never replaced, so each call grows the
            // brush's stop list.
            double dThumbColorADJ = 0; //Adjust thumb color position

            if (iSelected == 1)
            {
                // Example: a first button at 20 gives (20 + 16 + 8) / 140 ≈ 0.314.
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar[0]) + 16 + 8) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                // FindName searches the applied template of sliderColorBar_Wave; if no template is
                // applied it returns null, and the Fill assignment then throws, with no catch in
                // this method.
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                // rect is a shared field, so after this call it refers to the Wave slider's
                // rectangle.
                rect.Fill = linearBrush[iSelectedCombobox];        
            }
            if (iSelected == 2)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar[1]) + 16 + 8) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];        
            }
            if (iSelected == 3)
            {
                // From the third button on the extra 8 is dropped: a third button at 120 gives
                // (120 + 16) / 140 ≈ 0.971.
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar[2]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];    
            }
            if (iSelected == 4)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar[3]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];         
            }
            if (iSelected == 5)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar[4]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];          
            }
            if (iSelected == 6)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar[5]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];          
            }
            if (iSelected == 7)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar[6]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];          
            }
        }

        //[ Ripple mode ] Linear Gradient Brush
        private void lineGradientBrush_Ripple(int iSelected, double dAddPosition, Byte bColorR, Byte bColorG, Byte bColorB, double dCanvasDistance)
        {
            // Ripple twin of lineGradientBrush: it computes the same offsets but writes into
            // linearBrush_Ripple and the Ripple slider's RectSlider.
            double dThumbColorADJ = 0; //Adjust thumb color position

            if (iSelected == 1)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar_Ripple[0]) + 16 + 8) / 140;
                linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox];
                // Only the first stop also passes its colour and offset to SaveColorSliderInfo,
                // together with count as left by the last CreateRadioBtn_Ripple call.
                SaveColorSliderInfo(count, bColorR, bColorG, bColorB, dThumbColorADJ);
            }
            if (iSelected == 2)
            {
                // In the two-stop layout the second button at 100 gives (100 + 24) / 140 ≈ 0.886.
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar_Ripple[1]) + 16 + 8) / 140;
                linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox];
            }
            if (iSelected == 3)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar_Ripple[2]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox];
            }
            if (iSelected == 4)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar_Ripple[3]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox];
            }
            if (iSelected == 5)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar_Ripple[4]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox];
            }
            if (iSelected == 6)
            {
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar_Ripple[5]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox];
            }
            if (iSelected == 7)
            {
                // In the seven-stop layout the last button at 130.8 gives (130.8 + 16) / 140 ≈
                // 1.049, an offset past the brush's end point.
                dThumbColorADJ = (Canvas.GetLeft(rbbtnColorBar_Ripple[6]) + 16) / 140;
                linearBrush_Ripple[iSelectedCombobox].GradientStops.Add(new GradientStop(Color.FromRgb(bColorR, bColorG, bColorB), dThumbColorADJ));
                rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                rect.Fill = linearBrush_Ripple[iSelectedCombobox];
            }
        }

        #endregion

        #region << Slide Limit >>

        /// <summary>
        /// Splits the stops around dTarget and records the nearest stop on each side. iRightBorder
        /// gets the zero-based index of the closest stop strictly right of dTarget, and iLeftBorder
        /// the closest stop at or left of it other than the selected one; a side with no stop gets
        /// -99. Both borders start at -2 and stay there if the border loop never runs or
        /// iSelectedRadiobtn is zero.
        /// </summary>
        private void slideLimit(double dTarget, int iRadioSelected)
        {
            // m_bMoveFlag is set on every call, before any check, so it is true even when no
            // border is found.
            m_bMoveFlag = true;
            // -99 marks an empty slot; the border loop ignores values not above -1, so a stop at
            // left 0 still counts.
            double[] dOldPosition = new double[7] { -99, -99, -99, -99, -99, -99, -99 };
            double[] dNewPosition = new double[7] {-99, -99 ,-99, -99, -99, -99,-99 };
            iLeftBorder = -2;
            iRightBorder = -2;

            double dDistanceL, dDistanceR;

            // Each stop goes into exactly one array: strictly right of dTarget into dNewPosition,
            // at or left of it into dOldPosition.
            for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
            {
                if (Canvas.GetLeft(rbbtnColorBar[i]) > dTarget)
                {
                    dNewPosition[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                }
                else
                {
                    dOldPosition[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                }
            }

            //exception
            if (iRadioSelected == 1)
            {
                // The pressed stop sits exactly at dTarget and so landed in dOldPosition; blanking
                // its slot keeps it from being chosen as its own left neighbour.
                dOldPosition[0] = -99;
            }
            if (iRadioSelected == 2)
            {
                dOldPosition[1] = -99;
            }
            if (iRadioSelected == 3)
            {
                dOldPosition[2] = -99;
            }
            if (iRadioSelected == 4)
            {
                dOldPosition[3] = -99;
            }
            if (iRadioSelected == 5)
            {
                dOldPosition[4] = -99;
            }
            if (iRadioSelected == 6)
            {
                dOldPosition[5] = -99;
            }
            if (iRadioSelected == 7)
            {
                dOldPosition[6] = -99;
            }

            // 140, the bar length, is the widest possible gap, so any real neighbour is nearer
            // than this starting value.
            dDistanceR = 140;
            dDistanceL = 140;
            //dTarget: Click position = integer
            //dNewPosition[i]: double [i] + integer = double
            if (rbbtnColorBar.Count > 7)
            {
                // Only one entry is removed, so with eight entries the border loop below stays
                // inside the seven-slot arrays.
                rbbtnColorBar.RemoveAt(7);
            }

            //Get left & right border
            for (int i = 0; i < rbbtnColorBar.Count; i++)
            {
                if (iSelectedRadiobtn != 0)
                {
                    // Strict < keeps the first of two equally near stops. With stops at 0, 41, 82
                    // and 123 and the second pressed (dTarget 41), the right candidates 82 and 123
                    // give iRightBorder = 2.
                    if (Math.Abs(dNewPosition[i] - dTarget) < dDistanceR && dNewPosition[i] > -1)
                    {
                        dDistanceR = Math.Abs(dNewPosition[i] - dTarget);
                        iRightBorder = i;
                    }
                    else
                    {
                        // On a miss, a border still unset (-2) or already -99 becomes -99, while
                        // one already holding an index keeps it.
                        if (iRightBorder < -1)
                        {
                            iRightBorder = -99;
                        }
                    }

                    // In the same example the only left candidate is 0, at distance 41, so
                    // iLeftBorder = 0; pressing the first stop leaves no candidate and gives
                    // iLeftBorder = -99.
                    if (Math.Abs(dOldPosition[i] - dTarget) < dDistanceL && dOldPosition[i] > -1)
                    {
                        dDistanceL = Math.Abs(dOldPosition[i] - dTarget);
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

        //[ Ripple mode ] Slide Limit
        private void slideLimit_Ripple(double dTarget, int iRadioSelected)
        {
            // Ripple twin of slideLimit over rbbtnColorBar_Ripple and PatternRippleCanvas. It
            // writes the same shared m_bMoveFlag, iLeftBorder and iRightBorder fields, so they
            // reflect whichever bar was pressed last.
            m_bMoveFlag = true;
            double[] dOldPosition = new double[7] { -99, -99, -99, -99, -99, -99, -99 };
            double[] dNewPosition = new double[7] { -99, -99, -99, -99, -99, -99, -99 };
            iLeftBorder = -2;
            iRightBorder = -2;

            double dDistanceL, dDistanceR;

            // In the seven-stop layout with the fourth stop pressed (dTarget 65.4), the stops at
            // 87.2, 109 and 130.8 go right and those at 0, 21.8, 43.6 and 65.4 go left.
            for (int i = 0; i < PatternRippleCanvas.Children.Count; i++)
            {
                if (Canvas.GetLeft(rbbtnColorBar_Ripple[i]) > dTarget)
                {
                    dNewPosition[i] = Canvas.GetLeft(rbbtnColorBar_Ripple[i]);
                }
                else
                {
                    dOldPosition[i] = Canvas.GetLeft(rbbtnColorBar_Ripple[i]);
                }
            }

            //exception
            if (iRadioSelected == 1)
            {
                dOldPosition[0] = -99;
            }
            if (iRadioSelected == 2)
            {
                dOldPosition[1] = -99;
            }
            if (iRadioSelected == 3)
            {
                dOldPosition[2] = -99;
            }
            if (iRadioSelected == 4)
            {
                dOldPosition[3] = -99;
            }
            if (iRadioSelected == 5)
            {
                dOldPosition[4] = -99;
            }
            if (iRadioSelected == 6)
            {
                dOldPosition[5] = -99;
            }
            if (iRadioSelected == 7)
            {
                dOldPosition[6] = -99;
            }

            dDistanceR = 140;
            dDistanceL = 140;
            //dTarget: Click position = integer
            //dNewPosition[i]: double [i] + integer = double
            if (rbbtnColorBar_Ripple.Count > 7)
            {
                rbbtnColorBar_Ripple.RemoveAt(7);
            }

            // Continuing that example, iRightBorder = 4 (87.2) and iLeftBorder = 2 (43.6), each
            // 21.8 away.
            for (int i = 0; i < rbbtnColorBar_Ripple.Count; i++)
            {
                // This tests the iSelectedRadiobtn field rather than the iRadioSelected argument;
                // the preview handler sets the field to the same value just before calling.
                if (iSelectedRadiobtn != 0)
                {
                    if (Math.Abs(dNewPosition[i] - dTarget) < dDistanceR && dNewPosition[i] > -1)
                    {
                        dDistanceR = Math.Abs(dNewPosition[i] - dTarget);
                        iRightBorder = i;
                    }
                    else
                    {
                        if (iRightBorder < -1)
                        {
                            iRightBorder = -99;
                        }
                    }

                    if (Math.Abs(dOldPosition[i] - dTarget) < dDistanceL && dOldPosition[i] > -1)
                    {
                        dDistanceL = Math.Abs(dOldPosition[i] - dTarget);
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

        #endregion

    }
}
