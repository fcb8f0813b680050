/*
 * Manages the custom-effect editing page: it removes an effect from the effect list, resets
 * per-key effect assignments, records gaming-preset checkbox state, shifts stored list indexes,
 * maps the selected effect's localized name to a numeric code, and builds the Wave and Ripple
 * color-pattern bars with their colored radio-button handles. Per-key settings live in one flat
 * list of 8 * COL entries, addressed as 8 * row + column. Persistent state goes through
 * IniHelper's setCEProfile and getCEProfile under section and key strings, and through XmlHelper
 * for the whole effect profile. ColorPatternSlide and ColorPatternSlide_Ripple call their
 * radio-button builder before SaveColorSliderInfo, so the shared count field already holds the new
 * handle count when it is saved.
 */
namespace StrixKB
{
    /// <summary>
    /// Customize_Effect.xaml
    /// </summary>
    public partial class Customize_Effect : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Removes the first entry of lvEffect, not the one the user had selected, together with
        /// its row in every parallel list. m_settings, m_colorPicker, m_colorR/G/B,
        /// customEffectIndexList and lvEffect's items must stay index-aligned, so all are removed
        /// at the same position. Expects at least one entry in each of them.
        /// </summary>
        private void clearLvitems()
        {
            // Forces the selection to index 0, so every later lookup and RemoveAt in this method
            // acts on position 0.
            lvEffect.SelectedIndex = 0;
            // Zeroes the RGB values of the entry before it is dropped, then clears its effect data
            // through EmptyEffectArray while the index still points at it.
            m_colorR[lvEffect.SelectedIndex].setValue(0);
            m_colorG[lvEffect.SelectedIndex].setValue(0);
            m_colorB[lvEffect.SelectedIndex].setValue(0);
            EmptyEffectArray(lvEffect.SelectedIndex);

            // Each parallel list loses its element at the same index, so the lists keep matching
            // lvEffect position for position.
            m_settings.RemoveAt(lvEffect.SelectedIndex);
            m_colorPicker.RemoveAt(lvEffect.SelectedIndex);
            m_colorR.RemoveAt(lvEffect.SelectedIndex);
            m_colorG.RemoveAt(lvEffect.SelectedIndex);
            m_colorB.RemoveAt(lvEffect.SelectedIndex);

            // Looks for the entry in the add-effect list whose text appears inside the selected
            // effect's text and enables it again, so that effect type can be added once more. The
            // scan stops at the first match; if nothing matches, no entry changes.
            int iItem = 0;
            while (iItem < this.lvAddEffect.Items.Count)
            {
                System.Windows.Controls.ListViewItem listViewItem = (System.Windows.Controls.ListViewItem)this.lvAddEffect.Items[iItem];
                // SelectedValue must be read before lvEffect.Items.Remove below; after the removal
                // the selection no longer refers to this entry.
                if (this.lvEffect.SelectedValue.ToString().Contains(listViewItem.Content.ToString()))
                {
                    listViewItem.IsEnabled = true;
                    break;
                }
                ++iItem;
            }
            // customEffectIndexList is trimmed at the same index while the selection still exists,
            // keeping it aligned with lvEffect.
            customEffectIndexList.RemoveAt(lvEffect.SelectedIndex);
            lvEffect.Items.Remove(lvEffect.SelectedItem);
            // When entries remain, selection returns to the first one; when the list is now empty,
            // every effect settings canvas is hidden because no effect is left to edit.
            if (lvEffect.Items.Count > 0)
            {
                lvEffect.SelectedIndex = 0;
            }
            else
            {
                Canvas_Static.Visibility = System.Windows.Visibility.Hidden;
                Canvas_Breathing.Visibility = System.Windows.Visibility.Hidden;
                Canvas_ColorCycle.Visibility = System.Windows.Visibility.Hidden;
                Canvas_Wave.Visibility = System.Windows.Visibility.Hidden;
                Canvas_Ripple.Visibility = System.Windows.Visibility.Hidden;
                Canvas_Reactive.Visibility = System.Windows.Visibility.Hidden;
                Canvas_StarryNight.Visibility = System.Windows.Visibility.Hidden;
                Canvas_Quicksand.Visibility = System.Windows.Visibility.Hidden;
                Canvas_Current.Visibility = System.Windows.Visibility.Hidden;
                Canvas_RainDrop.Visibility = System.Windows.Visibility.Hidden;
            }
            // m_bDeleteEffect is true only while EmptyCheckBoxState runs, so that method can tell
            // a call made during deletion from other calls.
            m_bDeleteEffect = true;
            EmptyCheckBoxState();
            m_bDeleteEffect = false;
        }

