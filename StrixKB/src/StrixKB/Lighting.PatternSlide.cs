/*
 * Handles part of a lighting page's colour editing: a Checked handler loads one of four stored
 * RainDrop colours into a shared R/G/B editor and decides whether the saturation slider and colour
 * wheel can be used, while two small handlers only enable saving. ColorPatternSlide and
 * ColorPatternSlide_Ripple turn a preset index 0–4 into a gradient that fills the "RectSlider"
 * rectangle inside a slider's template. Each first asks a marker builder to lay out coloured
 * markers. CreateRadioBtn is the wave builder: it styles, positions, colours and wires up elements
 * of the rbbtnColorBar array on PatternWaveCanvas, one per gradient stop, and leaves the number it
 * placed in the shared count field. State shared across these methods includes the m_setting
 * colour arrays, the m_bColorPicker and m_bRainDropClick flags, the rect field and the linearBrush
 * arrays.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Xml.Serialization;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Runs for the four RainDrop colour buttons: sky, single star, and two double-star slots.
        /// Only the branch whose sender matches and is checked does real work. That branch reads
        /// the slot's three channel values from m_setting and mirrors them into the HSL state, the
        /// button's own background and the shared R/G/B inputs. It then enables or disables the
        /// saturation slider and colour wheel by the rule traced in each branch.
        /// </summary>
        private void StarsRainDropDoubleColor_Checked(object sender, RoutedEventArgs e)
        {
            // Set before any branch, so the flag is already true even when the sender matches none
            // of the four buttons.
            m_bColorPicker = true;
            // The Save button is enabled here only when a profile has been loaded; the brightness
            // and speed handlers below enable it without this check.
            if (m_bLoadProfile == true)
                BtnSave.IsEnabled = true;

            // m_bRainDropClick is cleared here, raised inside a matching branch and cleared again
            // at the end. Code reading it elsewhere sees true only while the shared inputs are
            // being reloaded.
            m_bRainDropClick = false;

            // Sky slot: m_setting.RainDrop_Sky[0], [1] and [2] are read as R, G and B.
            if (sender == RbtnSingleColor_StarsRainDrop_Sky)
            {
                // This guard keeps the branch from doing anything unless the button is actually in
                // the checked state.
                if (RbtnSingleColor_StarsRainDrop_Sky.IsChecked == true)
                {
                    m_bRainDropClick = true;
                    m_bColorPicker = true;

                    // HSL parameters are derived from the stored RGB before the inputs change, so
                    // the HSL state and the R/G/B boxes describe the same colour once the branch
                    // ends.
                    SetHSLParamsFromRGB(m_setting.RainDrop_Sky[0], m_setting.RainDrop_Sky[1], m_setting.RainDrop_Sky[2]);
                    // Convert.ToByte throws OverflowException for a stored channel outside 0–255,
                    // so the slot arrays must hold byte-range values; nothing here catches that
                    // exception.
                    RbtnSingleColor_StarsRainDrop_Sky.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.RainDrop_Sky[0]), Convert.ToByte(m_setting.RainDrop_Sky[1]), Convert.ToByte(m_setting.RainDrop_Sky[2])));
                    // The suppression flag is set on the R input only, before the three setValue
                    // calls.
                    ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                    ucColorR_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Sky[0]));
                    ucColorG_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Sky[1]));
                    ucColorB_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Sky[2]));

                    // Pure white or pure black has no hue, so both the saturation slider and the
                    // wheel are disabled and the wheel's marker circle is hidden. For example,
                    // (255,255,255) and (0,0,0) both take this path.
                    if (((ucColorR_RainDrop.getValue() == 255) && (ucColorG_RainDrop.getValue() == 255) && (ucColorB_RainDrop.getValue() == 255)) ||
                        ((ucColorR_RainDrop.getValue() == 0) && (ucColorG_RainDrop.getValue() == 0) && (ucColorB_RainDrop.getValue() == 0)))
                    {
                        slider_Saturation_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        // Any colour other than pure white or black keeps saturation editable.
                        slider_Saturation_RainDrop.IsEnabled = true;

                        // Equal channels mean a grey: saturation stays enabled, but the wheel is
                        // disabled and its circle hidden. For example, (128,128,128) lands here,
                        // while (200,50,50) goes to the else branch and shows the circle.
                        if(( ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue() ) && (ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue()))
                        {
                            ucColorPicker_RainDrop.IsEnabled = false;
                            ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                        }
                        else
                        {
                            ucColorPicker_RainDrop.IsEnabled = true;
                            ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
            }

            // Single-colour stars slot, read from RainDrop_Stars_Single. The steps and the enable
            // rule repeat the sky branch.
            if (sender == RbtnSingleColor_StarsRainDrop_Stars)
            {
                if (RbtnSingleColor_StarsRainDrop_Stars.IsChecked == true)
                {
                    m_bRainDropClick = true;
                    m_bColorPicker = true;

                    SetHSLParamsFromRGB(m_setting.RainDrop_Stars_Single[0], m_setting.RainDrop_Stars_Single[1], m_setting.RainDrop_Stars_Single[2]);
                    RbtnSingleColor_StarsRainDrop_Stars.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.RainDrop_Stars_Single[0]), Convert.ToByte(m_setting.RainDrop_Stars_Single[1]), Convert.ToByte(m_setting.RainDrop_Stars_Single[2])));
                    ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                    ucColorR_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Stars_Single[0]));
                    ucColorG_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Stars_Single[1]));
                    ucColorB_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Stars_Single[2]));

                    if (((ucColorR_RainDrop.getValue() == 255) && (ucColorG_RainDrop.getValue() == 255) && (ucColorB_RainDrop.getValue() == 255)) ||
                        ((ucColorR_RainDrop.getValue() == 0) && (ucColorG_RainDrop.getValue() == 0) && (ucColorB_RainDrop.getValue() == 0)))
                    {
                        slider_Saturation_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_RainDrop.IsEnabled = true;

                        if ((ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue()) && (ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue()))
                        {
                            ucColorPicker_RainDrop.IsEnabled = false;
                            ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                        }
                        else
                        {
                            ucColorPicker_RainDrop.IsEnabled = true;
                            ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
            }

            // First double-colour stars slot, read from RainDrop_Stars_Double01, with the same
            // steps as above.
            if (sender == RbtnDoubleColor01_StarsRainDrop)
            {
                if (RbtnDoubleColor01_StarsRainDrop.IsChecked == true)
                {
                    m_bRainDropClick = true;
                    m_bColorPicker = true;

                    SetHSLParamsFromRGB(m_setting.RainDrop_Stars_Double01[0], m_setting.RainDrop_Stars_Double01[1], m_setting.RainDrop_Stars_Double01[2]);
                    RbtnDoubleColor01_StarsRainDrop.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.RainDrop_Stars_Double01[0]), Convert.ToByte(m_setting.RainDrop_Stars_Double01[1]), Convert.ToByte(m_setting.RainDrop_Stars_Double01[2])));
                    ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                    ucColorR_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Stars_Double01[0]));
                    ucColorG_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Stars_Double01[1]));
                    ucColorB_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Stars_Double01[2]));

                    if (((ucColorR_RainDrop.getValue() == 255) && (ucColorG_RainDrop.getValue() == 255) && (ucColorB_RainDrop.getValue() == 255)) ||
                        ((ucColorR_RainDrop.getValue() == 0) && (ucColorG_RainDrop.getValue() == 0) && (ucColorB_RainDrop.getValue() == 0)))
                    {
                        slider_Saturation_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_RainDrop.IsEnabled = true;

                        if ((ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue()) && (ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue()))
                        {
                            ucColorPicker_RainDrop.IsEnabled = false;
                            ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                        }
                        else
                        {
                            ucColorPicker_RainDrop.IsEnabled = true;
                            ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
            }

            // Second double-colour stars slot, read from RainDrop_Stars_Double02, with the same
            // steps again.
            if (sender == RbtnDoubleColor02_StarsRainDrop)
            {
                if (RbtnDoubleColor02_StarsRainDrop.IsChecked == true)
                {
                    m_bRainDropClick = true;
                    m_bColorPicker = true;

                    SetHSLParamsFromRGB(m_setting.RainDrop_Stars_Double02[0], m_setting.RainDrop_Stars_Double02[1], m_setting.RainDrop_Stars_Double02[2]);
                    RbtnDoubleColor02_StarsRainDrop.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.RainDrop_Stars_Double02[0]), Convert.ToByte(m_setting.RainDrop_Stars_Double02[1]), Convert.ToByte(m_setting.RainDrop_Stars_Double02[2])));
                    ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                    ucColorR_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Stars_Double02[0]));
                    ucColorG_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Stars_Double02[1]));
                    ucColorB_RainDrop.setValue(Convert.ToByte(m_setting.RainDrop_Stars_Double02[2]));

                    if (((ucColorR_RainDrop.getValue() == 255) && (ucColorG_RainDrop.getValue() == 255) && (ucColorB_RainDrop.getValue() == 255)) ||
                        ((ucColorR_RainDrop.getValue() == 0) && (ucColorG_RainDrop.getValue() == 0) && (ucColorB_RainDrop.getValue() == 0)))
                    {
                        slider_Saturation_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.IsEnabled = false;
                        ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        slider_Saturation_RainDrop.IsEnabled = true;

                        if ((ucColorR_RainDrop.getValue() == ucColorG_RainDrop.getValue()) && (ucColorG_RainDrop.getValue() == ucColorB_RainDrop.getValue()))
                        {
                            ucColorPicker_RainDrop.IsEnabled = false;
                            ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                        }
                        else
                        {
                            ucColorPicker_RainDrop.IsEnabled = true;
                            ucColorPicker_RainDrop.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
            }
            // Cleared after whichever branch ran, so the flag is false once the handler returns
            // normally.
            m_bRainDropClick = false;
        }

        /// <summary>
        /// Any brightness choice marks the settings as changed; unlike the colour handler, this
        /// does not consult m_bLoadProfile.
        /// </summary>
        private void RainDropBrightness_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        /// <summary>
        /// Works like the brightness handler: a speed change only enables Save.
        /// </summary>
        private void RainDropSpeed_Checked(object sender, RoutedEventArgs e)
        {
            BtnSave.IsEnabled = true;
        }

        /// <summary>
        /// Builds the wave slider's colour bar for preset iSelected (0–4). CreateRadioBtn first
        /// places the markers, then the matching stops are added to linearBrush[iSelected], and
        /// that brush fills the slider template's RectSlider rectangle. An index outside 0–4 does
        /// nothing. The RGB arguments are only forwarded to CreateRadioBtn.
        /// </summary>
        private void ColorPatternSlide(int iSelected, byte bColorR, byte bColorG, byte bColorB, double dpCavas)
        {
            switch (iSelected)
            {
                case 0:
                    // Preset 0 is a single red stop at offset 0, which paints the bar solid red;
                    // CreateRadioBtn places one red marker for it.
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);

                    linearBrush[0].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 0, 0), 0));

                    // Template.FindName needs the slider's template to be applied. If RectSlider
                    // is not found, rect is null and the Fill assignment throws
                    // NullReferenceException.
                    rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    rect.Fill = linearBrush[0];

                    break;
                case 1:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                    // Preset 1 is red at 0, yellow at 0.31 and green at 1. On a bar of width W,
                    // the yellow stop sits at 0.31×W; the markers for this preset go at x = 10, 65
                    // and 120.
                    linearBrush[1].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 0, 0), 0));
                    linearBrush[1].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 255, 0), 0.31));
                    linearBrush[1].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(3, 94, 22), 1));

                    rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    rect.Fill = linearBrush[1];
                    break;
                case 2:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                    // Preset 2 runs blue to red to yellow, with the same offsets (0, 0.31, 1) as
                    // preset 1.
                    linearBrush[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(13, 0, 175), 0));
                    linearBrush[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 4, 0), 0.31));
                    linearBrush[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 248, 0), 1));

                    rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    rect.Fill = linearBrush[2];
                    break;
                case 3:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                    // Preset 3 has four stops at 0, 0.26, 0.48 and 1, and CreateRadioBtn places
                    // four markers 41 px apart for it.
                    linearBrush[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(249, 230, 0), 0));
                    linearBrush[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(112, 25, 107), 0.26));
                    linearBrush[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(251, 124, 1), 0.48));
                    linearBrush[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(0, 40, 116), 1));

                    rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    rect.Fill = linearBrush[3];
                    break;
                case 4:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                    // Preset 4 has seven stops spaced 0.17 apart, with the last one placed at 1
                    // rather than 6×0.17 = 1.02. CreateRadioBtn places seven markers at 21.8 px
                    // steps for it.
                    linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 0, 16), 0));
                    linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(232, 0, 255), 0.17));
                    linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(0, 2, 255), 0.34));
                    linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(0, 255, 249), 0.51));
                    linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(0, 255, 8), 0.68));
                    linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(222, 255, 0), 0.85));
                    linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 20, 0), 1));

                    rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    rect.Fill = linearBrush[4];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Ripple counterpart of ColorPatternSlide: it takes the same preset index 0–4, but markers
        /// come from CreateRadioBtn_Ripple and the stops go into linearBrush_Ripple and
        /// sliderColorBar_Ripple. Presets 0 and 1 also call SaveColorSliderInfo with the shared
        /// count field and the passed RGB; presets 2–4 do not.
        /// </summary>
        private void ColorPatternSlide_Ripple(int iSelected, byte bColorR, byte bColorG, byte bColorB, double dpCavas)
        {
            switch (iSelected)
            {
                case 0:
                    CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);

                    // A single red stop, as in wave preset 0.
                    linearBrush_Ripple[0].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 0, 0), 0));

                    rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                    rect.Fill = linearBrush_Ripple[0];

                    // count is read after CreateRadioBtn_Ripple has run, so it carries whatever
                    // value that call left in the shared field.
                    SaveColorSliderInfo(count, bColorR, bColorG, bColorB, 0);

                    break;
                case 1:
                    CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);
                    // Ripple preset 1 differs from the wave version: it has two stops, red
                    // (224,0,25) at 0 and green at 1, with no yellow midpoint.
                    linearBrush_Ripple[1].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(224, 0, 25), 0));
                    linearBrush_Ripple[1].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(3, 94, 22), 1));

                    rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;

                    // In this preset the save runs before rect.Fill is assigned, so it has already
                    // happened if rect turns out null and the next Fill line throws.
                    SaveColorSliderInfo(count, bColorR, bColorG, bColorB, 0);

                    rect.Fill = linearBrush_Ripple[1];
                    break;
                case 2:
                    CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);
                    // Presets 2–4 repeat the wave gradients stop for stop.
                    linearBrush_Ripple[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(13, 0, 175), 0));
                    linearBrush_Ripple[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 4, 0), 0.31));
                    linearBrush_Ripple[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 248, 0), 1));

                    rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                    rect.Fill = linearBrush_Ripple[2];
                    break;
                case 3:
                    CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);
                    linearBrush_Ripple[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(249, 230, 0), 0));
                    linearBrush_Ripple[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(112, 25, 107), 0.26));
                    linearBrush_Ripple[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(251, 124, 1), 0.48));
                    linearBrush_Ripple[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(0, 40, 116), 1));

                    rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                    rect.Fill = linearBrush_Ripple[3];
                    break;
                case 4:
                    CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);
                    linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 0, 16), 0));
                    linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(232, 0, 255), 0.17));
                    linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(0, 2, 255), 0.34));
                    linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(0, 255, 249), 0.51));
                    linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(0, 255, 8), 0.68));
                    linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(222, 255, 0), 0.85));
                    linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(255, 20, 0), 1));

                    rect = sliderColorBar_Ripple.Template.FindName("RectSlider", sliderColorBar_Ripple) as Rectangle;
                    rect.Fill = linearBrush_Ripple[4];
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows, styles, places and wires up markers from rbbtnColorBar on PatternWaveCanvas for
        /// preset iNum, one per gradient stop of the same preset in ColorPatternSlide. It records
        /// how many markers it placed in the shared count field.
        /// </summary>
        private void CreateRadioBtn(int iNum, byte bColorR, byte bColorG, byte bColorB)
        {
            try
            {
                // count starts at 0, so an index outside 0–4 leaves it at 0. An exception partway
                // through a loop leaves count equal to the number of markers finished so far.
                count = 0;
                switch (iNum)
                {
                    case 0:
                        rbbtnColorBar[0].Visibility = System.Windows.Visibility.Visible;
                        // FindResource throws if the rbbtnColorBar style cannot be found; the
                        // catch below logs that instead of letting it reach the caller.
                        rbbtnColorBar[0].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar[0].Height = 20;
                        rbbtnColorBar[0].Width = 15;
                        // All markers share this GroupName, which puts them into one radio group
                        // where checking one unchecks the others.
                        rbbtnColorBar[0].GroupName = "WavePattern_Checkbox";
                        // The single marker for preset 0 sits at x = 40 on the canvas.
                        System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[0], 40);
                        rbbtnColorBar[0].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        rbbtnColorBar[0].Checked += OnChecked;
                        rbbtnColorBar[0].PreviewMouseDown += PreviewMouseDown;
                        PatternWaveCanvas.Children.Add(rbbtnColorBar[0]);

                        count = 1;
                        break;
                    case 1:
                        // Three markers at x = 10 + i×55, that is 10, 65 and 120, coloured red,
                        // yellow and green in stop order.
                        for (int i = 0; i < 3; i++)
                        {
                            rbbtnColorBar[i].Visibility = System.Windows.Visibility.Visible;
                            rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                            rbbtnColorBar[i].Height = 20;
                            rbbtnColorBar[i].Width = 15;
                            rbbtnColorBar[i].GroupName = "WavePattern_Checkbox";
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[i], 10 + i * 55);
                            if (i == 0)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 0));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(3, 94, 22));
                            }
                            rbbtnColorBar[i].Checked += OnChecked;
                            rbbtnColorBar[i].PreviewMouseDown += PreviewMouseDown;
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);

                            // After the last iteration, count equals the loop bound, here 3.
                            count = i + 1;
                        }
                        break;
                    case 2:
                        // Same layout as preset 1, using the blue, red and yellow of preset 2.
                        for (int i = 0; i < 3; i++)
                        {
                            rbbtnColorBar[i].Visibility = System.Windows.Visibility.Visible;
                            rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                            rbbtnColorBar[i].Height = 20;
                            rbbtnColorBar[i].Width = 15;
                            rbbtnColorBar[i].GroupName = "WavePattern_Checkbox";
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[i], 10 + i * 55);
                            if (i == 0)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(13, 0, 175));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 4, 0));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 248, 0));
                            }
                            rbbtnColorBar[i].Checked += OnChecked;
                            rbbtnColorBar[i].PreviewMouseDown += PreviewMouseDown;
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);

                            count = i + 1;
                        }
                        break;
                    case 3:
                        // Four markers at x = i×41, that is 0, 41, 82 and 123.
                        for (int i = 0; i < 4; i++)
                        {
                            rbbtnColorBar[i].Visibility = System.Windows.Visibility.Visible;
                            rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                            rbbtnColorBar[i].Height = 20;
                            rbbtnColorBar[i].Width = 15;
                            rbbtnColorBar[i].GroupName = "WavePattern_Checkbox";
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[i], i * 41);
                            if (i == 0)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(249, 230, 0));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(112, 25, 107));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(251, 124, 1));
                            }
                            else if (i == 3)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 40, 116));
                            }
                            rbbtnColorBar[i].Checked += OnChecked;
                            rbbtnColorBar[i].PreviewMouseDown += PreviewMouseDown;
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);

                            // Ends at 4 when the loop completes.
                            count = i + 1;
                        }
                        break;
                    case 4:
                        // Seven markers at x = i×21.8, that is 0, 21.8, 43.6, 65.4, 87.2, 109 and
                        // 130.8.
                        for (int i = 0; i < 7; i++)
                        {
                            rbbtnColorBar[i].Visibility = System.Windows.Visibility.Visible;
                            rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                            rbbtnColorBar[i].Height = 20;
                            rbbtnColorBar[i].Width = 15;
                            rbbtnColorBar[i].GroupName = "WavePattern_Checkbox";
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[i], i * 21.8);
                            if (i == 0)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 16));
                            }
                            else if (i == 1)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(232, 0, 255));
                            }
                            else if (i == 2)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 2, 255));
                            }
                            else if (i == 3)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 255, 249));
                            }
                            else if (i == 4)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 255, 8));
                            }
                            else if (i == 5)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(233, 255, 0));
                            }
                            else if (i == 6)
                            {
                                rbbtnColorBar[i].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 20, 0));
                            }
                            rbbtnColorBar[i].Checked += OnChecked;
                            rbbtnColorBar[i].PreviewMouseDown += PreviewMouseDown;
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);

                            count = i + 1;
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                // The exception is only written to the debugger output and is not rethrown, so
                // ColorPatternSlide carries on and builds the gradient with whatever markers were
                // placed.
                OutputDebugString("[Strix][Lighting][CreaterbBtn] Exception: " + ex.Message.ToString());
            }
        }
    }
}
