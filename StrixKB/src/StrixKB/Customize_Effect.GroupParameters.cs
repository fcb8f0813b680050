/*
 * Builds the group-effect packet for the effect picked in lvEffect. Colours come from the
 * per-effect settings in m_settings, and options come from the page's radio buttons; both are
 * copied into m_protocolInfo.groupMap. SetEffectGroupParameters first sets the group-level fields,
 * then runs two else-if chains keyed on the localized effect name. The first chain writes colour,
 * background and separator data. The second writes the numeric effect code, lightness, speed,
 * direction, width and the random and single/double flags. Both chains write only the
 * effectModeData entry at lvEffect.SelectedIndex, and any field a branch does not assign keeps
 * whatever an earlier call left there.
 */
#region NameSpace
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

using System.Windows.Threading;


using System.Timers;
using System.Runtime.Serialization.Json;
using System.Windows.Markup;




#endregion

namespace StrixKB
{
    public partial class Customize_Effect : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Fills m_protocolInfo for the current list selection and returns it. An item must be
        /// selected whenever lvEffect has items: every pass calls SelectedValue.ToString(), and
        /// SelectedValue is null when nothing is selected, so the call throws before any entry is
        /// written. The loop body reads lvEffect.SelectedIndex and never the loop counter, so each
        /// of the Items.Count passes writes the same entry with the same values. With an empty list
        /// no pass runs and only the group-level fields set first are updated.
        /// </summary>
        private ProtocolInfo SetEffectGroupParameters()
        {

            // The group-level fields are written before the loop, so they are in place even when
            // lvEffect has no items and the loop body never runs.
            m_protocolInfo.groupMap.byteSelectEffect = m_byteSelectEffectArray;
            // Set to 1 on every call, whichever effect is selected; nothing later in this method
            // changes it.
            m_protocolInfo.groupMap.iEffectGroupIndex = 1; // send group effect
            // m_multiColor is stored on the packet before SetMultiStaticColor is called, and that
            // call runs once per call of this method, ahead of the loop.
            m_protocolInfo.multiColor = m_multiColor;
            // Runs before either chain, so the per-effect assignments that follow come after
            // whatever this call sets and can overwrite any shared field of the selected entry.
            SetMultiStaticColor();

            // 事件塞入array
            for (int i = 0; i < lvEffect.Items.Count; i++)
            {
                // Starry Night
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night")))
                {
                    // The first chain matches names with Contains in this order: Starry Night,
                    // Quicksand, Breathing, Color Cycle, Wave, Ripple, Reactive, Current, Rain
                    // Drop. Each name is looked up in MultiLang for MainPage's current
                    // m_iLanguageCode, so the list text must be in that same language for any
                    // branch to match. The earliest name found in the selected text wins. If none
                    // matches, this chain writes nothing. The sky option decides the background,
                    // and the comparison with true is needed because IsChecked is a nullable bool.
                    if (RbtnSingle_SkyStarryNight.IsChecked == true)
                    {
                        // Sky elements 0, 1 and 2 go to background R, G and B. For example,
                        // StarryNight_Sky {10, 20, 200} gives R=10, G=20, B=200. Convert.ToByte
                        // throws OverflowException for a value outside 0 to 255 instead of
                        // clamping, which ends the whole build with no return value.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[2]);
                    }
                    else
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0;

                    // Star colours have three modes. Single fills level 1 from
                    // StarryNight_Stars_Single and clears level 2. Double fills level 1 from
                    // Double01 and level 2 from Double02. Random zeroes both levels. If none of
                    // the three buttons is checked, both level arrays keep their earlier values in
                    // this entry.
                    if (RbtnSingle_StarsStarryNight.IsChecked == true)
                    {
                        // Level arrays are filled in the same element order 0, 1, 2 as the
                        // background copy above, each element converted to a byte on its own.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[2]);
                        // Level 2 is zeroed in single mode so a second colour stored by an earlier
                        // double-mode build is not left in this entry next to the single colour.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0;
                    }
                    else if (RbtnDouble_StarsStarryNight.IsChecked == true)
                    {
                        // Double mode reads two separate settings arrays: Double01 feeds level 1
                        // and Double02 feeds level 2. For example, Double01 {255, 0, 0} and
                        // Double02 {0, 0, 255} give level1 {255, 0, 0} and level2 {0, 0, 255}.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[2]);
                        // Level 2 is written only in this double branch and in the clears; the
                        // single branch never copies a second colour.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[2]);
                    }
                    else if (RbtnRandom_StarStarryNight.IsChecked == true)
                    {
                        // All six level bytes become 0. The matching byteRandColor = 1 is written
                        // later, in the Starry Night branch of the second chain.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0;
                    }
                }

                // Quicksand  
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand")))
                {
                    // Quicksand uses six row colours instead of level and background bytes. In
                    // single mode iQuicksandColor01 to iQuicksandColor06 feed Row1 to Row6,
                    // eighteen bytes in all. This branch writes no background or level bytes, so
                    // those keep earlier values in this entry.
                    if (RbtnSingle_Quicksand.IsChecked == true)
                    {
                        // Each row takes elements 0, 1 and 2 as R, G and B. For example,
                        // iQuicksandColor01 {0, 128, 255} gives Row1 R=0, G=128, B=255. The same
                        // Convert.ToByte range rule applies, so any element outside 0 to 255
                        // throws.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row1 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row1 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row1 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[2]);
                        // Row 2 reads iQuicksandColor02; the row number and the settings suffix
                        // match pairwise through Row6 and iQuicksandColor06.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row2 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row2 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row2 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row3 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row3 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row3 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row4 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row4 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row4 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[2]);
                        // Rows 5 and 6 are copied the same way as rows 1 to 4; all six are written
                        // in single mode even if the effect uses fewer.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row5 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row5 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row5 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row6 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row6 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row6 = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[2]);

                    }
                    // This is a separate if, not an else-if. When random is checked the rows are
                    // zeroed; if single and random were both checked, the zeros would overwrite
                    // the copied colours. With neither checked, the eighteen row bytes keep their
                    // earlier values.
                    if (RbtnRandom_Quicksand.IsChecked == true)
                    {
                        // All eighteen row bytes are set to 0 one by one. The matching
                        // byteRandColor = 1 is written in the Quicksand branch of the second
                        // chain.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row1 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row1 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row1 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row2 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row2 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row2 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row3 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row3 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row3 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row4 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row4 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row4 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row5 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row5 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row5 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorR_Row6 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorG_Row6 = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorB_Row6 = 0;
                    }
                }

                // Breathing
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                {
                    // Breathing has a single branch and a double branch but no random branch here.
                    // With neither checked, both levels keep their earlier values, and the random
                    // choice reaches the entry only through byteRandColor in the second chain.
                    if (RbtnSingle_Breathing.IsChecked == true)
                    {
                        // Single mode copies BreathingColor_Single elements 0 to 2 into level 1,
                        // converting each to a byte.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[2]);

                        // Level 2 is cleared so a second colour from an earlier double-mode
                        // Breathing build is not left behind in this entry.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0;
                    }
                    else if (RbtnDouble_Breathing.IsChecked == true)
                    {
                        // Double mode takes level 1 from BreathingColor_Double01 and level 2 from
                        // BreathingColor_Double02, element by element.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[2]);
                    }
                    // The background is cleared on every Breathing build, whatever colour mode is
                    // chosen, so no earlier background value stays in this entry.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0;
                }

                // Color Cycle
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
                {
                    // Color Cycle writes no user colours. Level 1, level 2 and the background are
                    // all zeroed, leaving lightness and speed from the second chain as its only
                    // settings from this page.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = 0;
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0;
                    // The background is cleared with the same chained assignment used by the other
                    // effects that have no sky option.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0;
                }

                // Wave
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                {
                    // waveColorPatternData() is called before the separator count is read and
                    // before the settings arrays are copied, so its work comes first in both
                    // cases.
                    waveColorPatternData();
                    // byteSeparateCount is the number of children on PatternWaveCanvas; four
                    // children give a count of 4. More than 255 children would make Convert.ToByte
                    // throw. The count is written whether or not the single option is checked.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateCount = System.Convert.ToByte(PatternWaveCanvas.Children.Count);

                    // Only single mode copies separator data. Otherwise the locations, colours and
                    // background keep their earlier values in this entry, while the count above is
                    // still refreshed.
                    if (RbtnSingle_Wave.IsChecked == true)
                    {
                        // All seven locations, indices 0 to 6, are copied whatever the current
                        // child count. For example, with a count of 3, slots 3 to 6 still receive
                        // whatever m_settings holds for them.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation[2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[3] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation[3]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[4] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation[4]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[5] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation[5]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[6] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation[6]);
                        // SeparateColor is a two-dimensional table. Its first index, 0 to 6, lines
                        // up with the seven locations, and its second, 0 to 2, picks the colour
                        // element, giving 21 bytes. The same indices are used on both sides, so
                        // the table shape must match byteSeparateColor.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[0, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[0, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[0, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[0, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[0, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[0, 2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[1, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[1, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[1, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[1, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[1, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[1, 2]);
                        // The copy continues row by row in [row, element] order. Each converted
                        // value lands at the same two indices it was read from.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[2, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[2, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[2, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[2, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[2, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[2, 2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[3, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[3, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[3, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[3, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[3, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[3, 2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[4, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[4, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[4, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[4, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[4, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[4, 2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[5, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[5, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[5, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[5, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[5, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[5, 2]);
                        // Row 6 is the last of the seven copied. It is written even when fewer
                        // children exist on the canvas.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[6, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[6, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[6, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[6, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[6, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor[6, 2]);

                        // After the copy, the location slot at index Children.Count - 1 is
                        // overwritten with Brightness_100. For example, three children overwrite
                        // byteSeparateLocation[2] and leave [0] and [1] as copied. The canvas must
                        // have at least one child here, since zero children would give index -1.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[PatternWaveCanvas.Children.Count - 1] = Brightness_100;
                        // The background is cleared only in single mode; in other modes it keeps
                        // its earlier value, unlike Breathing and Reactive, which clear it
                        // unconditionally.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0;
                    }
                }


                //Ripple
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple")))
                {
                    // Follows the same sequence as Wave, but uses RippleColorPatternData(),
                    // PatternRippleCanvas and the _Ripple settings arrays. It writes the same
                    // byteSeparateCount, byteSeparateLocation and byteSeparateColor fields of the
                    // selected entry.
                    RippleColorPatternData();
                    // The count comes from PatternRippleCanvas, not the Wave canvas. It is
                    // refreshed even when single mode is off, and a count above 255 makes
                    // Convert.ToByte throw.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateCount = System.Convert.ToByte(PatternRippleCanvas.Children.Count);

                    // As with Wave, locations, colours and background are written only when single
                    // is checked; otherwise they keep earlier values.
                    if (RbtnSingle_Ripple.IsChecked == true)
                    {
                        // SeparateLocation_Ripple indices 0 to 6 are copied in full, whatever the
                        // current child count.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[3] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[3]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[4] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[4]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[5] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[5]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[6] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateLocation_Ripple[6]);
                        // SeparateColor_Ripple is read with the same [row, element] layout as the
                        // Wave table, 7 rows by 3 elements.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[0, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[0, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[0, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[0, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[0, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[0, 2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[1, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[1, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[1, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[1, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[1, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[1, 2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[2, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[2, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[2, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[2, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[2, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[2, 2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[3, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[3, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[3, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[3, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[3, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[3, 2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[4, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[4, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[4, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[4, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[4, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[4, 2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[5, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[5, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[5, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[5, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[5, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[5, 2]);
                        // The final row, 6, is copied like the others, completing the 21 colour
                        // bytes.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[6, 0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[6, 0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[6, 1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[6, 1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateColor[6, 2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].SeparateColor_Ripple[6, 2]);

                        // The slot at PatternRippleCanvas.Children.Count - 1 is forced to
                        // Brightness_100 after the copy. For example, five children overwrite slot
                        // 4. At least one child is needed, or the index becomes -1.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSeparateLocation[PatternRippleCanvas.Children.Count - 1] = Brightness_100;
                        // The background is zeroed only when single mode ran the copy above.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0;
                    }
                }

                // Reactive
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive")))
                {
                    // Reactive has single and double colour modes, with no random branch here.
                    // With neither checked, level 1 and level 2 keep earlier values, and random
                    // reaches the entry only through byteRandColor in the second chain.
                    if (RbtnSingle_Reactive.IsChecked == true)
                    {
                        // Single mode copies ReactiveColor_Single elements 0 to 2 into level 1 as
                        // bytes.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Single[2]);
                        // Level 2 is zeroed so a colour from an earlier double-mode build does not
                        // remain in this entry.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0;
                    }
                    else if (RbtnDouble_Reactive.IsChecked == true)
                    {
                        // Double mode takes level 1 from ReactiveColor_Double01 and level 2 from
                        // ReactiveColor_Double02.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double01[2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].ReactiveColor_Double02[2]);
                    }

                    // The background is cleared whatever colour mode is selected.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0;
                }

                // Current
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current")))
                {
                    // Current uses the same sky and star layout as Starry Night, but with the
                    // Current_ settings arrays. Checking the single sky button copies Current_Sky
                    // into the background; any other state writes 0, 0, 0.
                    if (RbtnSingle_SkyCurrent.IsChecked == true)
                    {
                        // Current_Sky elements 0, 1 and 2 map to background R, G and B. For
                        // example, {0, 0, 64} gives a background with only B set to 64.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Sky[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Sky[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Sky[2]);
                    }
                    else
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0;

                    // Star colour has three modes: single fills level 1 and clears level 2, double
                    // fills both, and random clears both. With none checked, both levels keep
                    // earlier values.
                    if (RbtnSingle_StarsCurrent.IsChecked == true)
                    {
                        // Current_Stars_Single is copied element by element into level 1.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Single[2]);
                        // Level 2 is cleared in single mode so no second colour from an earlier
                        // build remains.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0;
                    }
                    else if (RbtnDouble_StarsCurrent.IsChecked == true)
                    {
                        // Double mode reads Current_Stars_Double01 into level 1 and
                        // Current_Stars_Double02 into level 2.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double01[2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].Current_Stars_Double02[2]);
                    }
                    else if (RbtnRandom_StarCurrent.IsChecked == true)
                    {
                        // Random mode zeroes all six level bytes. byteRandColor = 1 is written
                        // later, in the Current branch of the second chain.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0;
                    }
                }

                // Rain Drop
                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop")))
                {
                    // Rain Drop repeats the sky and star pattern with the RainDrop_ arrays. The
                    // background comes from RainDrop_Sky only when the single sky button is
                    // checked; otherwise it is zeroed.
                    if (RbtnSingle_SkyRainDrop.IsChecked == true)
                    {
                        // RainDrop_Sky elements 0 to 2 feed background R, G and B, each checked by
                        // Convert.ToByte for the 0 to 255 range.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Sky[2]);
                    }
                    else
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundR = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundG = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteBackgroundB = 0;

                    // Star colour follows the same three-way choice as Starry Night and Current.
                    // With none of the three checked, the level arrays are left as they were.
                    if (RbtnSingle_StarsRainDrop.IsChecked == true)
                    {
                        // Single mode copies RainDrop_Stars_Single into level 1.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Single[2]);
                        // Level 2 is cleared in single mode.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0;
                    }
                    else if (RbtnDouble_StarsRainDrop.IsChecked == true)
                    {
                        // Double mode reads RainDrop_Stars_Double01 into level 1 and
                        // RainDrop_Stars_Double02 into level 2.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double01[2]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[0]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[1]);
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].RainDrop_Stars_Double02[2]);
                    }
                    else if (RbtnRandom_StarRainDrop.IsChecked == true)
                    {
                        // Random mode zeroes all six level bytes; the Rain Drop branch of the
                        // second chain sets byteRandColor to 1.
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[0] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[1] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel1[2] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[0] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[1] = 0;
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteColorLevel2[2] = 0;
                    }
                }


