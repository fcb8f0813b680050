/*
 * Handles check-box and selection events for the custom effect editor and stores its group state.
 * OnCheck maps ckAll and five zone check boxes onto fixed cell sets in the ckKey grid, then
 * rebuilds the selected effect through SetEffectArray and SetMultiStaticColor. ckKeyCheck enables
 * and checks the cells that m_bCheckedKey records for the selected lvEffect index and disables
 * cells flagged by other indices, and OnCheck's unchecking relies on that to leave those cells
 * alone. deleteLvItems clears the stored list, cell flags and gaming preset values through
 * IniHelper and XmlHelper. TaskCEEvent writes new or changed list entries, sends them through
 * Interface, and restores the UI from the dispatcher when done.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Threading;
using System.Security.Principal;
using System.Windows.Interop;
using System.IO.Ports;
using Keyboard_Effect = PRIVALIO.Customize_Effect;

namespace PRIVALIO
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Runs when ckAll or a ckZone box changes. Checking a box checks its fixed cell set;
        /// clearing it unchecks that set, except cells that are both checked and disabled. btnSave
        /// is enabled and m_bGamePresetflag is set before any branch, so a sender matching no
        /// branch still counts as a change.
        /// </summary>
        private void OnCheck(object sender, RoutedEventArgs e)
        {
            try
            {
                btnSave.IsEnabled = true;
                m_bGamePresetflag = true;
                // The sender decides which block runs; ckAll drives the five zone boxes as well as
                // the cells.
                if (sender == ckAll)
                {
                    // IsChecked is bool?, so the indeterminate null state takes the else branch
                    // just like false.
                    if ((ckAll.IsChecked == true) && (ckAll.IsChecked != null))
                    {
                        // m_bckAllflag and m_bckAllChecked follow the box state together; each
                        // zone branch keeps its own pair the same way.
                        m_bckAllflag = true;
                        m_bckAllChecked = true;
                        ckZone1.IsChecked = true;
                        ckZone2.IsChecked = true;
                        ckZone3.IsChecked = true;
                        ckZone4.IsChecked = true;
                        ckZone5.IsChecked = true;
                        // Checks every cell of the COL-by-8 grid whose KeyTable.KEY_CODE entry is
                        // non-zero, including disabled cells; cells with a zero code are never
                        // touched.
                        for (int i = 0; i < COL; i++)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                if (KeyTable.KEY_CODE[i, j] != 0)
                                {
                                    ckKey[i, j].IsChecked = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The flags and the five zone boxes are cleared even while m_bDeleteEffect
                        // is set; only the cell loop below is skipped in that case.
                        m_bckAllChecked = false;
                        m_bckAllflag = false;
                        ckZone1.IsChecked = false;
                        ckZone2.IsChecked = false;
                        ckZone3.IsChecked = false;
                        ckZone4.IsChecked = false;
                        ckZone5.IsChecked = false;
                        // While m_bDeleteEffect is set the cells are left exactly as they are.
                        if (m_bDeleteEffect == false)
                        {
                            for (int i = 0; i < COL; i++)
                            {
                                for (int j = 0; j < 8; j++)
                                {
                                    if (KeyTable.KEY_CODE[i, j] != 0)
                                    {
                                        // A cell is cleared unless it is both checked and
                                        // disabled, and ckKeyCheck disables the cells flagged by
                                        // effect indices other than the selected one. Example: a
                                        // checked enabled cell becomes unchecked, and a checked
                                        // disabled cell stays checked. An unchecked disabled cell
                                        // is set to false again, which changes nothing.
                                        if (!(ckKey[i, j].IsChecked == true) || ckKey[i, j].IsEnabled)
                                        {
                                            ckKey[i, j].IsChecked = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (sender == ckZone1)
                {
                    // Zone 1 is column 0 rows 0–7, column 1 rows 0–4, 6 and 7, column 2 rows 0, 1,
                    // 6 and 7, column 3 rows 0 and 7, and column 4 rows 0, 6 and 7. Here the first
                    // ckKey index is the one bounded by COL and the second is the one below 8.
                    if ((ckZone1.IsChecked == true) && (ckZone1.IsChecked != null))
                    {
                        m_bckZone1Checked = true;
                        m_bckZone1flag = true;
                        for (int j = 0; j <= 7; j++)
                        {
                            ckKey[0, j].IsChecked = true;
                        }
                        for (int j = 0; j <= 4; j++)
                        {
                            ckKey[1, j].IsChecked = true;
                        }
                        ckKey[1, 6].IsChecked = true;
                        ckKey[1, 7].IsChecked = true;
                        ckKey[2, 0].IsChecked = true;
                        ckKey[2, 1].IsChecked = true;
                        ckKey[2, 6].IsChecked = true;
                        ckKey[2, 7].IsChecked = true;

                        ckKey[3, 0].IsChecked = true;
                        ckKey[3, 7].IsChecked = true;

                        ckKey[4, 0].IsChecked = true;
                        ckKey[4, 6].IsChecked = true;
                        ckKey[4, 7].IsChecked = true;
                    }
                    else if (m_bDeleteEffect == false)
                    {
                        // The cell list here must stay identical to the one in the checked branch
                        // above; a cell added on only one side would be set but never cleared, or
                        // cleared but never set. Each cell uses the same checked-and-disabled
                        // exception as ckAll.
                        m_bckZone1Checked = false;
                        m_bckZone1flag = false;
                        for (int j = 0; j <= 7; j++)
                        {
                            if (!(ckKey[0, j].IsChecked == true) || ckKey[0, j].IsEnabled)
                            {
                                ckKey[0, j].IsChecked = false;
                            }
                        }
                        for (int j = 0; j <= 4; j++)
                        {
                            if (!(ckKey[1, j].IsChecked == true) || ckKey[1, j].IsEnabled)
                            {
                                ckKey[1, j].IsChecked = false;
                            }
                        }
                        if (!(ckKey[1, 6].IsChecked == true) || ckKey[1, 6].IsEnabled)
                        {
                            ckKey[1, 6].IsChecked = false;
                        }
                        if (!(ckKey[1, 7].IsChecked == true) || ckKey[1, 7].IsEnabled)
                        {
                            ckKey[1, 7].IsChecked = false;
                        }

                        if (!(ckKey[2, 0].IsChecked == true) || ckKey[2, 0].IsEnabled)
                        {
                            ckKey[2, 0].IsChecked = false;
                        }
                        if (!(ckKey[2, 1].IsChecked == true) || ckKey[2, 1].IsEnabled)
                        {
                            ckKey[2, 1].IsChecked = false;
                        }

                        if (!(ckKey[2, 6].IsChecked == true) || ckKey[2, 6].IsEnabled)
                        {
                            ckKey[2, 6].IsChecked = false;
                        }
                        if (!(ckKey[2, 7].IsChecked == true) || ckKey[2, 7].IsEnabled)
                        {
                            ckKey[2, 7].IsChecked = false;
                        }

                        if (!(ckKey[3, 0].IsChecked == true) || ckKey[3, 0].IsEnabled)
                        {
                            ckKey[3, 0].IsChecked = false;
                        }
                        if (!(ckKey[3, 7].IsChecked == true) || ckKey[3, 7].IsEnabled)
                        {
                            ckKey[3, 7].IsChecked = false;
                        }
                        if (!(ckKey[4, 0].IsChecked == true) || ckKey[4, 0].IsEnabled)
                        {
                            ckKey[4, 0].IsChecked = false;
                        }

                        if (!(ckKey[4, 6].IsChecked == true) || ckKey[4, 6].IsEnabled)
                        {
                            ckKey[4, 6].IsChecked = false;
                        }
                        if (!(ckKey[4, 7].IsChecked == true) || ckKey[4, 7].IsEnabled)
                        {
                            ckKey[4, 7].IsChecked = false;
                        }

                    }
                }
                else if (sender == ckZone2)
                {
                    // Zone 2 is listed by second index, with the loop variable j running over the
                    // first index. Row 0 takes first indices 5–8, row 1 takes 3–7, rows 2 and 3
                    // take 2–6, row 4 takes 2–5, and row 5 takes 2 and 3.
                    if ((ckZone2.IsChecked == true) && (ckZone2.IsChecked != null))
                    {
                        m_bckZone2Checked = true;
                        m_bckZone2flag = true;
                        for (int j = 5; j <= 8; j++)
                        {
                            ckKey[j, 0].IsChecked = true;
                        }
                        for (int j = 3; j <= 7; j++)
                        {
                            ckKey[j, 1].IsChecked = true;
                        }
                        for (int j = 2; j <= 6; j++)
                        {
                            ckKey[j, 2].IsChecked = true;
                        }
                        for (int j = 2; j <= 6; j++)
                        {
                            ckKey[j, 3].IsChecked = true;
                        }
                        for (int j = 2; j <= 5; j++)
                        {
                            ckKey[j, 4].IsChecked = true;
                        }
                        ckKey[2, 5].IsChecked = true;
                        ckKey[3, 5].IsChecked = true;
                    }
                    else if (m_bDeleteEffect == false)
                    {
                        // Mirrors the zone 2 set above cell for cell, skipping cells that are
                        // checked and disabled.
                        m_bckZone2Checked = false;
                        m_bckZone2flag = false;
                        for (int j = 5; j <= 8; j++)
                        {
                            if (!(ckKey[j, 0].IsChecked == true) || ckKey[j, 0].IsEnabled)
                            {
                                ckKey[j, 0].IsChecked = false;
                            }
                        }
                        for (int j = 3; j <= 7; j++)
                        {
                            if (!(ckKey[j, 1].IsChecked == true) || ckKey[j, 1].IsEnabled)
                            {
                                ckKey[j, 1].IsChecked = false;
                            }
                        }
                        for (int j = 2; j <= 6; j++)
                        {
                            if (!(ckKey[j, 2].IsChecked == true) || ckKey[j, 2].IsEnabled)
                            {
                                ckKey[j, 2].IsChecked = false;
                            }
                        }
                        for (int j = 2; j <= 6; j++)
                        {
                            if (!(ckKey[j, 3].IsChecked == true) || ckKey[j, 3].IsEnabled)
                            {
                                ckKey[j, 3].IsChecked = false;
                            }
                        }
                        for (int j = 2; j <= 5; j++)
                        {
                            if (!(ckKey[j, 4].IsChecked == true) || ckKey[j, 4].IsEnabled)
                            {
                                ckKey[j, 4].IsChecked = false;
                            }
                        }
                        if (!(ckKey[2, 5].IsChecked == true) || ckKey[2, 5].IsEnabled)
                        {
                            ckKey[2, 5].IsChecked = false;
                        }
                        if (!(ckKey[3, 5].IsChecked == true) || ckKey[3, 5].IsEnabled)
                        {
                            ckKey[3, 5].IsChecked = false;
                        }
                    }
                }
                else if (sender == ckZone3)
                {
                    // Zone 3 is (9,0), (10,0), (5,6), (7,6) and (10,4), written as (first index,
                    // second index). It also takes second index 7 at first indices 5–7, index 1 at
                    // 8–10, index 2 at 7–10, index 3 at 7–9, index 4 at 6–8, and index 5 at 7–10.
                    if ((ckZone3.IsChecked == true) && (ckZone3.IsChecked != null))
                    {
                        m_bckZone3Checked = true;
                        m_bckZone3flag = true;
                        ckKey[9, 0].IsChecked = true;
                        ckKey[10, 0].IsChecked = true;
                        ckKey[5, 6].IsChecked = true;
                        for (int j = 5; j <= 7; j++)
                        {
                            ckKey[j, 7].IsChecked = true;
                        }
                        for (int j = 8; j <= 10; j++)
                        {
                            ckKey[j, 1].IsChecked = true;
                        }
                        for (int j = 7; j <= 10; j++)
                        {
                            ckKey[j, 2].IsChecked = true;
                        }
                        for (int j = 7; j <= 9; j++)
                        {
                            ckKey[j, 3].IsChecked = true;
                        }
                        for (int j = 6; j <= 8; j++)
                        {
                            ckKey[j, 4].IsChecked = true;
                        }
                        for (int j = 7; j <= 10; j++)
                        {
                            ckKey[j, 5].IsChecked = true;
                        }
                        ckKey[7, 6].IsChecked = true;
                        ckKey[10, 4].IsChecked = true;
                    }
                    else if (m_bDeleteEffect == false)
                    {
                        // Mirrors the zone 3 set above cell for cell, skipping cells that are
                        // checked and disabled.
                        m_bckZone3Checked = false;
                        m_bckZone3flag = false;
                        if (!(ckKey[9, 0].IsChecked == true) || ckKey[9, 0].IsEnabled)
                        {
                            ckKey[9, 0].IsChecked = false;
                        }
                        if (!(ckKey[10, 0].IsChecked == true) || ckKey[10, 0].IsEnabled)
                        {
                            ckKey[10, 0].IsChecked = false;
                        }
                        if (!(ckKey[5, 6].IsChecked == true) || ckKey[5, 6].IsEnabled)
                        {
                            ckKey[5, 6].IsChecked = false;
                        }
                        for (int j = 5; j <= 7; j++)
                        {
                            if (!(ckKey[j, 7].IsChecked == true) || ckKey[j, 7].IsEnabled)
                            {
                                ckKey[j, 7].IsChecked = false;
                            }
                        }
                        for (int j = 8; j <= 10; j++)
                        {
                            if (!(ckKey[j, 1].IsChecked == true) || ckKey[j, 1].IsEnabled)
                            {
                                ckKey[j, 1].IsChecked = false;
                            }
                        }
                        for (int j = 7; j <= 10; j++)
                        {
                            if (!(ckKey[j, 2].IsChecked == true) || ckKey[j, 2].IsEnabled)
                            {
                                ckKey[j, 2].IsChecked = false;
                            }
                        }
                        for (int j = 7; j <= 9; j++)
                        {
                            if (!(ckKey[j, 3].IsChecked == true) || ckKey[j, 3].IsEnabled)
                            {
                                ckKey[j, 3].IsChecked = false;
                            }
                        }
                        for (int j = 6; j <= 8; j++)
                        {
                            if (!(ckKey[j, 4].IsChecked == true) || ckKey[j, 4].IsEnabled)
                            {
                                ckKey[j, 4].IsChecked = false;
                            }
                        }
                        for (int j = 7; j <= 10; j++)
                        {
                            if (!(ckKey[j, 5].IsChecked == true) || ckKey[j, 5].IsEnabled)
                            {
                                ckKey[j, 5].IsChecked = false;
                            }
                        }
                        if (!(ckKey[7, 6].IsChecked == true) || ckKey[7, 6].IsEnabled)
                        {
                            ckKey[7, 6].IsChecked = false;
                        }
                        if (!(ckKey[10, 4].IsChecked == true) || ckKey[10, 4].IsEnabled)
                        {
                            ckKey[10, 4].IsChecked = false;
                        }
                    }
                }
                else if (sender == ckZone4)
                {
                    // Zone 4 is first index 11 at second indices 0–2, 4 and 5, plus second indices
                    // 6 and 7 at first indices 8–11.
                    if ((ckZone4.IsChecked == true) && (ckZone4.IsChecked != null))
                    {
                        m_bckZone4Checked = true;
                        m_bckZone4flag = true;
                        for (int j = 0; j <= 2; j++)
                        {
                            ckKey[11, j].IsChecked = true;
                        }
                        for (int j = 8; j <= 11; j++)
                        {
                            ckKey[j, 6].IsChecked = true;
                        }
                        for (int j = 8; j <= 11; j++)
                        {
                            ckKey[j, 7].IsChecked = true;
                        }
                        ckKey[11, 4].IsChecked = true;
                        ckKey[11, 5].IsChecked = true;
                    }
                    else if (m_bDeleteEffect == false)
                    {
                        // Mirrors the zone 4 set above cell for cell, skipping cells that are
                        // checked and disabled.
                        m_bckZone4Checked = false;
                        m_bckZone4flag = false;
                        for (int j = 0; j <= 2; j++)
                        {
                            if (!(ckKey[11, j].IsChecked == true) || ckKey[11, j].IsEnabled)
                            {
                                ckKey[11, j].IsChecked = false;
                            }
                        }
                        for (int j = 8; j <= 11; j++)
                        {
                            if (!(ckKey[j, 6].IsChecked == true) || ckKey[j, 6].IsEnabled)
                            {
                                ckKey[j, 6].IsChecked = false;
                            }
                        }
                        for (int j = 8; j <= 11; j++)
                        {
                            if (!(ckKey[j, 7].IsChecked == true) || ckKey[j, 7].IsEnabled)
                            {
                                ckKey[j, 7].IsChecked = false;
                            }
                        }
                        if (!(ckKey[11, 4].IsChecked == true) || ckKey[11, 4].IsEnabled)
                        {
                            ckKey[11, 4].IsChecked = false;
                        }
                        if (!(ckKey[11, 5].IsChecked == true) || ckKey[11, 5].IsEnabled)
                        {
                            ckKey[11, 5].IsChecked = false;
                        }
                    }
                }
                else if (sender == ckZone5)
                {
                    // Zone 5 is first index 12 at second indices 0–2 and 4, first indices 13 and
                    // 14 at second indices 0–4, and first index 15 at second indices 0, 2 and 4.
                    if ((ckZone5.IsChecked == true) && (ckZone5.IsChecked != null))
                    {
                        m_bckZone5Checked = true;
                        m_bckZone5flag = true;
                        for (int j = 0; j <= 2; j++)
                        {
                            ckKey[12, j].IsChecked = true;
                        }
                        for (int j = 0; j <= 4; j++)
                        {
                            ckKey[13, j].IsChecked = true;
                        }
                        for (int j = 0; j <= 4; j++)
                        {
                            ckKey[14, j].IsChecked = true;
                        }
                        ckKey[12, 4].IsChecked = true;
                        ckKey[15, 0].IsChecked = true;
                        ckKey[15, 4].IsChecked = true;
                        ckKey[15, 2].IsChecked = true;
                    }
                    else if (m_bDeleteEffect == false)
                    {
                        // Mirrors the zone 5 set above cell for cell, skipping cells that are
                        // checked and disabled.
                        m_bckZone5Checked = false;
                        m_bckZone5flag = false;
                        for (int j = 0; j <= 2; j++)
                        {
                            if (!(ckKey[12, j].IsChecked == true) || ckKey[12, j].IsEnabled)
                            {
                                ckKey[12, j].IsChecked = false;
                            }
                        }
                        for (int j = 0; j <= 4; j++)
                        {
                            if (!(ckKey[13, j].IsChecked == true) || ckKey[13, j].IsEnabled)
                            {
                                ckKey[13, j].IsChecked = false;
                            }
                        }
                        for (int j = 0; j <= 4; j++)
                        {
                            if (!(ckKey[14, j].IsChecked == true) || ckKey[14, j].IsEnabled)
                            {
                                ckKey[14, j].IsChecked = false;
                            }
                        }
                        if (!(ckKey[12, 4].IsChecked == true) || ckKey[12, 4].IsEnabled)
                        {
                            ckKey[12, 4].IsChecked = false;
                        }
                        if (!(ckKey[15, 0].IsChecked == true) || ckKey[15, 0].IsEnabled)
                        {
                            ckKey[15, 0].IsChecked = false;
                        }
                        if (!(ckKey[15, 2].IsChecked == true) || ckKey[15, 2].IsEnabled)
                        {
                            ckKey[15, 2].IsChecked = false;
                        }
                        if (!(ckKey[15, 4].IsChecked == true) || ckKey[15, 4].IsEnabled)
                        {
                            ckKey[15, 4].IsChecked = false;
                        }
                    }
                }
                // The effect data and colours are rebuilt only when lvEffect has a selection. With
                // SelectedIndex -1 the check marks change on screen, but no effect array is
                // updated.
                if (lvEffect.SelectedIndex > -1)
                {
                    SetEffectArray();
                    SetMultiStaticColor();
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the debugger output with this tag and then
                // swallowed. A failure partway through leaves some cells changed and others not.
                OutputDebugString("[PRIVALIO][Customize_Effect][OnCheck] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Clicking the list shows lvEffect and hides lvAddEffect. Hidden keeps lvAddEffect's
        /// layout space reserved, unlike Collapsed.
        /// </summary>
        private void OnMouseLeftButtonDown_ListView(object sender, MouseButtonEventArgs e)
        {
            try
            {
                lvEffect.Visibility = Visibility.Visible;
                lvAddEffect.Visibility = Visibility.Hidden;
            }
            catch (Exception ex)
            {
                OutputDebugString("[PRIVALIO][Customize_Effect][OnMouseLeftButtonDown_ListView] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Reacts only when the sender is cbColorPattern_Wave; any other sender does nothing.
        /// Unlike OnCheck, nothing in this method catches exceptions.
        /// </summary>
        private void ColorPattern_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender == cbColorPattern_Wave)
            {
                BitmapImage bitmapimage = null;
                // While m_bLoadWave is set, the existing PatternWaveCanvas children are kept;
                // otherwise the canvas is emptied before a pattern is applied.
                if(m_bLoadWave == false)
                {
                    PatternWaveCanvas.Children.Clear();
                }
                

                // The shared count field is reset to 0 before a pattern is applied.
                count = 0;
                // Pads rbbtnColorBar with new RadioButton objects until it holds seven. For
                // example, a list of 4 gets three more, and a list already longer than seven is
                // left as it is.
                if (rbbtnColorBar.Count != 7)
                {
                    for (int i = rbbtnColorBar.Count; i < 7; i++)
                    {
                        rbbtnColorBar.Add(new RadioButton());
                    }
                }

                // Each of the four items is tested separately. The matched item sets
                // iSelectedCombobox to 0–3 and loads its preview image from a siteoforigin pack
                // URI, which WPF resolves against the application's launch location rather than
                // embedded resources. It then fills the rectangle with linearBrush at the same
                // index and passes the matching rbSelected value and the current wave RGB to
                // ColorPatternSlide.
                if (cbColorPattern00_Wave.IsSelected)
                {
                    iSelectedCombobox = 0;
                    bitmapimage = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_PRIVALIO/ComboBox/point_patten/point_patten_1.png"));
                    ImgWaveComboboxitem.Source = bitmapimage;
                    // The rect field now refers to RectWaveComboboxitem, so any later code that
                    // uses rect acts on this rectangle.
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[0];
                    // Convert.ToByte throws when a colour value falls outside 0–255 or cannot be
                    // read as a number. With no catch here, that exception reaches the selection
                    // event caller.
                    ColorPatternSlide(rbSelected.rb0Selected, Convert.ToByte(ucColorR_Wave.getValue()),
                      Convert.ToByte(ucColorG_Wave.getValue()),
                      Convert.ToByte(ucColorB_Wave.getValue()),
                      dSelectElement);
                }
                if (cbColorPattern01_Wave.IsSelected)
                {
                    iSelectedCombobox = 1;
                    bitmapimage = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_PRIVALIO/ComboBox/point_patten/point_patten_2.png"));
                    ImgWaveComboboxitem.Source = bitmapimage;
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[1];
                    ColorPatternSlide(rbSelected.rb1Selected, Convert.ToByte(ucColorR_Wave.getValue()),
                      Convert.ToByte(ucColorG_Wave.getValue()),
                      Convert.ToByte(ucColorB_Wave.getValue()),
                      dSelectElement);
                }
                if (cbColorPattern02_Wave.IsSelected)
                {
                    iSelectedCombobox = 2;
                    bitmapimage = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_PRIVALIO/ComboBox/point_patten/point_patten_3.png"));
                    ImgWaveComboboxitem.Source = bitmapimage;
                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[2];
                    ColorPatternSlide(rbSelected.rb2Selected, Convert.ToByte(ucColorR_Wave.getValue()),
                      Convert.ToByte(ucColorG_Wave.getValue()),
                      Convert.ToByte(ucColorB_Wave.getValue()),
                      dSelectElement);
                }
                if (cbColorPattern03_Wave.IsSelected)
                {
                    iSelectedCombobox = 3;
                    bitmapimage = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_PRIVALIO/ComboBox/point_patten/point_patten_4.png"));
                    ImgWaveComboboxitem.Source = bitmapimage;

                    rect = RectWaveComboboxitem;
                    rect.Fill = linearBrush[3];
                    ColorPatternSlide(rbSelected.rb3Selected, Convert.ToByte(ucColorR_Wave.getValue()),
                      Convert.ToByte(ucColorG_Wave.getValue()),
                      Convert.ToByte(ucColorB_Wave.getValue()),
                      dSelectElement);
                }

            }
        }

        /// <summary>
        /// Applies the stored per-effect cell flags to the grid. For the selected lvEffect index,
        /// every flagged cell is enabled and checked; for every other index, flagged cells are
        /// disabled and their check state is left alone. Cells flagged by no index are left
        /// untouched. Indices are walked in ascending order, so the last index to flag a cell
        /// decides IsEnabled. Example: with index 0 selected and index 2 also flagging (3,1), that
        /// cell ends checked but disabled.
        /// </summary>
        private void ckKeyCheck()
        {
            for (int i = 0; i < EFFECT_SIZE; i++)
            {
                for (int j = 0; j < COL; j++)
                {
                    for (int k = 0; k < 8; k++)
                    {
                        if (lvEffect.SelectedIndex == i)
                        {
                            if (m_bCheckedKey[i, j, k])
                            {
                                string key = lvEffect.SelectedValue.ToString();
                                ckKey[j, k].IsEnabled = true;
                                ckKey[j, k].IsChecked = true;
                            }
                        }
                        else
                        {
                            if (m_bCheckedKey[i, j, k])
                            {
                                ckKey[j, k].IsEnabled = false;
                            }
                        }
                    }
                }
            }
            // CheckGamingPreset runs only after every cell has been updated, so it sees the final
            // grid state.
            CheckGamingPreset();
        }

        /// <summary>
        /// Writes "0" under GamingPresets for each of ckAll and ckZone1–5 that is both checked and
        /// enabled. Unchecked or disabled boxes leave their stored value alone, and no value other
        /// than "0" is ever written here.
        /// </summary>
        private void checkGamePresetDet(int Index)
        {
            if ((ckAll.IsChecked == true) && ckAll.IsEnabled)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckAll", "0");
            }
            if ((ckZone1.IsChecked == true) && ckZone1.IsEnabled)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone1", "0");
            }
            if ((ckZone2.IsChecked == true) && ckZone2.IsEnabled)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone2", "0");
            }
            if ((ckZone3.IsChecked == true) && ckZone3.IsEnabled)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone3", "0");
            }
            if ((ckZone4.IsChecked == true) && ckZone4.IsEnabled)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone4", "0");
            }
            if ((ckZone5.IsChecked == true) && ckZone5.IsEnabled)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone5", "0");
            }
        }

        /// <summary>
        /// Clears the stored group data for the current profile. This covers every List View IndexN
        /// entry, the check flags in the custom effect settings, the effect numbers, the check
        /// boxes, the six gaming preset values and, last, the stored group count.
        /// </summary>
        private void deleteLvItems()
        {
            // Convert.ToInt32 on the stored string returns 0 for null and throws for non-numeric
            // text. There is no catch here, so the exception reaches the caller.
            int Count = Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));
            for (int i = 0; i < Count; i++)
            {
                // Keys are one-based, so a count of 3 resets Index1, Index2 and Index3 to "-1".
                IniHelper.getInstance().setCEProfile("List View", "Index" + (i+1).ToString(), "-1");
            }
            for (int i = 0; i < COL; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // The settings form a flat array addressed as 8 times the first index plus the
                    // second, so cell (2,3) is entry 19. Only entries equal to 1 become "0"; other
                    // values stay as they were.
                    int iIsCheck = Convert.ToInt32(m_customEffectInfo.customEffectSettings[(8 * i) + j].strIscheck);
                    if (iIsCheck == 1)
                    {
                        m_customEffectInfo.customEffectSettings[(8 * i) + j].strIscheck = "0";
                    }
                }
            }
            // The cleared settings are saved to the XML profile for MainPage's current
            // iProfileIndex before the on-screen state and preset keys are reset.
            XmlHelper.getInstance().WriteCustomEffectProfile(MainPage.getInstance().iProfileIndex, m_customEffectInfo);

            // Every slot up to EFFECT_SIZE is zeroed, so no effect number survives the deletion.
            for (int i = 0; i < EFFECT_SIZE; i++)
            {
                iEffect_Number[i] = 0;
                iEffect_Number[i] = 0;
            }

            EmptyCheckBoxState();
            // These six keys are reset unconditionally, unlike checkGamePresetDet, which resets
            // only boxes that are checked and enabled.
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckAll", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone1", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone2", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone3", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone4", "0");
            IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone5", "0");
           // With the count at 0, a later TaskCEEvent treats every lvEffect item as new, because
           // it starts writing from the stored count.
           IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", "0");
        }

        /// <summary>
        /// Writes list entries through inifunction_ckKey and sends the effect data through
        /// Interface. The UI reset runs later on the dispatcher.
        /// </summary>
        private void TaskCEEvent()
        {
            // If the stored count equals lvEffect's item count, no entry was added, so only the
            // entry at iSameIndex is rewritten.
            int index = Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));
            if (lvEffect.Items.Count == index)
            {
                inifunction_ckKey(ProtocolDefine.iProfile, iSameIndex);
            }
            else
            {
                // Otherwise each entry from the stored count up to the last item is written. For
                // example, a count of 2 with 5 items writes 2, 3 and 4. A stored count above the
                // item count makes this loop run zero times.
                while (index < lvEffect.Items.Count)
                {
                    inifunction_ckKey(ProtocolDefine.iProfile, index);
                    index = index + 1;
                }
            }

            // setMultiStatic is sent once if any m_iEffectId slot is 0; the break stops it from
            // being sent again for further zero slots.
            for (int i=0; i<EFFECT_SIZE; i++)
            {
                if (m_iEffectId[i] == 0)
                {
                    Interface.getInstance().setMultiStatic(m_protocolInfo);
                    break;
                }
            }

            // setEffectGroup is always sent after that check, using the same m_protocolInfo.
            Interface.getInstance().setEffectGroup(m_protocolInfo);
            // The reset is queued to the thread pool and then marshalled back with
            // Dispatcher.BeginInvoke, because WPF controls may only be touched on their dispatcher
            // thread. It therefore runs after TaskCEEvent returns. It clears m_bMultiSaveflag and
            // m_bGamePresetflag, re-enables btnBack and hides the loading animation.
            ThreadPool.QueueUserWorkItem(o =>
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    m_bMultiSaveflag = false;
                    m_bGamePresetflag = false;
                    btnBack.IsEnabled = true;
                    loadingCEanimation.Visibility = Visibility.Hidden;
                }));
            });
        }
    }
}
