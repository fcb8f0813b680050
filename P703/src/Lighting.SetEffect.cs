/*
 * Sends the lighting effect chosen in this control to the device through the Protocol singleton.
 * It also keeps each effect panel's RGB boxes, HSL boxes, hue text, sliders and color picker in
 * step with one another. SetEffect reads the area check boxes, the effect list index and that
 * panel's brightness, direction and color controls, sends them with SetEffct, then saves the
 * profile and reloads m_effectInfo. SetHSLParamsFromRGB and SetRGBParamsFromHSL convert between
 * the two color models for whichever panel LvEffect.SelectedIndex names. The picker, text and
 * slider handlers enable BtnSave and route through those converters. They use
 * bDoNotTriggerTextChange, the m_bUsing…ColorPicker flags and the slider mouse-down flags so that
 * values set from code are not re-validated or converted back.
 */
namespace P703
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Interop;

    public partial class Lighting : UserControl
    {
        #region Private Methods
        #region Private Methods(Others)

        /// <summary>
        /// Gathers the settings of the selected effect, sends them with Protocol.SetEffct, then
        /// saves the profile and reloads m_effectInfo. Brightness, direction and color are read
        /// only from the controls of the panel that matches LvEffect.SelectedIndex. Any exception
        /// is written with OutputDebugString and swallowed, so a failure before SaveProfile leaves
        /// m_effectInfo as it was.
        /// </summary>
        private void SetEffect()
        {
            try
            {
                // All three codes start at 0, and each stays 0 when none of its controls is
                // checked. For the area, Sync wins over the single areas, and only the first
                // checked box in the chain counts. Sync plus Wheel checked gives 3, and Logo plus
                // Base gives 0. Nothing checked also gives 0, the same code as the logo area.
                int nLightArea = 0;
                int nBrightness = 0;
                // Only the Wave and Comet cases set a direction; every other effect sends 0.
                int nDirection = 0;
               
                if (CkSync.IsChecked == true)
                {
                    nLightArea = 3;
                }
                else if (CkLogoArea.IsChecked == true)
                {
                    nLightArea = 0;
                }
                else if (CkWheelArea.IsChecked == true)
                {
                    nLightArea = 1;
                }
                else if (CkBaseArea.IsChecked == true)
                {
                    nLightArea = 2;
                }

                // When the stored m_effectInfo has logo effect index 3 or 5, a static effect (code
                // 0) is sent first, ahead of the selected effect below. It uses area 3, brightness
                // 0, direction 0 and the Static panel's colors.
                if ((m_effectInfo.iLogoEffectIndex == 3) || (m_effectInfo.iLogoEffectIndex == 5))
                {
                    Protocol.getInstance().SetEffct(0, 3, 0, 0, ucColorR_Static.getValue(), ucColorG_Static.getValue(), ucColorB_Static.getValue(), false);
                }
                // The list position maps to the protocol effect code unchanged, except for two
                // swapped entries: index 3 sends code 4 and index 4 sends code 3. An index with no
                // case, such as -1 when nothing is selected, sends nothing but still reaches
                // SaveProfile.
                switch (LvEffect.SelectedIndex)
                {
                    case 0:

                        // Each brightness group maps its 0, 25, 50, 75 and 100 buttons to levels 0
                        // to 4. The first checked button in the chain decides, and none checked
                        // leaves level 0.
                        if (RBtnStaticBrightness_0.IsChecked == true)
                            nBrightness = 0;
                        else if (RBtnStaticBrightness_25.IsChecked == true)
                            nBrightness = 1;
                        else if (RBtnStaticBrightness_50.IsChecked == true)
                            nBrightness = 2;
                        else if (RBtnStaticBrightness_75.IsChecked == true)
                            nBrightness = 3;
                        else if (RBtnStaticBrightness_100.IsChecked == true)
                            nBrightness = 4;

                        Protocol.getInstance().SetEffct(0, nLightArea, nBrightness, nDirection, ucColorR_Static.getValue(), ucColorG_Static.getValue(), ucColorB_Static.getValue(), false);
                        break;
                    case 1:

                        if (RBtnBreathingBrightness_0.IsChecked == true)
                            nBrightness = 0;
                        else if (RBtnBreathingBrightness_25.IsChecked == true)
                            nBrightness = 1;
                        else if (RBtnBreathingBrightness_50.IsChecked == true)
                            nBrightness = 2;
                        else if (RBtnBreathingBrightness_75.IsChecked == true)
                            nBrightness = 3;
                        else if (RBtnBreathingBrightness_100.IsChecked == true)
                            nBrightness = 4;

                        Protocol.getInstance().SetEffct(1, nLightArea, nBrightness, nDirection, ucColorR_Breathing.getValue(), ucColorG_Breathing.getValue(), ucColorB_Breathing.getValue(), false);
                        break;
                    case 2:

                        if (RBtnColorCycleBrightness_0.IsChecked == true)
                            nBrightness = 0;
                        else if (RBtnColorCycleBrightness_25.IsChecked == true)
                            nBrightness = 1;
                        else if (RBtnColorCycleBrightness_50.IsChecked == true)
                            nBrightness = 2;
                        else if (RBtnColorCycleBrightness_75.IsChecked == true)
                            nBrightness = 3;
                        else if (RBtnColorCycleBrightness_100.IsChecked == true)
                            nBrightness = 4;

                        // Color Cycle ignores every color control and takes a fixed color from the
                        // profile selected in MainPage. Profile 0 sends 255,0,0, profile 1 sends
                        // 255,0,255 and profile 2 sends 0,0,255. Any other profile index sends no
                        // effect at all.
                        if (MainPage.getInstance().LvProfile.SelectedIndex == 0)
                        {
                            //Red
                            Protocol.getInstance().SetEffct(2, nLightArea, nBrightness, nDirection, 255, 0, 0, false);
                        }
                        else if (MainPage.getInstance().LvProfile.SelectedIndex == 1)
                        {
                            //Magenta
                            Protocol.getInstance().SetEffct(2, nLightArea, nBrightness, nDirection, 255, 0, 255, false);

                        }
                        else if (MainPage.getInstance().LvProfile.SelectedIndex == 2)
                        {
                           //Blue
                            Protocol.getInstance().SetEffct(2, nLightArea, nBrightness, nDirection, 0, 0, 255, false);
                        }
                        break;
                    case 3:
                        if (RBtnReactiveBrightness_0.IsChecked == true)
                            nBrightness = 0;
                        else if (RBtnReactiveBrightness_25.IsChecked == true)
                            nBrightness = 1;
                        else if (RBtnReactiveBrightness_50.IsChecked == true)
                            nBrightness = 2;
                        else if (RBtnReactiveBrightness_75.IsChecked == true)
                            nBrightness = 3;
                        else if (RBtnReactiveBrightness_100.IsChecked == true)
                            nBrightness = 4;

                        // List entry 3 (Reactive) goes out as protocol code 4, with the Reactive
                        // panel's colors.
                        Protocol.getInstance().SetEffct(4, nLightArea, nBrightness, nDirection, ucColorR_Reactive.getValue(), ucColorG_Reactive.getValue(), ucColorB_Reactive.getValue(), false);
                        break;
                    case 4:

                        if (RBtnWaveBrightness_0.IsChecked == true)
                            nBrightness = 0;
                        else if (RBtnWaveBrightness_25.IsChecked == true)
                            nBrightness = 1;
                        else if (RBtnWaveBrightness_50.IsChecked == true)
                            nBrightness = 2;
                        else if (RBtnWaveBrightness_75.IsChecked == true)
                            nBrightness = 3;
                        else if (RBtnWaveBrightness_100.IsChecked == true)
                            nBrightness = 4;

                        // Clockwise sends 0 and counterclockwise sends 1; with neither checked,
                        // the initial 0 stays.
                        if (RBtnWaveClockwise.IsChecked == true)
                            nDirection = 0;
                        else if (RBtnWaveCounterclockwise.IsChecked == true)
                            nDirection = 1;

                        // Wave uses protocol code 3 and the same profile-to-color rule as Color
                        // Cycle, so profiles other than 0, 1 and 2 send nothing.
                        if (MainPage.getInstance().LvProfile.SelectedIndex == 0)
                        {
                            //Red
                            Protocol.getInstance().SetEffct(3, nLightArea, nBrightness, nDirection, 255, 0, 0, false);
                        }
                        else if (MainPage.getInstance().LvProfile.SelectedIndex == 1)
                        {
                            //Magenta
                            Protocol.getInstance().SetEffct(3, nLightArea, nBrightness, nDirection, 255, 0, 255, false);

                        }
                        else if (MainPage.getInstance().LvProfile.SelectedIndex == 2)
                        {
                            //Blue
                            Protocol.getInstance().SetEffct(3, nLightArea, nBrightness, nDirection, 0, 0, 255, false);
                        }
                        break;
                    case 5:

                        if (RBtnCometBrightness_0.IsChecked == true)
                            nBrightness = 0;
                        else if (RBtnCometBrightness_25.IsChecked == true)
                            nBrightness = 1;
                        else if (RBtnCometBrightness_50.IsChecked == true)
                            nBrightness = 2;
                        else if (RBtnCometBrightness_75.IsChecked == true)
                            nBrightness = 3;
                        else if (RBtnCometBrightness_100.IsChecked == true)
                            nBrightness = 4;

                        if (RBtnCometClockwise.IsChecked == true)
                            nDirection = 0;
                        else if (RBtnCometCounterclockwise.IsChecked == true)
                            nDirection = 1;

                        // Both branches pass the Comet panel's colors; only the last argument
                        // differs, and it is true when the Random button is checked.
                        if (RBtnCometRandom.IsChecked == true)
                        {
                            Protocol.getInstance().SetEffct(5, nLightArea, nBrightness, nDirection, ucColorR_Comet.getValue(), ucColorG_Comet.getValue(), ucColorB_Comet.getValue(), true);
                        }
                        else
                        {
                            Protocol.getInstance().SetEffct(5, nLightArea, nBrightness, nDirection, ucColorR_Comet.getValue(), ucColorG_Comet.getValue(), ucColorB_Comet.getValue(), false);
                        }
                        break;
                    //Battery_Mode
                    case 6:
                        if (RBtnBattery_ModeBrightness_0.IsChecked == true)
                            nBrightness = 0;
                        else if (RBtnBattery_ModeBrightness_25.IsChecked == true)
                            nBrightness = 1;
                        else if (RBtnBattery_ModeBrightness_50.IsChecked == true)
                            nBrightness = 2;
                        else if (RBtnBattery_ModeBrightness_75.IsChecked == true)
                            nBrightness = 3;
                        else if (RBtnBattery_ModeBrightness_100.IsChecked == true)
                            nBrightness = 4;

                        // Battery mode uses code 6 and has no direction control, so direction 0 is
                        // sent.
                        Protocol.getInstance().SetEffct(6, nLightArea, nBrightness, nDirection, ucColorR_Battery_Mode.getValue(), ucColorG_Battery_Mode.getValue(), ucColorB_Battery_Mode.getValue(), false);
                        break;
                }

                // Runs whatever the switch did, including when nothing was sent. The m_effectInfo
                // reloaded here is what the logo index check reads on the next call.
                Protocol.getInstance().SaveProfile();
                m_effectInfo = Protocol.getInstance().GetEffectInfo();
            }
            catch (Exception e)
            {
                Lighting.OutputDebugString("[GladiusII][Lighting][SetEffect] Exception: " + e.Message.ToString());
            }
        }

        /// <summary>
        /// Converts an RGB color to H, S and L with the active panel's picker. The result goes to
        /// that panel's H, S and L boxes, its saturation and brightness sliders, its hue text and
        /// its color wheel slider. Only list indices 0, 1, 3, 5 and 6 have a case. Color Cycle (2),
        /// Wave (4) and -1 leave everything unchanged. The picker handlers call it after they have
        /// written R, G and B themselves.
        /// </summary>
        private void SetHSLParamsFromRGB(int nR, int nG, int nB)
        {
            try
            {
                double dH = 0, dS = 0, dL = 0;
                switch (LvEffect.SelectedIndex)
                {
                    case 0:
                        // While this flag is true, StaticColorNumUpDown_TextChanged does not put
                        // an out-of-triangle color back to the last accepted one, so values
                        // written while it is set are not reverted. It is cleared once every
                        // control has its value.
                        ucColorR_Static.bDoNotTriggerTextChange = true;
                        ucColorPicker_Static.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                        ucColorH_Static.setValue(dH);
                        ucColorS_Static.setValue(dS);
                        ucColorL_Static.setValue(dL);

                        // slider_S_ValueChanged and slider_B_ValueChanged act only while their
                        // mouse-down flag is set, so setting these values from code, with no
                        // slider held, does not run a conversion back to RGB in those handlers.
                        slider_S.Value = dS;
                        slider_B.Value = dL;
							
                    		// Convert.ToInt32 rounds half to even, so a hue of 120.5 shows as 120
                    		// and 121.5 shows as 122. The wheel slider is set to that same whole
                    		// number, not to the exact hue kept in the H box.
                    		int nActiveProfile = Convert.ToInt32( dH );
                    		TbStaticHue.Text = Convert.ToString( nActiveProfile );
                    		ucColorPicker_Static.ColorWheelSlider.Value = (double)nActiveProfile;
                    		ucColorR_Static.bDoNotTriggerTextChange = false;
                        break;
                    case 1:
                        // The Breathing, Reactive, Comet and Battery Mode cases repeat the Static
                        // steps on their own panel's controls, each guarding its own R box flag.
                        ucColorR_Breathing.bDoNotTriggerTextChange = true;
                        ucColorPicker_Breathing.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                        ucColorH_Breathing.setValue(dH);
                        ucColorS_Breathing.setValue(dS);
                        ucColorL_Breathing.setValue(dL);

                        slider_Saturation_Breathing.Value = dS;
                        slider_Brighness_Breathing.Value = dL;
														
                     		int nBreathingProfile = Convert.ToInt32( dH );
                    		TbBreathingHue.Text = Convert.ToString( nBreathingProfile );
                    		ucColorPicker_Breathing.ColorWheelSlider.Value = (double)nBreathingProfile;
                    		ucColorR_Breathing.bDoNotTriggerTextChange = false;
                        
                        break;
                    // Reactive is matched by its list index 3 here, as in SetEffect's switch, not
                    // by its protocol code 4.
                    case 3:
                        ucColorR_Reactive.bDoNotTriggerTextChange = true;
                        ucColorPicker_Reactive.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                        ucColorH_Reactive.setValue(dH);
                        ucColorS_Reactive.setValue(dS);
                        ucColorL_Reactive.setValue(dL);

                        slider_Saturation_Reactive.Value = dS;
                        slider_Brighness_Reactive.Value = dL;
															
                    		int nReactiveProfile = Convert.ToInt32( dH );
                    		TbReactiveHue.Text = Convert.ToString( nReactiveProfile );
                    		ucColorPicker_Reactive.ColorWheelSlider.Value = (double)nReactiveProfile;
                    		ucColorR_Reactive.bDoNotTriggerTextChange = false;
                        
                        break;
                    case 5:
                        ucColorR_Comet.bDoNotTriggerTextChange = true;
                        ucColorPicker_Comet.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                        ucColorH_Comet.setValue(dH);
                        ucColorS_Comet.setValue(dS);
                        ucColorL_Comet.setValue(dL);

                        slider_Saturation_Comet.Value = dS;
                        slider_Brighness_Comet.Value = dL;
                            
                        int nComet = Convert.ToInt32( dH );
                        TbCometHue.Text = Convert.ToString( nComet );
                        ucColorPicker_Comet.ColorWheelSlider.Value = (double)nComet;
                        ucColorR_Comet.bDoNotTriggerTextChange = false;
                        
                        break;
                    case 6:
                        ucColorR_Battery_Mode.bDoNotTriggerTextChange = true;
                        ucColorPicker_Battery_Mode.RGBtoHSL(nR, nG, nB, ref dH, ref dS, ref dL);
                        ucColorH_Battery_Mode.setValue(dH);
                        ucColorS_Battery_Mode.setValue(dS);
                        ucColorL_Battery_Mode.setValue(dL);

                        slider_Saturation_Battery_Mode.Value = dS;
                        slider_Brighness_Battery_Mode.Value = dL;

                        int nDefaultProfile = Convert.ToInt32(dH);
                        TbBattery_ModeHue.Text = Convert.ToString(nDefaultProfile);
                        ucColorPicker_Battery_Mode.ColorWheelSlider.Value = (double)nDefaultProfile;
                        ucColorR_Battery_Mode.bDoNotTriggerTextChange = false;

                        break;
                }
            }
            catch (Exception e)
            {
                Lighting.OutputDebugString("[Strix][SetHSLParamsFromRGB] Exception: " + e.Message.ToString());
            }
        }
        /// <summary>
        /// Does the reverse of SetHSLParamsFromRGB: converts H, S and L to RGB with the active
        /// panel's picker. It writes R, G and B, the H, S and L boxes and the rounded hue text. It
        /// leaves the sliders and the wheel slider untouched; the shown callers are the slider
        /// handlers, which pass the slider values in as S and L. Indices 2 and 4 do nothing.
        /// </summary>
        private void SetRGBParamsFromHSL(double dH, double dS, double dL)
        {
            try
            {
                // Holds the hue rounded half to even, so 59.5 becomes 60 and 60.5 also becomes 60.
                int iBox;
                switch (LvEffect.SelectedIndex)
                {
                    case 0:
                        ColorElements NewEffectStatic = ucColorPicker_Static.HSLtoRGB(dH, dS, dL);
                        // The conversion runs before the flag is raised. The flag then covers the
                        // RGB and HSL writes, so the TextChanged validation keeps the converted
                        // color even when it maps outside the picker triangle.
                        ucColorR_Static.bDoNotTriggerTextChange = true;
                        ucColorR_Static.setValue(Convert.ToInt32(NewEffectStatic.R));
                        ucColorG_Static.setValue(Convert.ToInt32(NewEffectStatic.G));
                        ucColorB_Static.setValue(Convert.ToInt32(NewEffectStatic.B));
                        ucColorH_Static.setValue(dH);
                        ucColorS_Static.setValue(dS);
                        ucColorL_Static.setValue(dL);
                        
                        iBox = Convert.ToInt32(dH);
                        TbStaticHue.Text = Convert.ToString(iBox);
							
                        ucColorR_Static.bDoNotTriggerTextChange = false;
                        break;
                    case 1:
                        ColorElements NewEffectBreathing = ucColorPicker_Breathing.HSLtoRGB(dH, dS, dL);
                        ucColorR_Breathing.bDoNotTriggerTextChange = true;
                        ucColorR_Breathing.setValue(Convert.ToInt32(NewEffectBreathing.R));
                        ucColorG_Breathing.setValue(Convert.ToInt32(NewEffectBreathing.G));
                        ucColorB_Breathing.setValue(Convert.ToInt32(NewEffectBreathing.B));
                        ucColorH_Breathing.setValue(dH);
                        ucColorS_Breathing.setValue(dS);
                        ucColorL_Breathing.setValue(dL);
                        
                        iBox = Convert.ToInt32(dH);
                        TbBreathingHue.Text = Convert.ToString(iBox);
							
                        ucColorR_Breathing.bDoNotTriggerTextChange = false;
                        break;
                    case 3:
                        ColorElements NewEffectReactive = ucColorPicker_Reactive.HSLtoRGB(dH, dS, dL);
                        ucColorR_Reactive.bDoNotTriggerTextChange = true;
                        ucColorR_Reactive.setValue(Convert.ToInt32(NewEffectReactive.R));
                        ucColorG_Reactive.setValue(Convert.ToInt32(NewEffectReactive.G));
                        ucColorB_Reactive.setValue(Convert.ToInt32(NewEffectReactive.B));
                        ucColorH_Reactive.setValue(dH);
                        ucColorS_Reactive.setValue(dS);
                        ucColorL_Reactive.setValue(dL);

                        iBox = Convert.ToInt32( dH );
                        TbReactiveHue.Text = Convert.ToString( iBox );

                        ucColorR_Reactive.bDoNotTriggerTextChange = false;
                        break;
                    case 5:
                        ColorElements NewEffectComet = ucColorPicker_Comet.HSLtoRGB(dH, dS, dL);
                        ucColorR_Comet.bDoNotTriggerTextChange = true;
                        ucColorR_Comet.setValue(Convert.ToInt32(NewEffectComet.R));
                        ucColorG_Comet.setValue(Convert.ToInt32(NewEffectComet.G));
                        ucColorB_Comet.setValue(Convert.ToInt32(NewEffectComet.B));
                        ucColorH_Comet.setValue(dH);
                        ucColorS_Comet.setValue(dS);
                        ucColorL_Comet.setValue(dL);

                        iBox = Convert.ToInt32(dH);
                        TbCometHue.Text = Convert.ToString(iBox);
							
                        ucColorR_Comet.bDoNotTriggerTextChange = false;
                        break;
                    case 6:
                        ColorElements NewEffectDefault = ucColorPicker_Battery_Mode.HSLtoRGB(dH, dS, dL);
                        ucColorR_Battery_Mode.bDoNotTriggerTextChange = true;
                        ucColorR_Battery_Mode.setValue(Convert.ToInt32(NewEffectDefault.R));
                        ucColorG_Battery_Mode.setValue(Convert.ToInt32(NewEffectDefault.G));
                        ucColorB_Battery_Mode.setValue(Convert.ToInt32(NewEffectDefault.B));
                        ucColorH_Battery_Mode.setValue(dH);
                        ucColorS_Battery_Mode.setValue(dS);
                        ucColorL_Battery_Mode.setValue(dL);

                        iBox = Convert.ToInt32(dH);
                        TbBattery_ModeHue.Text = Convert.ToString(iBox);

                        ucColorR_Battery_Mode.bDoNotTriggerTextChange = false;
                        break;
                }
            }
            catch (Exception e)
            {
                Lighting.OutputDebugString("[Strix][SetRGBParamsFromHSL] Exception: " + e.Message.ToString());
            }
        }
        #endregion
        #region StaticEffect(Fixed)
        #region StaticEffect(Fixed)(Others)

        /// <summary>
        /// Sends nothing to the device; changing a Static brightness button only enables Save.
        /// </summary>
        private void StaticBrightness_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                Lighting.OutputDebugString("[GladiusII][Lighting][StaticBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }

        #endregion
        #region StaticEffect(Fixed)(Color)

        /// <summary>
        /// Validates manual edits in the Static R, G and B boxes. It enables Save and calls
        /// GradientSlider first, then stops if m_bUsingStaticColorPicker shows that the picker
        /// handlers are writing the values. Otherwise a color is kept only if its picker position
        /// lies inside the triangle. A rejected color is reverted to the last accepted
        /// m_iLastStaticColor values.
        /// </summary>
        private void StaticColorNumUpDown_TextChanged(object Sender, TextChangedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                GradientSlider();
                if (m_bUsingStaticColorPicker)
                {
                    return;
                }

                // A negative component restores all three last accepted values before the triangle
                // test, which then runs on the restored color.
                if (ucColorR_Static.getValue() < 0 || ucColorG_Static.getValue() < 0 || ucColorB_Static.getValue() < 0)
                {
                    ucColorR_Static.setValue(m_iLastStaticColorR);
                    ucColorG_Static.setValue(m_iLastStaticColorG);
                    ucColorB_Static.setValue(m_iLastStaticColorB);
                }

                // This RGBtoHSL overload returns a position on the picker rather than H, S and L.
                Point p = ucColorPicker_Static.RGBtoHSL(ucColorR_Static.getValue(), ucColorG_Static.getValue(), ucColorB_Static.getValue());

                // The X bounds depend on Y. At Y = 0 both bounds round to 47, so X must be exactly
                // 47. At Y = 81.4 the bounds are 0 and 94. Y itself must lie between 0 and the
                // triangle grid height.
                if (p.X >= Math.Round((81.4 - p.Y) / 1.732, 0) && p.X <= Math.Round((p.Y + 81.404) / 1.732, 0) && p.Y >= 0 && p.Y <= ucColorPicker_Static.TriangleGrid.Height)
                {
                    // Only colors that pass become the fallback for later rejected edits.
                    m_iLastStaticColorR = ucColorR_Static.getValue();
                    m_iLastStaticColorG = ucColorG_Static.getValue();
                    m_iLastStaticColorB = ucColorB_Static.getValue();
                }
                else
                {
                    // An out-of-triangle color written during a programmatic update is left in
                    // place but is not remembered as last accepted.
                    if (ucColorR_Static.bDoNotTriggerTextChange)
                    {
                        return;
                    }
                    ucColorR_Static.setValue(m_iLastStaticColorR);
                    ucColorG_Static.setValue(m_iLastStaticColorG);
                    ucColorB_Static.setValue(m_iLastStaticColorB);
                }
            }
            catch (Exception ex)
            {
                Lighting.OutputDebugString("[GladiusII][Lighting][StaticColorNumUpDown_TextChanged] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// On a click, the two-argument HSLtoRGB takes only the S and B slider values. The
        /// resulting color is written to R, G and B and then spread to the HSL controls through
        /// SetHSLParamsFromRGB. m_bUsingStaticColorPicker stays true across both steps, so the
        /// TextChanged validation returns early instead of testing or reverting these values.
        /// </summary>
        private void StaticColorPicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                m_bUsingStaticColorPicker = true;
                ColorElements color = ucColorPicker_Static.HSLtoRGB(slider_S.Value, slider_B.Value);
                ucColorR_Static.setValue(Convert.ToInt32(color.R));
                ucColorG_Static.setValue(Convert.ToInt32(color.G));
                ucColorB_Static.setValue(Convert.ToInt32(color.B));

                SetHSLParamsFromRGB(Convert.ToInt32(color.R), Convert.ToInt32(color.G), Convert.ToInt32(color.B));
                m_bUsingStaticColorPicker = false;
            }
            catch (Exception ex)
            {
                Lighting.OutputDebugString("[GladiusII][Lighting][StaticColorPicker_MouseLeftButtonDown] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Works like a click, but only while the left button is held. Save is enabled on every
        /// mouse move over the picker before the button check, so merely hovering enables it.
        /// </summary>
        private void StaticColorPicker_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }

                m_bUsingStaticColorPicker = true;
               
                ColorElements color = ucColorPicker_Static.HSLtoRGB(slider_S.Value, slider_B.Value);
                ucColorR_Static.setValue(Convert.ToInt32(color.R));
                ucColorG_Static.setValue(Convert.ToInt32(color.G));
                ucColorB_Static.setValue(Convert.ToInt32(color.B));

                SetHSLParamsFromRGB(Convert.ToInt32(color.R), Convert.ToInt32(color.G), Convert.ToInt32(color.B));
                m_bUsingStaticColorPicker = false;
            }
            catch (Exception ex)
            {
                Lighting.OutputDebugString("[GladiusII][Lighting][StaticColorPicker_PreviewMouseMove] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// The mouse-down flag for slider S limits slider_S_ValueChanged to changes made while the
        /// left button is held on that slider.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = false;
        }

        private void slider_S_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown = true;
        }

        /// <summary>
        /// m_bColorPicker is cleared on every change, whether the button is held or not. During a
        /// drag the hue is read from the H box, and non-numeric text abandons the update. The new
        /// RGB comes from that hue and both slider values. A grey result such as 128,128,128
        /// disables the picker and hides its circle, since hue has no visible effect on grey; any
        /// other result re-enables it.
        /// </summary>
        private void slider_S_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;
            if (m_sliderS_LMouseDown)
            {

                double dH;
                if (!double.TryParse(ucColorH_Static.TbColor.Text, out dH))
                {
                    return;
                }
                SetRGBParamsFromHSL(dH, slider_S.Value, slider_B.Value);
                int nH = Convert.ToInt32(dH);
                TbStaticHue.Text = Convert.ToString(nH); 

                if ((ucColorR_Static.getValue() == ucColorG_Static.getValue()) && (ucColorG_Static.getValue() == ucColorB_Static.getValue()))
                {
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    ucColorPicker_Static.IsEnabled = true;
                    ucColorPicker_Static.CircleRGB.Visibility = Visibility.Visible;
                }
            }
        }

        private void slider_B_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown = false;
        }

        private void slider_B_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_sliderB_LMouseDown = true;
        }

        /// <summary>
        /// Works like slider_S_ValueChanged, plus a check for the extremes. Pure white
        /// (255,255,255) or pure black (0,0,0) also disables the saturation slider along with the
        /// picker. Any other result re-enables slider S, and then the grey rule applies:
        /// 128,128,128 keeps the picker disabled, while 200,100,50 enables it and shows its circle.
        /// </summary>
        private void slider_B_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            m_bColorPicker = false;

            if (m_sliderB_LMouseDown)
            {
                double dH;
                if (!double.TryParse(ucColorH_Static.TbColor.Text, out dH))
                {
                    return;
                }
                SetRGBParamsFromHSL(dH, slider_S.Value, slider_B.Value);
                int nH = Convert.ToInt32(dH);
                TbStaticHue.Text = Convert.ToString(nH);

                if ((ucColorR_Static.getValue() == 255 && ucColorG_Static.getValue() == 255 && ucColorB_Static.getValue() == 255) ||
                    (ucColorR_Static.getValue() == 0 && ucColorG_Static.getValue() == 0 && ucColorB_Static.getValue() == 0))
                {
                    slider_S.IsEnabled = false;
                    ucColorPicker_Static.IsEnabled = false;
                    ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                }
                else
                {
                    slider_S.IsEnabled = true;
                    if ((ucColorR_Static.getValue() == ucColorG_Static.getValue()) && (ucColorG_Static.getValue() == ucColorB_Static.getValue()))
                    {
                        ucColorPicker_Static.IsEnabled = false;
                        ucColorPicker_Static.CircleRGB.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        ucColorPicker_Static.IsEnabled = true;
                        ucColorPicker_Static.CircleRGB.Visibility = Visibility.Visible;
                    }
                }
            }
        }
        #endregion
        #endregion

        #region Breathing
        #region Breathing(Others)

        /// <summary>
        /// Breathing counterpart of StaticBrightness_Checked; it only enables Save.
        /// </summary>
        private void BreathingBrightness_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
            }
            catch (Exception ex)
            {
                Lighting.OutputDebugString("[GladiusII][Lighting][BreathingBrightness_Checked] Exception: " + ex.Message.ToString());
            }
        }
        #endregion

        #region Breathing(Effect1)(Color)
        /// <summary>
        /// Breathing counterpart of the Static validation. It uses the Breathing picker's triangle,
        /// m_bUsingBreathingColorPicker and the m_iLastBreathingColor fallback values. The same
        /// bounds apply, so Y = 0 allows only X = 47.
        /// </summary>
        private void BreathingColorNumUpDown_TextChanged(object Sender, TextChangedEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                GradientSlider();
                if (m_bUsingBreathingColorPicker)
                {
                    return;
                }

                if (ucColorR_Breathing.getValue() < 0 || ucColorG_Breathing.getValue() < 0 || ucColorB_Breathing.getValue() < 0)
                {
                    ucColorR_Breathing.setValue(m_iLastBreathingColorR);
                    ucColorG_Breathing.setValue(m_iLastBreathingColorG);
                    ucColorB_Breathing.setValue(m_iLastBreathingColorB);
                }

                Point p = ucColorPicker_Breathing.RGBtoHSL(ucColorR_Breathing.getValue(), ucColorG_Breathing.getValue(), ucColorB_Breathing.getValue());

                if (p.X >= Math.Round((81.4 - p.Y) / 1.732, 0) && p.X <= Math.Round((p.Y + 81.404) / 1.732, 0) && p.Y >= 0 && p.Y <= ucColorPicker_Breathing.TriangleGrid.Height)
                {
                    m_iLastBreathingColorR = ucColorR_Breathing.getValue();
                    m_iLastBreathingColorG = ucColorG_Breathing.getValue();
                    m_iLastBreathingColorB = ucColorB_Breathing.getValue();
                }
                else
                {
                    if (ucColorR_Breathing.bDoNotTriggerTextChange)
                    {
                        return;
                    }
                    ucColorR_Breathing.setValue(m_iLastBreathingColorR);
                    ucColorG_Breathing.setValue(m_iLastBreathingColorG);
                    ucColorB_Breathing.setValue(m_iLastBreathingColorB);
                }
            }
            catch (Exception ex)
            {
                Lighting.OutputDebugString("[GladiusII][Lighting][BreathingColorNumUpDown_TextChanged] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same as the Static click handler, but reads slider_Saturation_Breathing and
        /// slider_Brighness_Breathing. SetHSLParamsFromRGB reaches its Breathing case only when
        /// LvEffect.SelectedIndex is 1.
        /// </summary>
        private void BreathingColorPicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                m_bUsingBreathingColorPicker = true;
                ColorElements color = ucColorPicker_Breathing.HSLtoRGB(slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                ucColorR_Breathing.setValue(Convert.ToInt32(color.R));
                ucColorG_Breathing.setValue(Convert.ToInt32(color.G));
                ucColorB_Breathing.setValue(Convert.ToInt32(color.B));

                SetHSLParamsFromRGB(Convert.ToInt32(color.R), Convert.ToInt32(color.G), Convert.ToInt32(color.B));
                m_bUsingBreathingColorPicker = false;
            }
            catch (Exception ex)
            {
                Lighting.OutputDebugString("[GladiusII][Lighting][BreathingColorPicker_MouseLeftButtonDown] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Same as the Static move handler; Save is enabled even when the button is up.
        /// </summary>
        private void BreathingColorPicker_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                BtnSave.IsEnabled = true;
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }

                m_bUsingBreathingColorPicker = true;
                ColorElements color = ucColorPicker_Breathing.HSLtoRGB(slider_Saturation_Breathing.Value, slider_Brighness_Breathing.Value);
                ucColorR_Breathing.setValue(Convert.ToInt32(color.R));
                ucColorG_Breathing.setValue(Convert.ToInt32(color.G));
                ucColorB_Breathing.setValue(Convert.ToInt32(color.B));

                SetHSLParamsFromRGB(Convert.ToInt32(color.R), Convert.ToInt32(color.G), Convert.ToInt32(color.B));
                m_bUsingBreathingColorPicker = false;
            }
            catch (Exception ex)
            {
                Lighting.OutputDebugString("[GladiusII][Lighting][BreathingColorPicker_PreviewMouseMove] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Clears the Breathing saturation slider's mouse-down flag when the left button is
        /// released over it.
        /// </summary>
        private void slider_S_PreviewMouseLeftButtonUp_Breathing(object sender, MouseButtonEventArgs e)
        {
            m_sliderS_LMouseDown_Breathing = false;
        }
        #endregion
        #endregion
        #endregion
    }
}
