/*
 * Saves the gaming-preset zone checkbox state to the INI profile, moves stored list-view entries
 * up after one is removed, maps the selected effect list item to a numeric effect code, and builds
 * the wave color-pattern preview. GamePresetini writes one value per zone key under
 * "GamingPresets", driven by instance flag and checked fields, and clears each flag it acts on.
 * ColorPatternSlide must call CreateRadioBtn first, because CreateRadioBtn sets the shared count
 * field to the number of color buttons it placed, and patterns 0 and 1 then pass that count to
 * SaveColorSliderInfo. Both pattern methods append to the shared linearBrush gradient stops, the
 * rbbtnColorBar buttons and the PatternWaveCanvas children rather than replacing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace PRIVALIO
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Writes each of six keys (ckAll, ckZone2, ckZone1, ckZone3, ckZone4, ckZone5) in turn. If
        /// a key's flag is set, it stores iKeyCount + 1 and clears the flag. If the flag is clear
        /// and the matching checked field is false, it stores "0". If the flag is clear but the box
        /// is checked, the key keeps its stored value. For example, iKeyCount 3 with m_bckZone2flag
        /// set writes "4" to ckZone2.
        /// </summary>
        private void GamePresetini(int iKeyCount)
        {

            // Each flag works once. Clearing it after the write means a later call with the flag
            // still false falls into the else branch and does not stamp the key with a new count
            // again.
            if (m_bckAllflag)
            {
                // The stored value is one-based, so a zero key count becomes "1". That keeps it
                // distinct from "0", which the else branches write to mean the zone is unchecked.
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckAll", (iKeyCount + 1).ToString());
                this.m_bckAllflag = false;
            }
            else
            {
                if (!m_bckAllflag && !m_bckAllChecked)
                {
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckAll", "0");
                }
            }
            if (m_bckZone2flag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone2", (iKeyCount + 1).ToString());
                this.m_bckZone2flag = false;
            }
            else
            {
                if (!m_bckZone2flag && !m_bckZone2Checked)
                {
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone2", "0");
                }
            }
            if (m_bckZone1flag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone1", (iKeyCount + 1).ToString());
                this.m_bckZone1flag = false;
            }
            else
            {
                if (!m_bckZone1flag && !m_bckZone1Checked)
                {
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone1", "0");
                }
            }
            if (m_bckZone3flag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone3", (iKeyCount + 1).ToString());
                this.m_bckZone3flag = false;
            }
            else
            {
                if (!m_bckZone3flag && !m_bckZone3Checked)
                {
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone3", "0");
                }
            }
            if (m_bckZone4flag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone4", (iKeyCount + 1).ToString());
                this.m_bckZone4flag = false;
            }
            else
            {
                if (!m_bckZone4flag && !m_bckZone4Checked)
                {
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone4", "0");
                }
            }
            if (m_bckZone5flag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone5", (iKeyCount + 1).ToString());
                this.m_bckZone5flag = false;
            }
            else
            {
                if (!m_bckZone5flag && !m_bckZone5Checked)
                {
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckZone5", "0");
                }
            }

        }

        /// <summary>
        /// Removes the list-view slot at zero-based iIndex by copying every later "IndexN" entry
        /// one slot down. For example, with iIndex 1 and a count of 4, it copies Index3 into
        /// Index2, Index4 into Index3, and Index5 into Index4. The last slot in range takes
        /// whatever Index(count + 1) holds. It then looks up effect settings whose strEffect equals
        /// the removed entry's value.
        /// </summary>
        private void shiftIndex(int iIndex)
        {
            string strList;
            int iNum = 0;
            // Convert.ToInt32 on a string gives 0 for null and throws FormatException for
            // non-numeric text. Nothing here catches that, so a malformed profile value stops the
            // method before any entry is moved.
            int iCount = Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));
            // Reads the removed entry's value before the loop below overwrites that slot. Reading
            // it afterwards would return the value moved in from the next slot.
            iNum = Convert.ToInt32(IniHelper.getInstance().getCEProfile("List View", "Index" + (iIndex + 1)));
            // The loop starts at iIndex and writes to slot i + 1, so the one-based slot iIndex + 1
            // is overwritten first.
            for (int i = iIndex; i < iCount; i++)
            {
                strList = IniHelper.getInstance().getCEProfile("List View", "Index" + (i + 2));
                IniHelper.getInstance().setCEProfile("List View", "Index" + (i + 1), strList);

            }

            // The settings are a flat array of 8 entries per column, addressed as 8 * iLoop + i.
            // The scan therefore covers Customize_Effect.COL * 8 entries, and the array must hold
            // at least that many.
            for (int iLoop = 0; iLoop < Customize_Effect.COL; iLoop++)
            {
                for (int i = 0; i < 8; i++)
                {
                    // A match compares the entry's effect value, parsed as an integer, with the
                    // value taken from the removed list-view slot.
                    if (iNum == Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * iLoop + i].strEffect))
                    {
                        // Checks the group fields in a fixed order (Static, Breath, Colorcycle,
                        // Wave), and only the first non-zero one is read.
                        if (Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * iLoop + i].strGroup_Static) != 0)
                        {
                            int iNewGroupIndex = Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * iLoop + i].strGroup_Static);
                        }
                        else if (Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * iLoop + i].strGroup_Breath) != 0)
                        {
                            int iNewGroupIndex = Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * iLoop + i].strGroup_Breath);
                        }
                        else if (Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * iLoop + i].strGroup_Colorcycle) != 0)
                        {
                            int iNewGroupIndex = Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * iLoop + i].strGroup_Colorcycle);
                        }
                        else if (Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * iLoop + i].strGroup_Wave) != 0)
                        {
                            int iNewGroupIndex = Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * iLoop + i].strGroup_Wave);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Turns the text of the selected effect item into an effect code by matching it against
        /// the localized names for the current language. The order is Static 0, Breathing 1, Color
        /// Cycle 2, Wave 4. Code 3 is never returned, and text that matches none of the names also
        /// gives 0. lvEffect must have a selection, since SelectedValue is converted to a string
        /// without a check.
        /// </summary>
        private int m_Effect()
        {
            string strStatic = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static");
            string strBreathing = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing");
            string strColorCycle = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle");
            string strWave = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave");

            // Contains is a substring test, so the order of the checks decides the result. If a
            // localized name contained another name, the earlier check would win.
            if (lvEffect.SelectedValue.ToString().Contains(strStatic))
            {
                return 0;
            }
            if (lvEffect.SelectedValue.ToString().Contains(strBreathing))
            {
                return 1;
            }
            if (lvEffect.SelectedValue.ToString().Contains(strColorCycle))
            {
                return 2;
            }
            if (lvEffect.SelectedValue.ToString().Contains(strWave))
            {
                return 4;
            }
            return 0;
        }
        /// <summary>
        /// Builds the preview for preset pattern iSelected, from 0 to 4. It first places the color
        /// buttons through CreateRadioBtn, then appends that pattern's gradient stops to
        /// linearBrush[iSelected]. It finds the "RectSlider" rectangle in the applied template of
        /// sliderColorBar_Wave and paints it with that brush. Any other iSelected does nothing.
        /// </summary>
        private void ColorPatternSlide(int iSelected, byte bColorR, byte bColorG, byte bColorB,double dpCavas)
        {
            int iNum = iSelected;

            switch (iNum)
            {
                case 0:
                    // Must come before SaveColorSliderInfo below, which reads the count this call
                    // sets.
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                    // A single stop at offset 0 paints the whole bar one solid color, matching the
                    // single red button.
                    this.linearBrush[0].GradientStops.Add(new GradientStop(Color.FromRgb(0xFF, 0x00, 0x00), 0));
                    // FindName searches the slider's template, so the template must already be
                    // applied. The as cast leaves rect null if the element is missing.
                    this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    this.rect.Fill = this.linearBrush[0];
                    // Here count is 1, the one button placed by CreateRadioBtn for pattern 0. The
                    // given color is saved as slider entry 1 with 0 as the last argument.
                    this.SaveColorSliderInfo(count, bColorR, bColorG, bColorB, 0);
                    break;
                case 1:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                    this.linearBrush[1].GradientStops.Add(new GradientStop(Color.FromRgb(0xFF, 0x00, 0x00), 0));
                    // The stop colors match the three button backgrounds CreateRadioBtn set for
                    // pattern 1, at offsets 0, 0.31 and 1.
                    this.linearBrush[1].GradientStops.Add(new GradientStop(Color.FromRgb(0xFF, 0xFF, 0x00), 0.31));
                    this.linearBrush[1].GradientStops.Add(new GradientStop(Color.FromRgb(0x03, 0x5E, 0x16), 1));
                    this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    // Here count is 3, from the three buttons placed for pattern 1. Patterns 2, 3
                    // and 4 do not call SaveColorSliderInfo.
                    this.SaveColorSliderInfo(count, bColorR, bColorG, bColorB, 0);
                    this.rect.Fill = this.linearBrush[1];
                    break;
                case 2:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                    this.linearBrush[2].GradientStops.Add(new GradientStop(Color.FromRgb(0x0D, 0x00, 0xAF), 0));
                    this.linearBrush[2].GradientStops.Add(new GradientStop(Color.FromRgb(0xFF, 0x04, 0x00), 0.31));
                    this.linearBrush[2].GradientStops.Add(new GradientStop(Color.FromRgb(0xFF, 0xF8, 0x00), 1));
                    this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    this.rect.Fill = this.linearBrush[2];
                    break;
                case 3:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                    // Four stops at offsets 0, 0.26, 0.48 and 1 line up with the four buttons
                    // placed for pattern 3.
                    this.linearBrush[3].GradientStops.Add(new GradientStop(Color.FromRgb(0xF9, 0xE6, 0x00), 0));
                    this.linearBrush[3].GradientStops.Add(new GradientStop(Color.FromRgb(0x70, 0x19, 0x6B), 0.26));
                    this.linearBrush[3].GradientStops.Add(new GradientStop(Color.FromRgb(0xFB, 0x7C, 0x01), 0.48));
                    this.linearBrush[3].GradientStops.Add(new GradientStop(Color.FromRgb(0x00, 0x28, 0x74), 1));
                    this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    this.rect.Fill = this.linearBrush[3];
                    break;
                case 4:
                    CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                    // Five stops from 0 to 0.68 in steps of 0.17. Past 0.68 the bar keeps the last
                    // stop's color, because the brush pads beyond its last stop.
                    this.linearBrush[4].GradientStops.Add(new GradientStop(Color.FromRgb(0xFF, 0x00, 0x10), 0));
                    this.linearBrush[4].GradientStops.Add(new GradientStop(Color.FromRgb(0xE8, 0x00, 0xFF), 0.17));
                    this.linearBrush[4].GradientStops.Add(new GradientStop(Color.FromRgb(0x00, 0x02, 0xFF), 0.34));
                    this.linearBrush[4].GradientStops.Add(new GradientStop(Color.FromRgb(0x00, 0xFF, 0xF9), 0.51));
                    this.linearBrush[4].GradientStops.Add(new GradientStop(Color.FromRgb(0x00, 0xFF, 0x08), 0.68));
                    this.rect = this.sliderColorBar_Wave.Template.FindName("RectSlider", sliderColorBar_Wave) as Rectangle;
                    this.rect.Fill = this.linearBrush[4];
                    break;
            }
        }

        /// <summary>
        /// Shows and styles the first N color buttons for pattern iNum: 1, 3, 3, 4 or 7. It places
        /// them left to right on PatternWaveCanvas, gives each a background matching the pattern's
        /// gradient stops, and subscribes OnChecked and PreviewMouseDown. Each call subscribes the
        /// handlers again, so repeated calls on the same buttons add more subscriptions. On return,
        /// count holds the number of buttons added.
        /// </summary>
        private void CreateRadioBtn(int iNum, byte bColorR, byte bColorG, byte bColorB)
        {
            try
            {
                // Count is reset first so that an unknown iNum, or a failure before the first
                // button, leaves it at 0 for ColorPatternSlide.
                this.count = 0;
                switch (iNum)
                {
                    case 0:
                        this.rbbtnColorBar[0].Visibility = Visibility.Visible;
                        this.rbbtnColorBar[0].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        this.rbbtnColorBar[0].Height = 20;
                        this.rbbtnColorBar[0].Width = 15;
                        // Places the single button at x = 40.
                        Canvas.SetLeft(this.rbbtnColorBar[0], 40);
                        this.rbbtnColorBar[0].Background = new SolidColorBrush(Color.FromRgb(0xFF, 0x00, 0x00));
                        this.rbbtnColorBar[0].Checked += new RoutedEventHandler(OnChecked);
                        this.rbbtnColorBar[0].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                        this.PatternWaveCanvas.Children.Add(rbbtnColorBar[0]);
                        this.count = 1;
                        break;
                    case 1:
                        // Pattern 1 places three buttons at x = 10, 65 and 120, using 10 + i * 55.
                        for (int i = 0; i < 3; i++)
                        {
                            this.rbbtnColorBar[i].Visibility = Visibility.Visible;
                            this.rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                            this.rbbtnColorBar[i].Height = 20;
                            this.rbbtnColorBar[i].Width = 15;
                            Canvas.SetLeft(this.rbbtnColorBar[i], 10 + i * 55);
                            if (i == 0)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0xFF, 0x00, 0x00));
                            }
                            else if (i == 1)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0x00));
                            }
                            else if (i == 2)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0x03, 0x5E, 0x16));
                            }
                            this.rbbtnColorBar[i].Checked += new RoutedEventHandler(OnChecked);
                            this.rbbtnColorBar[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                            this.PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                            // Count is updated after each button is added. If an exception stops
                            // the loop, count is the number of buttons placed before the failure.
                            this.count = i + 1;
                        }
                        break;
                    case 2:
                        // Same layout as pattern 1 (x = 10, 65, 120) with pattern 2's three
                        // colors.
                        for (int i = 0; i < 3; i++)
                        {
                            this.rbbtnColorBar[i].Visibility = Visibility.Visible;
                            this.rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                            this.rbbtnColorBar[i].Height = 20;
                            this.rbbtnColorBar[i].Width = 15;
                            Canvas.SetLeft(this.rbbtnColorBar[i], 10 + i * 55);
                            if (i == 0)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0x0D, 0x00, 0xAF));
                            }
                            else if (i == 1)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0xFF, 0x04, 0x00));
                            }
                            else if (i == 2)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0xFF, 0xF8, 0x00));
                            }
                            this.rbbtnColorBar[i].Checked += new RoutedEventHandler(OnChecked);
                            this.rbbtnColorBar[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                            this.PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                            this.count = i + 1;
                        }
                        break;
                    case 3:
                        // Pattern 3 places four buttons at x = 0, 41, 82 and 123, using i * 41.
                        for (int i = 0; i < 4; i++)
                        {
                            this.rbbtnColorBar[i].Visibility = Visibility.Visible;
                            this.rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                            this.rbbtnColorBar[i].Height = 20;
                            this.rbbtnColorBar[i].Width = 15;
                            Canvas.SetLeft(this.rbbtnColorBar[i], i * 41);
                            if (i == 0)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0xF9, 0xE6, 0x00));
                            }
                            else if (i == 1)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0x70, 0x19, 0x6B));
                            }
                            else if (i == 2)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0xFB, 0x7C, 0x01));
                            }
                            else if (i == 3)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0x00, 0x28, 0x74));
                            }
                            this.rbbtnColorBar[i].Checked += new RoutedEventHandler(OnChecked);
                            this.rbbtnColorBar[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                            this.PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                            this.count = i + 1;
                        }
                        break;
                    case 4:
                        // Seven buttons are placed at i * 21.8, that is x = 0, 21.8 and so on up
                        // to 130.8. Only buttons 0 to 4 get a new background here, so buttons 5
                        // and 6 keep whatever Background they already had.
                        for (int i = 0; i < 7; i++)
                        {
                            this.rbbtnColorBar[i].Visibility = Visibility.Visible;
                            this.rbbtnColorBar[i].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                            this.rbbtnColorBar[i].Height = 20;
                            this.rbbtnColorBar[i].Width = 15;
                            Canvas.SetLeft(this.rbbtnColorBar[i], i * 21.8);
                            if (i == 0)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0xFF, 0x00, 0x10));
                            }
                            else if (i == 1)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0xE8, 0x00, 0xFF));
                            }
                            else if (i == 2)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0x00, 0x02, 0xFF));
                            }
                            else if (i == 3)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0x00, 0xFF, 0xF9));
                            }
                            else if (i == 4)
                            {
                                this.rbbtnColorBar[i].Background = new SolidColorBrush(Color.FromRgb(0x00, 0xFF, 0x08));
                            }
                            this.rbbtnColorBar[i].Checked += new RoutedEventHandler(OnChecked);
                            this.rbbtnColorBar[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                            this.PatternWaveCanvas.Children.Add(rbbtnColorBar[i]);
                            this.count = i + 1;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the method ends up here. It is logged through OutputDebugString
                // with the message text and then swallowed, so the caller carries on with the
                // count reached so far.
                OutputDebugString("[PRIVALIO][Lighting][CreaterbBtn] Exception: " + ex.Message.ToString());
            }
        }
    }
}
