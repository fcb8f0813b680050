/*
 * Places, shows and hides a fixed block of key checkboxes, switches which effect's settings canvas
 * is visible, and copies checkbox state into the per-entry effect arrays. All keys sit in the
 * shared ckKey grid, indexed by column and then row. The block uses columns 12 to 15 and is placed
 * by hard-coded canvas coordinates. SetEffectArray and GetMultiStaticParameters read the
 * checkboxes for the entry selected in lvEffect and write m_bCheckedKey, m_byteSelectEffectArray,
 * CheckArrary and m_multiColor. EmptyEffectArray deletes one entry, clears its keys, and shifts
 * every later entry's effect id and key flags down one slot.
 */
using System.Windows;
using System.Windows.Controls;

namespace StrixKB
{
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Moves 17 keypad checkboxes to their on-screen positions and makes them visible. The
        /// columns are at x 870, 896, 921 and 946, and the rows are at y 140, 166, 192, 217 and
        /// 243. The second index of ckKey picks the row, but it does not follow screen order: index
        /// 4 is the top row, then 0, 1, 2 and 3. The cells [12,3], [15,1] and [15,3] are never
        /// placed, because the larger keys beside them cover that space.
        /// </summary>
        private void ShowKeyPad()
        {
            // Each row is about 25 to 26 pixels below the previous one, so iY is changed once for
            // each visual row, and every key in that row shares it.
            int iY = 140;

            Canvas.SetLeft(ckKey[12, 4], 870);
            Canvas.SetTop(ckKey[12, 4], iY);
            ckKey[12, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 4], 896);
            Canvas.SetTop(ckKey[13, 4], iY);
            ckKey[13, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 4], 921);
            Canvas.SetTop(ckKey[14, 4], iY);
            ckKey[14, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[15, 4], 946);
            Canvas.SetTop(ckKey[15, 4], iY);
            ckKey[15, 4].Visibility = Visibility.Visible;

            iY = 166;

            Canvas.SetLeft(ckKey[12, 0], 870);
            Canvas.SetTop(ckKey[12, 0], iY);
            ckKey[12, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[13, 0], 896);
            Canvas.SetTop(ckKey[13, 0], iY);
            ckKey[13, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[14, 0], 921);
            Canvas.SetTop(ckKey[14, 0], iY);
            ckKey[14, 0].Visibility = Visibility.Visible;

            // A height of 43 lets this key run from the y 166 row down through the y 192 row,
            // which fills the gap left by the unplaced [15,1].
            ckKey[15, 0].Height = 43;
            Canvas.SetLeft(ckKey[15, 0], 946);
            Canvas.SetTop(ckKey[15, 0], iY);
            ckKey[15, 0].Visibility = Visibility.Visible;

            iY = 192;

            Canvas.SetLeft(ckKey[12, 1], 870);
            Canvas.SetTop(ckKey[12, 1], iY);
            ckKey[12, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[13, 1], 896);
            Canvas.SetTop(ckKey[13, 1], iY);
            ckKey[13, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[14, 1], 921);
            Canvas.SetTop(ckKey[14, 1], iY);
            ckKey[14, 1].Visibility = Visibility.Visible;

            iY = 217;

            Canvas.SetLeft(ckKey[12, 2], 870);
            Canvas.SetTop(ckKey[12, 2], iY);
            ckKey[12, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[13, 2], 896);
            Canvas.SetTop(ckKey[13, 2], iY);
            ckKey[13, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[14, 2], 921);
            Canvas.SetTop(ckKey[14, 2], iY);
            ckKey[14, 2].Visibility = Visibility.Visible;

            // A height of 45 makes this key span the y 217 and y 243 rows, standing in for the
            // unplaced [15,3].
            ckKey[15, 2].Height = 45;
            Canvas.SetLeft(ckKey[15, 2], 946);
            Canvas.SetTop(ckKey[15, 2], iY);
            ckKey[15, 2].Visibility = Visibility.Visible;

            iY = 243;

            // A width of 42 stretches this key from x 870 across the 896 column, so [12,3] is
            // never placed and [13,3] starts at x 870.
            ckKey[13, 3].Width = 42;

            Canvas.SetLeft(ckKey[13, 3], 870);
            Canvas.SetTop(ckKey[13, 3], iY);
            ckKey[13, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[14, 3], 921);
            Canvas.SetTop(ckKey[14, 3], iY);
            ckKey[14, 3].Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Sends the same 17 checkboxes to a hidden layout shifted up-left, with x from 814 to 890
        /// and y from 128 to 231, and sets them Hidden rather than Collapsed. The tall and wide
        /// keys keep their 43, 45 and 42 sizes, so showing them again needs only new positions.
        /// </summary>
        private void HideKeyPad()
        {
            int iY = 128;

            Canvas.SetLeft(ckKey[12, 4], 814);
            Canvas.SetTop(ckKey[12, 4], iY);
            ckKey[12, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 4], 840);
            Canvas.SetTop(ckKey[13, 4], iY);
            ckKey[13, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 4], 865);
            Canvas.SetTop(ckKey[14, 4], iY);
            ckKey[14, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[15, 4], 890);
            Canvas.SetTop(ckKey[15, 4], iY);
            ckKey[15, 4].Visibility = Visibility.Hidden;

            iY = 154;

            Canvas.SetLeft(ckKey[12, 0], 814);
            Canvas.SetTop(ckKey[12, 0], iY);
            ckKey[12, 0].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[13, 0], 840);
            Canvas.SetTop(ckKey[13, 0], iY);
            ckKey[13, 0].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[14, 0], 865);
            Canvas.SetTop(ckKey[14, 0], iY);
            ckKey[14, 0].Visibility = Visibility.Hidden;

            ckKey[15, 0].Height = 43;
            Canvas.SetLeft(ckKey[15, 0], 890);
            Canvas.SetTop(ckKey[15, 0], iY);
            ckKey[15, 0].Visibility = Visibility.Hidden;

            iY = 180;

            Canvas.SetLeft(ckKey[12, 1], 814);
            Canvas.SetTop(ckKey[12, 1], iY);
            ckKey[12, 1].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[13, 1], 840);
            Canvas.SetTop(ckKey[13, 1], iY);
            ckKey[13, 1].Visibility = Visibility.Hidden;

            // This x of 864 and the 839 used for [13,2] differ by one pixel from the 865 and 840
            // used in the other rows; the code uses them exactly as written.
            Canvas.SetLeft(ckKey[14, 1], 864);
            Canvas.SetTop(ckKey[14, 1], iY);
            ckKey[14, 1].Visibility = Visibility.Hidden;

            iY = 205;

            Canvas.SetLeft(ckKey[12, 2], 814);
            Canvas.SetTop(ckKey[12, 2], iY);
            ckKey[12, 2].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[13, 2], 839);
            Canvas.SetTop(ckKey[13, 2], iY);
            ckKey[13, 2].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[14, 2], 865);
            Canvas.SetTop(ckKey[14, 2], iY);
            ckKey[14, 2].Visibility = Visibility.Hidden;

            ckKey[15, 2].Height = 45;
            Canvas.SetLeft(ckKey[15, 2], 890);
            Canvas.SetTop(ckKey[15, 2], iY);
            ckKey[15, 2].Visibility = Visibility.Hidden;

            iY = 231;

            ckKey[13, 3].Width = 42;

            Canvas.SetLeft(ckKey[13, 3], 814);
            Canvas.SetTop(ckKey[13, 3], iY);
            ckKey[13, 3].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[14, 3], 865);
            Canvas.SetTop(ckKey[14, 3], iY);
            ckKey[14, 3].Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Does the same as ShowKeyPad, with the same rows, sizes and skipped cells, but moves each
        /// column right by about 5 pixels, to x 875, 900, 926 and 951. For example, [15,0] moves
        /// from x 946 to x 951.
        /// </summary>
        private void ShowKeyPad_105()
        {
            int iY = 140;

            Canvas.SetLeft(ckKey[12, 4], 875);
            Canvas.SetTop(ckKey[12, 4], iY);
            ckKey[12, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 4], 900);
            Canvas.SetTop(ckKey[13, 4], iY);
            ckKey[13, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 4], 926);
            Canvas.SetTop(ckKey[14, 4], iY);
            ckKey[14, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[15, 4], 951);
            Canvas.SetTop(ckKey[15, 4], iY);
            ckKey[15, 4].Visibility = Visibility.Visible;

            iY = 166;

            Canvas.SetLeft(ckKey[12, 0], 875);
            Canvas.SetTop(ckKey[12, 0], iY);
            ckKey[12, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[13, 0], 900);
            Canvas.SetTop(ckKey[13, 0], iY);
            ckKey[13, 0].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[14, 0], 926);
            Canvas.SetTop(ckKey[14, 0], iY);
            ckKey[14, 0].Visibility = Visibility.Visible;

            ckKey[15, 0].Height = 43;
            Canvas.SetLeft(ckKey[15, 0], 951);
            Canvas.SetTop(ckKey[15, 0], iY);
            ckKey[15, 0].Visibility = Visibility.Visible;

            iY = 192;

            Canvas.SetLeft(ckKey[12, 1], 875);
            Canvas.SetTop(ckKey[12, 1], iY);
            ckKey[12, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[13, 1], 900);
            Canvas.SetTop(ckKey[13, 1], iY);
            ckKey[13, 1].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[14, 1], 926);
            Canvas.SetTop(ckKey[14, 1], iY);
            ckKey[14, 1].Visibility = Visibility.Visible;

            iY = 217;

            Canvas.SetLeft(ckKey[12, 2], 875);
            Canvas.SetTop(ckKey[12, 2], iY);
            ckKey[12, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[13, 2], 900);
            Canvas.SetTop(ckKey[13, 2], iY);
            ckKey[13, 2].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[14, 2], 926);
            Canvas.SetTop(ckKey[14, 2], iY);
            ckKey[14, 2].Visibility = Visibility.Visible;

            ckKey[15, 2].Height = 45;
            Canvas.SetLeft(ckKey[15, 2], 951);
            Canvas.SetTop(ckKey[15, 2], iY);
            ckKey[15, 2].Visibility = Visibility.Visible;

            iY = 243;

            ckKey[13, 3].Width = 42;

            Canvas.SetLeft(ckKey[13, 3], 875);
            Canvas.SetTop(ckKey[13, 3], iY);
            ckKey[13, 3].Visibility = Visibility.Visible;

            Canvas.SetLeft(ckKey[14, 3], 926);
            Canvas.SetTop(ckKey[14, 3], iY);
            ckKey[14, 3].Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Produces exactly the same coordinates, sizes and Hidden state as HideKeyPad, so either
        /// hide method undoes either show method.
        /// </summary>
        private void HideKeyPad_105()
        {
            int iY = 128;

            Canvas.SetLeft(ckKey[12, 4], 814);
            Canvas.SetTop(ckKey[12, 4], iY);
            ckKey[12, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 4], 840);
            Canvas.SetTop(ckKey[13, 4], iY);
            ckKey[13, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 4], 865);
            Canvas.SetTop(ckKey[14, 4], iY);
            ckKey[14, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[15, 4], 890);
            Canvas.SetTop(ckKey[15, 4], iY);
            ckKey[15, 4].Visibility = Visibility.Hidden;

            iY = 154;

            Canvas.SetLeft(ckKey[12, 0], 814);
            Canvas.SetTop(ckKey[12, 0], iY);
            ckKey[12, 0].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[13, 0], 840);
            Canvas.SetTop(ckKey[13, 0], iY);
            ckKey[13, 0].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[14, 0], 865);
            Canvas.SetTop(ckKey[14, 0], iY);
            ckKey[14, 0].Visibility = Visibility.Hidden;

            ckKey[15, 0].Height = 43;
            Canvas.SetLeft(ckKey[15, 0], 890);
            Canvas.SetTop(ckKey[15, 0], iY);
            ckKey[15, 0].Visibility = Visibility.Hidden;

            iY = 180;

            Canvas.SetLeft(ckKey[12, 1], 814);
            Canvas.SetTop(ckKey[12, 1], iY);
            ckKey[12, 1].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[13, 1], 840);
            Canvas.SetTop(ckKey[13, 1], iY);
            ckKey[13, 1].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[14, 1], 864);
            Canvas.SetTop(ckKey[14, 1], iY);
            ckKey[14, 1].Visibility = Visibility.Hidden;

            iY = 205;

            Canvas.SetLeft(ckKey[12, 2], 814);
            Canvas.SetTop(ckKey[12, 2], iY);
            ckKey[12, 2].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[13, 2], 839);
            Canvas.SetTop(ckKey[13, 2], iY);
            ckKey[13, 2].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[14, 2], 865);
            Canvas.SetTop(ckKey[14, 2], iY);
            ckKey[14, 2].Visibility = Visibility.Hidden;

            ckKey[15, 2].Height = 45;
            Canvas.SetLeft(ckKey[15, 2], 890);
            Canvas.SetTop(ckKey[15, 2], iY);
            ckKey[15, 2].Visibility = Visibility.Hidden;

            iY = 231;

            ckKey[13, 3].Width = 42;

            Canvas.SetLeft(ckKey[13, 3], 814);
            Canvas.SetTop(ckKey[13, 3], iY);
            ckKey[13, 3].Visibility = Visibility.Hidden;

            Canvas.SetLeft(ckKey[14, 3], 865);
            Canvas.SetTop(ckKey[14, 3], iY);
            ckKey[14, 3].Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Makes at most one of the ten effect settings canvases visible. It hides all ten first,
        /// so any canvas a previous call left visible is always turned off before the new one is
        /// shown.
        /// </summary>
        private void ShowEffect(int iEffectId)
        {
            Canvas_Static.Visibility = Visibility.Hidden;
            Canvas_Breathing.Visibility = Visibility.Hidden;
            Canvas_ColorCycle.Visibility = Visibility.Hidden;
            Canvas_Wave.Visibility = Visibility.Hidden;
            Canvas_Ripple.Visibility = Visibility.Hidden;
            Canvas_Reactive.Visibility = Visibility.Hidden;
            Canvas_StarryNight.Visibility = Visibility.Hidden;
            Canvas_Quicksand.Visibility = Visibility.Hidden;
            Canvas_Current.Visibility = Visibility.Hidden;
            Canvas_RainDrop.Visibility = Visibility.Hidden;

            // The ids are not in the same order as the canvas list: 3 selects Reactive and 4
            // selects Wave. Breathing is 1, Ripple is 5 and Quicksand is 7, which are among the
            // ids that SetEffectArray treats specially.
            switch (iEffectId)
            {
                case 0:
                    Canvas_Static.Visibility = Visibility.Visible;
                    break;
                case 1:
                    Canvas_Breathing.Visibility = Visibility.Visible;
                    break;
                case 2:
                    Canvas_ColorCycle.Visibility = Visibility.Visible;
                    break;
                case 4:
                    Canvas_Wave.Visibility = Visibility.Visible;
                    break;
                case 5:
                    Canvas_Ripple.Visibility = Visibility.Visible;
                    break;
                case 3:
                    Canvas_Reactive.Visibility = Visibility.Visible;
                    break;
                case 6:
                    Canvas_StarryNight.Visibility = Visibility.Visible;
                    break;
                case 7:
                    Canvas_Quicksand.Visibility = Visibility.Visible;
                    break;
                case 8:
                    Canvas_Current.Visibility = Visibility.Visible;
                    break;
                case 9:
                    Canvas_RainDrop.Visibility = Visibility.Visible;
                    break;
                // Any id outside 0 to 9, such as the -1 that EmptyEffectArray writes into emptied
                // slots, leaves every effect canvas hidden.
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the current checkbox grid into the arrays for the entry selected in lvEffect. It
        /// goes through every column up to COL and all 8 rows. It assumes lvEffect has a selection,
        /// because SelectedIndex is used directly as an array index.
        /// </summary>
        private void SetEffectArray()
        {
            for (int i = 0; i < COL; i++)
                for (int j = 0; j < 8; j++)
                {
                    // A key that is checked but disabled, or whose IsChecked is null, matches
                    // neither branch, so its entries in the arrays keep their old values.
                    if (ckKey[i, j].IsChecked == true && ckKey[i, j].IsEnabled==true)
                    {
                        m_bCheckedKey[lvEffect.SelectedIndex, i, j] = true;
                        // Both branches store the effect id itself. For example, id 0 gives 0 and
                        // id 4 gives 4. Convert.ToByte throws OverflowException for ids outside 0
                        // to 255, such as -1.
                        if (m_iEffectId[lvEffect.SelectedIndex] == 0)
                            m_byteSelectEffectArray[i, j] = 0;
                        else
                            m_byteSelectEffectArray[i, j] = System.Convert.ToByte(m_iEffectId[lvEffect.SelectedIndex]);
                        // Only ids 1, 4, 5 and 7 are also written into CheckArrary, at the slot
                        // given by iKeyCheckCount. For other ids, that slot keeps whatever value
                        // it already held.
                        if (m_iEffectId[lvEffect.SelectedIndex] == 1 || m_iEffectId[lvEffect.SelectedIndex] == 4 || m_iEffectId[lvEffect.SelectedIndex] == 5 || m_iEffectId[lvEffect.SelectedIndex] == 7)
                            CheckArrary[i, j].iEffect[iKeyCheckCount] = System.Convert.ToByte(m_iEffectId[lvEffect.SelectedIndex]);
                    }
                    else if (ckKey[i, j].IsChecked == false)
                    {
                        // An unchecked key is cleared here whether or not it is enabled, unlike
                        // the checked branch above, which requires the key to be enabled.
                        m_bCheckedKey[lvEffect.SelectedIndex, i, j] = false;
                        // 254 is the same value EmptyEffectArray writes when it frees a key, so
                        // every key not assigned by this pass carries it.
                        m_byteSelectEffectArray[i, j] = 254;
                    }
                }
        }

        /// <summary>
        /// Does something only when the selected entry's effect id is 0, which ShowEffect maps to
        /// the Static canvas. For each enabled key, it then sets that key's color in m_multiColor:
        /// the entry's three iColor components if the key is checked, and zeros if it is not.
        /// </summary>
        private void GetMultiStaticParameters()
        {
            if (m_iEffectId[lvEffect.SelectedIndex] == 0)
            {
                for (int i = 0; i < COL; i++)
                    for (int j = 0; j < 8; j++)
                    {
                        // Checks for IsChecked == true and IsChecked == false separately. A key
                        // that is disabled, or whose IsChecked is null, keeps its previous color.
                        if (ckKey[i, j].IsChecked == true && ckKey[i, j].IsEnabled==true)
                        {
                            // Each iColor component must be between 0 and 255, or Convert.ToByte
                            // throws. For example, a color of (255, 128, 0) is stored as those
                            // three bytes at [i, j, 0..2].
                            m_multiColor.byteColor[i, j, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                            m_multiColor.byteColor[i, j, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                            m_multiColor.byteColor[i, j, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                        }
                        if (ckKey[i, j].IsChecked == false && ckKey[i, j].IsEnabled==true)
                        {
                            m_multiColor.byteColor[i, j, 0] = 0;
                            m_multiColor.byteColor[i, j, 1] = 0;
                            m_multiColor.byteColor[i, j, 2] = 0;
                        }
                    }

            }
        }

        /// <summary>
        /// Deletes the effect entry at iSelectedIndex. It frees that entry's keys in the grid, then
        /// closes the gap by moving each later entry down one slot. The last slot is left empty,
        /// with an id of -1 and no checked keys.
        /// </summary>
        private void EmptyEffectArray(int iSelectedIndex)
        {
            // Re-enables the first item of lvAddEffect. The cast throws InvalidCastException if
            // that item is not a ListViewItem, and the indexer throws if the list is empty.
            ListViewItem lvItem = (ListViewItem)lvAddEffect.Items[0];
            lvItem.IsEnabled = true;
            // Only keys owned by the deleted entry are reset: their effect byte goes back to 254,
            // and their checkbox is unchecked and re-enabled. Keys owned by other entries keep
            // their checkbox state.
            for (int i = 0; i < COL; i++)
                for (int j = 0; j < 8; j++)
                    if (m_bCheckedKey[iSelectedIndex, i, j])
                    {
                        m_byteSelectEffectArray[i, j] = 254;
                        m_bCheckedKey[iSelectedIndex, i, j] = false;
                        ckKey[i, j].IsChecked = false;
                        ckKey[i, j].IsEnabled = true;
                    }
            int[] iTempEffectId = new int[EFFECT_SIZE];
            for (int k = 0; k < EFFECT_SIZE; k++)
            {
                
                    // Each slot k at or after the deleted index copies slot k+1 before slot k+1 is
                    // overwritten, so the shift works in one pass. For example, with an
                    // EFFECT_SIZE of 4, the ids [0,1,4,5] with index 1 removed become [0,4,5,-1].
                    if (k < iSelectedIndex)
                        iTempEffectId[k] = m_iEffectId[k];
                    else if (k + 1 >= EFFECT_SIZE)
                        iTempEffectId[k] = -1;
                    else
                        iTempEffectId[k] = m_iEffectId[k + 1];

                    m_iEffectId[k] = iTempEffectId[k];
                
            }


            // Shifts the key flags the same way as the ids above: the entries after the deleted
            // index each move down one slot, and the last slot becomes all false. This overwrites
            // the deleted entry's flags, which the first loop had already cleared.
            bool[,,] bTempChecked = new bool[EFFECT_SIZE, COL, 8];
            for (int k = 0; k < EFFECT_SIZE; k++)
                for (int i = 0; i < COL; i++)
                    for (int j = 0; j < 8; j++)
                    {
                        if (k < iSelectedIndex)
                            bTempChecked[k, i, j] = m_bCheckedKey[k, i, j];
                        else if (k + 1 >= EFFECT_SIZE)
                            bTempChecked[k, i, j] = false;
                        else
                            bTempChecked[k, i, j] = m_bCheckedKey[k + 1, i, j];

                        m_bCheckedKey[k, i, j] = bTempChecked[k, i, j];
                    }

        }
    }//end of main cs class
}
