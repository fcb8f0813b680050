/*
 * Repaints the track rectangles of the lighting sliders so that each one shows its current
 * position as a colored gradient. The single method reads the selected effect from cbEffect and
 * picks that effect's saturation slider, brightness slider and three color channel controls. It
 * then builds two diagonal LinearGradientBrush objects per call. Each slider's value, plus a small
 * offset that shrinks as the value grows, sets where the effect color meets a flat dark-gray
 * remainder. The brushes are written into the rectangle named RectSlider inside each slider's
 * applied template, using the class field rect as a scratch reference, so those templates must be
 * applied before this runs.
 */
#pragma warning disable CS1591

namespace StrixKB
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Shapes;
    
    
    /// <summary>
    /// Lighting
    /// </summary>
    public partial class Lighting : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Rebuilds the gradient fills for the two sliders of whichever effect is selected; it
        /// returns nothing and only changes the Fill of template rectangles. The effect branches
        /// are separate if statements rather than else-if, but they test distinct indices, so at
        /// most one runs per call. Indices 0, 1 and 3 through 9 have a branch; any other index,
        /// including -1 when nothing is selected, leaves all tracks as they were. Slider and color
        /// values are read at call time, so the tracks only change when this method is called.
        /// </summary>
        public void GradientSlider()
        {
            // Index 0 pairs slider_S and slider_B with the ucColorR_Static, ucColorG_Static and
            // ucColorB_Static controls; each later branch follows the same recipe with its own
            // effect's controls.
            if ((cbEffect.SelectedIndex == 0))
            {
                double GradientStopOffset_S;
                // The offset tiers push the color boundary a little past the slider value, more at
                // the low end: values in [0, 0.35) add 0.07, [0.35, 0.65) add 0.03, and the rest
                // add nothing. For example 0.2 puts the boundary at 0.27, 0.5 at 0.53, and 0.8
                // stays at 0.8.
                if (((slider_S.Value >= 0) 
                            && (slider_S.Value < 0.35)))
                {
                    GradientStopOffset_S = 0.07;
                }
                else
                {
                    if (((slider_S.Value >= 0.35) 
                                && (slider_S.Value < 0.65)))
                    {
                        GradientStopOffset_S = 0.03;
                    }
                    else
                    {
                        // Reached for 0.65 and above, and also for any value below 0, since
                        // neither earlier test accepts a negative number.
                        GradientStopOffset_S = 0;
                    }
                }
                // The brightness offset uses the same tiers but is chosen independently, so the
                // two tracks can sit in different tiers; with saturation at 0.1 and brightness at
                // 0.7 the offsets are 0.07 and 0.
                double GradientStopOffset_B;
                if (((slider_B.Value >= 0) 
                            && (slider_B.Value < 0.35)))
                {
                    GradientStopOffset_B = 0.07;
                }
                else
                {
                    if (((slider_B.Value >= 0.35) 
                                && (slider_B.Value < 0.65)))
                    {
                        GradientStopOffset_B = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_B = 0;
                    }
                }
                // Fresh brushes are created on every call, so no earlier fill is modified in
                // place; the first brush goes to the saturation track and the back brush to the
                // brightness track.
                LinearGradientBrush gradientBrush = new LinearGradientBrush();
                LinearGradientBrush gradientBrushBack = new LinearGradientBrush();
                // Start (0,0) and end (1,1) are in the brush's default relative units of the
                // rectangle's bounds, so a stop at offset t falls where the relative x and y
                // coordinates sum to 2t, which gives a slanted boundary across the track.
                gradientBrush.StartPoint = new Point(0, 0);
                gradientBrush.EndPoint = new Point(1, 1);
                // The saturation track begins white at offset 0, so its filled portion blends from
                // white into the chosen color.
                gradientBrush.GradientStops.Add(new GradientStop((Colors.White), 0));
                // The color comes from the three static channel controls, each passed through
                // Convert.ToByte, which throws OverflowException when a value lies outside 0 to
                // 255. The stop's offset is the slider value plus the tier offset computed above.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Static.getValue()), Convert.ToByte(ucColorG_Static.getValue()), Convert.ToByte(ucColorB_Static.getValue())), (slider_S.Value + GradientStopOffset_S)));
                // Placing the gray stop at exactly the same offset as the color stop makes a hard
                // edge instead of a blend, so everything past the boundary is solid RGB 60,60,60.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_S.Value + GradientStopOffset_S)));
                // The final gray stop at 1 keeps the unfilled remainder flat gray all the way to
                // the far corner.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                // FindName looks up RectSlider in the slider's control template, so the template
                // must be applied and must contain a Rectangle by that name; otherwise the as cast
                // gives null and setting Fill throws NullReferenceException. rect is a class field
                // reused as scratch and is reassigned before every Fill.
                rect = (slider_S.Template.FindName("RectSlider", slider_S) as Rectangle);
                rect.Fill = gradientBrush;
                gradientBrushBack.StartPoint = new Point(0, 0);
                gradientBrushBack.EndPoint = new Point(1, 1);
                // The brightness track starts from black instead of white, so its filled part
                // blends from black into the same effect color; the remaining stops mirror the
                // saturation brush.
                gradientBrushBack.GradientStops.Add(new GradientStop((Colors.Black), 0));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Static.getValue()), Convert.ToByte(ucColorG_Static.getValue()), Convert.ToByte(ucColorB_Static.getValue())), (slider_B.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_B.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                // After this assignment rect refers to the static brightness slider's rectangle,
                // which is what the field holds when this branch finishes.
                rect = (slider_B.Template.FindName("RectSlider", slider_B) as Rectangle);
                rect.Fill = gradientBrushBack;
            }
            // Index 1 repeats the recipe with slider_Saturation_Breathing,
            // slider_Brighness_Breathing and the breathing color controls, so changing the tier
            // thresholds or gray shade means editing every branch alike.
            if ((cbEffect.SelectedIndex == 1))
            {
                double GradientStopOffset_S;
                // Same three tiers: a breathing saturation of 0.4 falls in the middle tier and
                // draws its boundary at 0.43.
                if (((slider_Saturation_Breathing.Value >= 0) 
                            && (slider_Saturation_Breathing.Value < 0.35)))
                {
                    GradientStopOffset_S = 0.07;
                }
                else
                {
                    if (((slider_Saturation_Breathing.Value >= 0.35) 
                                && (slider_Saturation_Breathing.Value < 0.65)))
                    {
                        GradientStopOffset_S = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_S = 0;
                    }
                }
                double GradientStopOffset_B;
                // A brightness of exactly 0.35 fails the first test and passes the second, so each
                // lower tier edge belongs to the upper tier: 0.35 maps to 0.38 and 0.65 maps to
                // 0.65.
                if (((slider_Brighness_Breathing.Value >= 0) 
                            && (slider_Brighness_Breathing.Value < 0.35)))
                {
                    GradientStopOffset_B = 0.07;
                }
                else
                {
                    if (((slider_Brighness_Breathing.Value >= 0.35) 
                                && (slider_Brighness_Breathing.Value < 0.65)))
                    {
                        GradientStopOffset_B = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_B = 0;
                    }
                }
                LinearGradientBrush gradientBrush = new LinearGradientBrush();
                LinearGradientBrush gradientBrushBack = new LinearGradientBrush();
                gradientBrush.StartPoint = new Point(0, 0);
                gradientBrush.EndPoint = new Point(1, 1);
                gradientBrush.GradientStops.Add(new GradientStop((Colors.White), 0));
                // Channels come from ucColorR_Breathing, ucColorG_Breathing and
                // ucColorB_Breathing, so this track reflects that effect's color rather than the
                // static one.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Breathing.getValue()), Convert.ToByte(ucColorG_Breathing.getValue()), Convert.ToByte(ucColorB_Breathing.getValue())), (slider_Saturation_Breathing.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Saturation_Breathing.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                // Needs the breathing saturation slider's template applied with its RectSlider
                // rectangle present, the same precondition as in the static branch.
                rect = (slider_Saturation_Breathing.Template.FindName("RectSlider", slider_Saturation_Breathing) as Rectangle);
                rect.Fill = gradientBrush;
                gradientBrushBack.StartPoint = new Point(0, 0);
                gradientBrushBack.EndPoint = new Point(1, 1);
                // Black again anchors offset 0 of the brightness brush, with the breathing color
                // at the brightness boundary.
                gradientBrushBack.GradientStops.Add(new GradientStop((Colors.Black), 0));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Breathing.getValue()), Convert.ToByte(ucColorG_Breathing.getValue()), Convert.ToByte(ucColorB_Breathing.getValue())), (slider_Brighness_Breathing.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Brighness_Breathing.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Brighness_Breathing.Template.FindName("RectSlider", slider_Brighness_Breathing) as Rectangle);
                rect.Fill = gradientBrushBack;
            }
            // Index 3 handles the wave controls; no branch tests index 2, so selecting it leaves
            // every track's previous fill in place.
            if ((cbEffect.SelectedIndex == 3))
            {
                double GradientStopOffset_S;
                // Worked case: wave saturation 0.64 is in the middle tier and its boundary lands
                // at 0.67, while 0.66 gets no offset and lands at 0.66, so the boundary moves back
                // slightly as the value crosses 0.65.
                if (((slider_Saturation_Wave.Value >= 0) 
                            && (slider_Saturation_Wave.Value < 0.35)))
                {
                    GradientStopOffset_S = 0.07;
                }
                else
                {
                    if (((slider_Saturation_Wave.Value >= 0.35) 
                                && (slider_Saturation_Wave.Value < 0.65)))
                    {
                        GradientStopOffset_S = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_S = 0;
                    }
                }
                double GradientStopOffset_B;
                // The same happens near the first threshold: brightness 0.34 draws at 0.41 but
                // 0.35 draws at 0.38.
                if (((slider_Brighness_Wave.Value >= 0) 
                            && (slider_Brighness_Wave.Value < 0.35)))
                {
                    GradientStopOffset_B = 0.07;
                }
                else
                {
                    if (((slider_Brighness_Wave.Value >= 0.35) 
                                && (slider_Brighness_Wave.Value < 0.65)))
                    {
                        GradientStopOffset_B = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_B = 0;
                    }
                }
                LinearGradientBrush gradientBrush = new LinearGradientBrush();
                LinearGradientBrush gradientBrushBack = new LinearGradientBrush();
                gradientBrush.StartPoint = new Point(0, 0);
                gradientBrush.EndPoint = new Point(1, 1);
                gradientBrush.GradientStops.Add(new GradientStop((Colors.White), 0));
                // Both wave tracks read ucColorR_Wave, ucColorG_Wave and ucColorB_Wave, so the
                // saturation and brightness tracks share one color.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())), (slider_Saturation_Wave.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Saturation_Wave.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                // The wave saturation slider's template must be applied for FindName to return its
                // rectangle.
                rect = (slider_Saturation_Wave.Template.FindName("RectSlider", slider_Saturation_Wave) as Rectangle);
                rect.Fill = gradientBrush;
                gradientBrushBack.StartPoint = new Point(0, 0);
                gradientBrushBack.EndPoint = new Point(1, 1);
                gradientBrushBack.GradientStops.Add(new GradientStop((Colors.Black), 0));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())), (slider_Brighness_Wave.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Brighness_Wave.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Brighness_Wave.Template.FindName("RectSlider", slider_Brighness_Wave) as Rectangle);
                rect.Fill = gradientBrushBack;
            }
            // Index 4 applies the recipe to the reactive sliders and the reactive color controls.
            if ((cbEffect.SelectedIndex == 4))
            {
                double GradientStopOffset_S;
                // A reactive saturation of 0 gets the largest offset, so the color stop sits at
                // 0.07 and a short white-to-color band still shows at the start of the track
                // before the gray edge.
                if (((slider_Saturation_Reactive.Value >= 0) 
                            && (slider_Saturation_Reactive.Value < 0.35)))
                {
                    GradientStopOffset_S = 0.07;
                }
                else
                {
                    if (((slider_Saturation_Reactive.Value >= 0.35) 
                                && (slider_Saturation_Reactive.Value < 0.65)))
                    {
                        GradientStopOffset_S = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_S = 0;
                    }
                }
                double GradientStopOffset_B;
                if (((slider_Brighness_Reactive.Value >= 0) 
                            && (slider_Brighness_Reactive.Value < 0.35)))
                {
                    GradientStopOffset_B = 0.07;
                }
                else
                {
                    if (((slider_Brighness_Reactive.Value >= 0.35) 
                                && (slider_Brighness_Reactive.Value < 0.65)))
                    {
                        GradientStopOffset_B = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_B = 0;
                    }
                }
                LinearGradientBrush gradientBrush = new LinearGradientBrush();
                LinearGradientBrush gradientBrushBack = new LinearGradientBrush();
                gradientBrush.StartPoint = new Point(0, 0);
                gradientBrush.EndPoint = new Point(1, 1);
                gradientBrush.GradientStops.Add(new GradientStop((Colors.White), 0));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Reactive.getValue()), Convert.ToByte(ucColorG_Reactive.getValue()), Convert.ToByte(ucColorB_Reactive.getValue())), (slider_Saturation_Reactive.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Saturation_Reactive.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Saturation_Reactive.Template.FindName("RectSlider", slider_Saturation_Reactive) as Rectangle);
                rect.Fill = gradientBrush;
                gradientBrushBack.StartPoint = new Point(0, 0);
                gradientBrushBack.EndPoint = new Point(1, 1);
                gradientBrushBack.GradientStops.Add(new GradientStop((Colors.Black), 0));
                // The color channels are read again here rather than reusing the values read for
                // the saturation brush, so each color control's getValue runs twice per branch.
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Reactive.getValue()), Convert.ToByte(ucColorG_Reactive.getValue()), Convert.ToByte(ucColorB_Reactive.getValue())), (slider_Brighness_Reactive.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Brighness_Reactive.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                // Same lookup as above, on the reactive brightness slider; a missing RectSlider
                // stops the method here with an exception.
                rect = (slider_Brighness_Reactive.Template.FindName("RectSlider", slider_Brighness_Reactive) as Rectangle);
                rect.Fill = gradientBrushBack;
            }
            // Index 5 drives the ripple sliders with the ucColorR_Ripple, ucColorG_Ripple and
            // ucColorB_Ripple channels.
            if ((cbEffect.SelectedIndex == 5))
            {
                double GradientStopOffset_S;
                // A ripple value of 1 takes the zero-offset tier, so its color stop and hard edge
                // both sit at offset 1 and almost no gray remains on the track.
                if (((slider_Saturation_Ripple.Value >= 0) 
                            && (slider_Saturation_Ripple.Value < 0.35)))
                {
                    GradientStopOffset_S = 0.07;
                }
                else
                {
                    if (((slider_Saturation_Ripple.Value >= 0.35) 
                                && (slider_Saturation_Ripple.Value < 0.65)))
                    {
                        GradientStopOffset_S = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_S = 0;
                    }
                }
                double GradientStopOffset_B;
                // Brightness tiers for the ripple effect are chosen separately from saturation, as
                // in every branch.
                if (((slider_Brighness_Ripple.Value >= 0) 
                            && (slider_Brighness_Ripple.Value < 0.35)))
                {
                    GradientStopOffset_B = 0.07;
                }
                else
                {
                    if (((slider_Brighness_Ripple.Value >= 0.35) 
                                && (slider_Brighness_Ripple.Value < 0.65)))
                    {
                        GradientStopOffset_B = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_B = 0;
                    }
                }
                LinearGradientBrush gradientBrush = new LinearGradientBrush();
                LinearGradientBrush gradientBrushBack = new LinearGradientBrush();
                gradientBrush.StartPoint = new Point(0, 0);
                gradientBrush.EndPoint = new Point(1, 1);
                gradientBrush.GradientStops.Add(new GradientStop((Colors.White), 0));
                // The ripple color stop and the gray stop after it share the offset of value plus
                // tier offset, which keeps the edge sharp.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())), (slider_Saturation_Ripple.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Saturation_Ripple.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Saturation_Ripple.Template.FindName("RectSlider", slider_Saturation_Ripple) as Rectangle);
                rect.Fill = gradientBrush;
                gradientBrushBack.StartPoint = new Point(0, 0);
                gradientBrushBack.EndPoint = new Point(1, 1);
                gradientBrushBack.GradientStops.Add(new GradientStop((Colors.Black), 0));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())), (slider_Brighness_Ripple.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Brighness_Ripple.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Brighness_Ripple.Template.FindName("RectSlider", slider_Brighness_Ripple) as Rectangle);
                rect.Fill = gradientBrushBack;
            }
            // Index 6 covers the starry night controls with the same stops and tier offsets.
            if ((cbEffect.SelectedIndex == 6))
            {
                double GradientStopOffset_S;
                // A starry night saturation of 0.3 is in the first tier and draws its boundary at
                // 0.37.
                if (((slider_Saturation_StarryNight.Value >= 0) 
                            && (slider_Saturation_StarryNight.Value < 0.35)))
                {
                    GradientStopOffset_S = 0.07;
                }
                else
                {
                    if (((slider_Saturation_StarryNight.Value >= 0.35) 
                                && (slider_Saturation_StarryNight.Value < 0.65)))
                    {
                        GradientStopOffset_S = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_S = 0;
                    }
                }
                double GradientStopOffset_B;
                if (((slider_Brighness_StarryNight.Value >= 0) 
                            && (slider_Brighness_StarryNight.Value < 0.35)))
                {
                    GradientStopOffset_B = 0.07;
                }
                else
                {
                    if (((slider_Brighness_StarryNight.Value >= 0.35) 
                                && (slider_Brighness_StarryNight.Value < 0.65)))
                    {
                        GradientStopOffset_B = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_B = 0;
                    }
                }
                LinearGradientBrush gradientBrush = new LinearGradientBrush();
                LinearGradientBrush gradientBrushBack = new LinearGradientBrush();
                gradientBrush.StartPoint = new Point(0, 0);
                gradientBrush.EndPoint = new Point(1, 1);
                gradientBrush.GradientStops.Add(new GradientStop((Colors.White), 0));
                // The starry night color channels fill the boundary stop; each must convert to a
                // byte or the call throws before any fill of this branch is set.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_StarryNight.getValue()), Convert.ToByte(ucColorG_StarryNight.getValue()), Convert.ToByte(ucColorB_StarryNight.getValue())), (slider_Saturation_StarryNight.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Saturation_StarryNight.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Saturation_StarryNight.Template.FindName("RectSlider", slider_Saturation_StarryNight) as Rectangle);
                rect.Fill = gradientBrush;
                gradientBrushBack.StartPoint = new Point(0, 0);
                gradientBrushBack.EndPoint = new Point(1, 1);
                gradientBrushBack.GradientStops.Add(new GradientStop((Colors.Black), 0));
                // The brightness brush again combines black at 0, the starry night color at the
                // boundary and the hard gray edge after it.
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_StarryNight.getValue()), Convert.ToByte(ucColorG_StarryNight.getValue()), Convert.ToByte(ucColorB_StarryNight.getValue())), (slider_Brighness_StarryNight.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Brighness_StarryNight.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Brighness_StarryNight.Template.FindName("RectSlider", slider_Brighness_StarryNight) as Rectangle);
                rect.Fill = gradientBrushBack;
            }
            // Index 7 handles the quicksand sliders and color controls.
            if ((cbEffect.SelectedIndex == 7))
            {
                double GradientStopOffset_S;
                // A quicksand saturation of 0.7 takes the zero-offset tier, so the color boundary
                // is drawn exactly at 0.7.
                if (((slider_Saturation_Quicksand.Value >= 0) 
                            && (slider_Saturation_Quicksand.Value < 0.35)))
                {
                    GradientStopOffset_S = 0.07;
                }
                else
                {
                    if (((slider_Saturation_Quicksand.Value >= 0.35) 
                                && (slider_Saturation_Quicksand.Value < 0.65)))
                    {
                        GradientStopOffset_S = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_S = 0;
                    }
                }
                double GradientStopOffset_B;
                if (((slider_Brighness_Quicksand.Value >= 0) 
                            && (slider_Brighness_Quicksand.Value < 0.35)))
                {
                    GradientStopOffset_B = 0.07;
                }
                else
                {
                    if (((slider_Brighness_Quicksand.Value >= 0.35) 
                                && (slider_Brighness_Quicksand.Value < 0.65)))
                    {
                        GradientStopOffset_B = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_B = 0;
                    }
                }
                LinearGradientBrush gradientBrush = new LinearGradientBrush();
                LinearGradientBrush gradientBrushBack = new LinearGradientBrush();
                gradientBrush.StartPoint = new Point(0, 0);
                gradientBrush.EndPoint = new Point(1, 1);
                gradientBrush.GradientStops.Add(new GradientStop((Colors.White), 0));
                // The quicksand color channels supply the boundary color for the saturation track.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Quicksand.getValue()), Convert.ToByte(ucColorG_Quicksand.getValue()), Convert.ToByte(ucColorB_Quicksand.getValue())), (slider_Saturation_Quicksand.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Saturation_Quicksand.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Saturation_Quicksand.Template.FindName("RectSlider", slider_Saturation_Quicksand) as Rectangle);
                rect.Fill = gradientBrush;
                gradientBrushBack.StartPoint = new Point(0, 0);
                gradientBrushBack.EndPoint = new Point(1, 1);
                gradientBrushBack.GradientStops.Add(new GradientStop((Colors.Black), 0));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Quicksand.getValue()), Convert.ToByte(ucColorG_Quicksand.getValue()), Convert.ToByte(ucColorB_Quicksand.getValue())), (slider_Brighness_Quicksand.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Brighness_Quicksand.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                // After this line rect holds the quicksand brightness rectangle until another
                // branch runs.
                rect = (slider_Brighness_Quicksand.Template.FindName("RectSlider", slider_Brighness_Quicksand) as Rectangle);
                rect.Fill = gradientBrushBack;
            }
            // Index 8 uses the current sliders and the ucColorR_Current, ucColorG_Current and
            // ucColorB_Current controls.
            if ((cbEffect.SelectedIndex == 8))
            {
                double GradientStopOffset_S;
                if (((slider_Saturation_Current.Value >= 0) 
                            && (slider_Saturation_Current.Value < 0.35)))
                {
                    GradientStopOffset_S = 0.07;
                }
                else
                {
                    // The middle test here starts at 0.3, but values from 0.3 up to 0.35 already
                    // took the first branch, so the tiers work out the same as elsewhere: 0.32
                    // gets 0.07 and 0.5 gets 0.03.
                    if (((slider_Saturation_Current.Value >= 0.3) 
                                && (slider_Saturation_Current.Value < 0.65)))
                    {
                        GradientStopOffset_S = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_S = 0;
                    }
                }
                double GradientStopOffset_B;
                if (((slider_Brighness_Current.Value >= 0) 
                            && (slider_Brighness_Current.Value < 0.35)))
                {
                    GradientStopOffset_B = 0.07;
                }
                else
                {
                    // The first branch catches every brightness below 0.35, so this test only
                    // decides between 0.03 for [0.35, 0.65) and 0 for the rest.
                    if (((slider_Brighness_Current.Value >= 0.3) 
                                && (slider_Brighness_Current.Value < 0.65)))
                    {
                        GradientStopOffset_B = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_B = 0;
                    }
                }
                LinearGradientBrush gradientBrush = new LinearGradientBrush();
                LinearGradientBrush gradientBrushBack = new LinearGradientBrush();
                gradientBrush.StartPoint = new Point(0, 0);
                gradientBrush.EndPoint = new Point(1, 1);
                gradientBrush.GradientStops.Add(new GradientStop((Colors.White), 0));
                // The boundary stop uses the current effect's color at the saturation value plus
                // its tier offset.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Current.getValue()), Convert.ToByte(ucColorG_Current.getValue()), Convert.ToByte(ucColorB_Current.getValue())), (slider_Saturation_Current.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Saturation_Current.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                // Needs a RectSlider rectangle in the current saturation slider's applied
                // template.
                rect = (slider_Saturation_Current.Template.FindName("RectSlider", slider_Saturation_Current) as Rectangle);
                rect.Fill = gradientBrush;
                gradientBrushBack.StartPoint = new Point(0, 0);
                gradientBrushBack.EndPoint = new Point(1, 1);
                gradientBrushBack.GradientStops.Add(new GradientStop((Colors.Black), 0));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Current.getValue()), Convert.ToByte(ucColorG_Current.getValue()), Convert.ToByte(ucColorB_Current.getValue())), (slider_Brighness_Current.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Brighness_Current.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Brighness_Current.Template.FindName("RectSlider", slider_Brighness_Current) as Rectangle);
                rect.Fill = gradientBrushBack;
            }
            // Index 9, the highest handled, drives the rain drop sliders; indices above 9 fall
            // through every test and change nothing.
            if ((cbEffect.SelectedIndex == 9))
            {
                double GradientStopOffset_S;
                // A rain drop saturation of 0.6 is in the middle tier and draws at 0.63.
                if (((slider_Saturation_RainDrop.Value >= 0) 
                            && (slider_Saturation_RainDrop.Value < 0.35)))
                {
                    GradientStopOffset_S = 0.07;
                }
                else
                {
                    if (((slider_Saturation_RainDrop.Value >= 0.35) 
                                && (slider_Saturation_RainDrop.Value < 0.65)))
                    {
                        GradientStopOffset_S = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_S = 0;
                    }
                }
                double GradientStopOffset_B;
                if (((slider_Brighness_RainDrop.Value >= 0) 
                            && (slider_Brighness_RainDrop.Value < 0.35)))
                {
                    GradientStopOffset_B = 0.07;
                }
                else
                {
                    if (((slider_Brighness_RainDrop.Value >= 0.35) 
                                && (slider_Brighness_RainDrop.Value < 0.65)))
                    {
                        GradientStopOffset_B = 0.03;
                    }
                    else
                    {
                        GradientStopOffset_B = 0;
                    }
                }
                LinearGradientBrush gradientBrush = new LinearGradientBrush();
                LinearGradientBrush gradientBrushBack = new LinearGradientBrush();
                gradientBrush.StartPoint = new Point(0, 0);
                gradientBrush.EndPoint = new Point(1, 1);
                gradientBrush.GradientStops.Add(new GradientStop((Colors.White), 0));
                // The rain drop color channels set the saturation boundary color.
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_RainDrop.getValue()), Convert.ToByte(ucColorG_RainDrop.getValue()), Convert.ToByte(ucColorB_RainDrop.getValue())), (slider_Saturation_RainDrop.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Saturation_RainDrop.Value + GradientStopOffset_S)));
                gradientBrush.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                rect = (slider_Saturation_RainDrop.Template.FindName("RectSlider", slider_Saturation_RainDrop) as Rectangle);
                rect.Fill = gradientBrush;
                gradientBrushBack.StartPoint = new Point(0, 0);
                gradientBrushBack.EndPoint = new Point(1, 1);
                gradientBrushBack.GradientStops.Add(new GradientStop((Colors.Black), 0));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_RainDrop.getValue()), Convert.ToByte(ucColorG_RainDrop.getValue()), Convert.ToByte(ucColorB_RainDrop.getValue())), (slider_Brighness_RainDrop.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), (slider_Brighness_RainDrop.Value + GradientStopOffset_B)));
                gradientBrushBack.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));
                // This is the last assignment to rect in the method, so after a rain drop update
                // the field holds that brightness slider's rectangle.
                rect = (slider_Brighness_RainDrop.Template.FindName("RectSlider", slider_Brighness_RainDrop) as Rectangle);
                rect.Fill = gradientBrushBack;
            }
        }
    }
}
