/*
 * Repaints the track rectangles of the saturation and brightness sliders so that each shows a
 * gradient toward the colour picked for the effect selected in the effect list. The single method
 * compares the selected item's text with translated effect names. For each name it finds, it reads
 * that effect's two sliders and its red, green and blue pickers. Each track gets a white-to-colour
 * or black-to-colour ramp that ends at the slider value plus a small banded shift, then flat dark
 * grey. Tracks are reached through a template part named RectSlider, held in the shared rect
 * field, and any failure is only logged to debug output.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace StrixKB
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
	public partial class Customize_Effect : UserControl
    {
		/// <summary>
		/// Builds two fresh brushes for each matching effect and assigns them straight to the track
		/// rectangles. It returns nothing and leaves no state except the tracks' Fill and the rect
		/// field. Each call replaces the brushes from the previous call. The colours and offsets
		/// come from the pickers and sliders at call time, so the tracks only change when this runs
		/// again.
		/// </summary>
		public void GradientSlider()
        {
            // One try covers every effect block. An exception in one block skips all the blocks
            // after it, while fills already assigned earlier in this call stay in place.
            try
            {
                // The test is a substring match of the selected item's text against the name
                // translated for the current language code, so a null SelectedValue throws before
                // anything is painted. The blocks are separate ifs, not else-ifs: every name
                // contained in the text runs its block, in the order written. If no name is
                // contained, the tracks keep whatever fill they had.
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                {                    
                    // Extra offset added to the saturation value, so the coloured part of the
                    // track reaches a little past the value; the shift shrinks as the value grows.
                    double shift_value_saturation;
                    // Three bands: below 0.35 adds 0.07, from 0.35 up to but not including 0.65
                    // adds 0.03, and anything else adds nothing. For example, 0.2 puts the edge at
                    // 0.27 and 0.5 puts it at 0.53.
                    if (slider_S.Value >= 0 && slider_S.Value < 0.35)
                    {
                        shift_value_saturation = 0.07;
                    }
                    else if (slider_S.Value >= 0.35 && slider_S.Value < 0.65)
                    {
                        shift_value_saturation = 0.03;
                    }
                    else
                    {
                        // Reached for values of 0.65 and above, and also for any negative value,
                        // since a negative fails the >= 0 test in both branches; the edge then
                        // sits exactly at the value.
                        shift_value_saturation = 0.0;
                    }

                    // The brightness shift depends only on the brightness slider, with the same
                    // bands, so the two tracks can get different shifts in one call.
                    double shift_value_brightness;
                    if (slider_B.Value >= 0 && slider_B.Value < 0.35)
                    {
                        shift_value_brightness = 0.07;
                    }
                    else if (slider_B.Value >= 0.35 && slider_B.Value < 0.65)
                    {
                        shift_value_brightness = 0.03;
                    }
                    else
                    {
                        shift_value_brightness = 0.0;
                    }

                    // New brush objects on every call, so the two tracks never share a brush
                    // instance.
                    LinearGradientBrush gb_saturation = new LinearGradientBrush();
                    LinearGradientBrush gb_brightness = new LinearGradientBrush();

                    // Start and end are in the brush's default relative units, so the ramp runs
                    // corner to corner across the track rectangle's bounds and, on a long thin
                    // track, changes mainly from left to right.
                    gb_saturation.StartPoint = new Point(0, 0);
                    gb_saturation.EndPoint = new Point(1, 1);
                    // The saturation ramp begins at white and blends into the effect colour by the
                    // next stop.
                    gb_saturation.GradientStops.Add(new GradientStop(Colors.White, 0.0));
                    // The effect colour is built from the three Static pickers. If any getValue
                    // result cannot become a byte, Convert.ToByte throws and the catch ends the
                    // method. The stop's offset is the slider value plus the shift, for example
                    // 0.4 + 0.03 = 0.43.
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Static.getValue()), Convert.ToByte(ucColorG_Static.getValue()), Convert.ToByte(ucColorB_Static.getValue())), slider_S.Value + shift_value_saturation));
                    // A second stop at the same offset makes a hard edge: the effect colour and
                    // the grey never blend, so the track splits sharply at that point.
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_S.Value + shift_value_saturation));
                    // Grey runs from the split to the end of the track; when the edge is at 1.0,
                    // no grey is visible.
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    // Finds the rectangle named RectSlider inside this slider's control template.
                    // The as cast gives null if the part is missing or not a Rectangle, and the
                    // Fill assignment below then throws into the catch. Every lookup overwrites
                    // the shared rect field, so after the call it holds the last track painted.
                    this.rect = this.slider_S.Template.FindName("RectSlider", this.slider_S) as Rectangle;
                    this.rect.Fill = gb_saturation;

                    // Same geometry as the saturation brush, so both tracks line up stop for stop.
                    gb_brightness.StartPoint = new Point(0, 0);
                    gb_brightness.EndPoint = new Point(1, 1);
                    // The brightness ramp starts from black instead of white; the other three
                    // stops mirror the saturation brush.
                    gb_brightness.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
                    // Uses the same effect colour as the saturation track, but the offset follows
                    // the brightness slider. For example, a value of 0.7 gets no shift and puts
                    // the edge at 0.7.
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Static.getValue()), Convert.ToByte(ucColorG_Static.getValue()), Convert.ToByte(ucColorB_Static.getValue())), slider_B.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_B.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    // The brightness slider is searched on its own, because each slider has its
                    // own template instance with its own RectSlider.
                    this.rect = this.slider_B.Template.FindName("RectSlider", this.slider_B) as Rectangle;
                    this.rect.Fill = gb_brightness;
                }
                // Breathing repeats the Static steps with the Breathing sliders and colour
                // pickers; it shares nothing with the Static block except the rect field.
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                {                    
                    double shift_value_saturation;
                    // At exactly 0.35 the first test fails and the second passes, so the shift is
                    // 0.03 and the edge lands at 0.38.
                    if (slider_Saturation_Breathing.Value >= 0 && slider_Saturation_Breathing.Value < 0.35)
                    {
                        shift_value_saturation = 0.07;
                    }
                    else if (slider_Saturation_Breathing.Value >= 0.35 && slider_Saturation_Breathing.Value < 0.65)
                    {
                        shift_value_saturation = 0.03;
                    }
                    else
                    {
                        shift_value_saturation = 0.0;
                    }

                    double shift_value_brightness;
                    // A value of 0.34 maps to 0.41 but 0.35 maps to 0.38, so the edge steps back
                    // by 0.03 as the value crosses the first band boundary.
                    if (slider_Brighness_Breathing.Value >= 0 && slider_Brighness_Breathing.Value < 0.35)
                    {
                        shift_value_brightness = 0.07;
                    }
                    else if (slider_Brighness_Breathing.Value >= 0.35 && slider_Brighness_Breathing.Value < 0.65)
                    {
                        shift_value_brightness = 0.03;
                    }
                    else
                    {
                        shift_value_brightness = 0.0;
                    }

                    LinearGradientBrush gb_saturation = new LinearGradientBrush();
                    LinearGradientBrush gb_brightness = new LinearGradientBrush();

                    gb_saturation.StartPoint = new Point(0, 0);
                    gb_saturation.EndPoint = new Point(1, 1);
                    gb_saturation.GradientStops.Add(new GradientStop(Colors.White, 0.0));
                    // The colour comes from the Breathing pickers only, so the Static pickers do
                    // not affect these tracks.
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Breathing.getValue()), Convert.ToByte(ucColorG_Breathing.getValue()), Convert.ToByte(ucColorB_Breathing.getValue())), slider_Saturation_Breathing.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Breathing.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    // Each effect has its own slider controls, so each needs its own template
                    // lookup even though the part name is the same.
                    this.rect = this.slider_Saturation_Breathing.Template.FindName("RectSlider", this.slider_Saturation_Breathing) as Rectangle;
                    this.rect.Fill = gb_saturation;

                    gb_brightness.StartPoint = new Point(0, 0);
                    gb_brightness.EndPoint = new Point(1, 1);
                    gb_brightness.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
                    // The Breathing brightness ramp ends at its own brightness value, whatever the
                    // saturation slider just painted.
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Breathing.getValue()), Convert.ToByte(ucColorG_Breathing.getValue()), Convert.ToByte(ucColorB_Breathing.getValue())), slider_Brighness_Breathing.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Breathing.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Brighness_Breathing.Template.FindName("RectSlider", this.slider_Brighness_Breathing) as Rectangle;
                    this.rect.Fill = gb_brightness;
                }
                // Wave follows the same pattern with the Wave sliders and pickers.
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                {                    
                    double shift_value_saturation;
                    // The edge also steps back at the upper boundary: 0.64 gives 0.67, while 0.65
                    // gives 0.65.
                    if (slider_Saturation_Wave.Value >= 0 && slider_Saturation_Wave.Value < 0.35)
                    {
                        shift_value_saturation = 0.07;
                    }
                    else if (slider_Saturation_Wave.Value >= 0.35 && slider_Saturation_Wave.Value < 0.65)
                    {
                        shift_value_saturation = 0.03;
                    }
                    else
                    {
                        shift_value_saturation = 0.0;
                    }

                    double shift_value_brightness;
                    if (slider_Brighness_Wave.Value >= 0 && slider_Brighness_Wave.Value < 0.35)
                    {
                        shift_value_brightness = 0.07;
                    }
                    else if (slider_Brighness_Wave.Value >= 0.35 && slider_Brighness_Wave.Value < 0.65)
                    {
                        shift_value_brightness = 0.03;
                    }
                    else
                    {
                        shift_value_brightness = 0.0;
                    }

                    LinearGradientBrush gb_saturation = new LinearGradientBrush();
                    LinearGradientBrush gb_brightness = new LinearGradientBrush();

                    gb_saturation.StartPoint = new Point(0, 0);
                    gb_saturation.EndPoint = new Point(1, 1);
                    gb_saturation.GradientStops.Add(new GradientStop(Colors.White, 0.0));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())), slider_Saturation_Wave.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Wave.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Saturation_Wave.Template.FindName("RectSlider", this.slider_Saturation_Wave) as Rectangle;
                    this.rect.Fill = gb_saturation;

                    gb_brightness.StartPoint = new Point(0, 0);
                    gb_brightness.EndPoint = new Point(1, 1);
                    gb_brightness.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
                    // Worked case: a brightness of 0.1 gets a shift of 0.07, so black blends into
                    // the Wave colour by 0.17 and grey covers 0.17 to 1.0.
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())), slider_Brighness_Wave.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Wave.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Brighness_Wave.Template.FindName("RectSlider", this.slider_Brighness_Wave) as Rectangle;
                    this.rect.Fill = gb_brightness;
                }
                // Reactive uses the same steps with the Reactive sliders and pickers.
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive")))
                {
                    double shift_value_saturation;
                    if (slider_Saturation_Reactive.Value >= 0 && slider_Saturation_Reactive.Value < 0.35)
                    {
                        shift_value_saturation = 0.07;
                    }
                    else if (slider_Saturation_Reactive.Value >= 0.35 && slider_Saturation_Reactive.Value < 0.65)
                    {
                        shift_value_saturation = 0.03;
                    }
                    else
                    {
                        shift_value_saturation = 0.0;
                    }

                    double shift_value_brightness;
                    // Even at a value of 0 the lowest band adds 0.07, so the track still shows a
                    // short black-to-colour strip before the grey starts.
                    if (slider_Brighness_Reactive.Value >= 0 && slider_Brighness_Reactive.Value < 0.35)
                    {
                        shift_value_brightness = 0.07;
                    }
                    else if (slider_Brighness_Reactive.Value >= 0.35 && slider_Brighness_Reactive.Value < 0.65)
                    {
                        shift_value_brightness = 0.03;
                    }
                    else
                    {
                        shift_value_brightness = 0.0;
                    }

                    LinearGradientBrush gb_saturation = new LinearGradientBrush();
                    LinearGradientBrush gb_brightness = new LinearGradientBrush();

                    gb_saturation.StartPoint = new Point(0, 0);
                    gb_saturation.EndPoint = new Point(1, 1);
                    gb_saturation.GradientStops.Add(new GradientStop(Colors.White, 0.0));
                    // The bands and the 1.0 end stop are written for slider values between 0 and
                    // 1; the slider value is used as the offset as it stands, with no scaling.
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Reactive.getValue()), Convert.ToByte(ucColorG_Reactive.getValue()), Convert.ToByte(ucColorB_Reactive.getValue())), slider_Saturation_Reactive.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Reactive.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Saturation_Reactive.Template.FindName("RectSlider", this.slider_Saturation_Reactive) as Rectangle;
                    this.rect.Fill = gb_saturation;

                    gb_brightness.StartPoint = new Point(0, 0);
                    gb_brightness.EndPoint = new Point(1, 1);
                    gb_brightness.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Reactive.getValue()), Convert.ToByte(ucColorG_Reactive.getValue()), Convert.ToByte(ucColorB_Reactive.getValue())), slider_Brighness_Reactive.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Reactive.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Brighness_Reactive.Template.FindName("RectSlider", this.slider_Brighness_Reactive) as Rectangle;
                    this.rect.Fill = gb_brightness;
                }
                // Ripple uses the same steps with the Ripple sliders and pickers.
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple")))
                {
                    double shift_value_saturation;
                    if (slider_Saturation_Ripple.Value >= 0 && slider_Saturation_Ripple.Value < 0.35)
                    {
                        shift_value_saturation = 0.07;
                    }
                    else if (slider_Saturation_Ripple.Value >= 0.35 && slider_Saturation_Ripple.Value < 0.65)
                    {
                        shift_value_saturation = 0.03;
                    }
                    else
                    {
                        shift_value_saturation = 0.0;
                    }

                    double shift_value_brightness;
                    if (slider_Brighness_Ripple.Value >= 0 && slider_Brighness_Ripple.Value < 0.35)
                    {
                        shift_value_brightness = 0.07;
                    }
                    else if (slider_Brighness_Ripple.Value >= 0.35 && slider_Brighness_Ripple.Value < 0.65)
                    {
                        shift_value_brightness = 0.03;
                    }
                    else
                    {
                        shift_value_brightness = 0.0;
                    }

                    LinearGradientBrush gb_saturation = new LinearGradientBrush();
                    LinearGradientBrush gb_brightness = new LinearGradientBrush();

                    gb_saturation.StartPoint = new Point(0, 0);
                    gb_saturation.EndPoint = new Point(1, 1);
                    gb_saturation.GradientStops.Add(new GradientStop(Colors.White, 0.0));
                    // A picker value such as 300 makes Convert.ToByte throw, which stops this
                    // block and every block after it.
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())), slider_Saturation_Ripple.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Ripple.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Saturation_Ripple.Template.FindName("RectSlider", this.slider_Saturation_Ripple) as Rectangle;
                    this.rect.Fill = gb_saturation;

                    gb_brightness.StartPoint = new Point(0, 0);
                    gb_brightness.EndPoint = new Point(1, 1);
                    gb_brightness.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())), slider_Brighness_Ripple.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Ripple.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Brighness_Ripple.Template.FindName("RectSlider", this.slider_Brighness_Ripple) as Rectangle;
                    this.rect.Fill = gb_brightness;
                }
				// Starry Night uses the same steps with the StarryNight sliders and pickers; the
				// lookup key has a space while the control names do not.
				if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night")))
				{
					double shift_value_saturation;
                    if (slider_Saturation_StarryNight.Value >= 0 && slider_Saturation_StarryNight.Value < 0.35)
                    {
                        shift_value_saturation = 0.07;
                    }
                    else if (slider_Saturation_StarryNight.Value >= 0.35 && slider_Saturation_StarryNight.Value < 0.65)
                    {
                        shift_value_saturation = 0.03;
                    }
                    else
                    {
                        shift_value_saturation = 0.0;
                    }

                    double shift_value_brightness;
                    if (slider_Brighness_StarryNight.Value >= 0 && slider_Brighness_StarryNight.Value < 0.35)
                    {
                        shift_value_brightness = 0.07;
                    }
                    else if (slider_Brighness_StarryNight.Value >= 0.35 && slider_Brighness_StarryNight.Value < 0.65)
                    {
                        shift_value_brightness = 0.03;
                    }
                    else
                    {
                        shift_value_brightness = 0.0;
                    }

                    LinearGradientBrush gb_saturation = new LinearGradientBrush();
                    LinearGradientBrush gb_brightness = new LinearGradientBrush();

                    gb_saturation.StartPoint = new Point(0, 0);
                    gb_saturation.EndPoint = new Point(1, 1);
                    gb_saturation.GradientStops.Add(new GradientStop(Colors.White, 0.0));
                    // The StarryNight pickers are read here and read again for the brightness
                    // brush below, so both tracks use the values at the moment of each read.
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_StarryNight.getValue()), Convert.ToByte(ucColorG_StarryNight.getValue()), Convert.ToByte(ucColorB_StarryNight.getValue())), slider_Saturation_StarryNight.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_StarryNight.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Saturation_StarryNight.Template.FindName("RectSlider", this.slider_Saturation_StarryNight) as Rectangle;
                    this.rect.Fill = gb_saturation;

                    gb_brightness.StartPoint = new Point(0, 0);
                    gb_brightness.EndPoint = new Point(1, 1);
                    gb_brightness.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_StarryNight.getValue()), Convert.ToByte(ucColorG_StarryNight.getValue()), Convert.ToByte(ucColorB_StarryNight.getValue())), slider_Brighness_StarryNight.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_StarryNight.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Brighness_StarryNight.Template.FindName("RectSlider", this.slider_Brighness_StarryNight) as Rectangle;
                    this.rect.Fill = gb_brightness;
				}
				// Quicksand uses the same steps with the Quicksand sliders and pickers.
				if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand")))
				{
					double shift_value_saturation;
                    if (slider_Saturation_Quicksand.Value >= 0 && slider_Saturation_Quicksand.Value < 0.35)
                    {
                        shift_value_saturation = 0.07;
                    }
                    else if (slider_Saturation_Quicksand.Value >= 0.35 && slider_Saturation_Quicksand.Value < 0.65)
                    {
                        shift_value_saturation = 0.03;
                    }
                    else
                    {
                        shift_value_saturation = 0.0;
                    }

                    double shift_value_brightness;
                    if (slider_Brighness_Quicksand.Value >= 0 && slider_Brighness_Quicksand.Value < 0.35)
                    {
                        shift_value_brightness = 0.07;
                    }
                    else if (slider_Brighness_Quicksand.Value >= 0.35 && slider_Brighness_Quicksand.Value < 0.65)
                    {
                        shift_value_brightness = 0.03;
                    }
                    else
                    {
                        shift_value_brightness = 0.0;
                    }

                    LinearGradientBrush gb_saturation = new LinearGradientBrush();
                    LinearGradientBrush gb_brightness = new LinearGradientBrush();

                    gb_saturation.StartPoint = new Point(0, 0);
                    gb_saturation.EndPoint = new Point(1, 1);
                    gb_saturation.GradientStops.Add(new GradientStop(Colors.White, 0.0));
                    // Quicksand's saturation edge works the same way: for example, 0.5 + 0.03 =
                    // 0.53.
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Quicksand.getValue()), Convert.ToByte(ucColorG_Quicksand.getValue()), Convert.ToByte(ucColorB_Quicksand.getValue())), slider_Saturation_Quicksand.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Quicksand.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Saturation_Quicksand.Template.FindName("RectSlider", this.slider_Saturation_Quicksand) as Rectangle;
                    this.rect.Fill = gb_saturation;

                    gb_brightness.StartPoint = new Point(0, 0);
                    gb_brightness.EndPoint = new Point(1, 1);
                    gb_brightness.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Quicksand.getValue()), Convert.ToByte(ucColorG_Quicksand.getValue()), Convert.ToByte(ucColorB_Quicksand.getValue())), slider_Brighness_Quicksand.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Quicksand.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Brighness_Quicksand.Template.FindName("RectSlider", this.slider_Brighness_Quicksand) as Rectangle;
                    this.rect.Fill = gb_brightness;
				}
				// Current uses the same steps with the Current sliders and pickers. As with every
				// block, a substring match is enough, so selected text that contains this name
				// inside a longer one also runs it.
				if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current")))
                {
                    double shift_value_saturation;
                    if (slider_Saturation_Current.Value >= 0 && slider_Saturation_Current.Value < 0.35)
                    {
                        shift_value_saturation = 0.07;
                    }
                    else if (slider_Saturation_Current.Value >= 0.3 && slider_Saturation_Current.Value < 0.65)
                    {
                        shift_value_saturation = 0.03;
                    }
                    else
                    {
                        shift_value_saturation = 0.0;
                    }

                    double shift_value_brightness;
                    if (slider_Brighness_Current.Value >= 0 && slider_Brighness_Current.Value < 0.35)
                    {
                        shift_value_brightness = 0.07;
                    }
                    else if (slider_Brighness_Current.Value >= 0.3 && slider_Brighness_Current.Value < 0.65)
                    {
                        shift_value_brightness = 0.03;
                    }
                    else
                    {
                        shift_value_brightness = 0.0;
                    }

                    LinearGradientBrush gb_saturation = new LinearGradientBrush();
                    LinearGradientBrush gb_brightness = new LinearGradientBrush();

                    gb_saturation.StartPoint = new Point(0, 0);
                    gb_saturation.EndPoint = new Point(1, 1);
                    gb_saturation.GradientStops.Add(new GradientStop(Colors.White, 0.0));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Current.getValue()), Convert.ToByte(ucColorG_Current.getValue()), Convert.ToByte(ucColorB_Current.getValue())), slider_Saturation_Current.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_Current.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Saturation_Current.Template.FindName("RectSlider", this.slider_Saturation_Current) as Rectangle;
                    this.rect.Fill = gb_saturation;

                    gb_brightness.StartPoint = new Point(0, 0);
                    gb_brightness.EndPoint = new Point(1, 1);
                    gb_brightness.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_Current.getValue()), Convert.ToByte(ucColorG_Current.getValue()), Convert.ToByte(ucColorB_Current.getValue())), slider_Brighness_Current.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_Current.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Brighness_Current.Template.FindName("RectSlider", this.slider_Brighness_Current) as Rectangle;
                    this.rect.Fill = gb_brightness;
                }
				// Rain Drop uses the same steps with the RainDrop sliders and pickers, and it is
				// the last effect checked.
				if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop")))
				{
					double shift_value_saturation;
                    if (slider_Saturation_RainDrop.Value >= 0 && slider_Saturation_RainDrop.Value < 0.35)
                    {
                        shift_value_saturation = 0.07;
                    }
                    else if (slider_Saturation_RainDrop.Value >= 0.35 && slider_Saturation_RainDrop.Value < 0.65)
                    {
                        shift_value_saturation = 0.03;
                    }
                    else
                    {
                        shift_value_saturation = 0.0;
                    }

                    double shift_value_brightness;
                    if (slider_Brighness_RainDrop.Value >= 0 && slider_Brighness_RainDrop.Value < 0.35)
                    {
                        shift_value_brightness = 0.07;
                    }
                    else if (slider_Brighness_RainDrop.Value >= 0.35 && slider_Brighness_RainDrop.Value < 0.65)
                    {
                        shift_value_brightness = 0.03;
                    }
                    else
                    {
                        shift_value_brightness = 0.0;
                    }

                    LinearGradientBrush gb_saturation = new LinearGradientBrush();
                    LinearGradientBrush gb_brightness = new LinearGradientBrush();

                    gb_saturation.StartPoint = new Point(0, 0);
                    gb_saturation.EndPoint = new Point(1, 1);
                    gb_saturation.GradientStops.Add(new GradientStop(Colors.White, 0.0));
                    // The RainDrop colour is read from its three pickers in red, green, blue
                    // order.
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_RainDrop.getValue()), Convert.ToByte(ucColorG_RainDrop.getValue()), Convert.ToByte(ucColorB_RainDrop.getValue())), slider_Saturation_RainDrop.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Saturation_RainDrop.Value + shift_value_saturation));
                    gb_saturation.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Saturation_RainDrop.Template.FindName("RectSlider", this.slider_Saturation_RainDrop) as Rectangle;
                    this.rect.Fill = gb_saturation;

                    gb_brightness.StartPoint = new Point(0, 0);
                    gb_brightness.EndPoint = new Point(1, 1);
                    gb_brightness.GradientStops.Add(new GradientStop(Colors.Black, 0.0));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(Convert.ToByte(ucColorR_RainDrop.getValue()), Convert.ToByte(ucColorG_RainDrop.getValue()), Convert.ToByte(ucColorB_RainDrop.getValue())), slider_Brighness_RainDrop.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), slider_Brighness_RainDrop.Value + shift_value_brightness));
                    gb_brightness.GradientStops.Add(new GradientStop(Color.FromRgb(60, 60, 60), 1.0));
                    this.rect = this.slider_Brighness_RainDrop.Template.FindName("RectSlider", this.slider_Brighness_RainDrop) as Rectangle;
                    // After this, the rect field refers to the last track painted in the call.
                    this.rect.Fill = gb_brightness;
				}
            }
            catch (Exception ex)
            {
                // The exception message goes to the debug output with a fixed tag and is not
                // rethrown, so callers never see the failure. Tracks painted before the failure
                // keep their new fill, and the rest keep their old one.
                OutputDebugString("[StrixKB][Customize_Effect][GradentSlider] Exception: " + ex.Message.ToString());
            }
        }
	}
}
