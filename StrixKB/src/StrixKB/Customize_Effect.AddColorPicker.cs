/*
 * Turns the effect chosen in the lvAddEffect list into a numeric effect code, then records that
 * effect's colour picker and its red, green and blue controls in four parallel collections. The
 * selected value's text is compared with each effect name translated into the current MainPage
 * language, and the first name it contains decides the code. The m_bDotSetEffect flag then decides
 * whether a new entry is appended to all four collections or the entry at the given index is
 * overwritten in each. Either way, the four collections stay aligned by index.
 */
namespace StrixKB
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using System.Windows.Media;

    /// <summary>
    /// Customize_Effect.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class Customize_Effect : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// lvEffect 항목을 추가합니다.
        /// </summary>
        private void AddColorPicker(System.Windows.Controls.ListView listView, int iSelectedLvEffect)
        {
            // An item must be selected in lvAddEffect, because a null SelectedValue makes ToString
            // throw before any collection is touched.
            string selectedValue = lvAddEffect.SelectedValue.ToString();
            // -1 means that no effect name matched. It falls through to the default branch of the
            // switch, which leaves every collection unchanged.
            int effectCode = -1;

            // Each name is fetched through MultiLang with m_iLanguageCode at the moment of the
            // test, so matching follows the current UI language. The tests use Contains and run in
            // this order, so the first name found in the text wins. For example, a value whose
            // text contains both the translated "Wave" and "Ripple" gets code 4. Reordering these
            // branches can change the code a value receives.
            if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static"))) {
                effectCode = 0;
            } else if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing"))) {
                effectCode = 1;
            } else if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle"))) {
                effectCode = 2;
            } else if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave"))) {
                effectCode = 4;
            } else if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple"))) {
                effectCode = 5;
            } else if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive"))) {
                // Reactive is tested after Wave and Ripple yet takes code 3, so the codes do not
                // follow the order of the tests. The switch below matches on the code value, not
                // on branch position.
                effectCode = 3;
            } else if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night"))) {
                effectCode = 6;
            } else if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand"))) {
                effectCode = 7;
            } else if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current"))) {
                effectCode = 8;
            } else if (selectedValue.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop"))) {
                effectCode = 9;
            }

            // Each case stores the controls that belong to that effect's panel, using the same
            // two-way pattern. Supporting another effect therefore needs both a name test above
            // and a matching case here.
            switch (effectCode)
            {
                case 0:
                    // When m_bDotSetEffect is true, a new effect entry is being added, and all
                    // four collections grow by one together. The new entry's index equals the
                    // previous count: with three entries already present, the Static controls land
                    // at index 3 in each collection.
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_Static);
                        m_colorR.Add(this.ucColorR_Static);
                        m_colorG.Add(this.ucColorG_Static);
                        m_colorB.Add(this.ucColorB_Static);
                    }
                    else
                    {
                        // Otherwise the entry at iSelectedLvEffect is replaced in place, so that
                        // index must already exist in each of the four collections. All four are
                        // written, so the picker and its R, G and B controls still describe the
                        // same entry.
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Static;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_Static;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_Static;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_Static;
                    }
                    break;
                case 1:
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_Breathing);
                        m_colorR.Add(this.ucColorR_Breathing);
                        m_colorG.Add(this.ucColorG_Breathing);
                        m_colorB.Add(this.ucColorB_Breathing);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Breathing;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_Breathing;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_Breathing;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_Breathing;
                    }
                    break;
                case 2:
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_ColorCycle);
                        m_colorR.Add(this.ucColorR_ColorCycle);
                        m_colorG.Add(this.ucColorG_ColorCycle);
                        m_colorB.Add(this.ucColorB_ColorCycle);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_ColorCycle;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_ColorCycle;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_ColorCycle;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_ColorCycle;
                    }
                    break;
                case 4:
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_Wave);
                        m_colorR.Add(this.ucColorR_Wave);
                        m_colorG.Add(this.ucColorG_Wave);
                        m_colorB.Add(this.ucColorB_Wave);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Wave;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_Wave;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_Wave;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_Wave;
                    }
                    break;
                case 5:
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_Ripple);
                        m_colorR.Add(this.ucColorR_Ripple);
                        m_colorG.Add(this.ucColorG_Ripple);
                        m_colorB.Add(this.ucColorB_Ripple);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Ripple;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_Ripple;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_Ripple;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_Ripple;
                    }
                    break;
                // Reactive (code 3) sits here, between Ripple and Starry Night, matching the order
                // of the name tests rather than numeric order. Case order in a switch does not
                // change which case runs.
                case 3:
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_Reactive);
                        m_colorR.Add(this.ucColorR_Reactive);
                        m_colorG.Add(this.ucColorG_Reactive);
                        m_colorB.Add(this.ucColorB_Reactive);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Reactive;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_Reactive;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_Reactive;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_Reactive;
                    }
                    break;
                case 6:
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_StarryNight);
                        m_colorR.Add(this.ucColorR_StarryNight);
                        m_colorG.Add(this.ucColorG_StarryNight);
                        m_colorB.Add(this.ucColorB_StarryNight);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_StarryNight;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_StarryNight;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_StarryNight;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_StarryNight;
                    }
                    break;
                case 7:
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_Quicksand);
                        m_colorR.Add(this.ucColorR_Quicksand);
                        m_colorG.Add(this.ucColorG_Quicksand);
                        m_colorB.Add(this.ucColorB_Quicksand);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Quicksand;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_Quicksand;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_Quicksand;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_Quicksand;
                    }
                    break;
                case 8:
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_Current);
                        m_colorR.Add(this.ucColorR_Current);
                        m_colorG.Add(this.ucColorG_Current);
                        m_colorB.Add(this.ucColorB_Current);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_Current;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_Current;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_Current;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_Current;
                    }
                    break;
                // Rain Drop is the last name tested, so code 9 is chosen only when none of the
                // nine earlier translated names occur in the selected text.
                case 9:
                    if (m_bDotSetEffect)
                    {
                        m_colorPicker.Add(ucColorPicker_RainDrop);
                        m_colorR.Add(this.ucColorR_RainDrop);
                        m_colorG.Add(this.ucColorG_RainDrop);
                        m_colorB.Add(this.ucColorB_RainDrop);
                    }
                    else
                    {
                        m_colorPicker[iSelectedLvEffect] = ucColorPicker_RainDrop;
                        m_colorR[iSelectedLvEffect] = this.ucColorR_RainDrop;
                        m_colorG[iSelectedLvEffect] = this.ucColorG_RainDrop;
                        m_colorB[iSelectedLvEffect] = this.ucColorB_RainDrop;
                    }
                    break;
                // This branch is reached only for code -1, when no translated name matched. No
                // collection changes, so in add mode no new index is created for the entry.
                default:
                    break;
            }
        }
    }
}