                #region Selected Static

                // The second chain matches the same localized names in a different order:
                // Breathing, Color Cycle, Wave, Ripple, Reactive, Starry Night, Quicksand,
                // Current, Rain Drop. It writes byteSelectedEffect as Breathing 1, Color Cycle 2,
                // Reactive 3, Wave 4, Ripple 5, Starry Night 6, Quicksand 7, Current 8, Rain Drop
                // 9. Because the order differs from the first chain, text containing two names
                // could take colours from one branch and options from another. If no name matches,
                // this chain writes nothing.
                if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                {
                    // 狀態
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = System.Convert.ToByte(1);
                    // Breathing has no width or direction, so both bytes become 0xFF, a value no
                    // other branch here writes for width (0 to 2) or direction (0 to 8). Lightness
                    // maps the 0 button to a literal 0 and the rest to the Brightness_25 to
                    // Brightness_100 constants. Speed maps short, medium and long to 0, 1 and 2.
                    // In each list, if no button is checked the byte keeps its earlier value.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteWidth = m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 0xFF;
                    // 亮度
                    if (RBtnBreathingBrightness_0.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    else if (RBtnBreathingBrightness_25.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    else if (RBtnBreathingBrightness_50.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    else if (RBtnBreathingBrightness_75.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    else if (RBtnBreathingBrightness_100.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    // 速度
                    if (RbtnSpeedShort_DURATION_Breathing.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0;
                    else if (RbtnSpeedMedium_DURATION_Breathing.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 1;
                    else if (RbtnSpeedLong_DURATION_Breathing.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 2;
                    // 執行顏色
                    if (RbtnSingle_Breathing.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 0;
                    // This is a second independent if: single gives 0 and double gives 1, and with
                    // neither checked byteSingleDouble is unchanged. The random test that follows
                    // checks IsChecked == false explicitly, so a null state leaves byteRandColor
                    // unchanged instead of clearing it.
                    if (RbtnDouble_Breathing.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 1;
                    // 隨機顏色
                    if (RbtnRandom_Breathing.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 1;
                    else if (RbtnRandom_Breathing.IsChecked == false)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 0;
                }

                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
                {
                    // Color Cycle writes only lightness and speed. byteWidth, byteDirection,
                    // byteSingleDouble and byteRandColor are not assigned and keep earlier values.
                    // Speed maps slow 4, normal 2, fast 0, so a smaller byte goes with the faster
                    // button.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = System.Convert.ToByte(2);

                    // 亮度
                    if (RBtnColorCycleBrightness_0.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    else if (RBtnColorCycleBrightness_25.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    else if (RBtnColorCycleBrightness_50.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    else if (RBtnColorCycleBrightness_75.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    else if (RBtnColorCycleBrightness_100.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;

                    // 速度
                    if (rbSpeed_Slow_ColorCycle.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 4;
                    else if (rbSpeed_Normal_ColorCycle.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 2;
                    else if (rbSpeed_Fast_ColorCycle.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0;
                }

                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                {
                    // Wave speed maps slow 14, medium 9, fast 4, the same scale as Quicksand.
                    // Direction follows the buttons in order: Right 0, Dr 1, Down 2, Dl 3, Left 4,
                    // Ul 5, Up 6, Ur 7, Split 8. Quicksand reuses Down 2 and Up 6. With no
                    // direction checked, byteDirection is unchanged. Wave never writes
                    // byteSingleDouble.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = System.Convert.ToByte(4);
                    // 亮度
                    if (RBtnWaveBrightness_0.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    else if (RBtnWaveBrightness_25.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    else if (RBtnWaveBrightness_50.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    else if (RBtnWaveBrightness_75.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    else if (RBtnWaveBrightness_100.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    // 速度
                    if (RbtnSpeedSlow_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 14;
                    else if (RbtnSpeedMedium_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 9;
                    else if (RbtnSpeedFast_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 4;
                    // 方向
                    if (RbtnDiractionRight_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 0;
                    else if (RbtnDiractionDr_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 1;
                    else if (RbtnDiractionDown_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 2;
                    else if (RbtnDiractionDl_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 3;
                    else if (RbtnDiractionLeft_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 4;
                    else if (RbtnDiractionUl_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 5;
                    else if (RbtnDiractionUp_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 6;
                    else if (RbtnDiractionUr_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 7;
                    else if (RbtnDiractionSplit_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 8;
                    // 寬度
                    if (RbtnWidthNarrow_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteWidth = 0;
                    // Width uses three independent ifs: narrow 0, medium 1, RbtnWidthWidth_Wave 2.
                    // If more than one were checked, the last tested would win; with none checked,
                    // byteWidth is unchanged.
                    if (RbtnWidthMedium_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteWidth = 1;
                    if (RbtnWidthWidth_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteWidth = 2;
                    // 隨機顏色
                    if (RbtnRandom_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 1;
                    // Random gives byteRandColor 1 and single gives 0. These are separate ifs, so
                    // single wins if both were checked, and with neither checked the flag keeps
                    // its earlier value. Single also decides whether the first chain copied
                    // separator data.
                    if (RbtnSingle_Wave.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 0;



                }

                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple")))
                {
                    // Ripple speed maps slow 2, medium 1, fast 0, and width uses the same 0, 1, 2
                    // codes as Wave. Ripple writes no direction, single/double or random flag, so
                    // those bytes keep earlier values in this entry.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = System.Convert.ToByte(5);
                    // 亮度
                    if (RBtnRippleBrightness_0.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    else if (RBtnRippleBrightness_25.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    else if (RBtnRippleBrightness_50.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    else if (RBtnRippleBrightness_75.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    else if (RBtnRippleBrightness_100.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    // 速度
                    if (RbtnSpeedSlow_Ripple.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 2;
                    else if (RbtnSpeedMedium_Ripple.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 1;
                    else if (RbtnSpeedFast_Ripple.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0;

                    // 寬度
                    if (RbtnWidthNarrow_Ripple.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteWidth = 0;
                    // Width is tested with separate ifs, as in Wave; with none checked, the
                    // previous byteWidth stays.
                    if (RbtnWidthMedium_Ripple.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteWidth = 1;
                    if (RbtnWidthWidth_Ripple.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteWidth = 2;


                }

                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive")))
                {
                    // byteRandColor uses if/else here, so any state other than checked, including
                    // null, clears it to 0, unlike Breathing's explicit false test.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = System.Convert.ToByte(3);
                    // 隨機顏色
                    if (RbtnRandom_Reactive.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 1;
                    else
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 0;
                    // Single gives 0 and double gives 1; with neither checked, byteSingleDouble is
                    // unchanged. Speed follows short, medium and long as 0, 1 and 2, the same
                    // scale as Breathing and Starry Night.
                    if (RbtnSingle_Reactive.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 0;
                    else if (RbtnDouble_Reactive.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 1;
                    // 亮度
                    if (RBtnReactiveBrightness_0.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    else if (RBtnReactiveBrightness_25.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    else if (RBtnReactiveBrightness_50.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    else if (RBtnReactiveBrightness_75.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    else if (RBtnReactiveBrightness_100.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    // 速度
                    if (RbtnSpeedShort_DURATION_Reactive.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0;
                    else if (RbtnSpeedMedium_DURATION_Reactive.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 1;
                    else if (RbtnSpeedLong_DURATION_Reactive.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 2;
                }

                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night")))
                {
                    // The star buttons set byteSingleDouble, and random uses if/else so it is
                    // written on every build. Duration maps short, medium and long to 0, 1 and 2.
                    // The sky choice has no flag here; it reaches the entry only as the background
                    // bytes from the first chain.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = System.Convert.ToByte(6);
                    // 閃爍顏色
                    if (RbtnSingle_StarsStarryNight.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 0;
                    else if (RbtnDouble_StarsStarryNight.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 1;
                    // 亮度
                    if (RBtnStarryNightBrightness_0.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    else if (RBtnStarryNightBrightness_25.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    else if (RBtnStarryNightBrightness_50.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    else if (RBtnStarryNightBrightness_75.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    else if (RBtnStarryNightBrightness_100.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    // 隨機顏色
                    if (RbtnRandom_StarStarryNight.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 1;
                    else
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 0;
                    // 持續時間
                    if (RbtnSpeedShort_DURATION_StarryNight.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 0;
                    else if (RbtnSpeedMedium_DURATION_StarryNight.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 1;
                    else if (RbtnSpeedLong_DURATION_StarryNight.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 2;
                }

                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand")))
                {
                    // byteRandColor is 1 when random is checked and 0 otherwise. Speed uses the
                    // Wave scale of 14, 9 and 4. Direction has only Down 2 and Up 6; with neither
                    // checked, byteDirection is unchanged. Quicksand writes no byteSingleDouble or
                    // byteWidth.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = System.Convert.ToByte(7);
                    // 隨機顏色
                    if (RbtnRandom_Quicksand.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 1;
                    else
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 0;
                    // 亮度
                    if (RBtnQuicksandBrightness_0.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    else if (RBtnQuicksandBrightness_25.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    else if (RBtnQuicksandBrightness_50.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    else if (RBtnQuicksandBrightness_75.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    else if (RBtnQuicksandBrightness_100.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    // 速度
                    if (RbtnSpeedSlow_Quicksand.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 14;
                    else if (RbtnSpeedMedium_Quicksand.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 9;
                    else if (RbtnSpeedFast_Quicksand.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 4;
                    // 方向
                    if (RbtnDiractionDown_Quicksand.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 2;
                    else if (RbtnDiractionUp_Quicksand.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteDirection = 6;
                }

                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current")))
                {
                    // Flags are set as for Starry Night, but duration uses its own scale: short 1,
                    // medium 4, long 7, a step of 3 per level.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = System.Convert.ToByte(8);

                    // 閃爍顏色
                    if (RbtnSingle_StarsCurrent.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 0;
                    else if (RbtnDouble_StarsCurrent.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 1;
                    // 亮度
                    if (RBtnCurrentBrightness_0.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    else if (RBtnCurrentBrightness_25.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    else if (RBtnCurrentBrightness_50.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    else if (RBtnCurrentBrightness_75.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    else if (RBtnCurrentBrightness_100.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    // 隨機顏色
                    if (RbtnRandom_StarCurrent.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 1;
                    else
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 0;
                    // 持續時間
                    if (RbtnSpeedShort_DURATION_Current.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 1;
                    else if (RbtnSpeedMedium_DURATION_Current.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 4;
                    else if (RbtnSpeedLong_DURATION_Current.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 7;
                }

                else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop")))
                {
                    // Rain Drop sets the same flags as Current. Its duration maps short 5, medium
                    // 8 and long 11, also a step of 3, starting 4 above Current's values.
                    m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSelectedEffect = System.Convert.ToByte(9);


                    // 閃爍顏色
                    if (RbtnSingle_StarsRainDrop.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 0;
                    else if (RbtnDouble_StarsRainDrop.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSingleDouble = 1;
                    // 亮度
                    if (RBtnRainDropBrightness_0.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = 0;
                    else if (RBtnRainDropBrightness_25.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_25;
                    else if (RBtnRainDropBrightness_50.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_50;
                    else if (RBtnRainDropBrightness_75.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_75;
                    else if (RBtnRainDropBrightness_100.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteLightness = Brightness_100;
                    // 隨機顏色
                    if (RbtnRandom_StarRainDrop.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 1;
                    else
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteRandColor = 0;
                    // 持續時間
                    if (RbtnSpeedShort_DURATION_RainDrop.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 5;
                    else if (RbtnSpeedMedium_DURATION_RainDrop.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 8;
                    else if (RbtnSpeedLong_DURATION_RainDrop.IsChecked == true)
                        m_protocolInfo.groupMap.effectModeData[lvEffect.SelectedIndex].byteSpeed = 11;
                }
                #endregion
            }

            // Returns the m_protocolInfo field after both chains have run. This method writes no
            // effectModeData entry other than the one at lvEffect.SelectedIndex.
            return m_protocolInfo;

        }
    }
}
