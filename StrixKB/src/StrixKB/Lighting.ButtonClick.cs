/*
 * Handles every button click on the lighting page through one handler that compares the sender
 * with each known button and runs the matching branch. The default and save branches write profile
 * keys through the IniHelper singleton, using the current profile number plus one, and then either
 * reset the effect colours or save them. The custom-effect button reads those same keys back to
 * decide whether to load the stored profile before it starts the custom effect. The add and delete
 * branches edit two colour-stop editors, wave and ripple, each kept as a list of radio buttons
 * mirrored onto a canvas, and the two editors share the fields m_bDelFlag, m_bFlag,
 * iSelectedRadiobtn and count. An exception in any branch is caught and written to the debug
 * output, and whatever changes were made before it stay in place.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Media.Animation;

namespace StrixKB
{    
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// One handler for every button on the page. The branch is chosen by reference equality on
        /// sender, so at most one branch runs per click, and a sender that matches none of the
        /// buttons does nothing.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            // The whole dispatch sits in one try block, so a non-numeric stored value, a colour
            // outside the byte range or a list index past the end ends the click with a debug
            // message instead of reaching the WPF dispatcher.
            try
            {
                // i is used only by the colour reset loop, and j holds the stored custom-effect
                // flag in the custom-effect branch.
                int i, j;

                // Reset branch: it writes default values for the current profile, clears the
                // in-memory effect colours, reloads the default view and disables Save.
                if(sender == BtnDefault)
                {
                    // ProtocolDefine.iProfile counts from zero, but the stored profile index and
                    // name count from one, so profile 0 becomes index 1 and is named "Profile 1".
                    // The index is set first, ahead of the writes below, which take no profile
                    // number of their own.
                    IniHelper.getInstance().setCEProfileIndex(ProtocolDefine.iProfile + 1);
                    IniHelper.getInstance().setCEProfile("Profile", "Name", "Profile " + (ProtocolDefine.iProfile + 1));
                    // Writing Customize Effect as 0 and Default as 1 decides what the
                    // custom-effect button does later: with Customize Effect 0, it starts the
                    // custom effect directly without loading a stored profile.
                    IniHelper.getInstance().setCEProfile("Profile", "Customize Effect", "0");
                    // The group count is reset to 0 together with the other keys, so the stored
                    // profile no longer claims any groups.
                    IniHelper.getInstance().setCEProfile("Profile", "Group Listview Count", "0");
                    IniHelper.getInstance().setCEProfile("Profile", "Default", "1");
                    // All six gaming preset check states are stored as "0", so each preset reads
                    // back as unchecked.
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckAll", "0");
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckWASD", "0");
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckQWER", "0");
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckNumbers", "0");
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckFnKeys", "0");
                    IniHelper.getInstance().setCEProfile("GamingPresets", "ckArrowKeys", "0");

                    // Element 0 of each colour array is set to 255 here, and the loop below sets
                    // elements 1 and 2 to 0. All six sand rows and both starry colours therefore
                    // end up with the same three-component value.
                    Customize_Effect.getInstance().iColorSandRow1[0] = 255;
                    Customize_Effect.getInstance().iColorSandRow2[0] = 255;
                    Customize_Effect.getInstance().iColorSandRow3[0] = 255;
                    Customize_Effect.getInstance().iColorSandRow4[0] = 255;
					Customize_Effect.getInstance().iColorSandRow5[0] = 255;
					Customize_Effect.getInstance().iColorSandRow6[0] = 255;
                    Customize_Effect.getInstance().iColorStarrySky[0] = 255;
                    Customize_Effect.getInstance().iColorStarryStar[0] = 255;
                    // i runs over 1 and 2 only, so each array must hold at least three entries.
                    // Element 0 has already been given its own value above.
                    for(i = 1; i < 3 ; i++)
                    {
                        Customize_Effect.getInstance().iColorSandRow1[i] = 0;
                        Customize_Effect.getInstance().iColorSandRow2[i] = 0;
                        Customize_Effect.getInstance().iColorSandRow3[i] = 0;
                        Customize_Effect.getInstance().iColorSandRow4[i] = 0;
						Customize_Effect.getInstance().iColorSandRow5[i] = 0;
						Customize_Effect.getInstance().iColorSandRow6[i] = 0;
                        Customize_Effect.getInstance().iColorStarrySky[i] = 0;
                        Customize_Effect.getInstance().iColorStarryStar[i] = 0;
                    }

                    // SelectedIndex -1 leaves both pattern combo boxes with no selected item
                    // before LoadDefault runs.
                    cbColorPattern_Wave.SelectedIndex = -1;
                    cbColorPattern_Ripple.SelectedIndex = -1;

                    // LoadDefault is called only after the stored keys and the colour arrays have
                    // been reset, so it runs against the reset values.
                    LoadDefault();

                    // Save is disabled at the end of this branch, after all the writes above have
                    // run.
                    BtnSave.IsEnabled = false;
                }
                else if (sender == BtnSave)
                {
                    // The same one-based conversion as the reset branch applies: profile 0 is
                    // saved as index 1 with the name "Profile 1".
                    IniHelper.getInstance().setCEProfileIndex(ProtocolDefine.iProfile + 1);
                    IniHelper.getInstance().setCEProfile("Profile", "Name", "Profile " + (ProtocolDefine.iProfile + 1));
                    // Unlike the reset branch, this branch does not write Default, so any Default
                    // value already stored for the profile is left as it was.
                    IniHelper.getInstance().setCEProfile("Profile", "Customize Effect", "0");
                    
                    // The trace is written before SaveEffect runs, so the debug log shows the save
                    // attempt even if SaveEffect throws and the catch below logs the exception.
                    OutputDebugString("[StrixKB][Lighting][OnClickSave] ");

                     // This branch writes only the three Profile keys above. The effect data
                     // itself is written through SaveEffect.
                     SaveEffect();

                    // Save is disabled only after SaveEffect returns. If SaveEffect throws,
                    // control jumps to the catch and the button stays enabled.
                    BtnSave.IsEnabled = false;
                }
                else if (sender == btnCustomEffectSetting)
                {
                    // The stored text is converted with Convert.ToInt32. Text that is not a number
                    // throws a FormatException, which the catch logs, and neither call below runs.
                    j = Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Customize Effect"));
                    // When the flag is 1, the effect starts only if Default is also 0. For
                    // example, Customize Effect 1 with Default 1 makes this click do nothing at
                    // all.
                    if (j == 1)             //Yes//Customised Effect
                    {
                        // Default is read and converted the same way, so a non-numeric Default
                        // also ends the click in the catch.
                        if (Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Default")) == 0)
                        {
                            // LoadProfile runs before StartCustomEffect, so the effect starts with
                            // the stored profile already loaded.
                            Customize_Effect.getInstance().LoadProfile();
                            MainPage.getInstance().StartCustomEffect();
                        }
                    }
                    else
                    {
                        // Any flag value other than 1 lands here, including the 0 that both the
                        // reset and save branches write. The effect is then started without
                        // loading the stored profile.
                        MainPage.getInstance().StartCustomEffect();
                    }
                }
                else if (sender == BtnAdd_Wave)
                {
                    // A delete sets m_bDelFlag and clears iSelectedRadiobtn, so this path needs a
                    // stop to have been selected again since that delete. It then appends a
                    // replacement button without calling AddPositionCheck and without the
                    // seven-stop canvas check.
                    if (m_bDelFlag == true && iSelectedRadiobtn != 0)
                    {
                        m_bDelFlag = false;
                        rbbtnColorBar.Add(new System.Windows.Controls.RadioButton());
                    }
                    else if (PatternWaveCanvas.Children.Count < 7)
                    {
                        if (AddPositionCheck(iSelectedRadiobtn) == true)
                            rbbtnColorBar.Add(new System.Windows.Controls.RadioButton());
                    }

                     //check boxes
                    if (rbbtnColorBar[0].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        // AddPositionCheck is called again here, and its result alone decides
                        // whether the button is placed. m_bFlag is cleared as soon as it is used,
                        // so a true value never carries over into a later click.
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        // Index Children.Count points one past the stops already on the canvas,
                        // which is the list entry appended above. For example, with three stops on
                        // the canvas, the new button is rbbtnColorBar[3]. The style is set even
                        // when m_bFlag turns out false. FindResource throws if the "rbbtnColorBar"
                        // style cannot be found, and the catch then logs it.
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        // Each remaining step runs only when the position check passed. If it
                        // failed, the button keeps its style and size but is never shown.
                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            // The new stop is placed 16 units to the right of the checked stop,
                            // one unit more than the 15-unit button width. For example, a checked
                            // stop at left 40 puts the new stop at 56.
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar[0]) + 16);
                            // Both handlers are attached once, before the button joins the canvas,
                            // so clicks on the new stop go through the same selection and checked
                            // handling as the existing stops.
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            // The background comes from the three wave colour controls.
                            // Convert.ToByte throws an OverflowException for any value outside 0
                            // to 255, and the button is then never added to the canvas.
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                               Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            // Adding the button raises Children.Count by one. That is why the call
                            // below reads the new button at Children.Count - 1.
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);

                            double a = Canvas.GetLeft(rbbtnColorBar[0]);
                            double b = Canvas.GetLeft(rbbtnColorBar[1]);

                            // The gradient is updated with the selected stop number, the left
                            // position of the button just added, its colour components and 0 as
                            // the last argument.
                            lineGradientBrush(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]),
                                             Convert.ToByte(ucColorR_Wave.getValue()),
                                             Convert.ToByte(ucColorG_Wave.getValue()),
                                             Convert.ToByte(ucColorB_Wave.getValue()),
                                             0);

                            // count goes up once per stop actually placed. The field is shared
                            // with the ripple editor, and the seventh-stop branches use it as
                            // their limit instead of the canvas count.
                            count++;
                        }

                        // LineBrushSlider runs whether or not a stop was placed, so the gradient
                        // bar is refreshed after every accepted add click.
                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[1].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        // Same steps as the branch above, but the new stop is anchored 16 units to
                        // the right of the second stop, rbbtnColorBar[1].
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count],
                                 Canvas.GetLeft(rbbtnColorBar[1]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);

                            lineGradientBrush(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Wave.getValue()),
                                            Convert.ToByte(ucColorG_Wave.getValue()),
                                            Convert.ToByte(ucColorB_Wave.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[2].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        // Same steps, anchored to the third stop, rbbtnColorBar[2].
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar[2]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);

                            lineGradientBrush(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Wave.getValue()),
                                            Convert.ToByte(ucColorG_Wave.getValue()),
                                            Convert.ToByte(ucColorB_Wave.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[3].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        // Same steps, anchored to the fourth stop, rbbtnColorBar[3].
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar[3]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);

                            lineGradientBrush(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Wave.getValue()),
                                            Convert.ToByte(ucColorG_Wave.getValue()),
                                            Convert.ToByte(ucColorB_Wave.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[4].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        // Same steps, anchored to the fifth stop, rbbtnColorBar[4].
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar[4]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);

                            lineGradientBrush(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Wave.getValue()),
                                            Convert.ToByte(ucColorG_Wave.getValue()),
                                            Convert.ToByte(ucColorB_Wave.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[5].IsChecked == true && PatternWaveCanvas.Children.Count < 7)
                    {
                        // Same steps, anchored to the sixth stop, rbbtnColorBar[5].
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar[5]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                                Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);

                            lineGradientBrush(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Wave.getValue()),
                                            Convert.ToByte(ucColorG_Wave.getValue()),
                                            Convert.ToByte(ucColorB_Wave.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider();
                    }
                    else if (rbbtnColorBar[6].IsChecked == true && count < 7)
                    {
                        // The branch for the seventh stop is gated by the shared count field, not
                        // by the canvas count used in the branches above. Apart from that, it
                        // repeats the same steps anchored to rbbtnColorBar[6].
                        m_bFlag = AddPositionCheck(iSelectedRadiobtn);
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Height = 20;
                        rbbtnColorBar[PatternWaveCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count],
                               Canvas.GetLeft(rbbtnColorBar[6]) + 16);
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown;
                            rbbtnColorBar[PatternWaveCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Wave.getValue()),
                               Convert.ToByte(ucColorG_Wave.getValue()), Convert.ToByte(ucColorB_Wave.getValue())));
                            PatternWaveCanvas.Children.Add(rbbtnColorBar[PatternWaveCanvas.Children.Count]);

                            lineGradientBrush(iSelectedRadiobtn,
                               Canvas.GetLeft(rbbtnColorBar[PatternWaveCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Wave.getValue()),
                                            Convert.ToByte(ucColorG_Wave.getValue()),
                                            Convert.ToByte(ucColorB_Wave.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider();
                    }
                    else
                    {
                        // This return is reached when no stop is checked or the limit has been
                        // hit. A button appended at the start of this branch stays in the list
                        // without being placed on the canvas.
                        return;
                    }
                }
                else if (sender == BtnDel_Wave)
                {
                    // At least one stop always stays on the canvas. With no selection, the click
                    // returns here without setting m_bDelFlag.
                    if (PatternWaveCanvas.Children.Count == 1 || iSelectedRadiobtn == 0)
                    {
                        return;
                    }

                    // The flag makes the next add click with a selection append a replacement
                    // button directly, skipping the position check.
                    m_bDelFlag = true;

                    // iSelectedRadiobtn counts from one, so a value of k removes list entry k - 1.
                    // Each removal takes the button off the canvas first and then calls RemoveAt,
                    // which shifts the later entries down by one and keeps the list in step with
                    // the canvas. For example, selecting 3 with five stops removes
                    // rbbtnColorBar[2], and the former entries 3 and 4 become 2 and 3.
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
                        // A selection outside 1 to 7 removes nothing. It clears the selection and
                        // returns, but m_bDelFlag stays set.
                        iSelectedRadiobtn = 0;
                        return;
                    }

                    // The selection is cleared after a removal, because the stop it named is gone
                    // and the later stops have moved down one index.
                    iSelectedRadiobtn = 0;
                }
                else if (sender == BtnAdd_Ripple)
                {
                    // Ripple add branch: it follows the same steps as the wave add, using
                    // rbbtnColorBar_Ripple, PatternRippleCanvas and AddPositionCheck_Ripple.
                    // m_bDelFlag and iSelectedRadiobtn are shared with the wave editor, so a wave
                    // delete also arms this replacement path.
                    if (m_bDelFlag == true && iSelectedRadiobtn != 0)
                    {
                        m_bDelFlag = false;
                        rbbtnColorBar_Ripple.Add(new System.Windows.Controls.RadioButton());
                    }
                    else if ((PatternRippleCanvas.Children.Count) < 7)
                    {
                        // A ripple button is appended only while the ripple canvas holds fewer
                        // than seven stops and AddPositionCheck_Ripple approves.
                        if (AddPositionCheck_Ripple(iSelectedRadiobtn) == true)
                            rbbtnColorBar_Ripple.Add(new System.Windows.Controls.RadioButton());
                    }

                    if (rbbtnColorBar_Ripple[0].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        // The ripple branches attach the same OnChecked handler as the wave stops,
                        // but mouse presses go to PreviewMouseDown_Ripple. The colour comes from
                        // the ripple colour controls.
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            // As in the wave editor, the new stop is placed 16 units to the right
                            // of the checked stop. For example, a stop at 40 puts the new one at
                            // 56.
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar_Ripple[0]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            // After the add, the new ripple button sits at
                            // PatternRippleCanvas.Children.Count - 1, which is the index the
                            // gradient call below reads.
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);

                            lineGradientBrush_Ripple(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Ripple.getValue()),
                                            Convert.ToByte(ucColorG_Ripple.getValue()),
                                            Convert.ToByte(ucColorB_Ripple.getValue()),
                                            0);

                            // Ripple placements also raise the shared count field, so stops added
                            // in either editor count toward the limit used by both seventh-stop
                            // branches.
                            count++;
                        }

                        // LineBrushSlider_Ripple runs after every accepted ripple add click,
                        // placed or not.
                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[1].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        // Same steps as the first ripple branch, anchored to
                        // rbbtnColorBar_Ripple[1].
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count],
                                 Canvas.GetLeft(rbbtnColorBar_Ripple[1]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);

                            lineGradientBrush_Ripple(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Ripple.getValue()),
                                            Convert.ToByte(ucColorG_Ripple.getValue()),
                                            Convert.ToByte(ucColorB_Ripple.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[2].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        // Same steps, anchored to rbbtnColorBar_Ripple[2].
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar_Ripple[2]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);

                            lineGradientBrush_Ripple(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Ripple.getValue()),
                                            Convert.ToByte(ucColorG_Ripple.getValue()),
                                            Convert.ToByte(ucColorB_Ripple.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[3].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        // Same steps, anchored to rbbtnColorBar_Ripple[3].
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar_Ripple[3]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);

                            lineGradientBrush_Ripple(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Ripple.getValue()),
                                            Convert.ToByte(ucColorG_Ripple.getValue()),
                                            Convert.ToByte(ucColorB_Ripple.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[4].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        // Same steps, anchored to rbbtnColorBar_Ripple[4].
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar_Ripple[4]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);

                            lineGradientBrush_Ripple(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Ripple.getValue()),
                                            Convert.ToByte(ucColorG_Ripple.getValue()),
                                            Convert.ToByte(ucColorB_Ripple.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[5].IsChecked == true && PatternRippleCanvas.Children.Count < 7)
                    {
                        // Same steps, anchored to rbbtnColorBar_Ripple[5].
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count],
                                Canvas.GetLeft(rbbtnColorBar_Ripple[5]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);

                            lineGradientBrush_Ripple(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Ripple.getValue()),
                                            Convert.ToByte(ucColorG_Ripple.getValue()),
                                            Convert.ToByte(ucColorB_Ripple.getValue()),
                                            0);

                            count++;
                        }

                        LineBrushSlider_Ripple();
                    }
                    else if (rbbtnColorBar_Ripple[6].IsChecked == true && count < 7)
                    {
                        // The seventh ripple stop is gated by the shared count field rather than
                        // the ripple canvas count. In this branch, the background is assigned
                        // after the button is added and after the gradient call.
                        m_bFlag = AddPositionCheck_Ripple(iSelectedRadiobtn);
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Style = this.FindResource("rbbtnColorBar") as System.Windows.Style;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Height = 20;
                        rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Width = 15;

                        if (m_bFlag == true)
                        {
                            m_bFlag = false;
                            Canvas.SetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count],
                                 Canvas.GetLeft(rbbtnColorBar_Ripple[6]) + 16);
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Checked += OnChecked;
                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].PreviewMouseDown += PreviewMouseDown_Ripple;
                            PatternRippleCanvas.Children.Add(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count]);

                            lineGradientBrush_Ripple(iSelectedRadiobtn,
                                Canvas.GetLeft(rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count - 1]),
                                            Convert.ToByte(ucColorR_Ripple.getValue()),
                                            Convert.ToByte(ucColorG_Ripple.getValue()),
                                            Convert.ToByte(ucColorB_Ripple.getValue()),
                                            0);

                            rbbtnColorBar_Ripple[PatternRippleCanvas.Children.Count].Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(ucColorR_Ripple.getValue()),
                                Convert.ToByte(ucColorG_Ripple.getValue()), Convert.ToByte(ucColorB_Ripple.getValue())));


                            count++;
                        }

                        LineBrushSlider_Ripple();
                    }
                    else
                    {
                        // As with wave, this return leaves any ripple button appended at the start
                        // of the branch in the list but off the canvas.
                        return;
                    }
                }
                else if (sender == BtnDel_Ripple)
                {
                    // The flag is set before the checks below, so even a click that deletes
                    // nothing arms the replacement path for the next add.
                    m_bDelFlag = true;

                    // At least one ripple stop always stays on the canvas, and a click with no
                    // selection removes nothing.
                    if (PatternRippleCanvas.Children.Count == 1 || iSelectedRadiobtn == 0)
                    {
                        return;
                    }

                    m_bDelFlag = true;

                    // The same one-based mapping as the wave delete applies. Selection k removes
                    // rbbtnColorBar_Ripple[k - 1] from the canvas and then from the list, and the
                    // later entries move down one.
                    if (iSelectedRadiobtn == 1)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[0]);
                        rbbtnColorBar_Ripple.RemoveAt(0);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn == 2)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[1]);
                        rbbtnColorBar_Ripple.RemoveAt(1);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn == 3)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[2]);
                        rbbtnColorBar_Ripple.RemoveAt(2);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn == 4)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[3]);
                        rbbtnColorBar_Ripple.RemoveAt(3);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn == 5)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[4]);
                        rbbtnColorBar_Ripple.RemoveAt(4);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn == 6)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[5]);
                        rbbtnColorBar_Ripple.RemoveAt(5);
                        LineBrushSlider_Ripple();
                    }
                    else if (iSelectedRadiobtn == 7)
                    {
                        PatternRippleCanvas.Children.Remove(rbbtnColorBar_Ripple[6]);
                        rbbtnColorBar_Ripple.RemoveAt(6);
                        LineBrushSlider_Ripple();
                    }
                    else
                    {
                        // A selection outside 1 to 7 only clears the selection. m_bDelFlag has
                        // already been set above.
                        iSelectedRadiobtn = 0;
                        return;
                    }

                    // The selection is cleared because it named the removed stop.
                    iSelectedRadiobtn = 0;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The click then ends quietly, and any
                // profile writes or list changes made before the failure remain.
                OutputDebugString("[StrixKB][Lighting][OnClick] Exception: " + ex.Message.ToString());
            }
        }
    }
}
