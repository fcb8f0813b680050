namespace StrixKB {
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    
    
    public partial class Lighting : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) { return; }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/StrixKB;component/lighting.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }

        void waveColorPatternData()
        {

            // define radio btn List index for color pattern
            if (RbtnSingle_Wave.IsChecked == true)
            {
                Color[] colors = new Color[7];
                double[] locations = new double[7];
                m_setting.iTypeRandom = 0;

                #region 對 盒子 的順序做一個二元的排序
                List<double> l = new List<double>();
                for (int i = 0; i < PatternWaveCanvas.Children.Count; i++)
                {
                    locations[i] = Canvas.GetLeft(rbbtnColorBar[i]);
                    l.Add(locations[i]);
                }
                var order = l.Select((x, i) => new KeyValuePair<double, double>(x, i)).OrderBy(x => x.Key).ToList();
                List<double> my1 = order.Select(x => x.Key).ToList();
                List<double> my2 = order.Select(x => x.Value).ToList();
#endregion

                for (int i = 0; i < 7; i++)
                {
                    switch (PatternWaveCanvas.Children.Count) // 判斷現在背面的顏色有幾格
                    {
                        case 1: // only 1 Patterns now
                            m_setting.SeparateLocation[0] = 255;
                            if (rbbtnColorBar[0].Background is SolidColorBrush)
                            {
                                SolidColorBrush scb = (SolidColorBrush)rbbtnColorBar[0].Background;
                                string colorString = scb.Color.ToString();
                                colors[0] = (Color)ColorConverter.ConvertFromString(colorString);
                                m_setting.SeparateColor[0,0]= System.Convert.ToByte(colors[0].R);
                                m_setting.SeparateColor[0,1]= System.Convert.ToByte(colors[0].G);
                                m_setting.SeparateColor[0,2]= System.Convert.ToByte(colors[0].B);
                                IniHelper.getInstance().setProfile("Lighting", "ColorR", colors[0].R.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorG", colors[0].G.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorB", colors[0].B.ToString());
                            }
                            break;
                        case int n when n <= i:
                            m_setting.SeparateLocation[i] = 255;
                            m_setting.SeparateColor[i, 0] = 0;
                            m_setting.SeparateColor[i, 1] = 0;
                            m_setting.SeparateColor[i, 2] = 0;
                            if (PatternWaveCanvas.Children.Count == 0)
                            {
                                IniHelper.getInstance().setProfile("Lighting", "ColorR", 0.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorG", 0.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorB", 0.ToString());
                            }
                            break;
                        case int m when m > i:
                            if (rbbtnColorBar[Convert.ToInt32(my2[i])].Background is SolidColorBrush) // 實際的顏色
                            {
                                SolidColorBrush scb = (SolidColorBrush)rbbtnColorBar[Convert.ToInt32(my2[i])].Background;
                                string colorString = scb.Color.ToString();
                                colors[i] = (Color)ColorConverter.ConvertFromString(colorString);
                                m_setting.SeparateColor[i, 0]= System.Convert.ToByte(colors[i].R);
                                m_setting.SeparateColor[i, 1]= System.Convert.ToByte(colors[i].G);
                                m_setting.SeparateColor[i, 2]= System.Convert.ToByte(colors[i].B);
                                IniHelper.getInstance().setProfile("Lighting", "ColorR", colors[i].R.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorG", colors[i].G.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorB", colors[i].B.ToString());
                            }
                            break;
                    }
                }
                for (int i = 0; i < PatternWaveCanvas.Children.Count - 1; i++)
                {
                    double SeparateLocation_point = ((Math.Abs(my1[i] - my1[i + 1])) * 0.5 + my1[i]) * 100 / 140;
                    m_setting.SeparateLocation[i] = System.Convert.ToByte(SeparateLocation_point);
                    m_setting.SeparateLocation[PatternWaveCanvas.Children.Count - 1] = 255; // 防止 mark 未設置,a 值會有奇怪的顏色
                }
            }
        }

        void RippleColorPatternData()
        {

            // define radio btn List index for color pattern
            if (RbtnSingle_Ripple.IsChecked == true)
            {
                Color[] colors = new Color[7];
                double[] locations = new double[7];
                m_setting.iTypeRandom = 0;

                #region 對 盒子 的順序做一個排序
                List<double> l = new List<double>();
                for (int i = 0; i < PatternRippleCanvas.Children.Count; i++)
                {
                    locations[i] = Canvas.GetLeft(rbbtnColorBar_Ripple[i]);
                    l.Add(locations[i]);
                }

                var order = l.Select((x, i) => new KeyValuePair<double, double>(x, i)).OrderBy(x => x.Key).ToList();
                List<double> my1 = order.Select(x => x.Key).ToList();
                List<double> my2 = order.Select(x => x.Value).ToList();
#endregion

                for (int i = 0; i < 7; i++)
                {
                    switch (PatternRippleCanvas.Children.Count) // 判斷現在背面的顏色有幾格
                    {
                        case 1: // only 1 Patterns now
                            m_setting.SeparateLocation_Ripple[0] = 255;
                            if (rbbtnColorBar_Ripple[0].Background is SolidColorBrush)
                            {
                                SolidColorBrush scb = (SolidColorBrush)rbbtnColorBar_Ripple[0].Background;
                                string colorString = scb.Color.ToString();
                                colors[0] = (Color)ColorConverter.ConvertFromString(colorString);
                                m_setting.SeparateColor_Ripple[0, 0] = System.Convert.ToByte(colors[0].R);
                                m_setting.SeparateColor_Ripple[0, 1] = System.Convert.ToByte(colors[0].G);
                                m_setting.SeparateColor_Ripple[0, 2] = System.Convert.ToByte(colors[0].B);
                                IniHelper.getInstance().setProfile("Lighting", "ColorR", colors[0].R.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorG", colors[0].G.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorB", colors[0].B.ToString());
                            }
                            break;
                        case int n when n <= i:
                            m_setting.SeparateLocation_Ripple[i] = 255;
                            m_setting.SeparateColor_Ripple[i, 0] = 0;
                            m_setting.SeparateColor_Ripple[i, 1] = 0;
                            m_setting.SeparateColor_Ripple[i, 2] = 0;
                            if (PatternRippleCanvas.Children.Count == 0)
                            {
                                IniHelper.getInstance().setProfile("Lighting", "ColorR", 0.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorG", 0.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorB", 0.ToString());
                            }
                            break;
                        case int m when m > i:
                            if (rbbtnColorBar_Ripple[Convert.ToInt32(my2[i])].Background is SolidColorBrush) // 實際的顏色
                            {
                                SolidColorBrush scb = (SolidColorBrush)rbbtnColorBar_Ripple[Convert.ToInt32(my2[i])].Background;
                                string colorString = scb.Color.ToString();
                                colors[i] = (Color)ColorConverter.ConvertFromString(colorString);
                                m_setting.SeparateColor_Ripple[i, 0]= System.Convert.ToByte(colors[i].R);
                                m_setting.SeparateColor_Ripple[i, 1]= System.Convert.ToByte(colors[i].G);
                                m_setting.SeparateColor_Ripple[i, 2]= System.Convert.ToByte(colors[i].B);
                                IniHelper.getInstance().setProfile("Lighting", "ColorR", colors[i].R.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorG", colors[i].G.ToString());
                                IniHelper.getInstance().setProfile("Lighting", "ColorB", colors[i].B.ToString());
                            }
                            break;
                    }
                }
                for (int i = 0; i < PatternRippleCanvas.Children.Count - 1; i++)
                {
                    double SeparateLocation_point = ((Math.Abs(my1[i] - my1[i + 1])) * 0.5 + my1[i]) * 100 / 140;
                    m_setting.SeparateLocation_Ripple[i] = System.Convert.ToByte(SeparateLocation_point);
                    m_setting.SeparateLocation_Ripple[PatternRippleCanvas.Children.Count - 1] = 255; // 防止 mark 未設置,a 值會有奇怪的顏色
                }
            }
        }

        void waveColorPatternRBtnColor() // wave_color panel 的實際顏色
        {
            var rbtn0 = rbbtnColorBar[0].IsChecked;
            if (rbtn0 == true)
            {
                rbbtnColorBar[0].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            }
            var rbtn1 = rbbtnColorBar[1].IsChecked;
            if (rbtn1 == true)
            {
                rbbtnColorBar[1].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            }
            var rbtn2 = rbbtnColorBar[2].IsChecked;
            if (rbtn2 == true)
            {
                rbbtnColorBar[2].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            }
            var rbtn3 = rbbtnColorBar[3].IsChecked;
            if (rbtn3 == true)
            {
                rbbtnColorBar[3].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            }
            var rbtn4 = rbbtnColorBar[4].IsChecked;
            if (rbtn4 == true)
            {
                rbbtnColorBar[4].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            }
            var rbtn5 = rbbtnColorBar[5].IsChecked;
            if (rbtn5 == true)
            {
                rbbtnColorBar[5].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            }
            var rbtn6 = rbbtnColorBar[6].IsChecked;
            if (rbtn6 == true)
            {
                rbbtnColorBar[6].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                LineBrushSlider();
            }
        }

        void RippleColorPatternRBtnColor() // Ripple_color panel 的實際顏色
        {
            var rbtn0 = rbbtnColorBar_Ripple[0].IsChecked;
            if (rbtn0 == true)
            {
                rbbtnColorBar_Ripple[0].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                LineBrushSlider_Ripple();
            }
            var rbtn1 = rbbtnColorBar_Ripple[1].IsChecked;
            if (rbtn1 == true)
            {
                rbbtnColorBar_Ripple[1].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                LineBrushSlider_Ripple();
            }
            var rbtn2 = rbbtnColorBar_Ripple[2].IsChecked;
            if (rbtn2 == true)
            {
                rbbtnColorBar_Ripple[2].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                LineBrushSlider_Ripple();
            }
            var rbtn3 = rbbtnColorBar_Ripple[3].IsChecked;
            if (rbtn3 == true)
            {
                rbbtnColorBar_Ripple[3].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                LineBrushSlider_Ripple();
            }
            var rbtn4 = rbbtnColorBar_Ripple[4].IsChecked;
            if (rbtn4 == true)
            {
                rbbtnColorBar_Ripple[4].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                LineBrushSlider_Ripple();
            }
            var rbtn5 = rbbtnColorBar_Ripple[5].IsChecked;
            if (rbtn5 == true)
            {
                rbbtnColorBar_Ripple[5].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                LineBrushSlider_Ripple();
            }
            var rbtn6 = rbbtnColorBar_Ripple[6].IsChecked;
            if (rbtn6 == true)
            {
                rbbtnColorBar_Ripple[6].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                LineBrushSlider_Ripple();
            }
        }

        void ColorPattern_LoadProfile(int iEffect, int PATTERN_COUNT, int PATTERN_CB_INDEX)
        {
            if (iEffect == 3) // wave
            {
                cbColorPattern_Wave.SelectedIndex = PATTERN_CB_INDEX;
                PatternWaveCanvas.Children.Clear();
                for (int i = 0; i < PATTERN_COUNT; i++) // set color panel
                {
                    PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                    Canvas.SetLeft(rbbtnColorBar[i], (m_setting.SeparateLocation[i] - 10) / 100 * 140); // 將A寫在左邊. 140是背面的寬度                        
                    rbbtnColorBar[i].Checked += OnChecked;
                    rbbtnColorBar[i].PreviewMouseDown += PreviewMouseDown;
                    rbbtnColorBar[i].Style = FindResource("rbbtnColorBar") as Style;
                    rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[i, 0]), Convert.ToByte(m_setting.SeparateColor[i, 1]), Convert.ToByte(m_setting.SeparateColor[i, 2])));
                    lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[i]), Convert.ToByte(m_setting.SeparateColor[i, 0]), Convert.ToByte(m_setting.SeparateColor[i, 1]), Convert.ToByte(m_setting.SeparateColor[i, 2]), 0);
                    count++;
                }
                LineBrushSlider();
            } else if (iEffect == 5) // Ripple
            {
                cbColorPattern_Ripple.SelectedIndex = PATTERN_CB_INDEX;
                PatternRippleCanvas.Children.Clear();
                for (int i = 0; i < PATTERN_COUNT; i++) // set color panel_Ripple
                {
                    PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[i]);
                    Canvas.SetLeft(rbbtnColorBar_Ripple[i], (m_setting.SeparateLocation[i] - 10) / 100 * 140); // 將A寫在左邊. 140是背面的寬度                        
                    rbbtnColorBar_Ripple[i].Checked += OnChecked;
                    rbbtnColorBar_Ripple[i].PreviewMouseDown += PreviewMouseDown_Ripple;
                    rbbtnColorBar_Ripple[i].Style = FindResource("rbbtnColorBar") as Style;
                    rbbtnColorBar_Ripple[i].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.SeparateColor[i, 0]), Convert.ToByte(m_setting.SeparateColor[i, 1]), Convert.ToByte(m_setting.SeparateColor[i, 2])));
                    lineGradientBrush_Ripple(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar_Ripple[i]), Convert.ToByte(m_setting.SeparateColor[i, 0]), Convert.ToByte(m_setting.SeparateColor[i, 1]), Convert.ToByte(m_setting.SeparateColor[i, 2]), 0);
                    count++;
                }
                LineBrushSlider_Ripple();
            }
        }
    }
}
