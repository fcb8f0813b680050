/*
 * Repaints the tracks of a pair of sliders so each shows a gradient up to its current value and
 * flat dark gray after it. GradientSlider reads LvEffect.SelectedIndex and, for 0, 1, 3, 5 or 6,
 * picks the matching saturation and brightness sliders and the matching three ucColor controls for
 * red, green and blue. For each slider it computes a small offset from the value, builds a
 * four-stop diagonal LinearGradientBrush, finds the Rectangle named RectSlider inside that
 * slider's template and sets its Fill. The rect field is shared by every lookup and keeps the last
 * rectangle painted.
 */
namespace P703
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Shapes;

    public partial class Lighting : UserControl, IComponentConnector
    {
        /// <summary>
        /// Takes no arguments and works only from the current control state, so the tracks match
        /// the sliders and colors only as of the last call. Any other SelectedIndex, including -1
        /// when nothing is selected, leaves every track as it was.
        /// </summary>
        public void GradientSlider()
        {
            // The five if blocks test distinct indices and are not chained with else, but
            // SelectedIndex holds a single value, so at most one of them runs per call.
            if (LvEffect.SelectedIndex == 0)
            {
                // Pushes the colored edge slightly past the slider value, more at the low end: a
                // value of 0.2 puts the edge at 0.27, 0.5 puts it at 0.53, and 0.8 leaves it at
                // 0.8.
                double offset_S;
                // The bands are half-open, so exactly 0.35 falls in the middle band and exactly
                // 0.65 in the last one; a negative value matches neither test and also gets offset
                // 0.
                if (slider_S.Value >= 0 && slider_S.Value < 0.35)
                {
                    offset_S = 0.07;
                }
                else if (slider_S.Value >= 0.35 && slider_S.Value < 0.65)
                {
                    offset_S = 0.03;
                }
                else
                {
                    offset_S = 0;
                }

                // Banded separately from slider_S, so the two tracks can get different offsets in
                // the same call.
                double offset_B;
                if (slider_B.Value >= 0 && slider_B.Value < 0.35)
                {
                    offset_B = 0.07;
                }
                else if (slider_B.Value >= 0.35 && slider_B.Value < 0.65)
                {
                    offset_B = 0.03;
                }
                else
                {
                    offset_B = 0;
                }

                // New brushes are built on every call, so no stops from an earlier call carry
                // over.
                LinearGradientBrush gradientBrush_S = new LinearGradientBrush();
                LinearGradientBrush gradientBrush_B = new LinearGradientBrush();
                // Start (0,0) and end (1,1) run the gradient along the diagonal of the rectangle's
                // bounds in relative units, so the edge keeps its proportional place whatever size
                // the track is.
                gradientBrush_S.StartPoint = new Point(0, 0);
                gradientBrush_S.EndPoint = new Point(1, 1);

                // Stop layout: white at 0 fades to the chosen color at value plus offset, then
                // gray (60,60,60) runs from that same offset to 1. Because the color stop and the
                // first gray stop share one offset, the track switches sharply from color to gray
                // instead of blending.
                gradientBrush_S.GradientStops.Add(new GradientStop(Colors.White, 0));
                // Each channel is read from its control and converted here; Convert.ToByte throws
                // rather than clamps when a value lies outside 0 to 255.
                gradientBrush_S.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Static.getValue()), Convert.ToByte(ucColorG_Static.getValue()),
                    Convert.ToByte(ucColorB_Static.getValue())), slider_S.Value + offset_S + 0));
                gradientBrush_S.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_S.Value + offset_S));
                // The closing gray stop keeps everything after the edge solid gray out to the far
                // end of the track.
                gradientBrush_S.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                // FindName searches the slider's applied template, so the template must already be
                // applied and must hold a Rectangle named RectSlider; otherwise the as cast gives
                // null and the Fill assignment below throws.
                rect = (slider_S.Template.FindName("RectSlider", slider_S) as Rectangle);
                // The rect field is overwritten again further down; after the call it refers to
                // whichever rectangle was filled last.
                rect.Fill = gradientBrush_S;


                gradientBrush_B.StartPoint = new Point(0, 0);
                gradientBrush_B.EndPoint = new Point(1, 1);

                // The brightness track starts from black instead of white; apart from that its
                // stops follow the same layout as the saturation brush.
                gradientBrush_B.GradientStops.Add(new GradientStop(Colors.Black, 0));
                gradientBrush_B.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Static.getValue()), Convert.ToByte(ucColorG_Static.getValue()),
                    Convert.ToByte(ucColorB_Static.getValue())), slider_B.Value + offset_B + 0));
                gradientBrush_B.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_B.Value + offset_B));
                gradientBrush_B.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                // The same lookup against slider_B's own template; it reuses the rect field, so
                // the field no longer refers to slider_S's rectangle.
                rect = (slider_B.Template.FindName("RectSlider", slider_B) as Rectangle);
                rect.Fill = gradientBrush_B;
            }


            // Index 1 pairs the _Breathing sliders with the _Breathing color controls; the bands,
            // the offsets and the stop layout are the same as for index 0.
            if(LvEffect.SelectedIndex == 1)
            {
                double offset_Saturation;
                // Worked case: a value of 0.34 gets 0.07 and puts the edge at 0.41, while 0.35
                // gets 0.03 and puts it at 0.38, so the edge steps back slightly as the value
                // crosses the band border.
                if (slider_Saturation_Breathing.Value >= 0 && slider_Saturation_Breathing.Value < 0.35)
                {
                    offset_Saturation = 0.07;
                }
                else if (slider_Saturation_Breathing.Value >= 0.35 && slider_Saturation_Breathing.Value < 0.65)
                {
                    offset_Saturation = 0.03;
                }
                else
                {
                    offset_Saturation = 0;
                }

                // Banded the same way from slider_Brighness_Breathing's own value.
                double offset_Brighness;
                if (slider_Brighness_Breathing.Value >= 0 && slider_Brighness_Breathing.Value < 0.35)
                {
                    offset_Brighness = 0.07;
                }
                else if (slider_Brighness_Breathing.Value >= 0.35 && slider_Brighness_Breathing.Value < 0.65)
                {
                    offset_Brighness = 0.03;
                }
                else
                {
                    offset_Brighness = 0;
                }

                LinearGradientBrush gradientBrush_Saturation = new LinearGradientBrush();
                LinearGradientBrush gradientBrush_Brighness = new LinearGradientBrush();
                gradientBrush_Saturation.StartPoint = new Point(0, 0);
                gradientBrush_Saturation.EndPoint = new Point(1, 1);

                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Colors.White, 0));
                // The color comes from the _Breathing channel controls, so changing them recolors
                // only this pair's tracks, and only on the next call.
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Breathing.getValue()), Convert.ToByte(ucColorG_Breathing.getValue()),
                    Convert.ToByte(ucColorB_Breathing.getValue())), slider_Saturation_Breathing.Value + offset_Saturation + 0));
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Breathing.Value + offset_Saturation));
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                rect = (slider_Saturation_Breathing.Template.FindName("RectSlider", slider_Saturation_Breathing) as Rectangle);
                rect.Fill = gradientBrush_Saturation;


                gradientBrush_Brighness.StartPoint = new Point(0, 0);
                gradientBrush_Brighness.EndPoint = new Point(1, 1);

                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Colors.Black, 0));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Breathing.getValue()), Convert.ToByte(ucColorG_Breathing.getValue()),
                    Convert.ToByte(ucColorB_Breathing.getValue())), slider_Brighness_Breathing.Value + offset_Brighness + 0));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Breathing.Value + offset_Brighness));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                // Looks up the RectSlider inside slider_Brighness_Breathing's template, not the
                // saturation slider's, so each track gets its own brush.
                rect = (slider_Brighness_Breathing.Template.FindName("RectSlider", slider_Brighness_Breathing) as Rectangle);
                rect.Fill = gradientBrush_Brighness;
            }

            // Index 5 comes before 3 in source order, which has no effect since only one branch
            // can match; it pairs the _Comet sliders with the _Comet color controls.
            if(LvEffect.SelectedIndex == 5)
            {
                double offset_Saturation;
                if (slider_Saturation_Comet.Value >= 0 && slider_Saturation_Comet.Value < 0.35)
                {
                    offset_Saturation = 0.07;
                }
                else if (slider_Saturation_Comet.Value >= 0.35 && slider_Saturation_Comet.Value < 0.65)
                {
                    offset_Saturation = 0.03;
                }
                else
                {
                    offset_Saturation = 0;
                }

                // A brightness value of 0.6 lies in the band from 0.35 up to 0.65, so the edge
                // sits at 0.63.
                double offset_Brighness;
                if (slider_Brighness_Comet.Value >= 0 && slider_Brighness_Comet.Value < 0.35)
                {
                    offset_Brighness = 0.07;
                }
                else if (slider_Brighness_Comet.Value >= 0.35 && slider_Brighness_Comet.Value < 0.65)
                {
                    offset_Brighness = 0.03;
                }
                else
                {
                    offset_Brighness = 0;
                }

                LinearGradientBrush gradientBrush_Saturation = new LinearGradientBrush();
                LinearGradientBrush gradientBrush_Brighness = new LinearGradientBrush();
                gradientBrush_Saturation.StartPoint = new Point(0, 0);
                gradientBrush_Saturation.EndPoint = new Point(1, 1);

                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Colors.White, 0));
                // As in every branch, the color stop and the gray stop after it use the same
                // offset expression; both must change together or the sharp edge turns into a
                // blend.
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Comet.getValue()), Convert.ToByte(ucColorG_Comet.getValue()),
                    Convert.ToByte(ucColorB_Comet.getValue())), slider_Saturation_Comet.Value + offset_Saturation + 0));
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Comet.Value + offset_Saturation));
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                // Each slider has its own template instance, so FindName must be given that same
                // slider as the templated parent to reach its RectSlider.
                rect = (slider_Saturation_Comet.Template.FindName("RectSlider", slider_Saturation_Comet) as Rectangle);
                rect.Fill = gradientBrush_Saturation;


                gradientBrush_Brighness.StartPoint = new Point(0, 0);
                gradientBrush_Brighness.EndPoint = new Point(1, 1);

                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Colors.Black, 0));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Comet.getValue()), Convert.ToByte(ucColorG_Comet.getValue()),
                    Convert.ToByte(ucColorB_Comet.getValue())), slider_Brighness_Comet.Value + offset_Brighness + 0));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Comet.Value + offset_Brighness));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                rect = (slider_Brighness_Comet.Template.FindName("RectSlider", slider_Brighness_Comet) as Rectangle);
                rect.Fill = gradientBrush_Brighness;
            }

            // Index 3 pairs the _Reactive sliders with the _Reactive color controls.
            if(LvEffect.SelectedIndex == 3)
            {
                double offset_Saturation;
                if (slider_Saturation_Reactive.Value >= 0 && slider_Saturation_Reactive.Value < 0.35)
                {
                    offset_Saturation = 0.07;
                }
                else if (slider_Saturation_Reactive.Value >= 0.35 && slider_Saturation_Reactive.Value < 0.65)
                {
                    offset_Saturation = 0.03;
                }
                else
                {
                    offset_Saturation = 0;
                }

                // A value of exactly 0.65 fails the middle test and takes offset 0, so the edge
                // stays at 0.65.
                double offset_Brighness;
                if (slider_Brighness_Reactive.Value >= 0 && slider_Brighness_Reactive.Value < 0.35)
                {
                    offset_Brighness = 0.07;
                }
                else if (slider_Brighness_Reactive.Value >= 0.35 && slider_Brighness_Reactive.Value < 0.65)
                {
                    offset_Brighness = 0.03;
                }
                else
                {
                    offset_Brighness = 0;
                }

                LinearGradientBrush gradientBrush_Saturation = new LinearGradientBrush();
                LinearGradientBrush gradientBrush_Brighness = new LinearGradientBrush();
                gradientBrush_Saturation.StartPoint = new Point(0, 0);
                gradientBrush_Saturation.EndPoint = new Point(1, 1);

                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Colors.White, 0));
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Reactive.getValue()), Convert.ToByte(ucColorG_Reactive.getValue()),
                    Convert.ToByte(ucColorB_Reactive.getValue())), slider_Saturation_Reactive.Value + offset_Saturation + 0));
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Reactive.Value + offset_Saturation));
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                rect = (slider_Saturation_Reactive.Template.FindName("RectSlider", slider_Saturation_Reactive) as Rectangle);
                rect.Fill = gradientBrush_Saturation;


                gradientBrush_Brighness.StartPoint = new Point(0, 0);
                gradientBrush_Brighness.EndPoint = new Point(1, 1);

                // The only difference from the saturation brush is the start color, black here
                // instead of white.
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Colors.Black, 0));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Reactive.getValue()), Convert.ToByte(ucColorG_Reactive.getValue()),
                    Convert.ToByte(ucColorB_Reactive.getValue())), slider_Brighness_Reactive.Value + offset_Brighness + 0));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Reactive.Value + offset_Brighness));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                rect = (slider_Brighness_Reactive.Template.FindName("RectSlider", slider_Brighness_Reactive) as Rectangle);
                rect.Fill = gradientBrush_Brighness;
            }

            // Index 6 pairs the _Battery_Mode sliders with the _Battery_Mode color controls;
            // indices 2 and 4 have no branch and leave the tracks untouched.
            if(LvEffect.SelectedIndex == 6)
            {
                double offset_Saturation;
                if (slider_Saturation_Battery_Mode.Value >= 0 && slider_Saturation_Battery_Mode.Value < 0.35)
                {
                    offset_Saturation = 0.07;
                }
                else if (slider_Saturation_Battery_Mode.Value >= 0.35 && slider_Saturation_Battery_Mode.Value < 0.65)
                {
                    offset_Saturation = 0.03;
                }
                else
                {
                    offset_Saturation = 0;
                }

                // A value of 1.0 lands in the last band, so the color stop and both gray stops all
                // sit at 1 and the track shows the fade over its whole length with no gray part.
                double offset_Brighness;
                if (slider_Brighness_Battery_Mode.Value >= 0 && slider_Brighness_Battery_Mode.Value < 0.35)
                {
                    offset_Brighness = 0.07;
                }
                else if (slider_Brighness_Battery_Mode.Value >= 0.35 && slider_Brighness_Battery_Mode.Value < 0.65)
                {
                    offset_Brighness = 0.03;
                }
                else
                {
                    offset_Brighness = 0;
                }

                LinearGradientBrush gradientBrush_Saturation = new LinearGradientBrush();
                LinearGradientBrush gradientBrush_Brighness = new LinearGradientBrush();
                gradientBrush_Saturation.StartPoint = new Point(0, 0);
                gradientBrush_Saturation.EndPoint = new Point(1, 1);

                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Colors.White, 0));
                // Both brushes in this branch use the same color, but the three channel controls
                // are read again for each brush.
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Battery_Mode.getValue()), Convert.ToByte(ucColorG_Battery_Mode.getValue()),
                    Convert.ToByte(ucColorB_Battery_Mode.getValue())), slider_Saturation_Battery_Mode.Value + offset_Saturation + 0));
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Battery_Mode.Value + offset_Saturation));
                gradientBrush_Saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                rect = (slider_Saturation_Battery_Mode.Template.FindName("RectSlider", slider_Saturation_Battery_Mode) as Rectangle);
                rect.Fill = gradientBrush_Saturation;


                gradientBrush_Brighness.StartPoint = new Point(0, 0);
                gradientBrush_Brighness.EndPoint = new Point(1, 1);

                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Colors.Black, 0));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Battery_Mode.getValue()), Convert.ToByte(ucColorG_Battery_Mode.getValue()),
                    Convert.ToByte(ucColorB_Battery_Mode.getValue())), slider_Brighness_Battery_Mode.Value + offset_Brighness + 0));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Battery_Mode.Value + offset_Brighness));
                gradientBrush_Brighness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1));

                // When index 6 is selected, rect refers to this brightness rectangle once the call
                // returns.
                rect = (slider_Brighness_Battery_Mode.Template.FindName("RectSlider", slider_Brighness_Battery_Mode) as Rectangle);
                rect.Fill = gradientBrush_Brighness;
            }
        }
    }
}
