/*
 * Handles selection changes from two lists of a keyboard lighting editor: lvAddEffect, the picker
 * of effects that can be added, and lvEffect, the user's sequence of chosen effects. A pick in
 * lvAddEffect either appends a new entry to lvEffect or replaces the selected one, keeping
 * customEffectIndexList, lvEffect.Items and m_settings in step by position. It then hides the
 * picker and selects that entry in lvEffect, which runs the lvEffect branch for it. A pick in
 * lvEffect records an effect id for that slot and shows the matching panel. When that effect's
 * load flag is set it copies values from a loaded profile, then loads the settings into the
 * controls, and any exception ends the handler with a debug log.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

namespace StrixKB
{
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Both lists route here and the sender decides the branch. A sender that is not a ListView
        /// fails the cast, which throws into the catch at the end, so neither branch runs.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // This is set first, so it holds even when a guard below returns early.
                Lighting.getInstance().m_bColorPicker = true;
                if ((ListView)sender == lvAddEffect)
                {
                    // Guards against an empty picker and against the SelectionChanged raised when
                    // the picker's selection is cleared, which happens when the chosen item is
                    // deselected further down.
                    if (lvAddEffect.Items.Count <= 0) return;
                    if (lvAddEffect.SelectedIndex < 0) return;

                    // The raw picker position is stored here and then adjusted by the chain below.
                    ProtocolDefine.iEffect = lvAddEffect.SelectedIndex;

                    // Only positions 3, 4 and 5 move: 3 becomes 4, 4 becomes 5 and 5 becomes 3, so
                    // a pick at position 5 leaves iEffect at 3. Position 0 and every other
                    // position keep their value. Because these are else-ifs, only one step runs,
                    // so 3 becoming 4 does not go on to become 5.
                    if (ProtocolDefine.iEffect == 0) ProtocolDefine.iEffect = 0;
                    else if (ProtocolDefine.iEffect == 3) ProtocolDefine.iEffect += 1;
                    else if (ProtocolDefine.iEffect == 4) ProtocolDefine.iEffect += 1;
                    else if (ProtocolDefine.iEffect == 5) ProtocolDefine.iEffect -= 2;
                
                    // A fresh Setting is created on every pick but used only in append mode. In
                    // replace mode the slot keeps its existing Setting object in m_settings.
                    Setting m_setting = new Setting();
                    // -1 means no slot was replaced. The selection step later then falls back to
                    // the last lvEffect entry.
                    int iSelectIndex = -1;

                    // m_bDotSetEffect chooses between append mode and replace mode. Replace mode
                    // lasts for one pick only: its branch sets the flag back to true, so the next
                    // pick appends unless the flag is cleared before it.
                    if (m_bDotSetEffect)
                    {
                        //DOT(.)  Setting
                        customEffectIndexList.Add(lvAddEffect.SelectedIndex);
                        // Together with the index added just above, the picker position, the list
                        // text and a new Setting all go on the end of their lists. Index k in
                        // customEffectIndexList, lvEffect.Items and m_settings therefore describes
                        // the same entry. Removing or reordering one of them without the others
                        // breaks that match.
                        ListViewItem m_ADD_LISTVIEW_ITEM = new ListViewItem();
                        m_ADD_LISTVIEW_ITEM.Content = EFFECT[lvAddEffect.SelectedIndex];
                        lvEffect.Items.Add(m_ADD_LISTVIEW_ITEM);
                        m_settings.Add(m_setting);
                        // Passes 0 as the second argument in append mode, where replace mode
                        // passes the replaced slot's index.
                        AddColorPicker(lvAddEffect, 0);
                    }
                    else
                    {
                        // Replace mode works on the entry currently selected in lvEffect, so it
                        // needs a valid selection there. An index of -1 throws on the list lookup
                        // and ends in the catch before anything is changed.
                        int indexOri;
                        int index_new;

                        // indexOri is the picker position that filled this slot before. It is read
                        // before the overwrite below so that it can be re-enabled afterwards.
                        indexOri = customEffectIndexList[lvEffect.SelectedIndex];
                        index_new = lvEffect.SelectedIndex;
                        // Recorded so that the selection step below reselects this same slot
                        // instead of jumping to the end of the list.
                        iSelectIndex = index_new;

                        customEffectIndexList[lvEffect.SelectedIndex] = lvAddEffect.SelectedIndex;
                        // The slot receives the EFFECT entry itself, whereas append mode wraps it
                        // in a new ListViewItem.
                        lvEffect.Items[lvEffect.SelectedIndex] = EFFECT[lvAddEffect.SelectedIndex];

                        AddColorPicker(lvAddEffect, index_new);

                        // Re-enables the displaced effect in the picker so it can be picked again;
                        // the cast assumes the picker holds ListViewItem objects. If the new pick
                        // is the same effect as the old one, it is re-enabled here and then
                        // disabled again below unless it is Static.
                        ListViewItem lvi2 = (ListViewItem)lvAddEffect.Items[indexOri];
                        lvi2.IsEnabled = true;

                        // Restores append mode for the next pick.
                        m_bDotSetEffect = true;
                    }
                    //DOT(.)  Setting End

                    ListViewItem lvi = (ListViewItem)lvAddEffect.Items[lvAddEffect.SelectedIndex];
                    // Any effect other than Static is disabled in the picker once used, so the
                    // picker cannot offer it again until replace mode re-enables it. Static can be
                    // added repeatedly. The test is a substring match against the name in the
                    // current language from MultiLang.
                    if (!lvAddEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                    {
                        lvi.IsEnabled = false;
                    }

                    // Captured before the deselection and the list swap below, while SelectedValue
                    // still refers to the pick.
                    string selectedEffect = lvAddEffect.SelectedValue.ToString();

                    // Clearing the selection lets the same effect raise SelectionChanged when
                    // picked again later. The nested call this raises returns at the SelectedIndex
                    // < 0 guard above.
                    lvi.IsSelected = false;

                    // Swaps the picker out for the effect list.
                    lvAddEffect.Visibility = System.Windows.Visibility.Hidden;
                    lvEffect.Visibility = System.Windows.Visibility.Visible;

                    // Selecting the new or replaced entry raises SelectionChanged on lvEffect at once, so the
                    // lvEffect branch below runs for that entry before the defaults that follow
                    // are applied. Those defaults therefore override whatever that branch set.
                    lvEffect.SelectedIndex = iSelectIndex >= 0 ? iSelectIndex : lvEffect.Items.Count - 1;

                    // Applies defaults for the newly chosen effect, tested by localized name in a
                    // fixed order, so the first name found as a substring wins. These run after
                    // the nested lvEffect call, so they replace what it set in the shared
                    // controls.
                    if (selectedEffect.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night")))
                    {
                        // Starry Night resets the _100 brightness button, the medium duration
                        // speed and single mode for both sky and stars before painting its
                        // swatches.
                        RBtnStarryNightBrightness_100.IsChecked = true;
                        RbtnSpeedMedium_DURATION_StarryNight.IsChecked = true;
                        RbtnSingle_SkyStarryNight.IsChecked = true;
                        RbtnSingle_StarsStarryNight.IsChecked= true;

                        // Each swatch is the element named Rect inside a button's template.
                        // FindName returns null if a template has no such element, and the Fill
                        // assignment below then throws into the catch.
                        System.Windows.Shapes.Rectangle Rectsky = RbtnSingleColor_StarsStarryNight_Sky.Template.FindName("Rect", RbtnSingleColor_StarsStarryNight_Sky) as System.Windows.Shapes.Rectangle;
                        System.Windows.Shapes.Rectangle RectStarSingle = RbtnSingleColor_StarsStarryNight_Stars.Template.FindName("Rect", RbtnSingleColor_StarsStarryNight_Stars) as System.Windows.Shapes.Rectangle;
                        System.Windows.Shapes.Rectangle Rect_StarDouble01 = RbtnDoubleColor01_StarsStarryNight.Template.FindName("Rect", RbtnDoubleColor01_StarsStarryNight) as System.Windows.Shapes.Rectangle;
                        System.Windows.Shapes.Rectangle Rect_StarDouble02 = RbtnDoubleColor02_StarsStarryNight.Template.FindName("Rect", RbtnDoubleColor02_StarsStarryNight) as System.Windows.Shapes.Rectangle;

                        // Each array is read as red, green and blue at positions 0, 1 and 2 of the
                        // selected slot's Setting. Convert.ToByte throws OverflowException for any
                        // channel outside 0 to 255, which ends in the catch before the later
                        // defaults and btnSave are reached.
                        Rectsky.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Sky[2])));
                        RectStarSingle.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Single[2])));
                        Rect_StarDouble01.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double01[2])));
                        Rect_StarDouble02.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].StarryNight_Stars_Double02[2])));
                    }
                    else if(selectedEffect.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand")))
                    {
                        // Quicksand only resets direction and repaints its six swatches from the
                        // slot's Setting; it sets no brightness or speed default here.
                        RbtnDiractionUp_Quicksand.IsChecked = true;

                        System.Windows.Shapes.Rectangle Rect_quicksandColor1 = RbtnQuicksand_Color1.Template.FindName("Rect", RbtnQuicksand_Color1) as System.Windows.Shapes.Rectangle;
                        System.Windows.Shapes.Rectangle Rect_quicksandColor2 = RbtnQuicksand_Color2.Template.FindName("Rect", RbtnQuicksand_Color2) as System.Windows.Shapes.Rectangle;
                        System.Windows.Shapes.Rectangle Rect_quicksandColor3 = RbtnQuicksand_Color3.Template.FindName("Rect", RbtnQuicksand_Color3) as System.Windows.Shapes.Rectangle;
                        System.Windows.Shapes.Rectangle Rect_quicksandColor4 = RbtnQuicksand_Color4.Template.FindName("Rect", RbtnQuicksand_Color4) as System.Windows.Shapes.Rectangle;
                        System.Windows.Shapes.Rectangle Rect_quicksandColor5 = RbtnQuicksand_Color5.Template.FindName("Rect", RbtnQuicksand_Color5) as System.Windows.Shapes.Rectangle;
                        System.Windows.Shapes.Rectangle Rect_quicksandColor6 = RbtnQuicksand_Color6.Template.FindName("Rect", RbtnQuicksand_Color6) as System.Windows.Shapes.Rectangle;

                        // Uses the same channel order as Starry Night: a stored iQuicksandColor01
                        // of 255, 128, 0 becomes Color.FromRgb(255, 128, 0).
                        Rect_quicksandColor1.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor01[2])));
                        Rect_quicksandColor2.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor02[2])));
                        Rect_quicksandColor3.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor03[2])));
                        Rect_quicksandColor4.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor04[2])));
                        Rect_quicksandColor5.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor05[2])));
                        Rect_quicksandColor6.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[0]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[1]), Convert.ToByte(m_settings[lvEffect.SelectedIndex].iQuicksandColor06[2])));
                    }
                    else if(selectedEffect.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                    {
                        // Wave and Ripple both reset brightness, speed, width and single-color
                        // mode, but only Wave also resets direction.
                        RBtnWaveBrightness_100.IsChecked = true;
                        RbtnSpeedMedium_Wave.IsChecked = true;
                        RbtnWidthMedium_Wave.IsChecked = true;
                        RbtnDiractionUp_Wave.IsChecked = true;
                        RbtnSingle_Wave.IsChecked = true;

                        // Index 4 of the color-pattern combo box is the default chosen for both
                        // Wave and Ripple.
                        cbColorPattern_Wave.SelectedIndex = 4;
                    }
                    else if(selectedEffect.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple")))
                    {
                        RBtnRippleBrightness_100.IsChecked = true;
                        RbtnSpeedMedium_Ripple.IsChecked = true;
                        RbtnWidthMedium_Ripple.IsChecked = true;
                        RbtnSingle_Ripple.IsChecked = true;

                        cbColorPattern_Ripple.SelectedIndex = 4;
                    }
                    else if(selectedEffect.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                    {
                        // Breathing and Reactive get the same defaults: single mode, the _100
                        // brightness button and medium speed. The single swatch and first double
                        // swatch are red (255, 0, 0) and the second double swatch is magenta (255,
                        // 0, 255). Unlike Starry Night, these colors are painted on the button
                        // Background and are not read from the slot's Setting.
                        RbtnSingle_Breathing.IsChecked = true;
                        RBtnBreathingBrightness_100.IsChecked = true;
                        RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
                        RbtnSingleColor_Breathing.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor01_Breathing.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor02_Breathing.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 255));
                    }
                    else if(selectedEffect.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive")))
                    {
                        RbtnSingle_Reactive.IsChecked = true;
                        RBtnReactiveBrightness_100.IsChecked = true;
                        RbtnSpeedMedium_DURATION_Reactive.IsChecked = true;
                        RbtnSingleColor_Reactive.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor01_Reactive.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor02_Reactive.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 255));
                    }
                    else if(selectedEffect.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current")))
                    {
                        // Current and Rain Drop use the Starry Night layout of sky and star
                        // controls but with fixed colors: red for the sky, single star and first
                        // double swatch, and magenta for the second double swatch.
                        RBtnCurrentBrightness_100.IsChecked = true;
                        RbtnSpeedMedium_DURATION_Current.IsChecked = true;
                        RbtnSingle_SkyCurrent.IsChecked = true;
                        RbtnSingle_StarsCurrent.IsChecked = true;

                        RbtnSingleColor_StarsCurrent_Sky.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnSingleColor_StarsCurrent_Stars.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor01_StarsCurrent.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor02_StarsCurrent.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 255));
                    }
                    else if (selectedEffect.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop")))
                    {
                        RBtnRainDropBrightness_100.IsChecked = true;
                        RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
                        RbtnSingle_SkyRainDrop.IsChecked = true;
                        RbtnSingle_StarsRainDrop.IsChecked = true;

                        RbtnSingleColor_StarsRainDrop_Sky.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnSingleColor_StarsRainDrop_Stars.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor01_StarsRainDrop.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 0));
                        RbtnDoubleColor02_StarsRainDrop.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 0, 255));
                    }
                    else if (selectedEffect.Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
                    {
                        // Color Cycle sets no colors here, only brightness and normal speed.
                        RBtnColorCycleBrightness_100.IsChecked = true;
                        rbSpeed_Normal_ColorCycle.IsChecked = true;
                    }

                    // Reached only if nothing above threw.
                    btnSave.IsEnabled = true;
                }


                else if ((ListView)sender == lvEffect)
                {
                    // These guards mirror the picker branch, so a cleared selection, which raises
                    // this event with no selected item, does nothing.
                    if (lvEffect.Items.Count <= 0) return;
                    if (lvEffect.SelectedItem == null) return;

                    btnSave.IsEnabled = true;

                    // ckKeyCheck runs and the counter grows on every selection that passes the
                    // guards, before any effect branch runs.
                    ckKeyCheck();
                    iKeyCheckCount++;

                    // Each effect branch follows the same order: GradientSlider, record the effect
                    // id for this slot in m_iEffectId, ShowEffect with that id, copy profile
                    // values into the slot's Setting if that effect's m_bLoad flag is set, then
                    // LoadSettings with the same id. The ids are Static 0, Breathing 1, Color
                    // Cycle 2, Reactive 3, Wave 4, Ripple 5, Starry Night 6, Quicksand 7, Current
                    // 8 and Rain Drop 9. m_iEffectId is indexed by lvEffect position.
                    if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                    {
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 0;
                        ShowEffect(0);
                        // While a profile is being loaded, Static copies only brightness.
                        if (m_bLoadStatic == true)
                        {
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);


                        }
                        // Cleared before LoadSettings(0), so LoadSettings runs with it false.
                        m_bStaticColor = false;
                        LoadSettings(0);
                        
                        // Runs after LoadSettings so the HSL parameters come from the red, green
                        // and blue values just placed in the Static color controls.
                        SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_Static.getValue()), Convert.ToInt32(ucColorG_Static.getValue()), Convert.ToInt32(ucColorB_Static.getValue()));
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                    {
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 1;
                        ShowEffect(1);
                        // iRandom 1 selects random mode whatever iSingleDouble holds. Otherwise
                        // iSingleDouble 0 picks single and 1 picks double, and any other value
                        // leaves both buttons as they were.
                        if (m_bLoadBreathing == true)
                        {
                            if (iRandom == 1)
                            {
                                RbtnRandom_Breathing.IsChecked = true;
                            }
                            else
                            {
                                if (iSingleDouble == 0)
                                {
                                    RbtnSingle_Breathing.IsChecked = true;
                                }
                                else if (iSingleDouble == 1)
                                {
                                    RbtnDouble_Breathing.IsChecked = true;
                                }
                            }
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);
                            // The profile's settings are a flat list with 8 entries per row, so
                            // entry load_i, load_j sits at 8 * load_i + load_j; for load_i 2 and
                            // load_j 3 that is 19. Both values go through Convert.ToByte and must
                            // come out within 0 to 255, or the call throws into the catch.
                            m_settings[lvEffect.SelectedIndex].iSpeed = Convert.ToByte(m_customEffectInfo.customEffectSettings[8 * load_i + load_j].strSpeed);
                            m_settings[lvEffect.SelectedIndex].iTypeRandom = Convert.ToByte(m_customEffectInfo.customEffectSettings[8 * load_i + load_j].strColor_Random);
                        }
                        LoadSettings(1);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
                    {
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 2;
                        ShowEffect(2);
                        if (m_bLoadColorCycle == true)
                        {
                            // Color Cycle copies only brightness and speed from the profile.
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);
                            m_settings[lvEffect.SelectedIndex].iSpeed = Convert.ToByte(m_customEffectInfo.customEffectSettings[8 * load_i + load_j].strSpeed);
                        }

                        LoadSettings(2);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                    {
                        // An all-zero color is replaced with red (255, 0, 0) before GradientSlider
                        // and LoadSettings use the controls. Any other color is kept, even a dim
                        // one such as 1, 0, 0.
                        if (ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0)
                        {
                            ucColorR_Wave.setValue(255);
                            ucColorG_Wave.setValue(0);
                            ucColorB_Wave.setValue(0);
                        }
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 4;
                        ShowEffect(4);

                        if (m_bLoadWave == true)
                        {
                            // Wave treats iRandom 0 as single and any other value as random, the
                            // reverse test from Breathing, which treats only 1 as random.
                            if (iRandom == 0)
                            {
                                RbtnSingle_Wave.IsChecked = true;
                            }
                            else
                            {
                                RbtnRandom_Wave.IsChecked = true;
                            }
                            // Passes the profile's pattern count and index to
                            // ColorPattern_LoadProfile before the Setting fields are filled.
                            ColorPattern_LoadProfile(iColorPatternRbtnCount, iColorPatternIndex);

                            // Speed is taken from iSpeed_Wave unconverted, while direction,
                            // brightness and width pass through Convert.ToByte and must fit in 0
                            // to 255.
                            m_settings[lvEffect.SelectedIndex].iSpeed = iSpeed_Wave;//Speed-Wave
                            m_settings[lvEffect.SelectedIndex].byteDirection = Convert.ToByte(iDirection);
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);
                            m_settings[lvEffect.SelectedIndex].byteWidth = Convert.ToByte(iWidth);
                        }
                        LoadSettings(4);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple")))//Ripple
                    {
                        // Applies the same all-zero replacement as Wave, to the Ripple controls.
                        if (ucColorR_Ripple.getValue() == 0 && ucColorG_Ripple.getValue() == 0 && ucColorB_Ripple.getValue() == 0)
                        {
                            ucColorR_Ripple.setValue(255);
                            ucColorG_Ripple.setValue(0);
                            ucColorB_Ripple.setValue(0);
                        }
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 5;
                        ShowEffect(5);

                        if (m_bLoadRipple == true)
                        {
                            // Ripple applies the color pattern before choosing single or random,
                            // the reverse of Wave's order.
                            ColorPattern_LoadProfile(iColorPatternRbtnCount, iColorPatternIndex);

                            if (iRandom == 0)
                            {
                                RbtnSingle_Ripple.IsChecked = true;
                            }
                            else
                            {
                                RbtnRandom_Ripple.IsChecked = true;
                            }

                            // Ripple fills the same four fields as Wave, with its own speed field.
                            m_settings[lvEffect.SelectedIndex].iSpeed = iSpeed_Ripple;//Speed-Ripple
                            m_settings[lvEffect.SelectedIndex].byteDirection = Convert.ToByte(iDirection);
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);
                            m_settings[lvEffect.SelectedIndex].byteWidth = Convert.ToByte(iWidth);
                        }
                        LoadSettings(5);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive")))
                    {
                        // Reactive follows Breathing, including the flat profile lookup for speed
                        // and random type.
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 3;
                        ShowEffect(3);
                        if (m_bLoadReactive == true)
                        {
                            if (iRandom == 1)
                            {
                                RbtnRandom_Reactive.IsChecked = true;
                            }
                            else
                            {
                                if (iSingleDouble == 0)
                                {
                                    RbtnSingle_Reactive.IsChecked = true;
                                }
                                else if (iSingleDouble == 1)
                                {
                                    RbtnDouble_Reactive.IsChecked = true;
                                }
                            }
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);
                            m_settings[lvEffect.SelectedIndex].iSpeed = Convert.ToByte(m_customEffectInfo.customEffectSettings[8 * load_i + load_j].strSpeed);
                            m_settings[lvEffect.SelectedIndex].iTypeRandom = Convert.ToByte(m_customEffectInfo.customEffectSettings[8 * load_i + load_j].strColor_Random);

                        }
                        LoadSettings(3);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night")))
                    {
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 6;
                        ShowEffect(6);

                        if (m_bLoadStarrynight == true)
                        {
                            // Sky switch 0 selects a single sky color and 1 turns the sky off;
                            // other values leave the sky buttons unchanged. The star mode follows
                            // the same iRandom and iSingleDouble rule as Breathing.
                            if (iStarryswitch_Sky == 0)
                            {
                                RbtnSingle_SkyStarryNight.IsChecked = true;
                            }
                            else if (iStarryswitch_Sky == 1)
                            {
                                RbtnOff_SkyStarryNight.IsChecked = true;
                            }
                            if (iRandom == 1)
                            {
                                RbtnRandom_StarStarryNight.IsChecked = true;
                            }
                            else
                            {
                                if (iSingleDouble == 0)
                                {
                                    RbtnSingle_StarsStarryNight.IsChecked = true;
                                }
                                else if (iSingleDouble == 1)
                                {
                                    RbtnDouble_StarsStarryNight.IsChecked = true;
                                }
                            }
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);
                            // The sky switch and iRandom are stored unconverted in the two type
                            // fields, along with iSpeed_Starrynight.
                            m_settings[lvEffect.SelectedIndex].iType3_SkyOnOrSkyOff = iStarryswitch_Sky;
                            m_settings[lvEffect.SelectedIndex].iType4_StarOnOrRandom = iRandom;
                            m_settings[lvEffect.SelectedIndex].iSpeed = iSpeed_Starrynight;
                        }
                        LoadSettings(6);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand")))
                    {
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 7;
                        ShowEffect(7);
                        if (m_bLoadQuicksand == true)
                        {
                            // Clearing the button first means that setting RbtnSingle_Quicksand
                            // back to true raises its Checked event even if it was already
                            // checked, since WPF raises Checked only when the value changes.
                            RbtnSingle_Quicksand.IsChecked = false;
                            if (iRandom == 0)
                            {
                                RbtnSingle_Quicksand.IsChecked = true;
                            }
                            else
                            {
                                RbtnRandom_Quicksand.IsChecked = true;
                            }
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);
                            // Quicksand stores iRandom in iTypeRandom, where Starry Night, Current
                            // and Rain Drop use iType4_StarOnOrRandom.
                            m_settings[lvEffect.SelectedIndex].iTypeRandom = iRandom;
                            m_settings[lvEffect.SelectedIndex].iSpeed = iSpeed_Quicksand;
                            m_settings[lvEffect.SelectedIndex].byteDirection = Convert.ToByte(iDirection);
                        }
                        LoadSettings(7);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current")))
                    {
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 8;
                        ShowEffect(8);

                        if (m_bLoadCurrent == true)
                        {
                            // Current repeats the Starry Night rules with its own sky switch and
                            // speed field.
                            if (iCurrentswitch_Sky == 0)
                            {
                                RbtnSingle_SkyCurrent.IsChecked = true;
                            }
                            else if (iCurrentswitch_Sky == 1)
                            {
                                RbtnOff_SkyCurrent.IsChecked = true;
                            }
                            if (iRandom == 1)
                            {
                                RbtnRandom_StarCurrent.IsChecked = true;
                            }
                            else
                            {
                                if (iSingleDouble == 0)
                                {
                                    RbtnSingle_StarsCurrent.IsChecked = true;
                                }
                                else if (iSingleDouble == 1)
                                {
                                    RbtnDouble_StarsCurrent.IsChecked = true;
                                }
                            }
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);
                            m_settings[lvEffect.SelectedIndex].iType3_SkyOnOrSkyOff = iCurrentswitch_Sky;
                            m_settings[lvEffect.SelectedIndex].iType4_StarOnOrRandom = iRandom;
                            m_settings[lvEffect.SelectedIndex].iSpeed = iSpeed_Current;
                        }
                        LoadSettings(8);
                    }
                    else if (lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop")))
                    {
                        GradientSlider();
                        m_iEffectId[lvEffect.SelectedIndex] = 9;
                        ShowEffect(9);

                        if (m_bLoadRainDrop == true)
                        {
                            // Rain Drop repeats the Starry Night rules with its own sky switch and
                            // speed field.
                            if (iRainDropswitch_Sky == 0)
                            {
                                RbtnSingle_SkyRainDrop.IsChecked = true;
                            }
                            else if (iRainDropswitch_Sky == 1)
                            {
                                RbtnOff_SkyRainDrop.IsChecked = true;
                            }
                            if (iRandom == 1)
                            {
                                RbtnRandom_StarRainDrop.IsChecked = true;
                            }
                            else
                            {
                                if (iSingleDouble == 0)
                                {
                                    RbtnSingle_StarsRainDrop.IsChecked = true;
                                }
                                else if (iSingleDouble == 1)
                                {
                                    RbtnDouble_StarsRainDrop.IsChecked = true;
                                }
                            }
                            m_settings[lvEffect.SelectedIndex].byteBrightness = Convert.ToByte(iBrightness);
                            m_settings[lvEffect.SelectedIndex].iType3_SkyOnOrSkyOff = iRainDropswitch_Sky;
                            m_settings[lvEffect.SelectedIndex].iType4_StarOnOrRandom = iRandom;
                            m_settings[lvEffect.SelectedIndex].iSpeed = iSpeed_RainDrop;
                        }
                        LoadSettings(9);
                    }
                    // SetEffectArray runs after any matched branch, and also when no localized
                    // name matched; in that case this slot's m_iEffectId keeps its previous value.
                    if (lvEffect.SelectedIndex > -1)
                    {
                        SetEffectArray();
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception is only written to the debug output, and work done before the
                // throw stays in place, so the lists and m_settings can be left partly updated. A
                // nested call of this handler, raised by the selection changes above, has its own
                // try and logs its own errors without stopping the outer call.
                OutputDebugString("[StrixKB][Customize_Effect][OnSelectionChanged] Exception: " + ex.Message.ToString());
            }
        }
	}
}
