using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;
using System.Windows.Input;
using System.Threading;
using System.Windows.Threading;
using System;
using System.Runtime.InteropServices;

namespace StrixKB
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
#if false // repeats Customize_Effect.xaml.cs
        /// <summary>
        /// Exception text from the handlers goes to an attached debugger through kernel32 and is
        /// not shown to the user.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString")]
        public static extern void OutputDebugString( string message );
#endif

        #region GridBody -> Dots

        // Dots點下去後進行顯示動作 ->   可進行勾選EFFECT
        private void OnClick_Dots(object sender, RoutedEventArgs e)
        {
            m_bDotSetEffect = false;

            double Cvs_top;

            // Each effect row is 30 units tall. Example: row 2 gives a top of 381.5 + 60 = 441.5.
            // With no selection (-1) the top is 351.5.
            Cvs_top = this.lvEffect.SelectedIndex * 30;

            // The popup is positioned before it becomes visible, so it appears at the selected
            // row.
            Canvas.SetLeft  (lvAddEffect, 220);
            Canvas.SetTop   (lvAddEffect, 381.5 + Cvs_top);
            lvAddEffect.Visibility = Visibility.Visible;
        }
        

        #endregion

        #region CheckBox

        // CheckBox點下去後進行動作 ->   可進行勾選EFFECT
        private void OnCheck(object sender, RoutedEventArgs e)
        {            
            // Any exception, including a failed cast of sender, is only written to debug output.
            // The handler then returns normally, and later steps such as the effect array update
            // are skipped.
            try
            {
                btnSave.IsEnabled = true;

                m_bGamePresetflag = true;

                // The same handler serves ckAll and the five preset boxes. The branch is chosen by
                // comparing the sender with each box.
                if ((CheckBox)sender == ckAll)
                {
                    if (ckAll.IsChecked == true)
                    {
                        m_bckAllflag = true;

                        m_bckAllChecked = true;

                        ckWASD.IsChecked = true;

                        ckQWER.IsChecked = true;

                        ckNumbers.IsChecked = true;

                        ckFnKeys.IsChecked = true;

                        ckArrowKeys.IsChecked = true;

                        for (int i = 0; i < COL; i++)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                // Grid cells whose KEY_CODE is 0 are skipped, so only real keys
                                // are checked.
                                if (KeyTable.KEY_CODE[i, j] != 0)
                                {
                                    ckKey[i, j].IsChecked = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        m_bckAllChecked = false;

                        m_bckAllflag = false;

                        ckWASD.IsChecked = false;

                        ckQWER.IsChecked = false;

                        ckNumbers.IsChecked = false;

                        ckFnKeys.IsChecked = false;

                        ckArrowKeys.IsChecked = false;

                        // While m_bDeleteEffect is true, unticking ckAll still resets its own
                        // flags and the five preset boxes, but it leaves every key box as it is.
                        if (m_bDeleteEffect == false)
                        {
                            for (int i = 0; i < COL; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                {
                                    if (KeyTable.KEY_CODE[i, j] != 0)
                                    {
                                        // A key that is checked but disabled is left checked.
                                        // ckKeyCheck disables the keys that another effect already
                                        // holds, so clearing ckAll does not untick keys that
                                        // belong to other effects.
                                        if (!(ckKey[i, j].IsChecked == true && !(ckKey[i, j].IsEnabled)))
                                        {
                                            ckKey[i, j].IsChecked = false;
                                        }                                        
                                    }
                                }
                            }
                        }
                    }

                    
                }

                else if ((CheckBox)sender == ckWASD)
                {
                    if (ckWASD.IsChecked == true)
                    {
                        m_bckWASDChecked = true;

                        m_bckWASDflag = true;

                        ckKey[1, 7].IsChecked = true;

                        ckKey[2, 6].IsChecked = true;

                        ckKey[2, 7].IsChecked = true;

                        ckKey[1, 3].IsChecked = true;
                    }
                    else
                    {
                        // While m_bDeleteEffect is true, unticking a preset changes neither its
                        // flags nor its keys. ckAll behaves differently: it resets its flags even
                        // when deleting.
                        if (m_bDeleteEffect == false)
                        {
                            m_bckWASDChecked = false;

                            m_bckWASDflag = false;

                            // The same guard applies to every preset below. Only keys that are
                            // enabled, or not checked, are cleared, so keys held by another effect
                            // stay ticked.
                            if (!(ckKey[1, 7].IsChecked == true && !ckKey[1, 7].IsEnabled))
                            {
                                ckKey[1, 7].IsChecked = false;
                            }

                            if (!(ckKey[2, 6].IsChecked == true && !ckKey[2, 6].IsEnabled))
                            {
                                ckKey[2, 6].IsChecked = false;
                            }

                            if (!(ckKey[2, 7].IsChecked == true && !ckKey[2, 7].IsEnabled))
                            {
                                ckKey[2, 7].IsChecked = false;
                            }

                            if (!(ckKey[1, 3].IsChecked == true && !ckKey[1, 3].IsEnabled))
                            {
                                ckKey[1, 3].IsChecked = false;
                            }
                        }
                    }
                }

                else if ((CheckBox)sender == ckQWER)
                {
                    if (ckQWER.IsChecked == true)
                    {
                        m_bckQWERChecked = true;

                        m_bckQWERflag = true;

                        ckKey[1, 6].IsChecked = true;

                        // Cell [1,7] is also part of the WASD preset. Unticking either WASD or
                        // QWER clears it, even if the other preset is still ticked.
                        ckKey[1, 7].IsChecked = true;

                        ckKey[1, 2].IsChecked = true;

                        ckKey[2, 2].IsChecked = true;
                    }
                    else
                    {
                        if (m_bDeleteEffect == false)
                        {
                            m_bckQWERChecked = false;

                            m_bckQWERflag = false;

                            if (!(ckKey[1, 6].IsChecked == true && !ckKey[1, 6].IsEnabled))
                            {
                                ckKey[1, 6].IsChecked = false;
                            }

                            if (!(ckKey[1, 7].IsChecked == true && !ckKey[1, 7].IsEnabled))
                            {
                                ckKey[1, 7].IsChecked = false;
                            }

                            if (!(ckKey[1, 2].IsChecked == true && !ckKey[1, 2].IsEnabled))
                            {
                                ckKey[1, 2].IsChecked = false;
                            }

                            if (!(ckKey[2, 2].IsChecked == true && !ckKey[2, 2].IsEnabled))
                            {
                                ckKey[2, 2].IsChecked = false;
                            }
                        }
                    }
                }

                else if ((CheckBox)sender == ckNumbers)
                {
                    if (ckNumbers.IsChecked == true)
                    {
                        m_bckNumbersChecked = true;

                        m_bckNumbersflag = true;

                        ckKey[0, 6].IsChecked = true;

                        ckKey[0, 7].IsChecked = true;

                        // Rows 1 to 8 of column 1 together with [0,6] and [0,7] make ten cells.
                        for (int i = 1; i <= 8; i++)
                        {
                            ckKey[i, 1].IsChecked = true;
                        }
                    }
                    else
                    {
                        if (m_bDeleteEffect == false)
                        {
                            m_bckNumbersChecked = false;

                            m_bckNumbersflag = false;

                            if (!(ckKey[0, 6].IsChecked == true && !ckKey[0, 6].IsEnabled))
                            {
                                ckKey[0, 6].IsChecked = false;
                            }

                            if (!(ckKey[0, 7].IsChecked == true && !ckKey[0, 7].IsEnabled))
                            {
                                ckKey[0, 7].IsChecked = false;
                            }

                            for (int i = 1; i <= 8; i++)
                            {
                                if (!(ckKey[i, 1].IsChecked == true && !ckKey[i, 1].IsEnabled))
                                {
                                    ckKey[i, 1].IsChecked = false;
                                }
                            }
                        }
                    }
                }

                else if ((CheckBox)sender == ckFnKeys)
                {
                    if (ckFnKeys.IsChecked == true)
                    {
                        m_bckFnKeysChecked = true;

                        m_bckFnKeysflag = true;

                        // Rows 1 to 10 of column 0 together with [5,6] and [5,7] make twelve
                        // cells.
                        for (int i = 1; i <= 10; i++)
                        {
                            ckKey[i, 0].IsChecked = true;
                        }

                        ckKey[5, 6].IsChecked = true;

                        ckKey[5, 7].IsChecked = true;
                    }
                    else
                    {
                        if (m_bDeleteEffect == false)
                        {
                            m_bckFnKeysChecked = false;

                            m_bckFnKeysflag = false;

                            for (int i = 1; i <= 10; i++)
                            {
                                if (!(ckKey[i, 0].IsChecked == true && !ckKey[i, 0].IsEnabled))
                                {
                                    ckKey[i, 0].IsChecked = false;
                                }                                
                            }

                            if (!(ckKey[5, 6].IsChecked == true && !ckKey[5, 6].IsEnabled))
                            {
                                ckKey[5, 6].IsChecked = false;
                            }

                            if (!(ckKey[5, 7].IsChecked == true && !ckKey[5, 7].IsEnabled))
                            {
                                ckKey[5, 7].IsChecked = false;
                            }
                        }
                    }
                }

                else if ((CheckBox)sender == ckArrowKeys)
                {
                    if (ckArrowKeys.IsChecked == true)
                    {
                        m_bckArrowKeysChecked = true;

                        m_bckArrowKeysflag = true;

                        ckKey[10, 7].IsChecked = true;

                        ckKey[10, 6].IsChecked = true;

                        ckKey[11, 5].IsChecked = true;

                        ckKey[11, 4].IsChecked = true;
                    }
                    else
                    {
                        if (m_bDeleteEffect == false)
                        {
                            m_bckArrowKeysChecked = false;

                            m_bckArrowKeysflag = false;

                            if (!(ckKey[10, 7].IsChecked == true && !ckKey[10, 7].IsEnabled))
                            {
                                ckKey[10, 7].IsChecked = false;
                            }

                            if (!(ckKey[10, 6].IsChecked == true && !ckKey[10, 6].IsEnabled))
                            {
                                ckKey[10, 6].IsChecked = false;
                            }

                            if (!(ckKey[11, 5].IsChecked == true && !ckKey[11, 5].IsEnabled))
                            {
                                ckKey[11, 5].IsChecked = false;
                            }

                            if (!(ckKey[11, 4].IsChecked == true && !ckKey[11, 4].IsEnabled))
                            {
                                ckKey[11, 4].IsChecked = false;
                            }
                        }
                    }
                }
                // -1 means no effect row is selected. In that case the key boxes change on screen,
                // but the effect array and the static colours are not rebuilt.
                if (lvEffect.SelectedIndex > -1)
                {
                    SetEffectArray();
                    SetMultiStaticColor();
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnCheck] Exception: " + ex.Message.ToString());
            }
        }

        #endregion


        #region ListView

        private void OnMouseLeftButtonDown_ListView(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Clicking the list shows it again and hides the add-effect popup that
                // OnClick_Dots opened.
                lvEffect.Visibility     = Visibility.Visible;
                lvAddEffect.Visibility  = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnMouseLeftButtonDown_ListView] Exception: " + ex.Message.ToString());
            }            

        }
        #endregion

        #region ColorPattern

        private void ColorPattern_OnSelectionChanged( object sender, SelectionChangedEventArgs e )
        {
            #region Wave
            // This handler has no try/catch. A sender that is not a ComboBox, or a slider value
            // outside 0 to 255 passed to Convert.ToByte, throws to the caller.
            if ( (System.Windows.Controls.ComboBox)sender == cbColorPattern_Wave )
            {
                BitmapImage img=null;

                // While a saved pattern is loading, the existing canvas children are kept.
                // Otherwise the canvas is rebuilt from empty.
                if (m_bLoadWave == false)
                {
                    PatternWaveCanvas.Children.Clear();
                }

                // count is one field shared by the Wave and Ripple branches, and each branch
                // resets it.
                count = 0;

                // Pads the list up to seven radio buttons. Example: 3 existing buttons gets 4
                // more. A list already longer than seven is left as it is.
                if (rbbtnColorBar.Count != 7)
                {
                    for (int i = rbbtnColorBar.Count; i < 7; i++)
                    {
                        rbbtnColorBar.Add(new RadioButton());
                    }
                }

                // The checks are separate ifs, not else-if. A ComboBox selects at most one item,
                // so only one branch runs.
                if ( cbColorPattern00_Wave.IsSelected )
                {
                    iSelectedCombobox = 0;

                    img = new BitmapImage( new Uri( "pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_1.png"
                                                        , UriKind.RelativeOrAbsolute ) );

                    ImgWaveComboboxitem.Source = img;
                                        
                    // rect is a shared field that is repointed at this combobox's rectangle.
                    // linearBrush must hold at least five brushes, for indices 0 to 4.
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[iSelectedCombobox];                    

                    // The rbN value passed to ColorPatternSlide matches the item index, from
                    // rb0Selected for item 0 up to rb4Selected for item 4.
                    ColorPatternSlide( rbSelected.rb0Selected, Convert.ToByte( ucColorR_Wave.getValue() ),
                                                        Convert.ToByte( ucColorG_Wave.getValue() ),
                                                        Convert.ToByte( ucColorB_Wave.getValue() ),
                                                        dSelectElement );
                }
                if ( cbColorPattern01_Wave.IsSelected )
                {
                    iSelectedCombobox = 1;

                    img = new BitmapImage( new Uri( "pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_2.png"
                                                        , UriKind.RelativeOrAbsolute ) );

                    ImgWaveComboboxitem.Source = img;
                    
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[iSelectedCombobox];
                    
                    ColorPatternSlide( rbSelected.rb1Selected, Convert.ToByte( ucColorR_Wave.getValue() ),
                                                        Convert.ToByte( ucColorG_Wave.getValue() ),
                                                        Convert.ToByte( ucColorB_Wave.getValue() ),
                                                        dSelectElement );
                }
                if ( cbColorPattern02_Wave.IsSelected )
                {
                    iSelectedCombobox = 2;

                    img = new BitmapImage( new Uri( "pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_3.png"
                                                        , UriKind.RelativeOrAbsolute ) );

                    ImgWaveComboboxitem.Source = img;

                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[iSelectedCombobox];

                    ColorPatternSlide( rbSelected.rb2Selected, Convert.ToByte( ucColorR_Wave.getValue() ),
                                                        Convert.ToByte( ucColorG_Wave.getValue() ),
                                                        Convert.ToByte( ucColorB_Wave.getValue() ),
                                                        dSelectElement );
                }
                if ( cbColorPattern03_Wave.IsSelected )
                {
                    iSelectedCombobox = 3;

                    img = new BitmapImage( new Uri( "pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_4.png"
                                                        , UriKind.RelativeOrAbsolute ) );

                    ImgWaveComboboxitem.Source = img;

                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[iSelectedCombobox];

                    ColorPatternSlide( rbSelected.rb3Selected, Convert.ToByte( ucColorR_Wave.getValue() ),
                                                        Convert.ToByte( ucColorG_Wave.getValue() ),
                                                        Convert.ToByte( ucColorB_Wave.getValue() ),
                                                        dSelectElement );
                }
                if ( cbColorPattern04_Wave.IsSelected )
                { 
                    iSelectedCombobox = 4;

                    img = new BitmapImage( new Uri( "pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_7.png"
                                                        , UriKind.RelativeOrAbsolute ) );

                    ImgWaveComboboxitem.Source = img;

                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[iSelectedCombobox];

                    ColorPatternSlide( rbSelected.rb4Selected, Convert.ToByte( ucColorR_Wave.getValue() ),
                                                        Convert.ToByte( ucColorG_Wave.getValue() ),
                                                        Convert.ToByte( ucColorB_Wave.getValue() ),
                                                        dSelectElement );
                }

                // Runs after the pattern has been rebuilt, so it sees the new canvas children.
                LineBrushSlider();

                // The child count is stored after the rebuild, so it reflects the pattern that was
                // just drawn.
                iPatternCanvasCount_Wave = PatternWaveCanvas.Children.Count;
            }
            #endregion

            #region Ripple
            if ((System.Windows.Controls.ComboBox)sender == cbColorPattern_Ripple)
            {
                BitmapImage img = null;

                // While a saved ripple pattern is loading, the existing children are kept, the
                // same as for Wave.
                if (m_bLoadRipple == false)
                {
                    PatternRippleCanvas.Children.Clear();
                }

                count = 0;

                // Pads the ripple list up to seven radio buttons. A list already longer than seven
                // is left unchanged.
                if (rbbtnColorBar_Ripple.Count != 7)
                {
                    for (int i = rbbtnColorBar_Ripple.Count; i < 7; i++)
                    {
                        rbbtnColorBar_Ripple.Add(new RadioButton());
                    }
                }

                if (cbColorPattern00_Ripple.IsSelected)
                {
                    iSelectedCombobox_Ripple = 0;
                    
                    img = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_1.png"
                                                        , UriKind.RelativeOrAbsolute));
                    
                    ImgRippleComboboxitem.Source = img;

                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];

                    ColorPatternSlide_Ripple(rbSelected.rb0Selected, Convert.ToByte(ucColorR_Wave.getValue()),
                                                        Convert.ToByte(ucColorG_Wave.getValue()),
                                                        Convert.ToByte(ucColorB_Wave.getValue()),
                                                        dSelectElement);                    
                }
                if (cbColorPattern01_Ripple.IsSelected)
                {
                    iSelectedCombobox_Ripple = 1;
                    
                    img = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_2_Ripple.png"
                                                        , UriKind.RelativeOrAbsolute));
                   
                    ImgRippleComboboxitem.Source = img;

                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];

                    ColorPatternSlide_Ripple(rbSelected.rb1Selected, Convert.ToByte(ucColorR_Wave.getValue()),
                                                        Convert.ToByte(ucColorG_Wave.getValue()),
                                                        Convert.ToByte(ucColorB_Wave.getValue()),
                                                        dSelectElement);                    
                }
                if (cbColorPattern02_Ripple.IsSelected)
                {
                    iSelectedCombobox_Ripple = 2;

                    img = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_3.png"
                                                        , UriKind.RelativeOrAbsolute));
                    
                    ImgRippleComboboxitem.Source = img;

                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];

                    ColorPatternSlide_Ripple(rbSelected.rb2Selected, Convert.ToByte(ucColorR_Wave.getValue()),
                                                        Convert.ToByte(ucColorG_Wave.getValue()),
                                                        Convert.ToByte(ucColorB_Wave.getValue()),
                                                        dSelectElement);
                }
                if (cbColorPattern03_Ripple.IsSelected)
                {
                    iSelectedCombobox_Ripple = 3;

                    img = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_4.png"
                                                        , UriKind.RelativeOrAbsolute));
                    
                    ImgRippleComboboxitem.Source = img;

                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];

                    ColorPatternSlide_Ripple(rbSelected.rb3Selected, Convert.ToByte(ucColorR_Wave.getValue()),
                                                        Convert.ToByte(ucColorG_Wave.getValue()),
                                                        Convert.ToByte(ucColorB_Wave.getValue()),
                                                        dSelectElement);
                }
                if (cbColorPattern04_Ripple.IsSelected)
                {
                    iSelectedCombobox_Ripple = 4;

                    img = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_StrixKB/ComboBox/point_patten/point_patten_7.png"
                                                        , UriKind.RelativeOrAbsolute));
                    
                    ImgRippleComboboxitem.Source = img;

                    rect = RectRippleComboboxitem;
                    rect.Fill = linearBrush_Ripple[iSelectedCombobox_Ripple];

                    ColorPatternSlide_Ripple(rbSelected.rb4Selected, Convert.ToByte(ucColorR_Wave.getValue()),
                                                        Convert.ToByte(ucColorG_Wave.getValue()),
                                                        Convert.ToByte(ucColorB_Wave.getValue()),
                                                        dSelectElement);
                }

                // The ripple child count is stored after the rebuild.
                iPatternCanvasCount_Ripple = PatternRippleCanvas.Children.Count;
            }
            #endregion
        }
        #endregion
        /// <summary>
        /// Syncs the key grid with the selected effect. Keys of the selected effect are enabled and
        /// checked, and keys of every other effect are locked. The preset boxes are then
        /// re-evaluated.
        /// </summary>
        private void ckKeyCheck()
        {
                        
            // Groups run in order, and a later group can override the IsEnabled set by an earlier
            // one. Example: if a key is in group 0 and in the selected group 1, group 0 disables
            // it and group 1 enables and checks it again. If the selected group is 0 and group 2
            // also holds the key, it ends up disabled.
            for (int iGroup = 0; iGroup < EFFECT_SIZE; iGroup++)
            {
                for (int i = 0; i < COL; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // When SelectedIndex is -1, no group matches, so every key that any effect
                        // holds gets disabled and nothing is checked.
                        if (lvEffect.SelectedIndex == iGroup)
                        {
                            // Effect有勾選的Dot勾選-> 可以多段設定Multi Effect
                            if (m_bCheckedKey[iGroup, i, j] == true)
                            {
                                String str = this.lvEffect.SelectedValue.ToString();

                                ckKey[i, j].IsEnabled = true;

                                ckKey[i, j].IsChecked = true;                                
                            }
                        }
                         else
                        {
                            // Effect有勾選的Dot關閉勾選 -> 禁止設定Multi Effect
                           
                            if (m_bCheckedKey[iGroup, i, j] == true)
                            {
                                // Only IsEnabled changes here. The key keeps its current IsChecked
                                // value, so a checked key from another effect shows as checked and
                                // locked.
                                ckKey[i, j].IsEnabled = false;
                            }
                        }
                    }
                }
            }


            // Runs after the key states are final, so the preset boxes reflect the selected
            // effect.
            CheckGamingPreset();


        }

        private void checkGamePresetDet(int Index)
        {
            // "0" is written only for presets that are both checked and enabled. Unchecked or
            // disabled presets keep their stored value.
            if (ckAll.IsChecked == true && ckAll.IsEnabled)
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckAll", "0");
            if (ckWASD.IsChecked == true && ckWASD.IsEnabled)
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckWASD", "0");
            if (ckQWER.IsChecked == true && ckQWER.IsEnabled)
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckQWER", "0");
            if (ckNumbers.IsChecked == true && ckNumbers.IsEnabled)
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckNumbers", "0");
            if (ckFnKeys.IsChecked == true && ckFnKeys.IsEnabled)
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckFnKeys", "0");
            if (ckArrowKeys.IsChecked == true && ckArrowKeys.IsEnabled)
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckArrowKeys", "0");
        }

        private void deleteLvItems()
        {
            // Delete Setting Data
            int iCount = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));

            for (int i = 0; i < iCount; i++)
            {
                // Ini keys are 1-based. Example: a count of 3 clears Index1, Index2 and Index3.
                IniHelper.getInstance().setCEProfile("List View", "Index" + (i + 1).ToString(), "-1");
    
            }

            for (int i = 0; i < COL; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // The grid is flattened as 8 * row + column. Example: i = 2, j = 3 gives index
                    // 19. customEffectSettings needs at least 8 * COL entries. A strIscheck value
                    // that is not numeric makes Convert.ToInt32 throw.
                    int iIndex = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + j].strIscheck);
                    // Only "1" is reset to "0". Any other value stays as it is.
                    if (iIndex == 1)
                    {
                        m_customEffectInfo.customEffectSettings[8 * i + j].strIscheck = "0";                        
                    }
                }
            }            

            // The profile is written after the key flags are cleared and before the ini presets
            // are reset.
            XmlHelper.getInstance().WriteCustomEffectProfile(MainPage.getInstance().iProfileIndex, m_customEffectInfo);
            

            for (int i = 0; i < EFFECT_SIZE; i++)
            {
                iEffect_Number[i] = 0;
                iEffect_Number[i] = 0;                
            }

            // The in-memory effect numbers and checkbox state are cleared before the preset
            // entries are reset in the ini file.
            EmptyCheckBoxState();

            IniHelper.getInstance().setCEProfile("GamingPresets", "ckAll", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckWASD", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckQWER", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckNumbers", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckFnKeys", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckArrowKeys", "0");
            // The count is reset last. If a step above throws, the old count stays and the Index
            // entries can be cleared again on the next call.
            IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", "0");

        }

        private void TaskCEEvent()
        {
            int iGroupCount = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));
            // When the row count already matches the stored count, only the row at iSameIndex is
            // written back.
            if (lvEffect.Items.Count == iGroupCount)
            {
                inifunction_ckKey(ProtocolDefine.iProfile, iSameIndex);
            }
            // Writes each new row, from the stored count up to the list count minus one. Example:
            // stored count 2 with 5 rows writes rows 2, 3 and 4. If the list has fewer rows than
            // the stored count, neither branch runs.
            while (lvEffect.Items.Count > iGroupCount)
            {
                inifunction_ckKey(ProtocolDefine.iProfile, iGroupCount);
                iGroupCount += 1;
            }

            for (int i = 0; i < EFFECT_SIZE; i++)
            {
                // setMultiStatic is sent once if any effect slot has id 0. The break stops it from
                // being sent again for further zero slots.
                if (m_iEffectId[i] == 0)
                {
                    Interface.getInstance().setMultiStatic(m_protocolInfo);
                    break;
                }
            }

            // setEffectGroup is always sent, after any multi-static update.
            Interface.getInstance().setEffectGroup(m_protocolInfo);            
                        
            // The reset is queued to the thread pool and marshalled back through
            // Dispatcher.BeginInvoke. It therefore runs after the current dispatcher work, and the
            // controls are only touched on the UI thread.
            ThreadPool.QueueUserWorkItem(o =>
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Clearing both flags here ends the save, together with re-enabling Back and
                    // hiding the loading animation.
                    m_bMultiSaveflag = false;                    
                    m_bGamePresetflag = false;
                    btnBack.IsEnabled = true;
                    loadingCEanimation.Visibility = Visibility.Hidden;
                }));
            });
        }
    }
}
