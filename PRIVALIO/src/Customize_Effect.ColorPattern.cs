/*
 * Builds the colour previews and the stored colour-pattern data for the Customize_Effect control.
 * The colour markers are the rbbtnColorBar radio buttons placed on PatternWaveCanvas, and every
 * method here reads the same state: each marker's Canvas left position and its solid background
 * colour. LineBrushSlider turns the markers into a gradient for the wave slider track and the
 * combobox item. waveColorPatternRBtnColor recolours the checked marker and then calls
 * LineBrushSlider; ColorPattern_LoadProfile rebuilds the markers from m_settings and then calls
 * it. waveColorPatternData goes the other way, writing sorted marker colours and boundaries into
 * m_settings and the Lighting INI section, while GradientSlider repaints the saturation and
 * brightness slider tracks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;

namespace PRIVALIO {
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : UserControl {
        
        #region Init Setting Value

        #region Color Pattern
        /// <summary>
        /// Rebuilds the gradient for slot iSelectedCombobox from the markers now on
        /// PatternWaveCanvas and paints it into the RectSlider part of sliderColorBar_Wave's
        /// template and into RectWaveComboboxitem. Canvas child j is read as rbbtnColorBar[j],
        /// which matches the order in which ColorPattern_LoadProfile adds them. Only 1 to 5 markers
        /// produce stops; with 0 or more than 5 the slot holds an empty brush and neither rectangle
        /// is repainted.
        /// </summary>
        void LineBrushSlider() {
            // Every pass writes the same slot, iSelectedCombobox, so the net effect is one fresh
            // brush with no stops there, and no other slot of linearBrush is touched.
            for(int i = 0; i < linearBrush.Length; i++) {
                linearBrush[iSelectedCombobox] = new LinearGradientBrush();
            }
            
            // Both arrays are sized by Count, so the canvas must not hold more than Count children
            // or the indexing below throws IndexOutOfRangeException, which nothing in this method
            // catches.
            System.Windows.Media.Color[] color = new System.Windows.Media.Color[Count];
            double[] param = new double[Count];
            // With no markers nothing below runs, so the slot keeps the empty brush from above and
            // both displayed fills stay as they were.
            if(PatternWaveCanvas.Children.Count > 0) {
                for(int j = 0; j < PatternWaveCanvas.Children.Count; j++) {
                    param[j] = Canvas.GetLeft(rbbtnColorBar[j]);
                    // A background that is not a SolidColorBrush leaves color[j] at
                    // default(Color), whose R, G and B are 0, so that marker becomes a black stop.
                    Brush brush = rbbtnColorBar[j].Background;
                    if(brush is SolidColorBrush) {
                        // The colour makes a round trip through its string form with
                        // ColorConverter; the stops below take only R, G and B, so alpha plays no
                        // part.
                        string c = ((SolidColorBrush)brush).Color.ToString();
                        color[j] = (System.Windows.Media.Color)ColorConverter.ConvertFromString(c);
                    }
                }
                // The cases differ only in how many stops they add. Each stop offset is (left +
                // 10) / 140, so a marker at Canvas left 60 lands at 70 / 140 = 0.5 and one at -10
                // lands at 0. Stops are added in marker index order, not sorted by position.
                switch(PatternWaveCanvas.Children.Count) {
                    case 1:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (param[0] + 10) / 140));
                        // The template part is looked up on every rebuild; if FindName finds no
                        // RectSlider, the as-cast yields null and the next line throws
                        // NullReferenceException.
                        this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                        this.rect.Fill = linearBrush[iSelectedCombobox];
                        // The slider track and the combobox item share this one brush object, so
                        // any later change to it shows in both.
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;

                    case 2:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (param[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (param[1] + 10) / 140));
                        this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                        this.rect.Fill = linearBrush[iSelectedCombobox];
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;

                    case 3:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (param[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (param[1] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (param[2] + 10) / 140));
                        this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                        this.rect.Fill = linearBrush[iSelectedCombobox];
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;

                    case 4:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (param[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (param[1] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (param[2] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (param[3] + 10) / 140));
                        this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                        this.rect.Fill = linearBrush[iSelectedCombobox];
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;

                    case 5:
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[0].R), Convert.ToByte(color[0].G), Convert.ToByte(color[0].B)), (param[0] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[1].R), Convert.ToByte(color[1].G), Convert.ToByte(color[1].B)), (param[1] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[2].R), Convert.ToByte(color[2].G), Convert.ToByte(color[2].B)), (param[2] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[3].R), Convert.ToByte(color[3].G), Convert.ToByte(color[3].B)), (param[3] + 10) / 140));
                        linearBrush[iSelectedCombobox].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(color[4].R), Convert.ToByte(color[4].G), Convert.ToByte(color[4].B)), (param[4] + 10) / 140));
                        this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as Rectangle;
                        this.rect.Fill = linearBrush[iSelectedCombobox];
                        RectWaveComboboxitem.Fill = linearBrush[iSelectedCombobox];
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Repaints the saturation and brightness slider tracks for each effect whose localized
        /// name appears in the selected lvEffect value. The three checks are independent, so text
        /// containing more than one name repaints more than one pair. Each track is a diagonal
        /// brush: it runs from white (saturation) or black (brightness) to the effect's current RGB
        /// colour at the thumb, then switches to flat gray 60,60,60 up to the end. Any exception is
        /// caught and only logged, such as a null selection, a missing RectSlider, or an RGB value
        /// outside 0–255 in Convert.ToByte.
        /// </summary>
        public void GradientSlider() {
            try {
                // The effect type is found by a substring match against its name in the current
                // language, so the check follows MainPage's m_iLanguageCode.
                if(lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static"))) {
                    //Slider
                    double colorI_S;

                    // The small offset pushes the coloured edge a little past the raw slider value
                    // at the low end. A value of 0.2 gives a stop at 0.27 and 0.5 gives 0.53. A
                    // value of 0.8, or anything outside the first two ranges (negatives included),
                    // gets no offset.
                    if(slider_S.Value >= 0 && slider_S.Value < 0.35) {
                        colorI_S = 0.07;
                    }else if(slider_S.Value >= 0.35 && slider_S.Value < 0.65) {
                        colorI_S = 0.03;
                    } else {
                        colorI_S = 0;
                    }

                    //Slider
                    double colorI_B;

                    // Same banding as for slider_S, applied to the brightness slider.
                    if(slider_B.Value >= 0 && slider_B.Value < 0.35) {
                        colorI_B = 0.07;
                    } else if(slider_B.Value >= 0.35 && slider_B.Value < 0.65) {
                        colorI_B = 0.03;
                    } else {
                        colorI_B = 0;
                    }

                    // New brushes are built on each call rather than edited, so each call fully
                    // replaces whatever fill the tracks had.
                    System.Windows.Media.LinearGradientBrush lineGBrush_S = new System.Windows.Media.LinearGradientBrush();
                    System.Windows.Media.LinearGradientBrush lineGBrush_B = new System.Windows.Media.LinearGradientBrush();

                    #region Static
                    //Slider
                    lineGBrush_S.StartPoint = new System.Windows.Point(0, 0);
                    // Start (0,0) and end (1,1) make the gradient run diagonally across the
                    // track's bounding box.
                    lineGBrush_S.EndPoint = new System.Windows.Point(1, 1);
                    // Offset 0 is white here, so at low saturation the track begins pale.
                    lineGBrush_S.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Colors.White, 0));
                    // Colour stop at value plus offset: with slider_S at 0.4 it sits at 0.43, so
                    // the track blends from white to the chosen colour over the first 43 percent.
                    lineGBrush_S.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Static.getValue()), Convert.ToByte(ucColorG_Static.getValue()), Convert.ToByte(ucColorB_Static.getValue())), slider_S.Value + colorI_S));
                    // A second stop at the same offset makes a hard edge, so past the thumb the
                    // track switches straight to gray instead of blending.
                    lineGBrush_S.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_S.Value + colorI_S));
                    // Keeps the rest of the track gray through offset 1.
                    lineGBrush_S.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                    // Each slider's own template is searched for its RectSlider part; the field
                    // rect is reused as scratch and ends up pointing at the last track painted.
                    this.rect = this.slider_S.Template.FindName("RectSlider", this.slider_S) as Rectangle;
                    this.rect.Fill = lineGBrush_S;

                    //Slider
                    lineGBrush_B.StartPoint = new System.Windows.Point(0, 0);
                    lineGBrush_B.EndPoint = new System.Windows.Point(1, 1);
                    // The brightness track starts from black instead of white; otherwise it
                    // follows the saturation layout.
                    lineGBrush_B.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Colors.Black, 0));
                    lineGBrush_B.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Static.getValue()), Convert.ToByte(ucColorG_Static.getValue()), Convert.ToByte(ucColorB_Static.getValue())), slider_B.Value + colorI_B));
                    lineGBrush_B.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_B.Value + colorI_B));
                    lineGBrush_B.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                    this.rect = this.slider_B.Template.FindName("RectSlider", this.slider_B) as Rectangle;
                    this.rect.Fill = lineGBrush_B;
                    #endregion
                }
                // The Breathing path repeats the Static layout with the Breathing sliders and the
                // Breathing RGB controls.
                if(lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing"))) {
                    double colorI_S2;

                    // Same 0.07 / 0.03 / 0 banding by range as above.
                    if(slider_Saturation_Breathing.Value >= 0 && slider_Saturation_Breathing.Value < 0.35) {
                        colorI_S2 = 0.07;
                    } else if(slider_Saturation_Breathing.Value >= 0.35 && slider_Saturation_Breathing.Value < 0.65) {
                        colorI_S2 = 0.03;
                    } else {
                        colorI_S2 = 0;
                    }

                    double colorI_B2;

                    if(slider_Brighness_Breathing.Value >= 0 && slider_Brighness_Breathing.Value < 0.35) {
                        colorI_B2 = 0.07;
                    } else if(slider_Brighness_Breathing.Value >= 0.35 && slider_Brighness_Breathing.Value < 0.65) {
                        colorI_B2 = 0.03;
                    } else {
                        colorI_B2 = 0;
                    }

                    System.Windows.Media.LinearGradientBrush lineGBrush_S2 = new System.Windows.Media.LinearGradientBrush();
                    System.Windows.Media.LinearGradientBrush lineGBrush_B2 = new System.Windows.Media.LinearGradientBrush();

                    #region Breathing

                    //Slider
                    lineGBrush_S2.StartPoint = new System.Windows.Point(0, 0);
                    lineGBrush_S2.EndPoint = new System.Windows.Point(1, 1);
                    lineGBrush_S2.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Colors.White, 0));
                    lineGBrush_S2.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Breathing.getValue()), Convert.ToByte(ucColorG_Breathing.getValue()), Convert.ToByte(ucColorB_Breathing.getValue())), slider_Saturation_Breathing.Value + colorI_S2));
                    lineGBrush_S2.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_Saturation_Breathing.Value + colorI_S2));
                    lineGBrush_S2.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                    this.rect = this.slider_Saturation_Breathing.Template.FindName("RectSlider", this.slider_Saturation_Breathing) as Rectangle;
                    this.rect.Fill = lineGBrush_S2;

                    //Slider
                    lineGBrush_B2.StartPoint = new System.Windows.Point(0, 0);
                    lineGBrush_B2.EndPoint = new System.Windows.Point(1, 1);
                    lineGBrush_B2.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Colors.Black, 0));
                    lineGBrush_B2.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Breathing.getValue()), Convert.ToByte(ucColorG_Breathing.getValue()), Convert.ToByte(ucColorB_Breathing.getValue())), slider_Brighness_Breathing.Value + colorI_B2));
                    lineGBrush_B2.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_Brighness_Breathing.Value + colorI_B2));
                    lineGBrush_B2.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                    this.rect = this.slider_Brighness_Breathing.Template.FindName("RectSlider", this.slider_Brighness_Breathing) as Rectangle;
                    this.rect.Fill = lineGBrush_B2;
                    #endregion
                }
                // The Wave path repeats the same layout with the Wave sliders and Wave RGB
                // controls; it does not touch the marker gradient that LineBrushSlider builds.
                if(lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave"))) {
                    //Slider
                    double colorI_S3;

                    if(slider_Saturation_Wave.Value >= 0 && slider_Saturation_Wave.Value < 0.35) {
                        colorI_S3 = 0.07;
                    } else if(slider_Saturation_Wave.Value >= 0.35 && slider_Saturation_Wave.Value < 0.65) {
                        colorI_S3 = 0.03;
                    } else {
                        colorI_S3 = 0;
                    }

                    //Slider
                    double colorI_B3;

                    if(slider_Brighness_Wave.Value >= 0 && slider_Brighness_Wave.Value < 0.35) {
                        colorI_B3 = 0.07;
                    } else if(slider_Brighness_Wave.Value >= 0.35 && slider_Brighness_Wave.Value < 0.65) {
                        colorI_B3 = 0.03;
                    } else {
                        colorI_B3 = 0;
                    }

                    System.Windows.Media.LinearGradientBrush lineGBrush_S3 = new System.Windows.Media.LinearGradientBrush();
                    System.Windows.Media.LinearGradientBrush lineGBrush_B3 = new System.Windows.Media.LinearGradientBrush();
                    #region Wave

                    //Slider
                    lineGBrush_S3.StartPoint = new System.Windows.Point(0, 0);
                    lineGBrush_S3.EndPoint = new System.Windows.Point(1, 1);
                    lineGBrush_S3.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Colors.White, 0));
                    lineGBrush_S3.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())), slider_Saturation_Wave.Value + colorI_S3));
                    lineGBrush_S3.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_Saturation_Wave.Value + colorI_S3));
                    lineGBrush_S3.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                    this.rect = this.slider_Saturation_Wave.Template.FindName("RectSlider", this.slider_Saturation_Wave) as Rectangle;
                    this.rect.Fill = lineGBrush_S3;

                    //Slider
                    lineGBrush_B3.StartPoint = new System.Windows.Point(0, 0);
                    lineGBrush_B3.EndPoint = new System.Windows.Point(1, 1);
                    lineGBrush_B3.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Colors.Black, 0));
                    lineGBrush_B3.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())), slider_Brighness_Wave.Value + colorI_B3));
                    lineGBrush_B3.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), slider_Brighness_Wave.Value + colorI_B3));
                    lineGBrush_B3.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(60, 60, 60), 1));

                    this.rect = this.slider_Brighness_Wave.Template.FindName("RectSlider", this.slider_Brighness_Wave) as Rectangle;
                    this.rect.Fill = lineGBrush_B3;
                #endregion
                }
            } catch(Exception e) {
                // Failures are reported only through OutputDebugString, so tracks painted before
                // the exception keep their new fill and later ones are left unchanged.
                OutputDebugString("[PRIVALIO][Customize_Effect][GradentSlider] Exception: " + e.Message.ToString());
            }
        }

        #region waveColorPatternData
        /// <summary>
        /// Stores the Wave colour pattern for the selected effect into m_settings and writes
        /// colours to the Lighting section of the INI profile, and only when RbtnSingle_Wave is
        /// checked. Markers are ranked by Canvas left, so SeparateColor slot i holds the i-th
        /// marker from the left and SeparateLocation holds the boundaries between neighbours. Slots
        /// past the marker count are reset to colour 0,0,0 and location 255.
        /// </summary>
        private void waveColorPatternData() {
            if(RbtnSingle_Wave.IsChecked == true) {
                // Saving in single mode sets iTypeRandom to 0 for the selected effect.
                m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
                System.Windows.Media.Color[] color = new System.Windows.Media.Color[Count];
                double[] param = new double[Count];
                // pList keeps positions in canvas order, so each entry's index still names its
                // rbbtnColorBar button.
                List<double> pList = new List<double>();
                for(int i = 0; i < PatternWaveCanvas.Children.Count; i++) {
                    param[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                    pList.Add(param[i]);
                }
                // Each position is paired with its original index and the pairs are sorted by
                // position. For positions 80, 20, 50 this gives keys 20, 50, 80 with values 1, 2,
                // 0. The index is held as a double and turned back into an int with
                // Convert.ToInt32 below.
                var list = pList.Select((x, i) => new KeyValuePair<double, double>(x, i))
                              .OrderBy(x => x.Key)
                              .ToList();
                // onlyKeysList holds the sorted positions and is modified in place below when a
                // position is negative.
                var onlyKeysList = list.Select(x => x.Key).ToList();
                // onlyValueList maps a left-to-right rank to the original rbbtnColorBar index.
                var onlyValueList = list.Select(x => x.Value).ToList();
                // Walks every one of the Count slots. With exactly one marker the first branch is
                // taken on every pass, so only slot 0 is written, with location 255 and that
                // marker's colour. Otherwise, slots at or beyond the marker count are cleared, and
                // the rest take the colour of the marker with that rank.
                for(int i = 0; i < Count; i++) {
                    if(PatternWaveCanvas.Children.Count == 1) {
                        m_settings[lvEffect.SelectedIndex].SeparateLocation[0] = 255;
                        //為了取得色碼
                        Brush brush = rbbtnColorBar[0].Background;
                        if(brush is SolidColorBrush) {
                            string c = ((SolidColorBrush)brush).Color.ToString();
                            color[0] = (System.Windows.Media.Color)ColorConverter.ConvertFromString(c);
                            //Array
                            m_settings[lvEffect.SelectedIndex].SeparateColor[0, 0] = Convert.ToByte(color[0].R);
                            m_settings[lvEffect.SelectedIndex].SeparateColor[0, 1] = Convert.ToByte(color[0].G);
                            m_settings[lvEffect.SelectedIndex].SeparateColor[0, 2] = Convert.ToByte(color[0].B);
                            //INI
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", color[0].R.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", color[0].G.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", color[0].B.ToString());
                        }
                    } else if(PatternWaveCanvas.Children.Count <= i) {
                        m_settings[lvEffect.SelectedIndex].SeparateLocation[i] = 255;
                        //為了歸零
                        m_settings[lvEffect.SelectedIndex].SeparateColor[i, 0] = 0;
                        m_settings[lvEffect.SelectedIndex].SeparateColor[i, 1] = 0;
                        m_settings[lvEffect.SelectedIndex].SeparateColor[i, 2] = 0;
                        //INI
                        if(PatternWaveCanvas.Children.Count == 0) {
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", 0.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", 0.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", 0.ToString());
                        }
                    } else if(PatternWaveCanvas.Children.Count > i) {

                        //為了取得色碼
                        Brush brush = rbbtnColorBar[Convert.ToInt32(onlyValueList[i])].Background;
                        // The colour comes from the marker at onlyValueList[i], the i-th from the
                        // left, not from rbbtnColorBar[i]; a non-solid background leaves the
                        // slot's stored colour unchanged.
                        if(brush is SolidColorBrush) {
                            string c = ((SolidColorBrush)brush).Color.ToString();
                            color[i] = (System.Windows.Media.Color)ColorConverter.ConvertFromString(c);
                            //Array
                            m_settings[lvEffect.SelectedIndex].SeparateColor[i, 0] = Convert.ToByte(color[i].R);
                            m_settings[lvEffect.SelectedIndex].SeparateColor[i, 1] = Convert.ToByte(color[i].G);
                            m_settings[lvEffect.SelectedIndex].SeparateColor[i, 2] = Convert.ToByte(color[i].B);
                            //INI
                            IniHelper.getInstance().setProfile("Lighting", "ColorR", color[i].R.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorG", color[i].G.ToString());
                            IniHelper.getInstance().setProfile("Lighting", "ColorB", color[i].B.ToString());
                        }
                    }
                }

                // Computes one boundary per pair of neighbouring markers in sorted order; with
                // fewer than two markers the loop does not run.
                for(int i = 0; i < PatternWaveCanvas.Children.Count - 1; i++) {
                    // A negative left position of the pair is clamped to 0 in place before use.
                    if(onlyKeysList[i] < 0)
                        onlyKeysList[i] = 0;
                    // separation point halfway between the current gradient stop and the next one
                    double a = (Math.Abs(onlyKeysList[i] - onlyKeysList[i + 1]) * 0.5 + onlyKeysList[i]) * 100 / 140;
                    m_settings[lvEffect.SelectedIndex].SeparateLocation[i] = Convert.ToByte(a);
                    // The last marker's slot is set to 255 on each pass, so with n markers slots 0
                    // to n−2 hold boundaries and slot n−1 holds 255.
                    m_settings[lvEffect.SelectedIndex].SeparateLocation[PatternWaveCanvas.Children.Count - 1] = 255;
                }
            }
        }
        #endregion
        #region waveColorPatternRBtnColor
        /// <summary>
        /// Applies the current Wave RGB values to the first checked button among rbbtnColorBar[0]
        /// to [4], tested from index 0 upward, then rebuilds the preview gradient through
        /// LineBrushSlider. If none of them is checked, nothing changes. Convert.ToByte throws
        /// OverflowException for an RGB value outside 0–255, and nothing here catches it.
        /// </summary>
        private void waveColorPatternRBtnColor() {
            if(rbbtnColorBar[0].IsChecked == true) {
                rbbtnColorBar[0].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            } else if(rbbtnColorBar[1].IsChecked == true) {
                rbbtnColorBar[1].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            } else if(rbbtnColorBar[2].IsChecked == true) {
                rbbtnColorBar[2].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            } else if(rbbtnColorBar[3].IsChecked == true) {
                rbbtnColorBar[3].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            } else if(rbbtnColorBar[4].IsChecked == true) {
                rbbtnColorBar[4].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            }
        }
        #endregion
        #region ColorPattern_LoadProfile
        /// <summary>
        /// Rebuilds the Wave markers from the stored m_settings of the selected effect, then
        /// refreshes the preview, and only when the selected effect's text contains the localized
        /// Wave name. PATTERN_COUNT markers, from rbbtnColorBar[0] upward, are added to the cleared
        /// canvas in index order, the order LineBrushSlider expects when it reads child j as
        /// rbbtnColorBar[j]. PATTERN_CB_INDEX selects the pattern combobox entry.
        /// </summary>
        private void ColorPattern_LoadProfile(int PATTERN_COUNT, int PATTERN_CB_INDEX) {
            if(lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave"))) {
                cbColorPattern_Wave.SelectedIndex = PATTERN_CB_INDEX;
                // Clearing first lets the same marker objects be added again; WPF refuses to add
                // an element that still has a parent.
                PatternWaveCanvas.Children.Clear();

                for(int i = 0; i < PATTERN_COUNT; i++) {
                    // Turns a stored location back into a Canvas left by subtracting 16 and
                    // scaling by 140 / 100, the opposite direction to the 100 / 140 scaling that
                    // waveColorPatternData applies.
                    Canvas.SetLeft(rbbtnColorBar[i], (m_settings[lvEffect.SelectedIndex].SeparateLocation[i] - 16) / 100 * 140);
                    rbbtnColorBar[i].Checked += new RoutedEventHandler(OnChecked);
                    rbbtnColorBar[i].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                    // FindResource throws if no style with the key rbbtnColorBar can be found from
                    // this control.
                    rbbtnColorBar[i].Style = FindResource("rbbtnColorBar") as Style;
                    PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                    // Each marker takes the colour in SeparateColor slot i, so colours come back
                    // in the left-to-right order in which waveColorPatternData saved them.
                    rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[i, 0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[i, 1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[i, 2])));
                    lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[i]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[i, 0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[i, 1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[i, 2]), 0);
                    count++;
                }
                // Called once after all markers are placed, so the gradient is built from the full
                // set rather than from a partial one.
                LineBrushSlider();
            }
        }
        #endregion
        #endregion
    }
}
