/*
 * Lays out and records the key check boxes held in the ckKey grid for this effect editor.
 * ShowKeyPad and ShowKeyPad_105 place keys in columns 12–15, rows 0–4 at fixed canvas coordinates
 * and make them visible, the _105 layout sitting 4–5 pixels further right. Both hide methods move
 * the same keys to one shared position and hide them. ShowEffect switches which effect parameter
 * canvas is shown, and SetEffectArray and GetMultiStaticParameters copy the checked keys and the
 * selected color into state indexed by lvEffect.SelectedIndex. EmptyEffectArray clears one
 * effect's keys and shifts the later effect slots down by one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace PRIVALIO
{
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Places the keys top to bottom in row order 4, 0, 1, 2, 3, at tops 140 to 243 spaced
        /// about 25–26 pixels apart, and in columns at lefts 870, 896, 921 and 946.
        /// </summary>
        private void ShowKeyPad()
        {
            int top;
            top = 140;
            Canvas.SetLeft(ckKey[12, 4], 870);
            Canvas.SetTop(ckKey[12, 4], top);
            ckKey[12, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 4], 896);
            Canvas.SetTop(ckKey[13, 4], top);
            ckKey[13, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 4], 921);
            Canvas.SetTop(ckKey[14, 4], top);
            ckKey[14, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[15, 4], 946);
            Canvas.SetTop(ckKey[15, 4], top);
            ckKey[15, 4].Visibility = Visibility.Visible;

            top = 166;
            Canvas.SetLeft(ckKey[12, 0], 870);
            Canvas.SetTop(ckKey[12, 0], top);
            ckKey[12, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 0], 896);
            Canvas.SetTop(ckKey[13, 0], top);
            ckKey[13, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 0], 921);
            Canvas.SetTop(ckKey[14, 0], top);
            ckKey[14, 0].Visibility = Visibility.Visible;

            // Height 43 lets ckKey[15,0] reach from 166 to 209 and cover the row at 192, which is
            // why ckKey[15,1] is not placed here.
            ckKey[15, 0].Height = 43;
            Canvas.SetLeft(ckKey[15, 0], 946);
            Canvas.SetTop(ckKey[15, 0], top);
            ckKey[15, 0].Visibility = Visibility.Visible;

            top = 192;
            Canvas.SetLeft(ckKey[12, 1], 870);
            Canvas.SetTop(ckKey[12, 1], top);
            ckKey[12, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 1], 896);
            Canvas.SetTop(ckKey[13, 1], top);
            ckKey[13, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 1], 921);
            Canvas.SetTop(ckKey[14, 1], top);
            ckKey[14, 1].Visibility = Visibility.Visible;

            top = 217;
            Canvas.SetLeft(ckKey[12, 2], 870);
            Canvas.SetTop(ckKey[12, 2], top);
            ckKey[12, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 2], 896);
            Canvas.SetTop(ckKey[13, 2], top);
            ckKey[13, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 2], 921);
            Canvas.SetTop(ckKey[14, 2], top);
            ckKey[14, 2].Visibility = Visibility.Visible;

            // Height 45 stretches ckKey[15,2] from 217 past the row at 243, so ckKey[15,3] is not
            // placed in this layout.
            ckKey[15, 2].Height = 45;
            Canvas.SetLeft(ckKey[15, 2], 946);
            Canvas.SetTop(ckKey[15, 2], top);
            ckKey[15, 2].Visibility = Visibility.Visible;

            top = 243;
            // Width 42 makes ckKey[13,3] run from 870 to 912 and cover the 896 column, so it sits
            // where ckKey[12,3] would be and ckKey[12,3] is not placed.
            ckKey[13, 3].Width = 42;
            Canvas.SetLeft(ckKey[13, 3], 870);
            Canvas.SetTop(ckKey[13, 3], top);
            ckKey[13, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 3], 921);
            Canvas.SetTop(ckKey[14, 3], top);
            ckKey[14, 3].Visibility = Visibility.Visible;

        }
        /// <summary>
        /// Moves every key placed by ShowKeyPad to a position 12 pixels higher and about 56 pixels
        /// further left (for example 870,140 becomes 814,128) and hides it. It also sets the same
        /// height and width overrides again, so the sizes match whichever show method runs next.
        /// </summary>
        private void HideKeyPad()
        {
            int top = 128;
            Canvas.SetLeft(ckKey[12, 4], 814);
            Canvas.SetTop(ckKey[12, 4], top);
            ckKey[12, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 4], 840);
            Canvas.SetTop(ckKey[13, 4], top);
            ckKey[13, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 4], 865);
            Canvas.SetTop(ckKey[14, 4], top);
            ckKey[14, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[15, 4], 890);
            Canvas.SetTop(ckKey[15, 4], top);
            ckKey[15, 4].Visibility = Visibility.Hidden;

            top = 154;
            Canvas.SetLeft(ckKey[12, 0], 814);
            Canvas.SetTop(ckKey[12, 0], top);
            ckKey[12, 0].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 0], 840);
            Canvas.SetTop(ckKey[13, 0], top);
            ckKey[13, 0].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 0], 865);
            Canvas.SetTop(ckKey[14, 0], top);
            ckKey[14, 0].Visibility = Visibility.Hidden;
            ckKey[15, 0].Height = 43;
            Canvas.SetLeft(ckKey[15, 0], 890);
            Canvas.SetTop(ckKey[15, 0], top);
            ckKey[15, 0].Visibility = Visibility.Hidden;

            top = 180;
            Canvas.SetLeft(ckKey[12, 1], 814);
            Canvas.SetTop(ckKey[12, 1], top);
            ckKey[12, 1].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 1], 840);
            Canvas.SetTop(ckKey[13, 1], top);
            ckKey[13, 1].Visibility = Visibility.Hidden;
            // Left is 864 here, one pixel less than the 865 used for column 14 in the other rows.
            Canvas.SetLeft(ckKey[14, 1], 864);
            Canvas.SetTop(ckKey[14, 1], top);
            ckKey[14, 1].Visibility = Visibility.Hidden;

            top = 205;
            Canvas.SetLeft(ckKey[12, 2], 814);
            Canvas.SetTop(ckKey[12, 2], top);
            ckKey[12, 2].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 2], 839);
            Canvas.SetTop(ckKey[13, 2], top);
            ckKey[13, 2].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 2], 865);
            Canvas.SetTop(ckKey[14, 2], top);
            ckKey[14, 2].Visibility = Visibility.Hidden;
            ckKey[15, 2].Height = 45;
            Canvas.SetLeft(ckKey[15, 2], 890);
            Canvas.SetTop(ckKey[15, 2], top);
            ckKey[15, 2].Visibility = Visibility.Hidden;

            top = 231;
            ckKey[13, 3].Width = 42;
            Canvas.SetLeft(ckKey[13, 3], 814);
            Canvas.SetTop(ckKey[13, 3], top);
            ckKey[13, 3].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 3], 865);
            Canvas.SetTop(ckKey[14, 3], top);
            ckKey[14, 3].Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Same row order, tops and size overrides as ShowKeyPad, with the columns moved to 875,
        /// 900, 926 and 951.
        /// </summary>
        private void ShowKeyPad_105()
        {
            int top;
            top = 140;
            Canvas.SetLeft(ckKey[12, 4], 875);
            Canvas.SetTop(ckKey[12, 4], top);
            ckKey[12, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 4], 900);
            Canvas.SetTop(ckKey[13, 4], top);
            ckKey[13, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 4], 926);
            Canvas.SetTop(ckKey[14, 4], top);
            ckKey[14, 4].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[15, 4], 951);
            Canvas.SetTop(ckKey[15, 4], top);
            ckKey[15, 4].Visibility = Visibility.Visible;

            top = 166;
            Canvas.SetLeft(ckKey[12, 0], 875);
            Canvas.SetTop(ckKey[12, 0], top);
            ckKey[12, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 0], 900);
            Canvas.SetTop(ckKey[13, 0], top);
            ckKey[13, 0].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 0], 926);
            Canvas.SetTop(ckKey[14, 0], top);
            ckKey[14, 0].Visibility = Visibility.Visible;

            ckKey[15, 0].Height = 43;
            Canvas.SetLeft(ckKey[15, 0], 951);
            Canvas.SetTop(ckKey[15, 0], top);
            ckKey[15, 0].Visibility = Visibility.Visible;

            top = 192;
            Canvas.SetLeft(ckKey[12, 1], 875);
            Canvas.SetTop(ckKey[12, 1], top);
            ckKey[12, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 1], 900);
            Canvas.SetTop(ckKey[13, 1], top);
            ckKey[13, 1].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 1], 926);
            Canvas.SetTop(ckKey[14, 1], top);
            ckKey[14, 1].Visibility = Visibility.Visible;

            top = 217;
            Canvas.SetLeft(ckKey[12, 2], 875);
            Canvas.SetTop(ckKey[12, 2], top);
            ckKey[12, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[13, 2], 900);
            Canvas.SetTop(ckKey[13, 2], top);
            ckKey[13, 2].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 2], 926);
            Canvas.SetTop(ckKey[14, 2], top);
            ckKey[14, 2].Visibility = Visibility.Visible;

            ckKey[15, 2].Height = 45;
            Canvas.SetLeft(ckKey[15, 2], 951);
            Canvas.SetTop(ckKey[15, 2], top);
            ckKey[15, 2].Visibility = Visibility.Visible;

            top = 243;
            // The widened ckKey[13,3] again spans from the first column (875) to 917, covering the
            // 900 column.
            ckKey[13, 3].Width = 42;
            Canvas.SetLeft(ckKey[13, 3], 875);
            Canvas.SetTop(ckKey[13, 3], top);
            ckKey[13, 3].Visibility = Visibility.Visible;
            Canvas.SetLeft(ckKey[14, 3], 926);
            Canvas.SetTop(ckKey[14, 3], top);
            ckKey[14, 3].Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Uses exactly the same coordinates, sizes and hidden state as HideKeyPad, so either hide
        /// method undoes either show method.
        /// </summary>
        private void HideKeyPad_105()
        {
            int top = 128;
            Canvas.SetLeft(ckKey[12, 4], 814);
            Canvas.SetTop(ckKey[12, 4], top);
            ckKey[12, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 4], 840);
            Canvas.SetTop(ckKey[13, 4], top);
            ckKey[13, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 4], 865);
            Canvas.SetTop(ckKey[14, 4], top);
            ckKey[14, 4].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[15, 4], 890);
            Canvas.SetTop(ckKey[15, 4], top);
            ckKey[15, 4].Visibility = Visibility.Hidden;

            top = 154;
            Canvas.SetLeft(ckKey[12, 0], 814);
            Canvas.SetTop(ckKey[12, 0], top);
            ckKey[12, 0].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 0], 840);
            Canvas.SetTop(ckKey[13, 0], top);
            ckKey[13, 0].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 0], 865);
            Canvas.SetTop(ckKey[14, 0], top);
            ckKey[14, 0].Visibility = Visibility.Hidden;
            ckKey[15, 0].Height = 43;
            Canvas.SetLeft(ckKey[15, 0], 890);
            Canvas.SetTop(ckKey[15, 0], top);
            ckKey[15, 0].Visibility = Visibility.Hidden;

            top = 180;
            Canvas.SetLeft(ckKey[12, 1], 814);
            Canvas.SetTop(ckKey[12, 1], top);
            ckKey[12, 1].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 1], 840);
            Canvas.SetTop(ckKey[13, 1], top);
            ckKey[13, 1].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 1], 864);
            Canvas.SetTop(ckKey[14, 1], top);
            ckKey[14, 1].Visibility = Visibility.Hidden;

            top = 205;
            Canvas.SetLeft(ckKey[12, 2], 814);
            Canvas.SetTop(ckKey[12, 2], top);
            ckKey[12, 2].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[13, 2], 839);
            Canvas.SetTop(ckKey[13, 2], top);
            ckKey[13, 2].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 2], 865);
            Canvas.SetTop(ckKey[14, 2], top);
            ckKey[14, 2].Visibility = Visibility.Hidden;
            ckKey[15, 2].Height = 45;
            Canvas.SetLeft(ckKey[15, 2], 890);
            Canvas.SetTop(ckKey[15, 2], top);
            ckKey[15, 2].Visibility = Visibility.Hidden;

            top = 231;
            ckKey[13, 3].Width = 42;
            Canvas.SetLeft(ckKey[13, 3], 814);
            Canvas.SetTop(ckKey[13, 3], top);
            ckKey[13, 3].Visibility = Visibility.Hidden;
            Canvas.SetLeft(ckKey[14, 3], 865);
            Canvas.SetTop(ckKey[14, 3], top);
            ckKey[14, 3].Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Hides all four effect canvases first, so at most one is visible once the switch runs.
        /// Ids 0, 1, 2 and 4 show Static, Breathing, ColorCycle and Wave.
        /// </summary>
        private void ShowEffect(int iEffectId)
        {
            Canvas_Static.Visibility = Visibility.Hidden;
            Canvas_Breathing.Visibility = Visibility.Hidden;
            Canvas_ColorCycle.Visibility = Visibility.Hidden;
            Canvas_Wave.Visibility = Visibility.Hidden;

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
                // Id 3, and any id not listed, leaves every canvas hidden.
                case 3:
                    break;
                case 4:
                    Canvas_Wave.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Writes the current check box state into the arrays for the effect selected in lvEffect,
        /// walking all COL columns and the 8 rows of each. It indexes ckKey[iColor, iRow] for every
        /// pair, so ckKey must hold an element at each of those positions.
        /// </summary>
        private void SetEffectArray()
        {
            for (int iColor = 0; iColor < COL; iColor++)
            {
                for (int iRow = 0; iRow < 8; iRow++)
                {
                    // Only keys that are both checked and enabled are taken for the selected
                    // effect. A checked but disabled key, or one whose IsChecked is null, falls to
                    // the else branch and is left unchanged there.
                    if (((ckKey[iColor, iRow].IsChecked == true) && (ckKey[iColor, iRow].IsEnabled == true )))
                    {
                        m_bCheckedKey[lvEffect.SelectedIndex, iColor, iRow] = true;

                        // Both branches store the effect id itself, so the stored byte is 0 for
                        // effect 0 and the id for the others. Convert.ToByte throws
                        // OverflowException for an id outside 0–255, such as the -1 that
                        // EmptyEffectArray puts in emptied slots.
                        if (m_iEffectId[lvEffect.SelectedIndex] == 0)
                        {
                            m_byteSelectEffectArray[iColor, iRow] = 0;
                        }
                        else
                        {
                            m_byteSelectEffectArray[iColor, iRow] = System.Convert.ToByte(m_iEffectId[lvEffect.SelectedIndex]);
                        }
                        // Ids 1 and 4 (Breathing and Wave in ShowEffect) are also written into
                        // CheckArrary for this key, in the iEffect slot at position
                        // iKeyCheckCount.
                        if ((m_iEffectId[lvEffect.SelectedIndex] == 1) || (m_iEffectId[lvEffect.SelectedIndex] == 4))
                        {
                            CheckArrary[iColor, iRow].iEffect[iKeyCheckCount] = System.Convert.ToByte(m_iEffectId[lvEffect.SelectedIndex]);
                        }
                    }
                    else
                    {
                        // Only an explicit false clears the key. It resets the selected effect's
                        // flag and writes 254, the same value EmptyEffectArray uses for a cleared
                        // key.
                        if (ckKey[iColor, iRow].IsChecked == false)
                        {
                            m_bCheckedKey[lvEffect.SelectedIndex, iColor, iRow] = false;
                            m_byteSelectEffectArray[iColor, iRow] = 254;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs only when the selected effect is id 0 (Static). It copies that effect's three color
        /// components from m_settings into each m_multiColor slot whose box is checked: ckAll goes
        /// to slot 0 and ckZone1 to ckZone5 go to slots 1 to 5.
        /// </summary>
        private void GetMultiStaticParameters()
        {
            if (m_iEffectId[lvEffect.SelectedIndex] == 0)
            {
                // Slots whose boxes are unchecked keep whatever color they held before.
                // Convert.ToByte throws OverflowException if a component is outside 0–255.
                if (ckAll.IsChecked == true)
                {
                    m_multiColor.byteColor[0, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[0, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[0, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                if (ckZone1.IsChecked == true)
                {
                    m_multiColor.byteColor[1, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[1, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[1, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                if (ckZone2.IsChecked == true)
                {
                    m_multiColor.byteColor[2, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[2, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[2, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                if (ckZone3.IsChecked == true)
                {
                    m_multiColor.byteColor[3, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[3, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[3, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                if (ckZone4.IsChecked == true)
                {
                    m_multiColor.byteColor[4, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[4, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[4, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                if (ckZone5.IsChecked == true)
                {
                    m_multiColor.byteColor[5, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[5, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[5, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
            }
        }
        /// <summary>
        /// Removes the effect at iSelectedIndex. It clears that effect's keys and then moves each
        /// later effect id and key mask up one slot, leaving the last slot empty. The key clearing
        /// must run before the shift, because afterwards m_bCheckedKey[iSelectedIndex] would hold
        /// the next effect's keys.
        /// </summary>
        private void EmptyEffectArray(int iSelectedIndex)
        {
            // The cast throws InvalidCastException if the first item of lvAddEffect is not a
            // ListViewItem.
            ListViewItem lvi = (ListViewItem)lvAddEffect.Items[0];
            lvi.IsEnabled = true;

            for (int iColor = 0; iColor < COL; iColor++)
            {
                for (int iRow = 0; iRow < 8; iRow++)
                {
                    // Each key owned by the removed effect gets state 254, is unchecked, and is
                    // enabled again. Because it is enabled, a later SetEffectArray can assign it
                    // to another effect.
                    if (m_bCheckedKey[iSelectedIndex, iColor, iRow] == true)
                    {
                        m_byteSelectEffectArray[iColor, iRow] = 254;
                        m_bCheckedKey[iSelectedIndex, iColor, iRow] = false;
                        ckKey[iColor, iRow].IsChecked = false;
                        ckKey[iColor, iRow].IsEnabled = true;
                    }
                }
            }
            // Slots before the removed index keep their id, each later slot takes the id of the
            // next one, and the last slot becomes -1. With EFFECT_SIZE 4, ids [0,1,4,-1] and index
            // 1, the result is [0,4,-1,-1].
            int[] iIndex = new int[EFFECT_SIZE];
            for (int j = 0; j < EFFECT_SIZE; j++)
            {
                if (j < iSelectedIndex)
                {
                    iIndex[j] = m_iEffectId[j];
                }
                else
                {
                    if (j + 1 >= EFFECT_SIZE)
                        iIndex[j] = -1;
                    else
                        iIndex[j] = m_iEffectId[j + 1];
                }
                // Writing back inside the loop does not disturb later steps, because step j reads
                // only index j+1, which has not yet been overwritten.
                m_iEffectId[j] = iIndex[j];
            }

            // Applies the same shift to the per-effect key masks: masks before the index are kept,
            // each later mask takes the next one, and the last slot is filled with false.
            bool[,,] m_bCheckedKeyTemp = new bool[EFFECT_SIZE, COL, 8];
            for (int i = 0; i < EFFECT_SIZE; i++)
            {
                for (int iColor = 0; iColor < COL; iColor++)
                {
                    for (int iRow = 0; iRow < 8; iRow++)
                    {
                        if (i < iSelectedIndex)
                        {
                            m_bCheckedKeyTemp[i, iColor, iRow] = m_bCheckedKey[i, iColor, iRow];
                        }
                        else
                        {
                            if (i + 1 >= EFFECT_SIZE)
                                m_bCheckedKeyTemp[i, iColor, iRow] = false;
                            else
                                m_bCheckedKeyTemp[i, iColor, iRow] = m_bCheckedKey[i + 1, iColor, iRow];
                        }
                        // Like the id shift, this in-place write is safe, because slot i+1 is read
                        // before it is written.
                        m_bCheckedKey[i, iColor, iRow] = m_bCheckedKeyTemp[i, iColor, iRow];
                    }
                }
            }
        }
    }
}
