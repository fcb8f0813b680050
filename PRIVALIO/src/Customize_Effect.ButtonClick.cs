/*
 * Handles the clicks of the custom-lighting page: Back, Add, Delete and Save for the list of
 * effect rows, Add and Delete for the color stops of the wave pattern, and the dots button that
 * opens the add list next to a row. The row list lvEffect runs parallel to m_settings,
 * m_colorPicker, m_colorR, m_colorG, m_colorB and customEffectIndexList, so a removal must hit
 * each of them at the same index while the row is still selected. Saved state goes through
 * IniHelper profile keys, where "Group Listview Count" records how many rows Save treats as
 * already written. Effect data leaves through Interface.setEffect or a worker thread that Save
 * starts. The wave editor keeps its stops both in the rbbtnColorBar list and as children of
 * PatternWaveCanvas, with at most five on the canvas, and m_bDelFlag tells Add that a delete just
 * shortened the list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Interop;

namespace PRIVALIO
{
    /// <summary>
    /// Interaction logic for Customize_Effect.xaml
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// 按下 Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick(object sender, System.EventArgs e)
        {
            try
            {
                // One branch runs per click, chosen by comparing sender against each button by
                // reference.
                if (sender == btnBack)
                {

                    // The running custom effect is stopped first, and then all EFFECT_SIZE slots
                    // are rebuilt as new EffectModeData objects, so no slot keeps old group
                    // settings and none is left null.
                    MainPage.getInstance().StopCustomEffect();

                    m_protocolInfo.groupMap.effectModeData = new EffectModeData[EFFECT_SIZE];
                    for (Int32 j = 0; j < EFFECT_SIZE; ++j)
                    {
                        m_protocolInfo.groupMap.effectModeData[j] = new EffectModeData();
                    }

                    // The agent message goes out last, after the local effect slots have already
                    // been reset.
                    SendDataToAgent.getInstance().SendCopyData(28681, "0");
                }

                else if (sender == btnAdd)
                {
                    // Places the add list at the fixed spot used by the main Add button, (25,
                    // 364), and swaps it in for the row list; OnClick_Dots uses a spot relative to
                    // the row instead.
                    System.Windows.Controls.Canvas.SetLeft(lvAddEffect, 25);
                    System.Windows.Controls.Canvas.SetTop(lvAddEffect, 364);
                    lvEffect.Visibility = Visibility.Hidden;
                    lvAddEffect.Visibility = Visibility.Visible;
                }

                else if (sender == btnDelete)
                {
                    // Any Delete click raises this flag, with or without a selected row.
                    m_bMultiSaveflag = true;

                    // Every step below reads SelectedIndex or SelectedValue, so the row must stay
                    // in lvEffect until its item is removed near the end; removing it earlier
                    // would change the selection, and the parallel lists would lose a different
                    // index.
                    if (lvEffect.SelectedIndex > -1)
                    {
                        // The row's color controls are zeroed before they are dropped from their
                        // lists.
                        m_colorR[lvEffect.SelectedIndex].setValue(0);
                        m_colorG[lvEffect.SelectedIndex].setValue(0);
                        m_colorB[lvEffect.SelectedIndex].setValue(0);

                        EmptyEffectArray(lvEffect.SelectedIndex);

                        // These lists run parallel to the rows, so each one loses the same index.
                        // For example, deleting row 1 of three leaves the old rows 0 and 2 at
                        // positions 0 and 1 in every list.
                        m_settings.RemoveAt(lvEffect.SelectedIndex);
                        this.m_colorPicker.RemoveAt(lvEffect.SelectedIndex);
                        this.m_colorR.RemoveAt(lvEffect.SelectedIndex);
                        this.m_colorG.RemoveAt(lvEffect.SelectedIndex);
                        this.m_colorB.RemoveAt(lvEffect.SelectedIndex);

                        // Re-enables the first add-list entry whose text appears inside the
                        // deleted row's text, so that effect can be added again, and break stops
                        // at that one match. If no entry matches, every entry stays as it was.
                        for (var i = 0; i < lvAddEffect.Items.Count; i++)
                        {
                            var lvItem = (ListViewItem)lvAddEffect.Items[i];
                            if (lvEffect.SelectedValue.ToString().Contains(lvItem.Content.ToString()))
                            {
                                lvItem.IsEnabled = true;
                                break;
                            }
                        }

                        // This call runs while customEffectIndexList still holds the deleted row's
                        // entry; the RemoveAt that follows is what drops it.
                        this.checkGamePresetDet(lvEffect.SelectedIndex);
                        this.customEffectIndexList.RemoveAt(lvEffect.SelectedIndex);
                        // The saved list loses the row too, before its count is lowered below.
                        shiftIndex(lvEffect.SelectedIndex);

                        // Only here does the row leave lvEffect, which is why a new selection is
                        // picked just after.
                        lvEffect.Items.Remove(lvEffect.SelectedItem);

                        // If rows remain, the first one is selected. If none remain, all four
                        // effect editor canvases are hidden so that no editor stays on screen for
                        // a row that is gone.
                        if (lvEffect.Items.Count > 0)
                            lvEffect.SelectedIndex = 0;
                        else
                        {
                            Canvas_Static.Visibility = Visibility.Hidden;
                            Canvas_Breathing.Visibility = Visibility.Hidden;
                            Canvas_ColorCycle.Visibility = Visibility.Hidden;
                            Canvas_Wave.Visibility = Visibility.Hidden;
                        }

                        // Stores the lowered row count, which Save later reads to decide which
                        // rows it still has to write.
                        IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", lvEffect.Items.Count.ToString());

                        // The flag is true only while EmptyCheckBoxState runs, so any code that
                        // reads it sees a delete in progress only during that call.
                        m_bDeleteEffect = true;
                        EmptyCheckBoxState();
                        m_bDeleteEffect = false;
                    }
                }

                else if (sender == btnSave)
                {
                    // With no row selected, Save writes a blank lighting setup instead of a row:
                    // deleteLvItems runs first, and the row count is stored after it.
                    if (lvEffect.SelectedIndex < 0)
                    {
                        deleteLvItems();
                        IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", lvEffect.Items.Count.ToString());
                        EffectModeData[] EMPTY = null;
                        // Count new entries are built. Only entry 0 is filled in, and the rest
                        // keep EffectModeData's defaults.
                        EMPTY = new EffectModeData[Count];
                        for (int j = 0; j < Count; ++j)
                        {
                            EMPTY[j] = new EffectModeData();
                        }
                        // Entry 0 gets effect 0, Brightness_100 lightness, speed and direction of
                        // 255, and black (0, 0, 0). The same values are written to the Lighting
                        // and Static profile sections before the effect is sent, so the stored
                        // profile matches what goes out.
                        EMPTY[0].byteSelectedEffect = Convert.ToByte(0);
                        EMPTY[0].byteLightness = Brightness_100;
                        EMPTY[0].byteSpeed = 255;
                        EMPTY[0].byteDirection = 255;
                        EMPTY[0].byteColorR = Convert.ToByte(0);
                        EMPTY[0].byteColorG = Convert.ToByte(0);
                        EMPTY[0].byteColorB = Convert.ToByte(0);

                        IniHelper.getInstance().setCEProfile("Profile", "Customize Effect", "2");
                        IniHelper.getInstance().setProfile("Lighting", "Effect", "0");
                        IniHelper.getInstance().setProfile("Lighting", "Speed", EMPTY[0].byteSpeed.ToString());
                        IniHelper.getInstance().setProfile("Lighting", "Lightness", EMPTY[0].byteLightness.ToString());
                        IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
                        IniHelper.getInstance().setProfile("Lighting", "Direction", EMPTY[0].byteDirection.ToString());
                        IniHelper.getInstance().setProfile("Static", "ColorR", EMPTY[0].byteColorR.ToString());
                        IniHelper.getInstance().setProfile("Static", "ColorG", EMPTY[0].byteColorG.ToString());
                        IniHelper.getInstance().setProfile("Static", "ColorB", EMPTY[0].byteColorB.ToString());

                        // Sends mode 0 with the blank array. Count must be at least 1, because the
                        // EMPTY[0] writes above would otherwise throw into the catch block.
                        Interface.getInstance().setEffect(0, EMPTY);
                    }
                    else
                    {
                        // Shows the loading animation and turns off Back and Save while the rows
                        // are written and the worker starts; this method turns them back on only
                        // in the catch block, after a failure.
                        loadingCEanimation.Visibility = Visibility.Visible;
                        btnBack.IsEnabled = false;
                        btnSave.IsEnabled = false;

                        // The stored row count tells how many rows were already saved. A value
                        // that can't be parsed throws here, and the catch block then restores the
                        // buttons.
                        var count = Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));

                        // After a profile load, this flag is consumed once and count is set to 0,
                        // so every row is rewritten rather than only the new ones.
                        if (m_bLoadProfile_or_Not)
                        {
                            m_bLoadProfile_or_Not = false;
                            count = 0;
                        }

                        // Rows past the stored count are treated as new and written one by one.
                        // For example, a stored count of 2 with 4 rows writes rows 2 and 3 and
                        // leaves row 3 selected. Otherwise only the selected row is written.
                        if (lvEffect.Items.Count > count)
                        {
                            for (int i = count; i < lvEffect.Items.Count; i++)
                            {
                                // SetEffectGroupParameters takes no index, so each row is made the
                                // selection before the call; inifunction then receives the same
                                // index i.
                                lvEffect.SelectedIndex = i;
                                m_protocolInfo = SetEffectGroupParameters();
                                inifunction(ProtocolDefine.iProfile, ProtocolDefine.iEffect, i);
                            }

                        }
                        else
                        {
                            m_protocolInfo = SetEffectGroupParameters();
                            inifunction(ProtocolDefine.iProfile, ProtocolDefine.iEffect, lvEffect.SelectedIndex);
                        }

                        // iSameIndex keeps the selection as it stands after the writes, which in
                        // the loop case is the last row written.
                        iSameIndex = lvEffect.SelectedIndex;

                        // TaskCEEvent runs on a new thread, so the click handler returns at once
                        // while the loading animation shows; the thread is not joined here.
                        Thread ScanningThread;
                        ScanningThread = new Thread(new ThreadStart(TaskCEEvent));
                        ScanningThread.Start();

                    }
                }

                else if (sender == BtnAdd_Wave)
                {

                    // After a delete has shortened rbbtnColorBar, m_bDelFlag lets the next Add
                    // append one RadioButton slot without a position check. Otherwise a slot is
                    // appended only while the canvas has fewer than five stops and
                    // AddPositionCheck accepts the selected stop.
                    if (m_bDelFlag && iSelectedRadiobtn != 0)
                    {
                        m_bDelFlag = false;
                        rbbtnColorBar.Add(new RadioButton());
                    }
                    else if (PatternWaveCanvas.Children.Count < 5 && AddPositionCheck(iSelectedRadiobtn) == true)
                    {
                        rbbtnColorBar.Add(new RadioButton());
                    }

                    // These branches find the checked stop k, which only decides where the new
                    // stop goes: 16 units right of stop k. The new stop always takes list slot
                    // PatternWaveCanvas.Children.Count, the first slot not yet on the canvas. For
                    // example, with stops 0 and 1 shown and stop 1 checked at left 40, slot 2 goes
                    // to left 56 and the canvas count becomes 3.
                    if (rbbtnColorBar[0].IsChecked == true && PatternWaveCanvas.Children.Count < 5)
                    {
                        // The position is checked again here. If it fails, the slot is still
                        // styled and sized, but nothing is placed or added, and only
                        // LineBrushSlider runs.
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);

                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[0]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            // The new stop takes its color from the current wave R, G and B
                            // values; lineGradientBrush then gets the selected stop, the new
                            // stop's left edge, that color, and 0.
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            // This count is a member, not the local declared under Save; the
                            // branch for stop 6 below tests it instead of the canvas child count.
                            count++;
                        }
                        this.LineBrushSlider();
                    }
                    else if (rbbtnColorBar[1].IsChecked == true && PatternWaveCanvas.Children.Count < 5)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);

                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[1]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++;
                        }
                        this.LineBrushSlider();
                    }
                    else if (rbbtnColorBar[2].IsChecked == true && PatternWaveCanvas.Children.Count < 5)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);

                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[2]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++;
                        }
                        this.LineBrushSlider();
                    }
                    else if (rbbtnColorBar[3].IsChecked == true && PatternWaveCanvas.Children.Count < 5)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);

                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[3]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++;
                        }
                        this.LineBrushSlider();
                    }
                    else if (rbbtnColorBar[4].IsChecked == true && PatternWaveCanvas.Children.Count < 5)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);

                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[4]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++;
                        }
                        this.LineBrushSlider();
                    }
                    else if (rbbtnColorBar[5].IsChecked == true && PatternWaveCanvas.Children.Count < 5)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);

                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[5]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            count++;
                        }
                        this.LineBrushSlider();

                    }
                    else if (rbbtnColorBar[6].IsChecked == true && count < 5)
                    {
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);

                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = FindResource("rbbtnColorBar") as Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            System.Windows.Controls.Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count], Canvas.GetLeft(rbbtnColorBar[6]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += new System.Windows.RoutedEventHandler(OnChecked);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += new MouseButtonEventHandler(PreviewMouseDown);
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);
                            lineGradientBrush(iSelectedRadiobtn, Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]), Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue()), 0);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()), Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            count++;
                        }
                        this.LineBrushSlider();
                    }

                    else
                    {
                        // If no stop is checked or there is no room left, the click ends without
                        // updating iPatternCanvasCount_Wave.
                        return;
                    }
                    // After a pass through one of the branches above, iPatternCanvasCount_Wave
                    // mirrors the canvas child count.
                    iPatternCanvasCount_Wave = PatternWaveCanvas.Children.Count;
                }

                else if (sender == BtnDel_Wave)
                {
                    // At least one stop always stays on the canvas, and with no stop selected (0)
                    // there is nothing to delete.
                    if (PatternWaveCanvas.Children.Count == 1 || iSelectedRadiobtn == 0)
                    {
                        return;
                    }
                    // This flag is raised before the range check, so even a selection above 5
                    // tells the next Add to append a slot.
                    m_bDelFlag = true;

                    // iSelectedRadiobtn counts from 1, so selection k removes list slot k-1 from
                    // both the canvas and rbbtnColorBar, and later stops shift down one slot. For
                    // example, deleting selection 2 from [A, B, C] leaves [A, C].
                    if (iSelectedRadiobtn == 1)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[0]);
                        rbbtnColorBar.RemoveAt(0);

                        this.LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 2)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[1]);
                        rbbtnColorBar.RemoveAt(1);
                        this.LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 3)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[2]);
                        rbbtnColorBar.RemoveAt(2);
                        this.LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 4)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[3]);
                        rbbtnColorBar.RemoveAt(3);
                        this.LineBrushSlider();
                    }
                    else if (iSelectedRadiobtn == 5)
                    {
                        PatternWaveCanvas.Children.Remove(rbbtnColorBar[4]);
                        rbbtnColorBar.RemoveAt(4);
                        this.LineBrushSlider();
                    }
                    else
                    {
                        // A selection above 5 removes nothing, but the selection is still reset to
                        // none.
                        iSelectedRadiobtn = 0;
                        return;
                    }

                    // With the selection cleared, another Delete click returns at once until a new
                    // stop is picked.
                    iSelectedRadiobtn = 0;
                    iPatternCanvasCount_Wave = PatternWaveCanvas.Children.Count;

                }
            }
            catch (Exception err)
            {
                // Any error in a click is logged and swallowed, so the page stays open. A failed
                // Save turns Back and Save on again.
                OutputDebugString("[PRIVALIO][Customize_Effect][OnClick] Exception: " + err.Message.ToString());
                if (sender == btnSave)
                {
                    loadingCEanimation.Visibility = Visibility.Hidden;
                    btnBack.IsEnabled = true;
                    btnSave.IsEnabled = true;
                }
            }


        }

        /// <summary>
        /// Opens the add list next to a row's dots button instead of at the fixed Add spot, and
        /// clears m_bDotSetEffect first. Rows are 30 units apart, so the list's top is 381.5 plus
        /// 30 per row: row 2 gives 441.5, and no selection (-1) gives 351.5. Unlike btnAdd, this
        /// leaves lvEffect visible.
        /// </summary>
        private void OnClick_Dots(object sender, RoutedEventArgs e)
        {
            m_bDotSetEffect = false;

            double iTop = lvEffect.SelectedIndex * 30;
            System.Windows.Controls.Canvas.SetLeft(lvAddEffect, 220);
            System.Windows.Controls.Canvas.SetTop(lvAddEffect, 381.5 + iTop);

            lvAddEffect.Visibility = Visibility.Visible;
        }

    }
}
