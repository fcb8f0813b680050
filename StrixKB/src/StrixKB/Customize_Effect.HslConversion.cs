/*
 * Keeps each lighting effect's color controls in step as the user edits them, converting between
 * RGB and HSL through that effect's own color picker. Two converters choose the effect by testing
 * whether the selected list item's text contains the effect's localized name. They then write the
 * converted values into that effect's R/G/B or H/S/L boxes, sliders and hue text box, raising
 * bDoNotTriggerTextChange on the R box while they write. Mouse handlers for the Static and
 * Breathing pickers ask the selected effect's picker for RGB from the saturation and brightness
 * sliders, store it in the selected effect's settings and pass it back through
 * SetHSLParamsFromRGB. The Static text handler checks typed RGB against the last accepted color,
 * the slider handlers convert back to RGB only while the mouse is held on a slider, and the
 * brightness radio buttons store a level. Most edits enable the save button, and exceptions are
 * logged rather than rethrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace StrixKB
{
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Converts an RGB color to HSL and shows it on the controls of whichever effect the
        /// selection names. Each region is tested on its own with Contains against the localized
        /// effect name, so every region whose name appears in the selected item's text runs, and
        /// none runs if no name matches. The R box's bDoNotTriggerTextChange flag is raised around
        /// each block; OnTextChanged_Static reads it to return early instead of restoring the last
        /// color when a value falls outside the picker triangle.
        /// </summary>
        private void SetHSLParamsFromRGB(int nR, int nG, int nB)
        {
            try
            {
                // The three doubles start at zero because C# requires ref arguments to be
                // definitely assigned before the call; RGBtoHSL then overwrites them.
                double dH = 0, dS = 0, dL = 0;
                int iHue = 0;

                #region Static
                // A null SelectedValue makes ToString throw a NullReferenceException here, which
                // the catch below logs, leaving every control unchanged.
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                {
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    this.ucColorPicker_Static.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                    ucColorH_Static.setValue(dH);
                    ucColorS_Static.setValue(dS);
                    ucColorL_Static.setValue(dL);
                    // Setting these Value properties raises slider_S_ValueChanged and
                    // slider_B_ValueChanged; those handlers only convert back to RGB while the
                    // mouse is held on the slider, so a write from here does not loop back into
                    // SetRGBParamsFromHSL.
                    this.slider_S.Value = dS;
                    this.slider_B.Value = dL;
                    // Convert.ToInt32 rounds to the nearest integer with ties to even, so a hue of
                    // 200.5 shows as 200 and 201.5 as 202 in the hue text box.
                    iHue = Convert.ToInt32(dH);
                    this.TbStaticHue.Text = Convert.ToString(iHue);
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Breathing
                // Same steps as the Static block, with the Breathing controls and their own
                // saturation and brightness sliders; the Reactive, Wave, Ripple, Starry Night,
                // Quicksand, Current and Rain Drop blocks below repeat the pattern with their
                // controls.
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                {
                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    this.ucColorPicker_Breathing.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                    ucColorH_Breathing.setValue(dH);
                    ucColorS_Breathing.setValue(dS);
                    ucColorL_Breathing.setValue(dL);
                    this.slider_Saturation_Breathing.Value = dS;
                    this.slider_Brighness_Breathing.Value = dL;
                    iHue = Convert.ToInt32(dH);
                    this.TbBreathingHue.Text = Convert.ToString(iHue);
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Reactive
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive")))
                {
                    ucColorR_Reactive.bDoNotTriggerTextChange = true;
                    this.ucColorPicker_Reactive.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                    ucColorH_Reactive.setValue(dH);
                    ucColorS_Reactive.setValue(dS);
                    ucColorL_Reactive.setValue(dL);
                    this.slider_Saturation_Reactive.Value = dS;
                    this.slider_Brighness_Reactive.Value = dL;
                    iHue = Convert.ToInt32(dH);
                    this.TbReactiveHue.Text = Convert.ToString(iHue);
                    ucColorR_Reactive.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Wave
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                {
                    ucColorR_Wave.bDoNotTriggerTextChange = true;
                    this.ucColorPicker_Wave.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                    ucColorH_Wave.setValue(dH);
                    ucColorS_Wave.setValue(dS);
                    ucColorL_Wave.setValue(dL);
                    this.slider_Saturation_Wave.Value = dS;
                    this.slider_Brighness_Wave.Value = dL;
                    iHue = Convert.ToInt32(dH);
                    this.TbWaveHue.Text = Convert.ToString(iHue);
                    ucColorR_Wave.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Ripple
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple")))
                {
                    ucColorR_Ripple.bDoNotTriggerTextChange = true;
                    this.ucColorPicker_Ripple.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                    ucColorH_Ripple.setValue(dH);
                    ucColorS_Ripple.setValue(dS);
                    ucColorL_Ripple.setValue(dL);
                    this.slider_Saturation_Ripple.Value = dS;
                    this.slider_Brighness_Ripple.Value = dL;
                    iHue = Convert.ToInt32(dH);
                    this.TbRippleHue.Text = Convert.ToString(iHue);
                    ucColorR_Ripple.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region StarryNight
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night")))
                {
                    ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                    this.ucColorPicker_StarryNight.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                    ucColorH_StarryNight.setValue(dH);
                    ucColorS_StarryNight.setValue(dS);
                    ucColorL_StarryNight.setValue(dL);
                    this.slider_Saturation_StarryNight.Value = dS;
                    this.slider_Brighness_StarryNight.Value = dL;
                    iHue = Convert.ToInt32(dH);
                    this.TbStarryNightHue.Text = Convert.ToString(iHue);
                    ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Quicksand
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand")))
                {
                    ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                    this.ucColorPicker_Quicksand.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                    ucColorH_Quicksand.setValue(dH);
                    ucColorS_Quicksand.setValue(dS);
                    ucColorL_Quicksand.setValue(dL);
                    this.slider_Saturation_Quicksand.Value = dS;
                    this.slider_Brighness_Quicksand.Value = dL;
                    iHue = Convert.ToInt32(dH);
                    this.TbQuicksandHue.Text = Convert.ToString(iHue);
                    ucColorR_Quicksand.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Current
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current")))
                {
                    ucColorR_Current.bDoNotTriggerTextChange = true;
                    this.ucColorPicker_Current.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                    ucColorH_Current.setValue(dH);
                    ucColorS_Current.setValue(dS);
                    ucColorL_Current.setValue(dL);
                    this.slider_Saturation_Current.Value = dS;
                    this.slider_Brighness_Current.Value = dL;
                    iHue = Convert.ToInt32(dH);
                    this.TbCurrentHue.Text = Convert.ToString(iHue);
                    ucColorR_Current.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region RainDrop
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop")))
                {
                    ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                    this.ucColorPicker_RainDrop.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                    ucColorH_RainDrop.setValue(dH);
                    ucColorS_RainDrop.setValue(dS);
                    ucColorL_RainDrop.setValue(dL);
                    this.slider_Saturation_RainDrop.Value = dS;
                    this.slider_Brighness_RainDrop.Value = dL;
                    iHue = Convert.ToInt32(dH);
                    this.TbRainDropHue.Text = Convert.ToString(iHue);
                    ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception in any block skips all the blocks after it; the message goes only
                // to the debug output.
                OutputDebugString("[Strix][SetHSLParamsFromRGB] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Reverse of SetHSLParamsFromRGB: for each effect whose localized name appears in the
        /// selected item's text, that effect's picker turns the given HSL into RGB, and both the
        /// RGB and HSL boxes are filled, plus the rounded hue text. It leaves the saturation and
        /// brightness sliders alone; the slider handlers that call it take dS and dL from those
        /// sliders.
        /// </summary>
        private void SetRGBParamsFromHSL(double dH, double dS, double dL)
        {
            try
            {
                #region Static
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
                {
                    // If the components of ce are fractional, the Convert.ToInt32 calls below
                    // round them to nearest with ties to even, so a channel of 127.5 becomes 128
                    // and 126.5 becomes 126.
                    ColorElements ce = this.ucColorPicker_Static.HSLtoRGB(dH, dS, dL);
                    // The flag is raised before any box is written and lowered after the last one,
                    // so it covers every write in between.
                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    ucColorR_Static.setValue(Convert.ToInt32(ce.R));
                    ucColorG_Static.setValue(Convert.ToInt32(ce.G));
                    ucColorB_Static.setValue(Convert.ToInt32(ce.B));
                    ucColorH_Static.setValue(dH);
                    ucColorS_Static.setValue(dS);
                    ucColorL_Static.setValue(dL);
                    int iHue = Convert.ToInt32(dH);
                    this.TbStaticHue.Text = Convert.ToString(iHue);
                    ucColorR_Static.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Breathing
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
                {
                    ColorElements ce = this.ucColorPicker_Breathing.HSLtoRGB(dH, dS, dL);
                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    ucColorR_Breathing.setValue(Convert.ToInt32(ce.R));
                    ucColorG_Breathing.setValue(Convert.ToInt32(ce.G));
                    ucColorB_Breathing.setValue(Convert.ToInt32(ce.B));
                    ucColorH_Breathing.setValue(dH);
                    ucColorS_Breathing.setValue(dS);
                    ucColorL_Breathing.setValue(dL);
                    int iHue = Convert.ToInt32(dH);
                    this.TbBreathingHue.Text = Convert.ToString(iHue);
                    ucColorR_Breathing.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Reactive
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive")))
                {
                    ColorElements ce = this.ucColorPicker_Reactive.HSLtoRGB(dH, dS, dL);
                    ucColorR_Reactive.bDoNotTriggerTextChange = true;
                    ucColorR_Reactive.setValue(Convert.ToInt32(ce.R));
                    ucColorG_Reactive.setValue(Convert.ToInt32(ce.G));
                    ucColorB_Reactive.setValue(Convert.ToInt32(ce.B));
                    ucColorH_Reactive.setValue(dH);
                    ucColorS_Reactive.setValue(dS);
                    ucColorL_Reactive.setValue(dL);
                    int iHue = Convert.ToInt32(dH);
                    this.TbReactiveHue.Text = Convert.ToString(iHue);
                    ucColorR_Reactive.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Wave
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
                {
                    ColorElements ce = this.ucColorPicker_Wave.HSLtoRGB(dH, dS, dL);
                    ucColorR_Wave.bDoNotTriggerTextChange = true;
                    ucColorR_Wave.setValue(Convert.ToInt32(ce.R));
                    ucColorG_Wave.setValue(Convert.ToInt32(ce.G));
                    ucColorB_Wave.setValue(Convert.ToInt32(ce.B));
                    ucColorH_Wave.setValue(dH);
                    ucColorS_Wave.setValue(dS);
                    ucColorL_Wave.setValue(dL);
                    int iHue = Convert.ToInt32(dH);
                    this.TbWaveHue.Text = Convert.ToString(iHue);
                    ucColorR_Wave.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Ripple
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple")))
                {
                    ColorElements ce = this.ucColorPicker_Ripple.HSLtoRGB(dH, dS, dL);
                    ucColorR_Ripple.bDoNotTriggerTextChange = true;
                    ucColorR_Ripple.setValue(Convert.ToInt32(ce.R));
                    ucColorG_Ripple.setValue(Convert.ToInt32(ce.G));
                    ucColorB_Ripple.setValue(Convert.ToInt32(ce.B));
                    ucColorH_Ripple.setValue(dH);
                    ucColorS_Ripple.setValue(dS);
                    ucColorL_Ripple.setValue(dL);
                    int iHue = Convert.ToInt32(dH);
                    this.TbRippleHue.Text = Convert.ToString(iHue);
                    ucColorR_Ripple.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region StarryNight
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night")))
                {
                    ColorElements ce = this.ucColorPicker_StarryNight.HSLtoRGB(dH, dS, dL);
                    ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                    ucColorR_StarryNight.setValue(Convert.ToInt32(ce.R));
                    ucColorG_StarryNight.setValue(Convert.ToInt32(ce.G));
                    ucColorB_StarryNight.setValue(Convert.ToInt32(ce.B));
                    ucColorH_StarryNight.setValue(dH);
                    ucColorS_StarryNight.setValue(dS);
                    ucColorL_StarryNight.setValue(dL);
                    int iHue = Convert.ToInt32(dH);
                    this.TbStarryNightHue.Text = Convert.ToString(iHue);
                    ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Quicksand
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand")))
                {
                    ColorElements ce = this.ucColorPicker_Quicksand.HSLtoRGB(dH, dS, dL);
                    ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                    ucColorR_Quicksand.setValue(Convert.ToInt32(ce.R));
                    ucColorG_Quicksand.setValue(Convert.ToInt32(ce.G));
                    ucColorB_Quicksand.setValue(Convert.ToInt32(ce.B));
                    ucColorH_Quicksand.setValue(dH);
                    ucColorS_Quicksand.setValue(dS);
                    ucColorL_Quicksand.setValue(dL);
                    int iHue = Convert.ToInt32(dH);
                    this.TbQuicksandHue.Text = Convert.ToString(iHue);
                    ucColorR_Quicksand.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region Current
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current")))
                {
                    ColorElements ce = this.ucColorPicker_Current.HSLtoRGB(dH, dS, dL);
                    ucColorR_Current.bDoNotTriggerTextChange = true;
                    ucColorR_Current.setValue(Convert.ToInt32(ce.R));
                    ucColorG_Current.setValue(Convert.ToInt32(ce.G));
                    ucColorB_Current.setValue(Convert.ToInt32(ce.B));
                    ucColorH_Current.setValue(dH);
                    ucColorS_Current.setValue(dS);
                    ucColorL_Current.setValue(dL);
                    int iHue = Convert.ToInt32(dH);
                    this.TbCurrentHue.Text = Convert.ToString(iHue);
                    ucColorR_Current.bDoNotTriggerTextChange = false;
                }
                #endregion
                #region RainDrop
                if (this.lvEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop")))
                {
                    ColorElements ce = this.ucColorPicker_RainDrop.HSLtoRGB(dH, dS, dL);
                    ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                    ucColorR_RainDrop.setValue(Convert.ToInt32(ce.R));
                    ucColorG_RainDrop.setValue(Convert.ToInt32(ce.G));
                    ucColorB_RainDrop.setValue(Convert.ToInt32(ce.B));
                    ucColorH_RainDrop.setValue(dH);
                    ucColorS_RainDrop.setValue(dS);
                    ucColorL_RainDrop.setValue(dL);
                    int iHue = Convert.ToInt32(dH);
                    this.TbRainDropHue.Text = Convert.ToString(iHue);
                    ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                OutputDebugString("[Strix][SetRGBParamsFromHSL] Exception: " + ex.Message.ToString());
            }
        }

        #region MouseEvents
        #region !-- Static --!
        /// <summary>
        /// Handles a press on the Static picker. GradientSlider runs first, then the selected
        /// effect's picker converts the current saturation and brightness slider values into RGB.
        /// That color goes to the RGB boxes, to the selected effect's settings and to the
        /// multi-static color, and then SetHSLParamsFromRGB refreshes the HSL side. m_bUsingPicker
        /// is held true across these writes; OnTextChanged_Static skips its range check and restore
        /// while it is set, so the picked color is not replaced by the last typed one.
        /// </summary>
        private void OnMouseLeftButtonDown_Static(object sender, MouseButtonEventArgs e)
        {
            try
            {
                GradientSlider();
                m_bUsingPicker = true;
                // m_colorPicker, m_colorR/G/B and m_settings are all indexed by
                // lvEffect.SelectedIndex, so their entries must line up with the order of the
                // list's items.
                ColorElements ce = m_colorPicker[this.lvEffect.SelectedIndex].HSLtoRGB(this.slider_S.Value, this.slider_B.Value);
                m_colorR[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.R));
                m_colorG[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.G));
                m_colorB[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.B));
                // Settings hold the color as three ints in R, G, B order at positions 0, 1 and 2.
                m_settings[this.lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(ce.R);
                m_settings[this.lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(ce.G);
                m_settings[this.lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(ce.B);
                SetMultiStaticColor();
                // The integer RGB is converted back to HSL rather than reusing the slider values,
                // so the H/S/L boxes, hue text and sliders show what the rounded color maps to.
                SetHSLParamsFromRGB(Convert.ToInt32(ce.R), Convert.ToInt32(ce.G), Convert.ToInt32(ce.B));
                m_bUsingPicker = false;
                this.btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                // Exceptions from any step are logged with the handler's name and not rethrown, so
                // a failed pick leaves the steps already done in place.
                OutputDebugString("[StrixKB][Customize_Effect][OnMouseLeftButtonDown_Static] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same work as the press handler, but it runs on every mouse move while the left button is
        /// held, so dragging across the picker updates the color continuously. Moves without the
        /// button return at once, and this path does not call GradientSlider.
        /// </summary>
        private void OnPreviewMouseMove_Static(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }
                m_bUsingPicker = true;
                ColorElements ce = m_colorPicker[this.lvEffect.SelectedIndex].HSLtoRGB(this.slider_S.Value, this.slider_B.Value);
                m_colorR[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.R));
                m_colorG[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.G));
                m_colorB[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.B));
                m_settings[this.lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(ce.R);
                m_settings[this.lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(ce.G);
                m_settings[this.lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(ce.B);
                SetMultiStaticColor();
                SetHSLParamsFromRGB(Convert.ToInt32(ce.R), Convert.ToInt32(ce.G), Convert.ToInt32(ce.B));
                m_bUsingPicker = false;
                this.btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnPreviewMouseMove_Static] Exception: " + ex.Message.ToString());
            }
        }

        private void OnClick_Static(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Validates RGB typed into the Static boxes. Outside picker use, a negative component puts
        /// back all three last accepted values. Then the three-argument RGBtoHSL overload returns a
        /// value whose Y is compared with the height of the picker's TriangleGrid. If Y is within
        /// it, the color becomes the new last accepted color; otherwise it is reverted, unless the
        /// R box's guard flag is set, in which case the handler returns before touching settings or
        /// the save button.
        /// </summary>
        private void OnTextChanged_Static(object Sender, TextChangedEventArgs e)
        {
            try
            {
                GradientSlider();
                if (!m_bUsingPicker)
                {
                    // Example: typing -5 into R restores R, G and B to m_iLastColorR/G/B_Static,
                    // so the triangle check below then sees the last accepted color.
                    if (ucColorR_Static.getValue() < 0 || ucColorG_Static.getValue() < 0 || ucColorB_Static.getValue() < 0)
                    {
                        ucColorR_Static.setValue(this.m_iLastColorR_Static);
                        ucColorG_Static.setValue(this.m_iLastColorG_Static);
                        ucColorB_Static.setValue(this.m_iLastColorB_Static);
                    }
                    if (this.ucColorPicker_Static.RGBtoHSL(this.ucColorR_Static.getValue(), this.ucColorG_Static.getValue(), this.ucColorB_Static.getValue()).Y <= this.ucColorPicker_Static.TriangleGrid.Height)
                    {
                        this.m_iLastColorR_Static = this.ucColorR_Static.getValue();
                        this.m_iLastColorG_Static = this.ucColorG_Static.getValue();
                        this.m_iLastColorB_Static = this.ucColorB_Static.getValue();
                    }
                    else
                    {
                        // SetHSLParamsFromRGB and SetRGBParamsFromHSL raise this flag around their
                        // writes, so an out-of-range color written by them is left as written
                        // rather than reverted.
                        if (this.ucColorR_Static.bDoNotTriggerTextChange)
                        {
                            return;
                        }
                        else
                        {
                            this.ucColorR_Static.setValue(this.m_iLastColorR_Static);
                            this.ucColorG_Static.setValue(this.m_iLastColorG_Static);
                            this.ucColorB_Static.setValue(this.m_iLastColorB_Static);
                        }
                    }
                }
                // Settings take the last accepted color, not the boxes' current text, so a
                // rejected value never reaches m_settings. The slider handlers below set
                // m_bStaticColor.
                if (this.m_bStaticColor)
                {
                    m_settings[this.lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32((double)this.m_iLastColorR_Static);
                    m_settings[this.lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32((double)this.m_iLastColorG_Static);
                    m_settings[this.lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32((double)this.m_iLastColorB_Static);
                }
                // SetMultiStaticColor and the save button run for every edit that gets this far,
                // including changes made while the picker is in use.
                SetMultiStaticColor();
                this.btnSave.IsEnabled = true;

            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnTextChanged_Static] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// The preview press and release events bracket a drag on slider_S. The flag they set and
        /// clear lets slider_S_ValueChanged tell a user drag from a Value set in code, such as the
        /// one in SetHSLParamsFromRGB.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.m_sliderS_LMouseDown = false;
        }

        private void slider_S_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.m_sliderS_LMouseDown = true;
        }

        /// <summary>
        /// Every change, from the user or from code, clears the shared Lighting color-picker flag
        /// and sets m_bStaticColor. Only during a drag is the new saturation combined with the hue
        /// from the H box and the current brightness, and converted into RGB through
        /// SetRGBParamsFromHSL.
        /// </summary>
        private void slider_S_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            this.m_bStaticColor = true;

            if (this.m_sliderS_LMouseDown)
            {
                // The hue is read as text from the H box. If it does not hold a parseable number,
                // the change is not applied.
                double dHue;
                if (!double.TryParse(this.ucColorH_Static.tbColor.Text, out dHue))
                {
                    return;
                }
                this.SetRGBParamsFromHSL(dHue, this.slider_S.Value, this.slider_B.Value);
                // The hue text is rounded the same way as in the converters: 59.5 shows as 60 and
                // 60.5 also as 60.
                int iHue = Convert.ToInt32(dHue);
                this.TbStaticHue.Text = Convert.ToString(iHue);
                // Equal R, G and B mean a gray with no hue, so the picker is disabled and its
                // CircleRGB marker hidden; in standard HSL a saturation of zero gives such a color
                // whatever the hue.
                if (ucColorR_Static.getValue() == ucColorG_Static.getValue() && ucColorG_Static.getValue() == ucColorB_Static.getValue())
                {
                    this.ucColorPicker_Static.IsEnabled = false;
                    this.ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.ucColorPicker_Static.IsEnabled = true;
                    this.ucColorPicker_Static.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Same press and release bracketing as for slider_S, feeding slider_B_ValueChanged.
        /// </summary>
        private void slider_B_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.m_sliderB_LMouseDown = false;
        }

        private void slider_B_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.m_sliderB_LMouseDown = true;
        }

        /// <summary>
        /// Same as slider_S_ValueChanged, except that the brightness extremes are checked before
        /// the gray test.
        /// </summary>
        private void slider_B_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Lighting.getInstance().m_bColorPicker = false;
            this.m_bStaticColor = true;

            if (this.m_sliderB_LMouseDown)
            {
                double dHue;
                if (!double.TryParse(this.ucColorH_Static.tbColor.Text, out dHue))
                {
                    return;
                }
                this.SetRGBParamsFromHSL(dHue, this.slider_S.Value, this.slider_B.Value);
                int iHue = Convert.ToInt32(dHue);
                this.TbStaticHue.Text = Convert.ToString(iHue);
                // Pure white or pure black leaves nothing for saturation to change, so both the
                // saturation slider and the picker are disabled, while other grays only disable
                // the picker. Example: (255,255,255) disables slider_S; (128,128,128) keeps
                // slider_S enabled but hides CircleRGB.
                if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255) || (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0))
                {
                    this.slider_S.IsEnabled = false;
                    this.ucColorPicker_Static.IsEnabled = false;
                    this.ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    this.slider_S.IsEnabled = true;
                    if (ucColorR_Static.getValue() == ucColorG_Static.getValue() && ucColorG_Static.getValue() == ucColorB_Static.getValue())
                    {
                        this.ucColorPicker_Static.IsEnabled = false;
                        this.ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.ucColorPicker_Static.IsEnabled = true;
                        this.ucColorPicker_Static.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Each radio button is tested in turn, and every checked one writes byteBrightness for the
        /// selected effect, so with one button checked exactly its level is stored. The 0 button
        /// stores a literal 0 and the others store the Brightness_ constants. Save is enabled even
        /// if no button is checked.
        /// </summary>
        private void StaticBrightness_Checked(object sender, RoutedEventArgs e)
        {
            this.btnSave.IsEnabled = true;

            if (this.RBtnStaticBrightness_0.IsChecked == true)
            {
                m_settings[this.lvEffect.SelectedIndex].byteBrightness = 0;
            }
            if (this.RBtnStaticBrightness_25.IsChecked == true)
            {
                m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_25;
            }
            if (this.RBtnStaticBrightness_50.IsChecked == true)
            {
                m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_50;
            }
            if (this.RBtnStaticBrightness_75.IsChecked == true)
            {
                m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_75;
            }
            if (this.RBtnStaticBrightness_100.IsChecked == true)
            {
                m_settings[this.lvEffect.SelectedIndex].byteBrightness = Brightness_100;
            }
        }
        #endregion

        #region !-- Breathing --!
        /// <summary>
        /// Breathing counterpart of the Static press handler. It uses the Breathing saturation and
        /// brightness sliders, sets m_bBreathingColor, and does not call GradientSlider or
        /// SetMultiStaticColor. The color reaches the boxes, the selected effect's settings and,
        /// through SetHSLParamsFromRGB, the Breathing HSL controls.
        /// </summary>
        private void OnMouseLeftButtonDown_Breathing(object sender, MouseButtonEventArgs e)
        {
            try
            {
                m_bUsingPicker = true;
                m_bBreathingColor = true;
                ColorElements ce = m_colorPicker[this.lvEffect.SelectedIndex].HSLtoRGB(this.slider_Saturation_Breathing.Value, this.slider_Brighness_Breathing.Value);
                m_colorR[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.R));
                m_colorG[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.G));
                m_colorB[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.B));
                m_settings[this.lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(ce.R);
                m_settings[this.lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(ce.G);
                m_settings[this.lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(ce.B);
                // SetHSLParamsFromRGB picks its block from the selected item's text, so the
                // Breathing controls update only when that text contains the localized "Breathing"
                // name.
                SetHSLParamsFromRGB(Convert.ToInt32(ce.R), Convert.ToInt32(ce.G), Convert.ToInt32(ce.B));
                m_bUsingPicker = false;
                this.btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnMouseLeftButtonDown_Breathing] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Drag version of the Breathing press handler: it runs on each move with the left button
        /// held and exits at once otherwise.
        /// </summary>
        private void OnPreviewMouseMove_Breathing(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }
                m_bUsingPicker = true;
                m_bBreathingColor = true;
                ColorElements ce = m_colorPicker[this.lvEffect.SelectedIndex].HSLtoRGB(this.slider_Saturation_Breathing.Value, this.slider_Brighness_Breathing.Value);
                m_colorR[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.R));
                m_colorG[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.G));
                m_colorB[this.lvEffect.SelectedIndex].setValue(Convert.ToInt32(ce.B));
                m_settings[this.lvEffect.SelectedIndex].iColor[0] = Convert.ToInt32(ce.R);
                m_settings[this.lvEffect.SelectedIndex].iColor[1] = Convert.ToInt32(ce.G);
                m_settings[this.lvEffect.SelectedIndex].iColor[2] = Convert.ToInt32(ce.B);
                SetHSLParamsFromRGB(Convert.ToInt32(ce.R), Convert.ToInt32(ce.G), Convert.ToInt32(ce.B));
                m_bUsingPicker = false;
                this.btnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][OnPreviewMouseMove_Breathing] Exception: " + ex.Message.ToString());
            }
        }

        private void OnClick_Breathing(object sender, EventArgs e)
        {

        }
        #endregion
        #endregion
    }
}
