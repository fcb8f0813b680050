/*
 * Handles the color stops on the wave pattern's gradient bar inside the Lighting control. Pressing
 * one of the first five stop radio buttons in rbbtnColorBar does several things. It loads the
 * stop's background color into m_setting.SeparateColor, the HSL state and the R/G/B inputs. It
 * enables or hides the saturation slider and the color picker to match that color. It calls
 * slideLimit, which stores the indexes of the nearest stops on each side in iLeftBorder and
 * iRightBorder. AddPositionCheck tests whether a stop has more than 31 units of free track to its
 * right. lineGradientBrush appends a gradient stop to the brush of the current pattern and
 * repaints the slider rectangle, and SaveColorSliderInfo fills StructLineBrush with one pattern's
 * preset stops plus one supplied stop. Positions are measured against a 140-unit track, and stop
 * numbers passed between methods are 1-based while list indexes are 0-based.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PRIVALIO
{
    /// <summary>
    /// Lighting.xaml 的互動邏輯
    /// </summary>
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Preview handler for the stop radio buttons. sender must be a RadioButton, because the
        /// cast in each branch throws otherwise. A sender that is none of rbbtnColorBar[0] to [4]
        /// only gets the unchecking below. The five branches differ only in which SeparateColor row
        /// they use and in iSelectedRadiobtn, which is the list index plus one.
        /// </summary>
        private void PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Unchecks every stop first so no earlier selection is left checked. The bound is the
            // canvas child count, so rbbtnColorBar must hold at least as many entries as
            // PatternWaveCanvas has children.
            for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
            {
                rbbtnColorBar[i].IsChecked = false;
            }            
            
            // allcolor and myHex only carry a color from the string round trip into SeparateColor
            // within a single branch.
            System.Windows.Media.Color[] allcolor = new System.Windows.Media.Color[5];
            String myHex = "#FFFFFF00";

            if ((RadioButton)sender == rbbtnColorBar[0])
            {
                // Set before slideLimit, because slideLimit skips its neighbour search while
                // iSelectedRadiobtn is 0.
                iSelectedRadiobtn = 1;
                // Uses the pressed stop's current Canvas.Left as the reference point, so
                // iLeftBorder and iRightBorder end up naming the stops nearest to it on each side.
                slideLimit(System.Windows.Controls.Canvas.GetLeft(rbbtnColorBar[0]), iSelectedRadiobtn);
                var mybrush = rbbtnColorBar[0].Background;
                
                // Only a solid brush carries a single color. For any other brush, this row keeps
                // the values already in SeparateColor, and those are what the rest of the branch
                // displays and repaints.
                if (mybrush is System.Windows.Media.SolidColorBrush)
                {
                    // Color.ToString gives the #AARRGGBB form, which ColorConverter parses back
                    // into a Color. Only R, G and B are copied into the row, so the alpha does not
                    // survive.
                    myHex = ((System.Windows.Media.SolidColorBrush)mybrush).Color.ToString();
                    allcolor[0] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(myHex);

                    m_setting.SeparateColor[0, 0] = Convert.ToByte(allcolor[0].R);
                    m_setting.SeparateColor[0, 1] = Convert.ToByte(allcolor[0].G);
                    m_setting.SeparateColor[0, 2] = Convert.ToByte(allcolor[0].B);
                }

                // m_bColorPicker is true only while the HSL state and the R/G/B inputs are being
                // set from code below; it is cleared again once the enablement checks are done.
                m_bColorPicker = true;
                SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[0, 0]), Convert.ToInt32(m_setting.SeparateColor[0, 1]), Convert.ToInt32(m_setting.SeparateColor[0, 2]));

                // Color.FromRgb always produces a fully opaque color, so after one press the
                // stop's brush has alpha 255 whatever it had before.
                rbbtnColorBar[0].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[0, 0]), Convert.ToByte(m_setting.SeparateColor[0, 1]), Convert.ToByte(m_setting.SeparateColor[0, 2])));
                // Only the R input gets this flag. It is raised before the three setValue calls
                // and lowered at the end of the branch, together with m_bColorPicker.
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[0, 0]));
                ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[0, 1]));
                ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[0, 2]));

                // Pure white (255,255,255) and pure black (0,0,0) carry no hue or saturation to
                // adjust. For both, the saturation slider and the picker are disabled and the
                // picker's marker is hidden.
                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) ||
                    (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    // Any other gray, such as (128,128,128), keeps the saturation slider enabled
                    // but disables the picker and hides its marker. A color with unequal channels,
                    // such as (200,80,80), enables the picker and shows the marker.
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }

                // Cleared only after the checks above have read the inputs back through getValue.
                m_bColorPicker = false;
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }
            else if ((RadioButton)sender == rbbtnColorBar[1])
            {
                // Same steps as the first branch, using row 1 of SeparateColor and
                // iSelectedRadiobtn 2.
                iSelectedRadiobtn = 2;
                slideLimit(System.Windows.Controls.Canvas.GetLeft(rbbtnColorBar[1]), iSelectedRadiobtn);
                var mybrush = rbbtnColorBar[1].Background;
                if (mybrush is System.Windows.Media.SolidColorBrush)
                {
                    myHex = ((System.Windows.Media.SolidColorBrush)mybrush).Color.ToString();
                    allcolor[1] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(myHex);

                    m_setting.SeparateColor[1, 0] = Convert.ToByte(allcolor[1].R);
                    m_setting.SeparateColor[1, 1] = Convert.ToByte(allcolor[1].G);
                    m_setting.SeparateColor[1, 2] = Convert.ToByte(allcolor[1].B);
                }

                m_bColorPicker = true;
                SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[1, 0]), Convert.ToInt32(m_setting.SeparateColor[1, 1]), Convert.ToInt32(m_setting.SeparateColor[1, 2]));

                rbbtnColorBar[1].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[1, 0]), Convert.ToByte(m_setting.SeparateColor[1, 1]), Convert.ToByte(m_setting.SeparateColor[1, 2])));
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[1, 0]));
                ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[1, 1]));
                ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[1, 2]));

                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) ||
                    (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }

                m_bColorPicker = false;
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }
            else if ((RadioButton)sender == rbbtnColorBar[2])
            {
                // Same steps, using row 2 of SeparateColor and iSelectedRadiobtn 3.
                iSelectedRadiobtn = 3;
                slideLimit(System.Windows.Controls.Canvas.GetLeft(rbbtnColorBar[2]), iSelectedRadiobtn);
                var mybrush = rbbtnColorBar[2].Background;
                if (mybrush is System.Windows.Media.SolidColorBrush)
                {
                    myHex = ((System.Windows.Media.SolidColorBrush)mybrush).Color.ToString();
                    allcolor[2] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(myHex);

                    m_setting.SeparateColor[2, 0] = Convert.ToByte(allcolor[2].R);
                    m_setting.SeparateColor[2, 1] = Convert.ToByte(allcolor[2].G);
                    m_setting.SeparateColor[2, 2] = Convert.ToByte(allcolor[2].B);
                }

                m_bColorPicker = true;
                SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[2, 0]), Convert.ToInt32(m_setting.SeparateColor[2, 1]), Convert.ToInt32(m_setting.SeparateColor[2, 2]));

                rbbtnColorBar[2].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[2, 0]), Convert.ToByte(m_setting.SeparateColor[2, 1]), Convert.ToByte(m_setting.SeparateColor[2, 2])));
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[2, 0]));
                ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[2, 1]));
                ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[2, 2]));

                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) ||
                    (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }

                m_bColorPicker = false;
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }
            else if ((RadioButton)sender == rbbtnColorBar[3])
            {
                // Same steps, using row 3 of SeparateColor and iSelectedRadiobtn 4.
                iSelectedRadiobtn = 4;
                slideLimit(System.Windows.Controls.Canvas.GetLeft(rbbtnColorBar[3]), iSelectedRadiobtn);
                var mybrush = rbbtnColorBar[3].Background;
                if (mybrush is System.Windows.Media.SolidColorBrush)
                {
                    myHex = ((System.Windows.Media.SolidColorBrush)mybrush).Color.ToString();
                    allcolor[3] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(myHex);

                    m_setting.SeparateColor[3, 0] = Convert.ToByte(allcolor[3].R);
                    m_setting.SeparateColor[3, 1] = Convert.ToByte(allcolor[3].G);
                    m_setting.SeparateColor[3, 2] = Convert.ToByte(allcolor[3].B);
                }

                m_bColorPicker = true;
                SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[3, 0]), Convert.ToInt32(m_setting.SeparateColor[3, 1]), Convert.ToInt32(m_setting.SeparateColor[3, 2]));

                rbbtnColorBar[3].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[3, 0]), Convert.ToByte(m_setting.SeparateColor[3, 1]), Convert.ToByte(m_setting.SeparateColor[3, 2])));
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[3, 0]));
                ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[3, 1]));
                ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[3, 2]));

                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) ||
                    (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
                    {
                        ucColorPicker_Wave.IsEnabled = false;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }

                m_bColorPicker = false;
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }
            else if ((RadioButton)sender == rbbtnColorBar[4])
            {
                // Same steps, using row 4 of SeparateColor and iSelectedRadiobtn 5. Here mybrush
                // is typed as Brush, but the is-check below still guards the cast.
                iSelectedRadiobtn = 5;               
                slideLimit(System.Windows.Controls.Canvas.GetLeft(rbbtnColorBar[4]), iSelectedRadiobtn);
                Brush mybrush = rbbtnColorBar[4].Background;
                
                if (mybrush is System.Windows.Media.SolidColorBrush)
                {
                    myHex = ((System.Windows.Media.SolidColorBrush)mybrush).Color.ToString();
                    allcolor[4] = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(myHex);

                    m_setting.SeparateColor[4, 0] = Convert.ToByte(allcolor[4].R);
                    m_setting.SeparateColor[4, 1] = Convert.ToByte(allcolor[4].G);
                    m_setting.SeparateColor[4, 2] = Convert.ToByte(allcolor[4].B);
                }

                m_bColorPicker = true;
                SetHSLParamsFromRGB(Convert.ToInt32(m_setting.SeparateColor[4, 0]), Convert.ToInt32(m_setting.SeparateColor[4, 1]), Convert.ToInt32(m_setting.SeparateColor[4, 2]));

                rbbtnColorBar[4].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[4, 0]), Convert.ToByte(m_setting.SeparateColor[4, 1]), Convert.ToByte(m_setting.SeparateColor[4, 2])));
                ucColorR_Wave.bDoNotTriggerTextChange = true;
                ucColorR_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[4, 0]));
                ucColorG_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[4, 1]));
                ucColorB_Wave.setValue(Convert.ToByte(m_setting.SeparateColor[4, 2]));

                if ((ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255) ||
                    (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0))
                {
                    slider_Saturation_Wave.IsEnabled = false;
                    ucColorPicker_Wave.IsEnabled = false;
                    ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                }
                else
                {
                    slider_Saturation_Wave.IsEnabled = true;
                    if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue())
                    {
                        ucColorPicker_Wave.IsEnabled = false;    
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Wave.IsEnabled = true;
                        ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
                    }
                }

                m_bColorPicker = false;
                ucColorR_Wave.bDoNotTriggerTextChange = false;
            }
        }

        private void OnChecked(object sender, RoutedEventArgs e)
        {
        }
        #region slider function
        //the distance between two slider is maore than 31

        bool AddPositionCheck(int iSelected)
        {
            // Returns true when the selected stop (1-based iSelected) has more than 31 units of
            // free track to its right. The gap is measured to the nearest other stop with a larger
            // Canvas.Left, or to the 140 end when no such stop exists. Example: a stop at 50 with
            // others at 20 and 90 gives a gap of 40, so true. A stop at 120 with nothing to its
            // right gives 140 - 120 = 20, so false.
            bool bReturn = false;
            bool bFindleft = false;
            double dResult = 0, dTarget;
            // One slot per canvas child, indexed like rbbtnColorBar. The selected stop's slot is
            // left at 0 and never read.
            double[] dRBBTNPositionX = new double[7];
            dTarget = System.Windows.Controls.Canvas.GetLeft(rbbtnColorBar[iSelected - 1]);
            // 140 is the starting minimum. A right-hand gap replaces it only when smaller, and it
            // becomes the distance to the track end when no stop lies to the right.
            dResult = 140;
            for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
            {
                // Skips the selected stop so it is never compared with itself. Stops left of it or
                // level with it are also ignored, since only larger positions enter the minimum.
                if (i != iSelected - 1)
                {
                    dRBBTNPositionX[i] = 0;
                    dRBBTNPositionX[i] = System.Windows.Controls.Canvas.GetLeft(rbbtnColorBar[i]);
                    if (dRBBTNPositionX[i] > dTarget)
                    {
                        bFindleft = true;
                        if (dRBBTNPositionX[i] - dTarget < dResult)
                        {
                            dResult = dRBBTNPositionX[i] - dTarget;
                        }
                    }
                }
            }
            // bFindleft is still false only when no other stop lies strictly to the right. In that
            // case the gap becomes 140 - dTarget.
            if (!bFindleft)
            {
                bFindleft = true;
                dResult = dResult - dTarget;
            }

            // The test is strict, so a gap of exactly 31 returns false.
            if (dResult > 31)
            {
                bReturn = true;
            }
            else
            {
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Appends one gradient stop with the given color to linearBrush[iSelectedCombobox], at the
        /// position of stop iSelected (1-based). It then assigns that brush to the RectSlider
        /// rectangle in sliderColorBar_Wave's template. Each call adds a stop and none are removed,
        /// so every stop added earlier stays in the brush. An iSelected outside 1 to 5 changes
        /// nothing.
        /// </summary>
        void lineGradientBrush(int iSelected, double dAddPosition, byte bColorR, byte bColorG, byte bColorB, double dCanvasDistance)
        {
            double dGradientPosition = 0;

            if (iSelected == 1)
            {
                // The offset is the stop's Canvas.Left plus 24, divided by the 140 track. For
                // example, Left 50 gives 74 / 140, about 0.53.
                dGradientPosition = (Canvas.GetLeft(rbbtnColorBar[0]) + 16 + 8) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(bColorR, bColorG, bColorB), dGradientPosition));
                // FindName finds RectSlider only once the slider's template has been applied.
                // Before that, or if the element is not a Rectangle, rect is null and setting Fill
                // throws. rect is a field, so the rectangle found here stays stored after the
                // call.
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
            if (iSelected == 2)
            {
                dGradientPosition = (Canvas.GetLeft(rbbtnColorBar[1]) + 16 + 8) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(bColorR, bColorG, bColorB), dGradientPosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
            if (iSelected == 3)
            {
                // Stops 3 to 5 add only 16 before dividing. The same Left of 50 gives 66 / 140,
                // about 0.47, which is eight units left of where stops 1 and 2 would land.
                dGradientPosition = (Canvas.GetLeft(rbbtnColorBar[2]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(bColorR, bColorG, bColorB), dGradientPosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
            if (iSelected == 4)
            {
                dGradientPosition = (Canvas.GetLeft(rbbtnColorBar[3]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(bColorR, bColorG, bColorB), dGradientPosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
            if (iSelected == 5)
            {
                dGradientPosition = (Canvas.GetLeft(rbbtnColorBar[4]) + 16) / 140;
                linearBrush[iSelectedCombobox].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(bColorR, bColorG, bColorB), dGradientPosition));
                rect = sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                rect.Fill = linearBrush[iSelectedCombobox];
            }
        }
        /// <summary>
        /// Finds the nearest stops on either side of position dTarget and stores their 0-based list
        /// indexes in iLeftBorder and iRightBorder. Each border ends as the index of the closest
        /// stop strictly within 140 units on that side. It is -99 when there is no such stop, or -2
        /// when the search loop never runs because iSelectedRadiobtn is 0. m_bMoveFlag is set true
        /// on every call.
        /// </summary>
        void slideLimit(Double dTarget, int iRadioSelected)
        {
            //dTarget為被點選的滑桿當前位置           
            m_bMoveFlag = true;
            // -99 marks an empty slot. Each stop's position is written to only one of the two
            // lists, and the search later accepts only values above -1, so a sentinel is never
            // chosen.
            double[] posFrontTarget = new double[] { -99, -99, -99, -99, -99 };
            double[] posBackTarget = new double[] { -99, -99, -99, -99, -99 };
            iLeftBorder = -2;
            iRightBorder = -2;
            double dLessTarget, dMoreTarget;
            for (var q = 0; q < PatternWaveCanvas.Children.Count; q++)
            {
                // Stops strictly right of dTarget go into the back list. All others go into the
                // front list, including the selected stop itself and any stop at the same
                // position.
                if (Canvas.GetLeft(rbbtnColorBar[q]) > dTarget)
                {
                    dLessTarget = System.Windows.Controls.Canvas.GetLeft(rbbtnColorBar[q]);
                    posBackTarget[q] = dLessTarget;
                }
                else
                {
                    dMoreTarget = System.Windows.Controls.Canvas.GetLeft(rbbtnColorBar[q]);
                    posFrontTarget[q] = dMoreTarget;
                }
            }
                        
            // Clears the selected stop (1-based iRadioSelected) from the front list so it is not
            // found as its own left neighbour at distance 0. Another stop at exactly the same
            // position stays in the list.
            if (iRadioSelected == 1)
            {
                posFrontTarget[0] = -99;
            }
            if (iRadioSelected == 2)
            {
                posFrontTarget[1] = -99;
            }
            if (iRadioSelected == 3)
            {
                posFrontTarget[2] = -99;
            }
            if (iRadioSelected == 4)
            {
                posFrontTarget[3] = -99;
            }
            if (iRadioSelected == 5)
            {
                posFrontTarget[4] = -99;
            }

            // Both minimums start at 140, so a neighbour must be strictly closer than 140 units to
            // be chosen.
            dLessTarget = 140;
            dMoreTarget = 140;
           

            // Removes only the entry at index 5, trimming a six-entry list back to the five slots
            // the position arrays hold.
            if (rbbtnColorBar.Count > 5)
            {
                rbbtnColorBar.RemoveAt(5);
            }
            // Example: stops at 10, 50 and 100, with stop 2 at 50 selected. The back list holds
            // only 100 at index 2, and the front list holds 10 at index 0 once the selected entry
            // is cleared. So iRightBorder becomes 2 (gap 50) and iLeftBorder becomes 0 (gap 40).
            for (var p = 0; p < rbbtnColorBar.Count; p++)
            {
                // Tests the field iSelectedRadiobtn rather than the parameter, which is why
                // PreviewMouseDown sets the field before calling.
                if (iSelectedRadiobtn != 0)
                {
                    // Keeps the closest right-hand stop seen so far. When slot p is not a closer
                    // match and no border has been found yet, the border moves from -2 to -99. A
                    // later closer match still overwrites it with that match's index.
                    if ((Math.Abs(posBackTarget[p] - dTarget) < dLessTarget) && (posBackTarget[p] > -1))
                    {
                        dLessTarget = Math.Abs(posBackTarget[p] - dTarget);
                        iRightBorder = p;
                    }
                    else if (iRightBorder < -1)
                    {
                        iRightBorder = -99;
                    }
                    
                    // The same search for the left side, using the front list.
                    if ((Math.Abs(posFrontTarget[p] - dTarget) < dMoreTarget) && (posFrontTarget[p] > -1))
                    {
                        dMoreTarget = Math.Abs(posFrontTarget[p] - dTarget);
                        iLeftBorder = p;
                    }
                    else if (iLeftBorder < -1)
                    {
                        iLeftBorder = -99;
                    }
                    
                }

            }
        }

        #endregion

        /// <summary>
        /// Rebuilds StructLineBrush for the pattern chosen by iSelectedCombobox from fixed preset
        /// stops. It then writes the supplied color and proportion into entry iIndex, replacing any
        /// preset there. Entries from iIndex up to 3 first get dproporty -1; a preset overwrites
        /// that for the entries it covers, so -1 survives only on entries past both the preset
        /// stops and iIndex.
        /// </summary>
        void SaveColorSliderInfo(int iIndex, byte bColorR, byte bColorG, byte bColorB, double dColorproporty)
        {
            // Entry 4 is never reset here, and an iIndex of 4 or more resets nothing. Example:
            // pattern 0 with iIndex 1 resets entries 1 to 3, writes presets 0 and 1, then replaces
            // entry 1 with the supplied stop, leaving entries 2 and 3 at -1.
            for (var i = iIndex; i < 4; i++)
            {
                StructLineBrush[i].dproporty = -1;
            }
            // Pattern 0 presets two stops. Its first stop sits at proportion 0.5, where the other
            // patterns start at 0.
            if (iSelectedCombobox == 0)
            {
                StructLineBrush[0].bColorR = 254;
                StructLineBrush[0].bColorG = 190;
                StructLineBrush[0].bColorB = 63;
                StructLineBrush[0].dproporty = 0.5;
                StructLineBrush[1].bColorR = 78;
                StructLineBrush[1].bColorG = 0;
                StructLineBrush[1].bColorB = 153;
                StructLineBrush[1].dproporty = 1;
                StructLineBrush[iIndex].bColorR = bColorR;
                StructLineBrush[iIndex].bColorG = bColorG;
                StructLineBrush[iIndex].bColorB = bColorB;
                StructLineBrush[iIndex].dproporty = dColorproporty;
            }
            // Pattern 1 presets three stops at proportions 0, 0.28 and 1.
            if (iSelectedCombobox == 1)
            {
                StructLineBrush[0].bColorR = 254;
                StructLineBrush[0].bColorG = 190;
                StructLineBrush[0].bColorB = 63;
                StructLineBrush[0].dproporty = 0;
                StructLineBrush[1].bColorR = 254;
                StructLineBrush[1].bColorG = 63;
                StructLineBrush[1].bColorB = 125;
                StructLineBrush[1].dproporty = 0.28;
                StructLineBrush[2].bColorR = 249;
                StructLineBrush[2].bColorG = 29;
                StructLineBrush[2].bColorB = 29;
                StructLineBrush[2].dproporty = 1;
                StructLineBrush[iIndex].bColorR = bColorR;
                StructLineBrush[iIndex].bColorG = bColorG;
                StructLineBrush[iIndex].bColorB = bColorB;
                StructLineBrush[iIndex].dproporty = dColorproporty;
            }
            // Pattern 2 presets four stops at 0, 0.26, 0.48 and 1, alternating between two colors.
            if (iSelectedCombobox == 2)
            {
                StructLineBrush[0].bColorR = 254;
                StructLineBrush[0].bColorG = 74;
                StructLineBrush[0].bColorB = 63;
                StructLineBrush[0].dproporty = 0;
                StructLineBrush[1].bColorR = 65;
                StructLineBrush[1].bColorG = 0;
                StructLineBrush[1].bColorB = 255;
                StructLineBrush[1].dproporty = 0.26;
                StructLineBrush[2].bColorR = 254;
                StructLineBrush[2].bColorG = 74;
                StructLineBrush[2].bColorB = 63;
                StructLineBrush[2].dproporty = 0.48;
                StructLineBrush[3].bColorR = 65;
                StructLineBrush[3].bColorG = 0;
                StructLineBrush[3].bColorB = 255;
                StructLineBrush[3].dproporty = 1;
                StructLineBrush[iIndex].bColorR = bColorR;
                StructLineBrush[iIndex].bColorG = bColorG;
                StructLineBrush[iIndex].bColorB = bColorB;
                StructLineBrush[iIndex].dproporty = dColorproporty;
            }
            // Pattern 3 presets all five entries, at 0 up to 0.68 in steps of 0.17, so the earlier
            // -1 reset leaves no mark for this pattern. An iSelectedCombobox outside 0 to 3 gets
            // only the reset and no supplied stop.
            if (iSelectedCombobox == 3)
            {
                StructLineBrush[0].bColorR = 200;
                StructLineBrush[0].bColorG = 0;
                StructLineBrush[0].bColorB = 255;
                StructLineBrush[0].dproporty = 0;
                StructLineBrush[1].bColorR = 0;
                StructLineBrush[1].bColorG = 118;
                StructLineBrush[1].bColorB = 255;
                StructLineBrush[1].dproporty = 0.17;
                StructLineBrush[2].bColorR = 0;
                StructLineBrush[2].bColorG = 250;
                StructLineBrush[2].bColorB = 255;
                StructLineBrush[2].dproporty = 0.34;
                StructLineBrush[3].bColorR = 255;
                StructLineBrush[3].bColorG = 242;
                StructLineBrush[3].bColorB = 0;
                StructLineBrush[3].dproporty = 0.51;
                StructLineBrush[4].bColorR = 255;
                StructLineBrush[4].bColorG = 62;
                StructLineBrush[4].bColorB = 0;
                StructLineBrush[4].dproporty = 0.68;
                // The supplied stop is written after the presets so it replaces the preset at the
                // same entry. iIndex must be a valid StructLineBrush index.
                StructLineBrush[iIndex].bColorR = bColorR;
                StructLineBrush[iIndex].bColorG = bColorG;
                StructLineBrush[iIndex].bColorB = bColorB;
                StructLineBrush[iIndex].dproporty = dColorproporty;
            }


        }

    }
}
