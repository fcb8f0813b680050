/*
 * Handles every button click on the customize-effect page from one handler, choosing the action by
 * comparing the sender with known controls. Back stops the custom effect and clears the per-group
 * effect data. Add shows the add list. Delete removes the selected group from the list view and
 * from every parallel list. Save either writes a blank default lighting profile or stores the
 * groups and continues on a worker thread. The Wave and Ripple add and delete buttons keep
 * colour-stop radio buttons on their pattern canvases in step with the rbbtnColorBar lists, then
 * redraw the gradient slider.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Threading;
using ColorConverter = System.Windows.Media.ColorConverter;
using System.Text.RegularExpressions;

namespace StrixKB
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Each branch compares sender by reference with one control field, and only the first
        /// match runs. A sender that matches none of them does nothing. The wave and ripple
        /// branches share several fields: m_bDelFlag, m_bFlag, count and the OnChecked handler. An
        /// action on one pattern can therefore change how the next add on the other pattern
        /// behaves.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            // Every branch runs inside this try, so an exception from list indexing, byte
            // conversion, profile access or a helper is caught below and written to debug output.
            // It does not reach the caller. Work that has already run before the failure is not
            // rolled back.
            try
            {
                if (sender == btnBack)
                {
                    // The preview is stopped through the MainPage singleton before the data is
                    // reset, so the running effect no longer draws from the groups being
                    // discarded.
                    MainPage.getInstance().StopCustomEffect();
                    // A new array of EFFECT_SIZE entries replaces the old one. The loop fills
                    // every slot with a freshly constructed EffectModeData, so later code indexing
                    // any slot finds default values rather than the groups that were being edited.
                    m_protocolInfo.groupMap.effectModeData = new EffectModeData[EFFECT_SIZE];
                    for (int i = 0; i < EFFECT_SIZE; i++)
                    {
                        m_protocolInfo.groupMap.effectModeData[i] = new EffectModeData();
                    }

                    // SendCopyData is given 28681 and "0" through the SendDataToAgent singleton.
                    // This is the last step of Back and runs after the local data has been reset.
                    SendDataToAgent.getInstance().SendCopyData(28681, "0");
                }
                else if (sender == btnAdd)
                {
                    // The add list is placed at left 25, top 364 on its Canvas. The effect list is
                    // hidden and the add list shown, so the two take turns in the same area.
                    Canvas.SetLeft(lvAddEffect, 25);
                    Canvas.SetTop(lvAddEffect, 364);
                    lvEffect.Visibility = Visibility.Hidden;
                    lvAddEffect.Visibility = Visibility.Visible;
                }
                else if (sender == btnDelete)
                {
                    // The flag is raised whenever Delete is pressed, even when no group is
                    // selected and nothing is removed.
                    m_bMultiSaveflag = true;
                    // SelectedIndex is -1 when nothing is selected, and then the click has no
                    // further effect.
                    if (lvEffect.SelectedIndex > -1)
                    {
                        // The index is copied first because removing the item from lvEffect later
                        // changes SelectedIndex (to 0, or -1 when the list empties). shiftIndex
                        // still needs the position that was deleted.
                        int iDeleted = lvEffect.SelectedIndex;
                        // The colour controls for the group are zeroed and EmptyEffectArray clears
                        // its effect slot, both before their entries are removed.
                        m_colorR[lvEffect.SelectedIndex].setValue(0);
                        m_colorG[lvEffect.SelectedIndex].setValue(0);
                        m_colorB[lvEffect.SelectedIndex].setValue(0);
                        EmptyEffectArray(lvEffect.SelectedIndex);
                        // m_settings, m_colorPicker and m_colorR/G/B are parallel lists indexed
                        // like lvEffect, so the same position is removed from each. The item is
                        // still in lvEffect here, so SelectedIndex still names it. Example: groups
                        // 0, 1 and 2 with 1 selected lose entry 1 everywhere, and the former group
                        // 2 becomes 1 in all lists.
                        m_settings.RemoveAt(lvEffect.SelectedIndex);
                        m_colorPicker.RemoveAt(lvEffect.SelectedIndex);
                        m_colorR.RemoveAt(lvEffect.SelectedIndex);
                        m_colorG.RemoveAt(lvEffect.SelectedIndex);
                        m_colorB.RemoveAt(lvEffect.SelectedIndex);

                        // Finds the add-list entry whose Content text occurs inside the selected
                        // group's value text and sets IsEnabled back on. The loop stops at the
                        // first match, so only one entry is re-enabled. SelectedValue is read
                        // while the group is still selected.
                        for (int i = 0; i < lvAddEffect.Items.Count; i++)
                        {
                            ListViewItem item = (ListViewItem)lvAddEffect.Items[i];
                            if (lvEffect.SelectedValue.ToString().Contains(item.Content.ToString()))
                            {
                                item.IsEnabled = true;
                                break;
                            }
                        }

                        // checkGamePresetDet and the customEffectIndexList removal both use
                        // SelectedIndex. They must run before the list item is removed, after
                        // which the selection no longer points at the deleted group.
                        checkGamePresetDet(lvEffect.SelectedIndex);
                        customEffectIndexList.RemoveAt(lvEffect.SelectedIndex);
                        lvEffect.Items.Remove(lvEffect.SelectedItem);

                        // When groups remain, the first one is selected so a group is always
                        // shown. When none remain, every effect canvas is hidden.
                        if (lvEffect.Items.Count > 0)
                        {
                            lvEffect.SelectedIndex = 0;
                        }
                        else // 如果一個 Effect 都沒有則清空所有Canvas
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
                        }
                        // The group count is written after removal. Save later compares the list
                        // against this stored number to decide which groups are new.
                        IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", lvEffect.Items.Count.ToString());
                        // m_bDeleteEffect is true only while EmptyCheckBoxState runs and is
                        // cleared straight after.
                        m_bDeleteEffect = true;
                        EmptyCheckBoxState();
                        m_bDeleteEffect = false;
                        // The saved "List View" entries after the deleted group move up one place.
                        shiftIndex(iDeleted);
                    }
                }
                else if (sender == btnSave)
                {
                    // With no group selected, Save writes a fixed default instead of a group. The
                    // values are effect 0, full brightness (Brightness_100), 255 for speed,
                    // direction and width, RandColor 0 and colour 0,0,0. The same profile keys
                    // then go to the device through Interface.setEffect.
                    if (lvEffect.SelectedIndex < 0)
                    {
                        // deleteLvItems runs first, and the count is stored afterwards, so the
                        // saved count matches what is left in lvEffect.
                        deleteLvItems();
                        IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", lvEffect.Items.Count.ToString());
                        EffectModeData[] tempEffect = null;
                        // Five slots are created and each gets its own object, but only slot 0
                        // receives values. The other four keep whatever a new EffectModeData
                        // holds.
                        tempEffect = new EffectModeData[5];

                        for (int i = 0; i < 5; i++)
                        {
                            tempEffect[i] = new EffectModeData();
                        }

                        tempEffect[0].byteSelectedEffect = Convert.ToByte(0);
                        tempEffect[0].byteLightness = Brightness_100;
                        tempEffect[0].byteSpeed = 255;
                        tempEffect[0].byteDirection = 255;
                        tempEffect[0].byteWidth = 255;
                        tempEffect[0].byteColorR = Convert.ToByte(0);
                        tempEffect[0].byteColorG = Convert.ToByte(0);
                        tempEffect[0].byteColorB = Convert.ToByte(0);
                        // The CE profile's "Customize Effect" key is set to "2". The Lighting and
                        // Static sections of the main profile take the values from slot 0, each
                        // converted with ToString.
                        IniHelper.getInstance().setCEProfile("Profile", "Customize Effect", "2");
                        IniHelper.getInstance().setProfile("Lighting", "Effect", "0");
                        IniHelper.getInstance().setProfile("Lighting", "Speed", tempEffect[0].byteSpeed.ToString());
                        IniHelper.getInstance().setProfile("Lighting", "Lightness", tempEffect[0].byteLightness.ToString());
                        IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
                        IniHelper.getInstance().setProfile("Lighting", "Direction", tempEffect[0].byteDirection.ToString());
                        IniHelper.getInstance().setProfile("Lighting", "Width", tempEffect[0].byteWidth.ToString());
                        IniHelper.getInstance().setProfile("Static", "ColorR", tempEffect[0].byteColorR.ToString());
                        IniHelper.getInstance().setProfile("Static", "ColorG", tempEffect[0].byteColorG.ToString());
                        IniHelper.getInstance().setProfile("Static", "ColorB", tempEffect[0].byteColorB.ToString());
                        // The array goes to Interface.setEffect with 0 as its first argument. The
                        // return ends the click here, so the loading animation and worker thread
                        // below are never used on this path.
                        Interface.getInstance().setEffect(0, tempEffect);
                        return;
                    }
                    // Back and Save stay disabled, with the loading animation shown, while the
                    // save continues on another thread; in this method only the catch block turns
                    // them back on, when the save fails before the thread starts.
                    loadingCEanimation.Visibility = Visibility.Visible;
                    btnBack.IsEnabled = false;
                    btnSave.IsEnabled = false;
                    // The stored group count is parsed with Convert.ToInt32. A value that is not a
                    // number throws, and the catch then turns Back and Save on again.
                    int effectGroupLimit = Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));
                    // When the list holds more groups than the stored count, each group from that
                    // count to the end is selected in turn and saved. Example: stored 2 with 4
                    // groups saves indices 2 and 3 and leaves index 3 selected. Otherwise only the
                    // selected group is saved.
                    if (lvEffect.Items.Count > effectGroupLimit)
                    {
                        for (int i = effectGroupLimit; i < lvEffect.Items.Count; i++)
                        {
                            lvEffect.SelectedIndex = i;
                            // SetEffectGroupParameters is called after SelectedIndex is set.
                            // m_protocolInfo is replaced with its result on each pass before
                            // inifunction saves that index.
                            m_protocolInfo = SetEffectGroupParameters();
                            inifunction(ProtocolDefine.iProfile, ProtocolDefine.iEffect, i);
                        }
                    }
                    else
                    {
                        // Only the currently selected group is rebuilt and saved, under its own
                        // list index.
                        m_protocolInfo = SetEffectGroupParameters();
                        inifunction(ProtocolDefine.iProfile, ProtocolDefine.iEffect, lvEffect.SelectedIndex);
                    }
                    // iSameIndex takes the selection left after saving, which on the multi-group
                    // path is the last group saved.
                    iSameIndex = lvEffect.SelectedIndex;
                    // TaskCEEvent runs on a new thread, and this handler returns at once. An
                    // exception inside that thread is not caught by the catch block in this
                    // method.
                    Thread taskCEEvent = new Thread(TaskCEEvent);
                    taskCEEvent.Start();
                }

                #region Effect Setting
                else if (sender == BtnAdd_Wave)
                {
                    // A new RadioButton is appended to rbbtnColorBar first. After a delete
                    // (m_bDelFlag set), one is added without checks and the flag is cleared.
                    // Otherwise one is added only if the canvas has fewer than seven stops and
                    // AddPositionCheck accepts the selected stop. The branch for the first checked
                    // stop, index 0 to 6, then uses it.
                    if (m_bDelFlag)
                    {
                        m_bDelFlag = false;
                        rbbtnColorBar.Add(new RadioButton());
                    }
                    else if (PatternWaveCanvas.Children.Count < 7 && AddPositionCheck(iSelectedRadiobtn))
                    {
                        rbbtnColorBar.Add(new RadioButton());
                    }

                    // The new button is reached as rbbtnColorBar[Children.Count], the slot just
                    // after the stops already on the canvas. Example: with three stops on the
                    // canvas and four entries in the list, index 3 is the new button.
                    if (rbbtnColorBar[0].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        // AddPositionCheck is evaluated again here. When it returns false, the
                        // button gets style and size but is not placed, wired or added to the
                        // canvas.
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            // The new stop is placed 16 units right of the checked stop at index
                            // 0, one unit more than the button width of 15.
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[0]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            // The colour comes from the wave RGB controls. Convert.ToByte throws
                            // for values outside 0 to 255, and that exception ends up in the catch
                            // block.
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            // Adding the button raises Children.Count by one. The next call
                            // therefore uses Count - 1 to read the new button's left position.
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        // LineBrushSlider is called whether or not a stop was actually added.
                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[1].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[1]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[2].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[2]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[3].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[3]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[4].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[4]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[5].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[5]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[6].IsChecked == true && count < 7)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[6]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            // This branch adds the button to the wave canvas and uses the wave
                            // colour controls, like the other wave branches.
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider();
                    }
                    else
                    {
                        // When no stop is checked, or the canvas already holds seven stops, the
                        // click returns before iPatternCanvasCount_Wave is updated.
                        return;
                    }
                    // The number of stops now on the wave canvas is recorded after a handled add.
                    iPatternCanvasCount_Wave = PatternWaveCanvas.Children.Count;
                }
                else if (sender == BtnDel_Wave)
                {
                    // The single remaining stop is never removed, so the wave gradient always
                    // keeps at least one colour.
                    if (PatternWaveCanvas.Children.Count == 1)
                    {
                        return;
                    }
                    // Setting m_bDelFlag lets the next add append a button without checking
                    // position or count.
                    m_bDelFlag = true;
                    // iSelectedRadiobtn is one-based: value n removes the stop at index n-1, and
                    // values 1 to 7 are handled. The button is taken off the canvas before it
                    // leaves the list, so the same object is removed from both.
                    if (iSelectedRadiobtn == 1)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[0]);
                        rbbtnColorBar.RemoveAt(0);
                        LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 2)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[1]);
                        rbbtnColorBar.RemoveAt(1);
                        LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 3)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[2]);
                        rbbtnColorBar.RemoveAt(2);
                        LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 4)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[3]);
                        rbbtnColorBar.RemoveAt(3);
                        LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 5)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[4]);
                        rbbtnColorBar.RemoveAt(4);
                        LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 6)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[5]);
                        rbbtnColorBar.RemoveAt(5);
                        LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 7)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[6]);
                        rbbtnColorBar.RemoveAt(6);
                        LineBrushSlider();
                    }
                    else
                    {
                        // A value outside 1 to 7, such as the 0 left by a previous delete, removes
                        // nothing. Each delete resets the selection to 0, so a second delete needs
                        // a stop chosen again first.
                        iSelectedRadiobtn = 0;
                        return;
                    }
                    iSelectedRadiobtn = 0;
                    // The wave stop count is refreshed from the canvas after removal.
                    iPatternCanvasCount_Wave = PatternWaveCanvas.Children.Count;
                }
                else if (sender == BtnAdd_Ripple)
                {
                    // Ripple add follows the wave add: ripple list, ripple canvas, ripple colour
                    // controls and PreviewMouseDown_Ripple. It shares m_bDelFlag, m_bFlag, count
                    // and OnChecked with the wave buttons.
                    if (m_bDelFlag)
                    {
                        m_bDelFlag = false;
                        rbbtnColorBar_Ripple.Add(new RadioButton());
                    }
                    else if (PatternRippleCanvas.Children.Count < 7 && AddPositionCheck_Ripple(iSelectedRadiobtn_Ripple))
                    {
                        rbbtnColorBar_Ripple.Add(new RadioButton());
                    }

                    // The new ripple button is at index Children.Count of rbbtnColorBar_Ripple,
                    // and AddPositionCheck_Ripple decides whether it is placed.
                    if (rbbtnColorBar_Ripple[0].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn_Ripple);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            // The stop is placed 16 units right of the checked ripple stop,
                            // matching the wave spacing.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar_Ripple[0]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);
                            // The ripple branches call the ripple gradient update
                            // lineGradientBrush_Ripple and the ripple slider rebuild LineBrushSlider_Ripple.
                            lineGradientBrush_Ripple(iSelectedRadiobtn_Ripple, Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[1].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn_Ripple);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar_Ripple[1]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);
                            lineGradientBrush_Ripple(iSelectedRadiobtn_Ripple, Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[2].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn_Ripple);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar_Ripple[2]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);
                            lineGradientBrush_Ripple(iSelectedRadiobtn_Ripple, Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[3].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn_Ripple);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar_Ripple[3]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);
                            lineGradientBrush_Ripple(iSelectedRadiobtn_Ripple, Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[4].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn_Ripple);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar_Ripple[4]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);
                            lineGradientBrush_Ripple(iSelectedRadiobtn_Ripple, Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[5].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn_Ripple);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar_Ripple[5]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);
                            lineGradientBrush_Ripple(iSelectedRadiobtn_Ripple, Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue()), 0);
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[6].IsChecked == true && count < 7)
                    {
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn_Ripple);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;
                        if (m_bFlag)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar_Ripple[6]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);
                            lineGradientBrush_Ripple(iSelectedRadiobtn_Ripple, Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue()), 0);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()), Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            count++; // 用於受限顏色柱顏色
                        }
                        LineBrushSlider_Ripple();
                    }
                    else
                    {
                        // With no checked stop or a full canvas, the click returns before
                        // iPatternCanvasCount_Ripple is updated.
                        return;
                    }
                    iPatternCanvasCount_Ripple = PatternRippleCanvas.Children.Count;
                }
                else if (sender == BtnDel_Ripple)
                {
                    // Here m_bDelFlag is raised before the single-stop check. It stays true even
                    // when the last ripple stop is kept, so the next wave or ripple add appends
                    // without its usual checks.
                    m_bDelFlag = true;
                    // The last ripple stop is never removed.
                    if (PatternRippleCanvas.Children.Count == 1)
                    {
                        return;
                    }
                    m_bDelFlag = true;
                    // Same one-based mapping as the wave delete: values 1 to 7 remove index 0 to
                    // 6.
                    if (iSelectedRadiobtn_Ripple == 1)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[0]);
                        rbbtnColorBar_Ripple.RemoveAt(0);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn_Ripple == 2)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[1]);
                        rbbtnColorBar_Ripple.RemoveAt(1);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn_Ripple == 3)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[2]);
                        rbbtnColorBar_Ripple.RemoveAt(2);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn_Ripple == 4)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[3]);
                        rbbtnColorBar_Ripple.RemoveAt(3);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn_Ripple == 5)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[4]);
                        rbbtnColorBar_Ripple.RemoveAt(4);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn_Ripple == 6)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[5]);
                        rbbtnColorBar_Ripple.RemoveAt(5);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn_Ripple == 7)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[6]);
                        rbbtnColorBar_Ripple.RemoveAt(6);
                        LineBrushSlider_Ripple();
                    }
                    else
                    {
                        // Values other than 1 to 7 reset the ripple selection to 0 and remove
                        // nothing.
                        iSelectedRadiobtn_Ripple = 0;
                        return;
                    }
                    iSelectedRadiobtn_Ripple = 0;
                    // The ripple stop count is refreshed from the canvas after removal.
                    iPatternCanvasCount_Ripple = PatternRippleCanvas.Children.Count;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception message is written through OutputDebugString with a prefix naming
                // the class and method. No message is shown to the user.
                OutputDebugString("[LannoVik][Customize_Effect][OnClick] Exception: " + ex.Message.ToString());
                // Only Save disables Back and Save and shows the loading animation, so only a
                // failed Save needs them restored. Failures on the worker thread do not come
                // through here.
                if (sender == btnSave)
                {
                    loadingCEanimation.Visibility = Visibility.Hidden;
                    btnBack.IsEnabled = true;
                    btnSave.IsEnabled = true;
                }
            }
        }
    }
}
