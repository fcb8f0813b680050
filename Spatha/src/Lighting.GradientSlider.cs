/*
 * Paints the saturation and brightness slider tracks of the lighting tab with gradients that
 * preview the currently chosen colour. GradientSlider reads cbEffect to pick one of three slider
 * pairs: the plain sliders, the _Breathing sliders or the _Reactive sliders. For each slider it
 * derives an offset nudge from the slider's value, builds a diagonal LinearGradientBrush that
 * fades into the colour and then cuts to flat dark grey, and assigns it to the Rectangle named
 * RectSlider inside that slider's template. It shares the rect_temp field and the last-colour
 * fields with the rest of the Lighting control. It must only run after the slider templates have
 * been applied.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Security.Cryptography;
using System.Timers;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using Spatha;

namespace Spatha
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl
    {

        //********************************************************
        //LIGHTING TAB
        //********************************************************
        //Create Gradient for Value and Saturation slider
        public void GradientSlider()
        {
            // Only effect indices 0, 1 and 4 get gradients. Any other selection, including -1 when
            // nothing is chosen, leaves the sliders' existing fills as they are. The three blocks
            // are separate ifs with the same structure and differ only in which sliders and colour
            // fields they read.
            if (cbEffect.SelectedIndex == 0)
            {
                //Calculate correct gradient place, dependent on mode
                double m_dGradientfix_S;
                double m_dGradientfix_B;

                // The nudge shrinks as the slider rises: below 0.35 it is 0.07, from 0.35 up to
                // 0.65 it is 0.03, and from 0.65 upward it is zero. A negative value also falls
                // through to zero. For example, a value of 0.2 puts the colour edge at 0.27, 0.5
                // puts it at 0.53, and 0.8 leaves it at 0.8.
                if ((slider_S.Value >= 0) && (slider_S.Value < 0.35))
                    m_dGradientfix_S = 0.07;
                else
                    if ((slider_S.Value >= 0.35) && (slider_S.Value < 0.65))
                        m_dGradientfix_S = 0.03;
                    else
                        m_dGradientfix_S = 0.00;

                // The brightness nudge uses the same bands but is computed separately, so the two
                // sliders can land in different bands.
                if ((slider_B.Value >= 0) && (slider_B.Value < 0.35))
                    m_dGradientfix_B = 0.07;
                else
                    if ((slider_B.Value >= 0.35) && (slider_B.Value < 0.65))
                        m_dGradientfix_B = 0.03;
                    else
                        m_dGradientfix_B = 0.00;

                //Create gradient for Saturation Slider
                LinearGradientBrush brush_s = new LinearGradientBrush();
                // New brushes are built on every call, so each call replaces the previous Fill
                // rather than editing it.
                LinearGradientBrush brush_v = new LinearGradientBrush();

                //  Create a diagonal gradient with three colors.
                brush_s.StartPoint = new System.Windows.Point(0, 0);
                // With the default relative-to-bounding-box mapping, (0,0) to (1,1) runs the
                // gradient corner to corner across the rectangle, so every offset below is a
                // fraction of that diagonal.
                brush_s.EndPoint = new System.Windows.Point(1, 1);
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Colors.White, 0));
                // The colour stop sits at the slider value plus the nudge. A numeric colour
                // component outside 0 to 255 makes Convert.ToByte throw OverflowException before
                // this brush is assigned.
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((System.Convert.ToByte(LastStaticColor_R)),
                                                                                               (System.Convert.ToByte(LastStaticColor_G)),
                                                                                               (System.Convert.ToByte(LastStaticColor_B)))
                                                                                               , slider_S.Value + m_dGradientfix_S));
                // The grey stop repeats the colour stop's offset, so the fade ends in a hard edge
                // instead of blending into grey.
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_S.Value + m_dGradientfix_S));
                // This stop pins grey at offset 1, keeping the rest of the rectangle a flat grey.
                // With the slider at 1, the colour stop and both grey stops share offset 1, so the
                // track shows the whole white-to-colour fade and no grey. With the slider at 0,
                // the edge lands at 0.07 and almost the whole track is grey.
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                // FindName searches the slider's applied template with the slider as templated
                // parent. If the template is not applied yet, has no element named RectSlider, or
                // that element is not a Rectangle, rect_temp becomes null and the next line throws
                // NullReferenceException. rect_temp is a shared field, so after the call it holds
                // the last rectangle painted.
                rect_temp = slider_S.Template.FindName("RectSlider", slider_S) as System.Windows.Shapes.Rectangle;
                rect_temp.Fill = brush_s;

                //Same for value
                brush_v.StartPoint = new System.Windows.Point(0, 0);
                brush_v.EndPoint = new System.Windows.Point(1, 1);
                // The brightness gradient starts from black instead of white, so it runs from
                // black through the chosen colour to the same hard grey edge.
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Colors.Black, 0));

                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((System.Convert.ToByte(LastStaticColor_R)),
                                                                                               (System.Convert.ToByte(LastStaticColor_G)),
                                                                                               (System.Convert.ToByte(LastStaticColor_B)))
                                                                                               , slider_B.Value + m_dGradientfix_B));
                // For example, with slider_B at 0.4 the nudge is 0.03, so black fades into the
                // colour up to 0.43 and then switches straight to grey.
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_B.Value + m_dGradientfix_B));
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                rect_temp = slider_B.Template.FindName("RectSlider", slider_B) as System.Windows.Shapes.Rectangle;
                // The static saturation rectangle was filled first, so an exception here leaves
                // only the brightness track showing its old gradient.
                rect_temp.Fill = brush_v;
               
            }
            // The breathing block repeats the same steps, but paints the _Breathing slider pair
            // and takes its colour from the m_iLastBreathingColor fields.
            if (cbEffect.SelectedIndex == 1)
            {
                //Calculate correct gradient place, dependent on mode
                double m_dGradientfix_S;
                double m_dGradientfix_B;

                // The nudge bands match the static block: 0.07 below 0.35, 0.03 below 0.65,
                // otherwise zero.
                if ((slider_S_Breathing.Value >= 0) && (slider_S_Breathing.Value < 0.35))
                    m_dGradientfix_S = 0.07;
                else
                    if ((slider_S_Breathing.Value >= 0.35) && (slider_S_Breathing.Value < 0.65))
                        m_dGradientfix_S = 0.03;
                    else
                        m_dGradientfix_S = 0.00;

                if ((slider_B_Breathing.Value >= 0) && (slider_B_Breathing.Value < 0.35))
                    m_dGradientfix_B = 0.07;
                else
                    if ((slider_B_Breathing.Value >= 0.35) && (slider_B_Breathing.Value < 0.65))
                        m_dGradientfix_B = 0.03;
                    else
                        m_dGradientfix_B = 0.00;

                //Create gradient for Saturation Slider
                LinearGradientBrush brush_s = new LinearGradientBrush();
                LinearGradientBrush brush_v = new LinearGradientBrush();

                //  Create a diagonal gradient with three colors.
                brush_s.StartPoint = new System.Windows.Point(0, 0);
                brush_s.EndPoint = new System.Windows.Point(1, 1);
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Colors.White, 0));
                // Both breathing brushes read the same three colour fields, which must each hold a
                // numeric value within 0 to 255 for Convert.ToByte to succeed.
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((System.Convert.ToByte(m_iLastBreathingColorR)),
                                                                                               (System.Convert.ToByte(m_iLastBreathingColorG)),
                                                                                               (System.Convert.ToByte(m_iLastBreathingColorB)))
                                                                                               , slider_S_Breathing.Value + m_dGradientfix_S));
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_S_Breathing.Value + m_dGradientfix_S));
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                // The same template lookup applies here: the breathing slider's template must
                // already contain a Rectangle named RectSlider.
                rect_temp = slider_S_Breathing.Template.FindName("RectSlider", slider_S_Breathing) as System.Windows.Shapes.Rectangle;
                rect_temp.Fill = brush_s;

                //Same for value
                brush_v.StartPoint = new System.Windows.Point(0, 0);
                brush_v.EndPoint = new System.Windows.Point(1, 1);
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Colors.Black, 0));

                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((System.Convert.ToByte(m_iLastBreathingColorR)),
                                                                                               (System.Convert.ToByte(m_iLastBreathingColorG)),
                                                                                               (System.Convert.ToByte(m_iLastBreathingColorB)))
                                                                                               , slider_B_Breathing.Value + m_dGradientfix_B));
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_B_Breathing.Value + m_dGradientfix_B));
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                rect_temp = slider_B_Breathing.Template.FindName("RectSlider", slider_B_Breathing) as System.Windows.Shapes.Rectangle;
                rect_temp.Fill = brush_v;
             
            }
            // Index 4 paints the _Reactive slider pair with the same banding, stop layout and
            // template lookup as the other two blocks.
            if (cbEffect.SelectedIndex == 4)
            {
                //Calculate correct gradient place, dependent on mode
                double m_dGradientfix_S;
                double m_dGradientfix_B;

                if ((slider_S_Reactive.Value >= 0) && (slider_S_Reactive.Value < 0.35))
                    m_dGradientfix_S = 0.07;
                else
                    if ((slider_S_Reactive.Value >= 0.35) && (slider_S_Reactive.Value < 0.65))
                        m_dGradientfix_S = 0.03;
                    else
                        m_dGradientfix_S = 0.00;

                if ((slider_B_Reactive.Value >= 0) && (slider_B_Reactive.Value < 0.35))
                    m_dGradientfix_B = 0.07;
                else
                    if ((slider_B_Reactive.Value >= 0.35) && (slider_B_Reactive.Value < 0.65))
                        m_dGradientfix_B = 0.03;
                    else
                        m_dGradientfix_B = 0.00;

                //Create gradient for Saturation Slider
                LinearGradientBrush brush_s = new LinearGradientBrush();
                LinearGradientBrush brush_v = new LinearGradientBrush();

                //  Create a diagonal gradient with three colors.
                brush_s.StartPoint = new System.Windows.Point(0, 0);
                brush_s.EndPoint = new System.Windows.Point(1, 1);
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Colors.White, 0));
                // The saturation colour stop reads the LastReactiveColor fields and is placed at
                // the reactive saturation value plus its nudge.
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((System.Convert.ToByte(LastReactiveColor_R)),
                                                                                               (System.Convert.ToByte(LastReactiveColor_G)),
                                                                                               (System.Convert.ToByte(LastReactiveColor_B)))
                                                                                               , slider_S_Reactive.Value + m_dGradientfix_S));
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_S_Reactive.Value + m_dGradientfix_S));
                brush_s.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                rect_temp = slider_S_Reactive.Template.FindName("RectSlider", slider_S_Reactive) as System.Windows.Shapes.Rectangle;
                rect_temp.Fill = brush_s;

                //Same for value
                brush_v.StartPoint = new System.Windows.Point(0, 0);
                brush_v.EndPoint = new System.Windows.Point(1, 1);
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Colors.Black, 0));

                // The brightness colour stop reads the m_iLastReactiveColor fields and is placed
                // at the reactive brightness value plus its nudge.
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((System.Convert.ToByte(m_iLastReactiveColorR)),
                                                                                               (System.Convert.ToByte(m_iLastReactiveColorG)),
                                                                                               (System.Convert.ToByte(m_iLastReactiveColorB)))
                                                                                               , slider_B_Reactive.Value + m_dGradientfix_B));
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_B_Reactive.Value + m_dGradientfix_B));
                brush_v.GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                // The reactive saturation track has already been repainted at this point, so a
                // missing RectSlider here leaves the pair half updated. The method returns
                // nothing; its only effect is the changed Fill of the two rectangles in the
                // selected pair.
                rect_temp = slider_B_Reactive.Template.FindName("RectSlider", slider_B_Reactive) as System.Windows.Shapes.Rectangle;
                rect_temp.Fill = brush_v;

            }

        }
    }
}
