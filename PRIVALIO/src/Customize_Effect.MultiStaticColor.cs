/*
 * Copies the selected effect's static brightness and colour into a per-zone colour table, but only
 * while that effect's id is 0. For each ticked box (the "all" box, then zones 1 to 5), the
 * brightness radio buttons are read into the effect's settings entry. That brightness and the
 * entry's three colour components are then written into the matching row of m_multiColor. Rows
 * whose box is not ticked keep whatever they held before, so m_multiColor builds up across calls.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PRIVALIO
{
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Reads only UI state and m_settings, and writes only m_settings[selected].byteBrightness
        /// and rows of m_multiColor. Nothing here sends the table anywhere, so callers must use
        /// m_multiColor after this returns. lvEffect must have a selection, because SelectedIndex
        /// is used directly as an index into m_iEffectId and m_settings.
        /// </summary>
        private void SetMultiStaticColor()
        {
            //Multi Static
            if (m_iEffectId[lvEffect.SelectedIndex] == 0)
            {
                // The boxes are independent, not exclusive: every ticked box is handled in turn.
                // For example, with ckAll and ckZone3 ticked and the 50 button on, rows 0 and 3
                // both get Brightness_50 and the same colour, while rows 1, 2, 4 and 5 keep their
                // earlier values.
                if (this.ckAll.IsChecked == true)
                {
                    // The five checks run in order from 0 to 100 with no else, so if several
                    // buttons report checked, the last one wins. If none is checked,
                    // byteBrightness keeps its stored value and that value is still copied below.
                    if (this.RBtnStaticBrightness_0.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
                    }
                    if (this.RBtnStaticBrightness_25.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
                    }
                    if (this.RBtnStaticBrightness_50.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
                    }
                    if (this.RBtnStaticBrightness_75.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
                    }
                    if (this.RBtnStaticBrightness_100.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
                    }

                    // Row 0 of m_multiColor belongs to the "all" box. The brightness is written
                    // back into m_settings before being copied, so the settings entry and the
                    // table row agree afterwards. Convert.ToByte throws OverflowException for a
                    // numeric value outside 0 to 255.
                    m_multiColor.byteLightness[0] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].byteBrightness);
                    // The second index of byteColor picks the component, 0 to 2, and takes
                    // iColor[0], iColor[1] and iColor[2] in the same order. Each component is
                    // range-checked by Convert.ToByte, just like the brightness.
                    m_multiColor.byteColor[0, 0] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[0, 1] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[0, 2] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                // Zone 1 repeats the same radio-button reading. It gives the same result as the
                // block above when both boxes are ticked, because the UI has not changed in
                // between.
                if (this.ckZone1.IsChecked == true)
                {
                    if (this.RBtnStaticBrightness_0.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
                    }
                    if (this.RBtnStaticBrightness_25.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
                    }
                    if (this.RBtnStaticBrightness_50.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
                    }
                    if (this.RBtnStaticBrightness_75.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
                    }
                    if (this.RBtnStaticBrightness_100.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
                    }

                    // Zone 1 goes to row 1, so row index equals zone number, and row 0 stays
                    // reserved for the "all" box.
                    m_multiColor.byteLightness[1] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].byteBrightness);
                    m_multiColor.byteColor[1, 0] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[1, 1] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[1, 2] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                // Zone 2 follows the same pattern and writes row 2.
                if (this.ckZone2.IsChecked == true)
                {
                    if (this.RBtnStaticBrightness_0.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
                    }
                    if (this.RBtnStaticBrightness_25.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
                    }
                    if (this.RBtnStaticBrightness_50.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
                    }
                    if (this.RBtnStaticBrightness_75.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
                    }
                    if (this.RBtnStaticBrightness_100.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
                    }

                    // The colour again comes from the single settings entry of the selected
                    // effect, so all ticked zones get one shared colour rather than a colour each.
                    m_multiColor.byteLightness[2] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].byteBrightness);
                    m_multiColor.byteColor[2, 0] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[2, 1] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[2, 2] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                // Zone 3 follows the same pattern and writes row 3.
                if (this.ckZone3.IsChecked == true)
                {
                    if (this.RBtnStaticBrightness_0.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
                    }
                    if (this.RBtnStaticBrightness_25.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
                    }
                    if (this.RBtnStaticBrightness_50.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
                    }
                    if (this.RBtnStaticBrightness_75.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
                    }
                    if (this.RBtnStaticBrightness_100.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
                    }

                    m_multiColor.byteLightness[3] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].byteBrightness);
                    m_multiColor.byteColor[3, 0] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[3, 1] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[3, 2] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                // Zone 4 follows the same pattern and writes row 4.
                if (this.ckZone4.IsChecked == true)
                {
                    if (this.RBtnStaticBrightness_0.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
                    }
                    if (this.RBtnStaticBrightness_25.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
                    }
                    if (this.RBtnStaticBrightness_50.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
                    }
                    if (this.RBtnStaticBrightness_75.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
                    }
                    if (this.RBtnStaticBrightness_100.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
                    }

                    m_multiColor.byteLightness[4] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].byteBrightness);
                    m_multiColor.byteColor[4, 0] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[4, 1] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    m_multiColor.byteColor[4, 2] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
                // Zone 5 is the last box and writes row 5. The table must therefore have at least
                // six rows in its first dimension and three colour slots in its second.
                if (this.ckZone5.IsChecked == true)
                {
                    if (this.RBtnStaticBrightness_0.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
                    }
                    if (this.RBtnStaticBrightness_25.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
                    }
                    if (this.RBtnStaticBrightness_50.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
                    }
                    if (this.RBtnStaticBrightness_75.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
                    }
                    if (this.RBtnStaticBrightness_100.IsChecked == true)
                    {
                        m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
                    }

                    // After this block, m_settings[selected].byteBrightness holds the brightness
                    // chosen in the last ticked block. That value is the same for every block,
                    // since all blocks read the same radio buttons.
                    m_multiColor.byteLightness[5] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].byteBrightness);
                    m_multiColor.byteColor[5, 0] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[0]);
                    m_multiColor.byteColor[5, 1] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[1]);
                    // This is the last component write. Once it is done, each ticked row holds the
                    // same brightness and colour triple as every other ticked row.
                    m_multiColor.byteColor[5, 2] = Convert.ToByte(m_settings[lvEffect.SelectedIndex].iColor[2]);
                }
            }
        }
    }
}