        /// <summary>
        /// Resets every key of the custom-effect profile to effect "999", both in the INI file and
        /// in memory, then writes the whole profile to XML for the current profile index. Creates
        /// the info object and its settings list if they are missing, so it can run before anything
        /// has been loaded.
        /// </summary>
        public void CEDefault()
        {
            // Lazy creation: a null m_customEffectInfo gets a fresh object instead of throwing.
            if (m_customEffectInfo == null)
            {
                m_customEffectInfo = new CustomEffectInfo();
            }
            // A missing settings list is built with COL rows of 8 default entries, 8 * COL in all,
            // which the index 8 * i + i1 below relies on.
            if (m_customEffectInfo.customEffectSettings == null)
            {
                m_customEffectInfo.customEffectSettings = new System.Collections.Generic.List<CustomEffectSettings>();
                // Row-major layout: row i, column i1 maps to 8 * i + i1. For example, row 2,
                // column 3 is entry 19.
                for (int i = 0; i < COL; i++)
                {
                    for (int i1 = 0; i1 < 8; i1++)
                    {
                        CustomEffectSettings customEffect = new CustomEffectSettings();
                        m_customEffectInfo.customEffectSettings.Add(customEffect);
                    }
                }
            }

            // Checks every key position; only entries whose effect is not already 999 are written,
            // which avoids needless INI writes.
            for (int i = 0; i < COL; i++)
            {
                for (int i1 = 0; i1 < 8; i1++)
                {
                    // Convert.ToInt32 throws FormatException on a non-numeric string, so strEffect
                    // must hold a number here.
                    int iEffect = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strEffect);
                    // The INI key is "KeyAssignment-" followed by row and column joined by a
                    // comma, e.g. row 2, column 3 gives "KeyAssignment-2,3" in section "Effect"...
                    // written with value "999", and the in-memory entry is set to match.
                    if (iEffect != 999)
                    {
                        IniHelper.getInstance().setCEProfile("KeyAssignment-" + i.ToString() + "," + i1.ToString(), "Effect", "999");
                        m_customEffectInfo.customEffectSettings[8 * i + i1].strEffect = "999";
                    }
                }
            }
            // Writing happens once after the loop, so the XML profile receives all reset entries
            // together.
            XmlHelper.getInstance().WriteCustomEffectProfile(MainPage.getInstance().iProfileIndex, m_customEffectInfo);
        }


        /// <summary>
        /// Writes the state of the six gaming-preset checkboxes to the "GamingPresets" INI section.
        /// For each preset: if its pending flag is set, the value iKeyCount + 1 is written and the
        /// flag cleared; otherwise, if the preset is not checked, "0" is written; a checked preset
        /// with no pending flag keeps its stored value. For example, iKeyCount 4 with m_bckWASDflag
        /// set writes ckWASD = "5".
        /// </summary>
        private void GamePresetini(int iKeyCount)
        {
            // The flag is consumed here, so a second call without a new flag falls through to the
            // unchecked test instead of writing the count again.
            if (m_bckAllflag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckAll", (iKeyCount + 1).ToString());
                m_bckAllflag = false;
            }
            else if (m_bckAllflag == false && m_bckAllChecked == false)
            {
                // Only reached when the flag is off and the box is unchecked; the stored value
                // becomes "0".
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckAll", "0");
            }

            // Same pattern as ckAll, applied in turn to ckQWER, ckWASD, ckNumbers, ckFnKeys and
            // ckArrowKeys, each with its own flag and checked field.
            if (m_bckQWERflag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckQWER", (iKeyCount + 1).ToString());
                m_bckQWERflag = false;
            }
            else if (m_bckQWERflag == false && m_bckQWERChecked == false)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckQWER", "0");
            }

            if (m_bckWASDflag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckWASD", (iKeyCount + 1).ToString());
                m_bckWASDflag = false;
            }
            else if (m_bckWASDflag == false && m_bckWASDChecked == false)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckWASD", "0");
            }

            if (m_bckNumbersflag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckNumbers", (iKeyCount + 1).ToString());
                m_bckNumbersflag = false;
            }
            else if (m_bckNumbersflag == false && m_bckNumbersChecked == false)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckNumbers", "0");
            }

            if (m_bckFnKeysflag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckFnKeys", (iKeyCount + 1).ToString());
                m_bckFnKeysflag = false;
            }
            else if (m_bckFnKeysflag == false && m_bckFnKeysChecked == false)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckFnKeys", "0");
            }

            if (m_bckArrowKeysflag)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckArrowKeys", (iKeyCount + 1).ToString());
                m_bckArrowKeysflag = false;
            }
            else if (m_bckArrowKeysflag == false && m_bckArrowKeysChecked == false)
            {
                IniHelper.getInstance().setCEProfile("GamingPresets", "ckArrowKeys", "0");
            }
        }

        /// <summary>
        /// Closes the gap left at 1-based position iIndex + 1 in the "List View" INI section by
        /// moving each later "IndexN" value one slot down, after remembering the value that stood
        /// there. It then scans all 8 * COL key settings for entries whose effect number equals
        /// that remembered value and, for each, picks its first nonzero group value.
        /// </summary>
        private void shiftIndex(int iIndex)
        {
            string str;
            int iListIndex = 0;
            int iTotalCount = 0;

            // "Group Listview Count" bounds the shift, and "Index" + (iIndex + 1) is read before
            // the loop overwrites it.
            iTotalCount = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));
            iListIndex = System.Convert.ToInt32(IniHelper.getInstance().getCEProfile("List View", "Index" + (iIndex + 1)));

            // Each pass copies Index(i + 2) into Index(i + 1). For example, iIndex 1 and total 4
            // give Index2 ← Index3, Index3 ← Index4, Index4 ← Index5; the top key is not removed
            // here.
            for (int i = iIndex; i < iTotalCount; i++)
            {
                str = IniHelper.getInstance().getCEProfile("List View", "Index" + (i + 2));
                IniHelper.getInstance().setCEProfile("List View", "Index" + (i + 1).ToString(), str);
            }

            // Same 8 * row + column addressing as CEDefault; all keys are scanned.
            for (int i = 0; i < COL; i++)
            {
                for (int i1 = 0; i1 < 8; i1++)
                {
                    // Matches keys whose strEffect equals the list index removed above.
                    if (iListIndex == System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strEffect))
                    {
                        int iEffectType = 0;

                        // Group fields are tested in a fixed order: Static, Breath, Colorcycle,
                        // Wave, Ripple, Reactive, Starrynight, Quicksand. The first nonzero one
                        // wins and later ones are not read; if all are zero, iEffectType stays 0.
                        if (System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Static) != 0)
                        {
                            iEffectType = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Static);
                        }
                        else if (System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Breath) != 0)
                        {
                            iEffectType = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Breath);
                        }
                        else if (System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Colorcycle) != 0)
                        {
                            iEffectType = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Colorcycle);
                        }
                        else if (System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Wave) != 0)
                        {
                            iEffectType = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Wave);
                        }
                        else if (System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Ripple) != 0)
                        {
                            iEffectType = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Ripple);
                        }
                        else if (System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Reactive) != 0)
                        {
                            iEffectType = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Reactive);
                        }
                        else if (System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Starrynight) != 0)
                        {
                            iEffectType = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Starrynight);
                        }
                        else if (System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Quicksand) != 0)
                        {
                            iEffectType = System.Convert.ToInt32(m_customEffectInfo.customEffectSettings[8 * i + i1].strGroup_Quicksand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the effect code of lvEffect's selected item by testing whether its text contains
        /// each effect's localized name for the current language. The codes do not follow the test
        /// order: Static 0, Breathing 1, Color Cycle 2, Reactive 3, Wave 4, Ripple 5, Starry Night
        /// 6, Quicksand 7, Current 8, Rain Drop 9.
        /// </summary>
        private int m_Effect()
        {
            // Names are looked up through MultiLang on each call, so a language change takes
            // effect the next time this runs.
            string stStatic = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static");
            string stBreathing = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing");
            string stColorCycle = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle");
            string stWave = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave");
            string stRipple = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple");
            string stReactive = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive");
            string stStarrynight = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night");
            string stQuicksand = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand");
            string stCurrent = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current");
            string stRainDrop = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop");

            // Contains is a substring test, and the first match returns. If one localized name
            // appears inside another item's text, the earlier test wins, so the order of these
            // checks matters.
            if (lvEffect.SelectedValue.ToString().Contains(stStatic))
                return 0;

            if (lvEffect.SelectedValue.ToString().Contains(stBreathing))
                return 1;

            if (lvEffect.SelectedValue.ToString().Contains(stColorCycle))
                return 2;

            // Wave is tested before Reactive but returns 4, while Reactive further down returns 3.
            if (lvEffect.SelectedValue.ToString().Contains(stWave))
                return 4;

            if (lvEffect.SelectedValue.ToString().Contains(stRipple))
                return 5;

            if (lvEffect.SelectedValue.ToString().Contains(stReactive))
                return 3;

            if (lvEffect.SelectedValue.ToString().Contains(stStarrynight))
                return 6;

            if (lvEffect.SelectedValue.ToString().Contains(stQuicksand))
                return 7;

            if (lvEffect.SelectedValue.ToString().Contains(stCurrent))
                return 8;

            if (lvEffect.SelectedValue.ToString().Contains(stRainDrop))
                return 9;

            // With no match, the result is 0, the same code as Static.
            return 0;
        }

        /// <summary>
        /// Builds the Wave color bar for preset pattern iSelected (0 to 4): first it creates that
        /// pattern's radio-button handles, then it adds the matching gradient stops to
        /// linearBrush[iSelected] and paints the slider's "RectSlider" rectangle with it. Any other
        /// value does nothing.
        /// </summary>
        private void ColorPatternSlide(int iSelected, byte bColorR, byte bColorG, byte bColorB, double dpCavas)
        {
            // Stop and handle counts per pattern are 1, 3, 3, 4 and 7.
            int iPattern = iSelected;
            switch (iPattern)
            {
                case 0:
                    {
                        this.CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                        // GradientStops.Add appends, so each call adds stops to whatever the brush
                        // already holds. Offsets are fractions 0.0 to 1.0 along the brush.
                        this.linearBrush[0].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 0, 0), 0.0));
                        // FindName resolves a part of the slider's control template, which works
                        // only after that template has been applied; the result is null if the
                        // part is missing or not a Rectangle.
                        this.rect = (this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as System.Windows.Shapes.Rectangle);
                        this.rect.Fill = this.linearBrush[0];
                        // Runs after CreateRadioBtn, so count is already 1 for this pattern; the
                        // saved position is 0.0.
                        this.SaveColorSliderInfo(this.count, bColorR, bColorG, bColorB, 0.0);
                        break;
                    }
                // Three stops at offsets 0.0, 0.31 and 1.0; count is 3 from CreateRadioBtn when
                // SaveColorSliderInfo runs.
                case 1:
                    {
                        this.CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                        this.linearBrush[1].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 0, 0), 0.0));
                        this.linearBrush[1].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 255, 0), 0.31));
                        this.linearBrush[1].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(3, 94, 22), 1.0));
                        this.rect = (this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as System.Windows.Shapes.Rectangle);
                        this.SaveColorSliderInfo(this.count, bColorR, bColorG, bColorB, 0.0);
                        this.rect.Fill = this.linearBrush[1];
                        break;
                    }
                // Patterns 2 to 4 only set the brush and handles; of the five patterns, only 0 and
                // 1 call SaveColorSliderInfo.
                case 2:
                    {
                        this.CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                        this.linearBrush[2].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(13, 0, 175), 0.0));
                        this.linearBrush[2].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 4, 0), 0.31));
                        this.linearBrush[2].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 248, 0), 1.0));
                        this.rect = (this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as System.Windows.Shapes.Rectangle);
                        this.rect.Fill = this.linearBrush[2];
                        break;
                    }
                case 3:
                    {
                        this.CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                        this.linearBrush[3].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(249, 230, 0), 0.0));
                        this.linearBrush[3].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(112, (byte)Brightness_25, 107), 0.26));
                        this.linearBrush[3].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(251, 124, 1), 0.48));
                        this.linearBrush[3].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(0, 40, 116), 1.0));
                        this.rect = (this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as System.Windows.Shapes.Rectangle);
                        this.rect.Fill = this.linearBrush[3];
                        break;
                    }
                case 4:
                    {
                        this.CreateRadioBtn(iSelected, bColorR, bColorG, bColorB);
                        // Seven stops, evenly spaced at steps of 0.17 from 0.0 to 1.0, with the
                        // last gap being 0.15.
                        this.linearBrush[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 0, (byte)COL), 0.0));
                        this.linearBrush[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(232, 0, 255), 0.17));
                        this.linearBrush[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(0, 2, 255), 0.34));
                        this.linearBrush[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(0, 255, 249), 0.51));
                        this.linearBrush[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(0, 255, 8), 0.68));
                        this.linearBrush[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(222, 255, 0), 0.85));
                        this.linearBrush[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 20, 0), 1.0));
                        this.rect = (this.sliderColorBar_Wave.Template.FindName("RectSlider", this.sliderColorBar_Wave) as System.Windows.Shapes.Rectangle);
                        this.rect.Fill = this.linearBrush[4];
                        break;
                    }
            }
        }

        /// <summary>
        /// The Ripple counterpart of ColorPatternSlide: same switch on iSelected 0 to 4, but it
        /// uses CreateRadioBtn_Ripple, linearBrush_Ripple and sliderColorBar_Ripple. Values outside
        /// 0 to 4 do nothing.
        /// </summary>
        private void ColorPatternSlide_Ripple(int iSelected, byte bColorR, byte bColorG, byte bColorB, double dpCavas)
        {
            int iPattern = iSelected;
            switch (iPattern)
            {
                case 0:
                    {
                        this.CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);
                        this.linearBrush_Ripple[0].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 0, 0), 0.0));
                        this.rect = (this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as System.Windows.Shapes.Rectangle);
                        this.rect.Fill = this.linearBrush_Ripple[0];
                        this.SaveColorSliderInfo(this.count, bColorR, bColorG, bColorB, 0.0);
                        break;
                    }
                case 1:
                    {
                        // Unlike the Wave version, pattern 1 here gets two stops, at 0.0 and 1.0,
                        // rather than three.
                        this.CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);
                        this.linearBrush_Ripple[1].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 0, 0), 0.0));
                        this.linearBrush_Ripple[1].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(3, 94, 22), 1.0));
                        this.rect = (this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as System.Windows.Shapes.Rectangle);
                        this.SaveColorSliderInfo(this.count, bColorR, bColorG, bColorB, 0.0);
                        this.rect.Fill = this.linearBrush_Ripple[1];
                        break;
                    }
                case 2:
                    {
                        this.CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);
                        this.linearBrush_Ripple[2].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(13, 0, 175), 0.0));
                        this.linearBrush_Ripple[2].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 4, 0), 0.31));
                        this.linearBrush_Ripple[2].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 248, 0), 1.0));
                        this.rect = (this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as System.Windows.Shapes.Rectangle);
                        this.rect.Fill = this.linearBrush_Ripple[2];
                        break;
                    }
                case 3:
                    {
                        this.CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);
                        this.linearBrush_Ripple[3].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(249, 230, 0), 0.0));
                        this.linearBrush_Ripple[3].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(112, (byte)Brightness_25, 107), 0.26));
                        this.linearBrush_Ripple[3].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(251, 124, 1), 0.48));
                        this.linearBrush_Ripple[3].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(0, 40, 116), 1.0));
                        this.rect = (this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as System.Windows.Shapes.Rectangle);
                        this.rect.Fill = this.linearBrush_Ripple[3];
                        break;
                    }
                case 4:
                    {
                        this.CreateRadioBtn_Ripple(iSelected, bColorR, bColorG, bColorB);
                        this.linearBrush_Ripple[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 0, (byte)COL), 0.0));
                        this.linearBrush_Ripple[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(232, 0, 255), 0.17));
                        this.linearBrush_Ripple[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(0, 2, 255), 0.34));
                        this.linearBrush_Ripple[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(0, 255, 249), 0.51));
                        this.linearBrush_Ripple[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(0, 255, 8), 0.68));
                        this.linearBrush_Ripple[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(222, 255, 0), 0.85));
                        this.linearBrush_Ripple[4].GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(255, 20, 0), 1.0));
                        this.rect = (this.sliderColorBar_Ripple.Template.FindName("RectSlider", this.sliderColorBar_Ripple) as System.Windows.Shapes.Rectangle);
                        this.rect.Fill = this.linearBrush_Ripple[4];
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets up the Wave bar's radio-button handles for pattern iNum (0 to 4): shows them,
        /// styles them from the "rbbtnColorBar" resource, sizes them 15 wide by 20 high, positions
        /// them, colors them, wires OnChecked and PreviewMouseDown, and adds them to
        /// PatternWaveCanvas. Afterwards count holds the number of handles set up, which
        /// ColorPatternSlide then passes to SaveColorSliderInfo.
        /// </summary>
        private void CreateRadioBtn(int iNum, byte bColorR, byte bColorG, byte bColorB)
        {
            try
            {
                // count starts at 0, so an iNum outside 0 to 4 leaves it at 0.
                this.count = 0;
                switch (iNum)
                {
                    case 0:
                        {
                            // Pattern 0 uses a single red handle placed at left 40.
                            this.rbbtnColorBar[0].Visibility = System.Windows.Visibility.Visible;
                            this.rbbtnColorBar[0].Style = (this.FindResource("rbbtnColorBar") as System.Windows.Style);
                            this.rbbtnColorBar[0].Height = 20.0;
                            this.rbbtnColorBar[0].Width = 15.0;
                            System.Windows.Controls.Canvas.SetLeft(this.rbbtnColorBar[0], 40.0);
                            this.rbbtnColorBar[0].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                            // += adds a new subscription each time this runs, so calling it again
                            // on the same button attaches the handlers once more.
                            this.rbbtnColorBar[0].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                            this.rbbtnColorBar[0].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                            // FindResource throws if the style is missing, and Children.Add throws
                            // if the button already has a parent. Either exception goes to the
                            // catch below, which only logs it.
                            this.PatternWaveCanvas.Children.Add(this.rbbtnColorBar[0]);
                            this.count = 1;
                            break;
                        }
                    case 1:
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                this.rbbtnColorBar[i].Visibility = System.Windows.Visibility.Visible;
                                this.rbbtnColorBar[i].Style = (this.FindResource("rbbtnColorBar") as System.Windows.Style);
                                this.rbbtnColorBar[i].Height = 20.0;
                                this.rbbtnColorBar[i].Width = 15.0;
                                // Left positions 10 + i * 55 give 10, 65 and 120 for the three
                                // handles.
                                System.Windows.Controls.Canvas.SetLeft(this.rbbtnColorBar[i], 10 + i * 55);
                                if (i == 0)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                                }
                                else if (i == 1)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 0));
                                }
                                else if (i == 2)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(3, 94, 22));
                                }
                                this.rbbtnColorBar[i].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                                this.rbbtnColorBar[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                                this.PatternWaveCanvas.Children.Add(this.rbbtnColorBar[i]);
                                this.count = i + 1;
                            }
                            break;
                        }
                    case 2:
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                this.rbbtnColorBar[i].Visibility = System.Windows.Visibility.Visible;
                                this.rbbtnColorBar[i].Style = (this.FindResource("rbbtnColorBar") as System.Windows.Style);
                                this.rbbtnColorBar[i].Height = 20.0;
                                this.rbbtnColorBar[i].Width = 15.0;
                                System.Windows.Controls.Canvas.SetLeft(this.rbbtnColorBar[i], 10 + i * 55);
                                if (i == 0)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(13, 0, 175));
                                }
                                else if (i == 1)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 4, 0));
                                }
                                else if (i == 2)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 248, 0));
                                }
                                this.rbbtnColorBar[i].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                                this.rbbtnColorBar[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                                this.PatternWaveCanvas.Children.Add(this.rbbtnColorBar[i]);
                                this.count = i + 1;
                            }
                            break;
                        }
                    case 3:
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                this.rbbtnColorBar[i].Visibility = System.Windows.Visibility.Visible;
                                this.rbbtnColorBar[i].Style = (this.FindResource("rbbtnColorBar") as System.Windows.Style);
                                this.rbbtnColorBar[i].Height = 20.0;
                                this.rbbtnColorBar[i].Width = 15.0;
                                // Left positions i * 41 give 0, 41, 82 and 123 for the four
                                // handles.
                                System.Windows.Controls.Canvas.SetLeft(this.rbbtnColorBar[i], i * 41);
                                if (i == 0)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(249, 230, 0));
                                }
                                else if (i == 1)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(112, (byte)Brightness_25, 107));
                                }
                                else if (i == 2)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(251, 124, 1));
                                }
                                else if (i == 3)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 40, 116));
                                }
                                this.rbbtnColorBar[i].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                                this.rbbtnColorBar[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                                this.PatternWaveCanvas.Children.Add(this.rbbtnColorBar[i]);
                                this.count = i + 1;
                            }
                            break;
                        }
                    case 4:
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                this.rbbtnColorBar[i].Visibility = System.Windows.Visibility.Visible;
                                this.rbbtnColorBar[i].Style = (this.FindResource("rbbtnColorBar") as System.Windows.Style);
                                this.rbbtnColorBar[i].Height = 20.0;
                                this.rbbtnColorBar[i].Width = 15.0;
                                // Left positions i * 21.8 run from 0 to 130.8 for the seven
                                // handles, e.g. i = 3 gives 65.4.
                                System.Windows.Controls.Canvas.SetLeft(this.rbbtnColorBar[i], i * 21.8);
                                if (i == 0)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, (byte)COL));
                                }
                                else if (i == 1)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(232, 0, 255));
                                }
                                else if (i == 2)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 2, 255));
                                }
                                else if (i == 3)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 255, 249));
                                }
                                else if (i == 4)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 255, 8));
                                }
                                else if (i == 5)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(233, 255, 0));
                                }
                                else if (i == 6)
                                {
                                    this.rbbtnColorBar[i].Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 20, 0));
                                }
                                this.rbbtnColorBar[i].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                                this.rbbtnColorBar[i].PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(PreviewMouseDown);
                                this.PatternWaveCanvas.Children.Add(this.rbbtnColorBar[i]);
                                this.count = i + 1;
                            }
                            break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged through OutputDebugString and not rethrown, so count keeps
                // the number of handles finished before the failure.
                OutputDebugString("[Strix][Lighting][CreaterbBtn] Exception: " + ex.Message.ToString());
            }
        }
    }
}
