/*
 * Keeps the keyboard customization view's group checkboxes and per-key colors in step with the
 * grid of per-key checkboxes ckKey, indexed [column, row]. EmptyCheckBoxState looks at each
 * enabled group box (all, WASD, QWER, numbers, function, arrows) and clears it as soon as any of
 * its member keys is unchecked; it only ever clears these boxes and never sets them.
 * SetMultiStaticColor works only for the effect whose id is 0. For every checked, enabled key it
 * copies the chosen brightness and the settings color into m_multiColor, and it zeroes the color
 * of unchecked, enabled keys.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Customize_Effect.xaml
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        // checkbox for all keys, wasd keys, qwer keys, numbers keys, fn keys, arrow keys
        private void EmptyCheckBoxState()
        {
            // Check all key, if contain unchecked then all key should be unchecked
            if (ckAll.IsEnabled)
            {
                // Scans columns 0 up to COL and rows 0 to 7; IsChecked is a nullable bool, so a
                // key in the indeterminate (null) state does not count as unchecked and does not
                // clear the box.
                for (int col = 0; col < COL; col++)
                {
                    for (int row = 0; row < 8; row++)
                    {
                        if (ckKey[col, row].IsChecked == false)
                        {
                            ckAll.IsChecked = false;
                            // The break leaves only the row loop; later columns are still scanned,
                            // but they can only set the same false again.
                            break;
                        }
                    }
                }
            }

            // Check WASD key, if any is unchecked then this checkbox should be unchecked
            if (ckWASD.IsEnabled)
            {
                // The four member keys are fixed grid positions, and unchecking any one of them
                // clears the group box.
                if ((ckKey[1, 7].IsChecked == false) ||
                    (ckKey[2, 6].IsChecked == false) ||
                    (ckKey[2, 7].IsChecked == false) ||
                    (ckKey[1, 3].IsChecked == false))
                {
                    ckWASD.IsChecked = false;
                }
            }

            // Check QWER key, if any is unchecked then this checkbox should be unchecked
            if (ckQWER.IsEnabled)
            {
                if ((ckKey[1, 6].IsChecked == false) ||
                    (ckKey[1, 7].IsChecked == false) ||
                    (ckKey[1, 2].IsChecked == false) ||
                    (ckKey[2, 2].IsChecked == false))
                {
                    ckQWER.IsChecked = false;
                }
            }

            // Check Numbers key, if any is unchecked then this checkbox should be unchecked
            if (ckNumbers.IsEnabled)
            {
                // The numbers group spans these two keys in column 0 plus row 1 of columns 1
                // through 8, which the loop below checks; either test alone can clear the box.
                if ((ckKey[0, 6].IsChecked == false) ||
                    (ckKey[0, 7].IsChecked == false))
                {
                    ckNumbers.IsChecked = false;
                }

                for (int row = 1; row <= 8; row++)
                {
                    if (ckKey[row, 1].IsChecked == false)
                    {
                        ckNumbers.IsChecked = false;
                        break;
                    }
                }

            }

            // Check FN key, if any is unchecked then this checkbox should be unchecked
            if (ckFnKeys.IsEnabled)
            {
                // Here the loop variable is the first index, so this walks row 0 of columns 1
                // through 10; the two column-5 keys tested below also belong to the group.
                for (int row = 1; row <= 10; row++)
                {
                    if (ckKey[row, 0].IsChecked == false)
                    {
                        ckFnKeys.IsChecked = false;
                        break;
                    }
                }

                if ((ckKey[5, 6].IsChecked == false) ||
                    (ckKey[5, 7].IsChecked == false))
                {
                    ckFnKeys.IsChecked = false;
                }
            }

            // Check Arrow key, if any is unchecked then this checkbox should be unchecked
            if (ckArrowKeys.IsEnabled)
            {
                if ((ckKey[10, 7].IsChecked == false) ||
                    (ckKey[10, 6].IsChecked == false) ||
                    (ckKey[11, 5].IsChecked == false) ||
                    (ckKey[11, 4].IsChecked == false))
                {
                    ckArrowKeys.IsChecked = false;
                }
            }
        }


        private void SetMultiStaticColor()
        {
            // Any other effect id leaves m_multiColor untouched; lvEffect.SelectedIndex must be a
            // valid index into both m_iEffectId and m_settings.
            if (m_iEffectId[lvEffect.SelectedIndex] == 0)
            {
                for (int col = 0; col < COL; col++)
                {
                    for (int row = 0; row < 8; row++)
                    {
                        // Disabled keys fail both this test and the unchecked test below, so their
                        // stored color and lightness stay as they were.
                        if ((ckKey[col, row].IsChecked == true) && (ckKey[col, row].IsEnabled == true))
                        {
                            // The radio buttons are tested in order, so the last checked one wins;
                            // if none is checked, byteBrightness keeps its earlier value. The same
                            // value is written again for every checked key.
                            if (RBtnStaticBrightness_0.IsChecked == true)
                            {
                                m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
                            }

                            if (RBtnStaticBrightness_25.IsChecked == true)
                            {
                                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
                            }

                            if (RBtnStaticBrightness_50.IsChecked == true)
                            {
                                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
                            }

                            if (RBtnStaticBrightness_75.IsChecked == true)
                            {
                                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
                            }

                            if (RBtnStaticBrightness_100.IsChecked == true)
                            {
                                m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
                            }
                            // Convert.ToByte throws OverflowException if the brightness lies
                            // outside 0 to 255.
                            m_multiColor.byteLightness[col, row] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].byteBrightness);

                            // Each channel is copied from the effect's settings; for example,
                            // iColor {255, 128, 0} stores 255, 128 and 0 for this key.
                            m_multiColor.byteColor[col, row, 0] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                            m_multiColor.byteColor[col, row, 1] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                            m_multiColor.byteColor[col, row, 2] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                        }

                        // Unchecked keys are set to black, but their lightness entry keeps its
                        // previous value.
                        if ((ckKey[col, row].IsChecked == false) && (ckKey[col, row].IsEnabled == true))
                        {
                            m_multiColor.byteColor[col, row, 0] = 0;
                            m_multiColor.byteColor[col, row, 1] = 0;
                            m_multiColor.byteColor[col, row, 2] = 0;
                        }
                    }
                }
            }
        }
    }
}
