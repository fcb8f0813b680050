/*
 * Handles three jobs for the lighting page. It loads the saved profile without blocking the
 * current handler, it lets the user drag colour-bar handles on the wave and ripple canvases with
 * their positions clamped, and it keeps a colour's RGB and HSL controls in step for whichever
 * effect cbEffect has selected. Dragging shares state across handlers: canvas_MouseDown stores
 * targetPoint, and canvas_MouseMove reads it together with m_bMoveFlag, iLeftBorder and
 * iRightBorder. It writes dColorLenght and dSelectElement before calling the line-brush routine.
 * The two conversion methods pick their controls by the same effect index, and both ignore index
 * 2.
 */
namespace StrixKB
{
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Queues a thread-pool item whose only job is to post back to the dispatcher, so the
        /// profile work runs later on the UI thread instead of inside the caller. The order
        /// matters: the profile is loaded first, then the custom effect is started, and only then
        /// is the loading animation hidden. The animation therefore stays visible until both calls
        /// return.
        /// </summary>
        private void TaskEvent()
        {
            // Load profile

            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                // BeginInvoke does not wait, so the pool thread finishes at once. Everything
                // inside runs on the UI thread, which the control access needs.
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    Customize_Effect.getInstance().LoadProfile();
                    MainPage.getInstance().StartCustomEffect();
                    loadingAnimation.Visibility = Visibility.Hidden; // close latest
                }));
            });
        }
        #region Wave Event
        /// <summary>
        /// Records where the press landed relative to the element that raised the event (e.Source),
        /// not relative to the canvas. canvas_MouseMove subtracts this offset from the
        /// canvas-relative pointer, so a handle keeps the same grip point while dragged. If Source
        /// is not an IInputElement, the previous targetPoint is kept.
        /// </summary>
        private void canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var el = e.Source as IInputElement;
            if (el != null)
            {
                targetPoint = e.GetPosition(el);
            }
        }

        /// <summary>
        /// Moves whichever element holds mouse capture, but only while the left button is down.
        /// Capture is not taken here, so nothing moves unless something else captured the handle.
        /// The proposed left edge is the pointer X minus the grab offset, and it is then clamped.
        /// The wave and ripple canvases follow the same rules against their own bar arrays.
        /// </summary>
        private void canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if ((Canvas)sender == PatternWaveCanvas)
            {
                // Mouse.Captured as UIElement yields null when nothing is captured, and the
                // pressed-button check below then skips the drag.
                var el = Mouse.Captured as UIElement;

                if (e.LeftButton == MouseButtonState.Pressed && el != null)
                {
                    var eps = e.GetPosition((IInputElement)PatternWaveCanvas);
                    dSelectElement = eps.X;
                    // Example: the pointer is at canvas X 80 and the handle was grabbed 6 px in
                    // from its left edge. That gives a proposed left of 74 before clamping.
                    dColorLenght = eps.X - targetPoint.X;

                    // With m_bMoveFlag set, the neighbouring handles at indices iLeftBorder and
                    // iRightBorder in rbbtnColorBar bound the range. An index of -1 means there is
                    // no neighbour on that side, and the fixed 0..130 limits apply instead.
                    if (m_bMoveFlag)
                    {
                        if (iLeftBorder > -1)
                        {
                            // The test uses a 10 px margin, but the snap target is the neighbour's
                            // left plus 16. Example: the left neighbour is at 40 and the proposal
                            // is 45. Since 45 < 50, the handle is placed at 56.
                            if (eps.X - targetPoint.X <
                                (Canvas.GetLeft(rbbtnColorBar[iLeftBorder]) + 10))
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar[iLeftBorder]) + 16;
                                // This floor matters only when the left neighbour sits below -16,
                                // because otherwise the snapped value is already non-negative.
                                if (dColorLenght < 0)
                                {
                                    dColorLenght = 0;
                                }
                            }
                        }
                        else
                        {
                            if (eps.X - targetPoint.X < 0)
                            {
                                dColorLenght = 0;
                            }
                        }

                        // The right-side check runs after the left one and can overwrite its
                        // result. If the handle is squeezed between close neighbours, the right
                        // neighbour's snap wins. Example: the right neighbour is at 100 and the
                        // proposal is 95. Since 95 > 90, the handle goes to 84.
                        if (iRightBorder > -1)
                        {
                            if (eps.X - targetPoint.X >
                                (Canvas.GetLeft(rbbtnColorBar[iRightBorder]) - 10))
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar[iRightBorder]) - 16;
                                // The 130 ceiling also applies to a snapped value, so a right
                                // neighbour beyond 146 still yields at most 130.
                                if (dColorLenght > 130)
                                {
                                    dColorLenght = 130;
                                }
                            }
                        }
                        else
                        {
                            // With no right neighbour, 130 is the largest left position a handle
                            // can take.
                            if (eps.X - targetPoint.X > 130)
                            {
                                dColorLenght = 130;
                            }
                        }
                    }
                    else
                    {
                        // Without m_bMoveFlag, neighbours are ignored and the position is simply
                        // clamped to 0..130. Example: -12 becomes 0 and 150 becomes 130.
                        if (eps.X - targetPoint.X < 0)
                        {
                            dColorLenght = 0;
                        }
                        else if (eps.X - targetPoint.X > 130)
                        {
                            dColorLenght = 130;
                        }
                    }

                    // Runs with dColorLenght already final but before SetLeft moves the element.
                    // Anything it reads from the element's Canvas.Left still sees the old
                    // position.
                    LineBrushSlider();
                    // Positions the captured element itself, using coordinates measured on
                    // PatternWaveCanvas.
                    Canvas.SetLeft(el, dColorLenght);
                }
            }

            // Separate if, not else-if. This is the ripple counterpart, using rbbtnColorBar_Ripple
            // and LineBrushSlider_Ripple, and it shares targetPoint, m_bMoveFlag, iLeftBorder and
            // iRightBorder with the wave canvas.
            if ((Canvas)sender == PatternRippleCanvas)
            {
                var el = Mouse.Captured as UIElement;

                if (e.LeftButton == MouseButtonState.Pressed && el != null)
                {
                    // Positions are taken relative to PatternRippleCanvas. The offset stored in
                    // targetPoint is relative to the pressed element, so the difference is the
                    // handle's new left edge on this canvas.
                    var eps = e.GetPosition((IInputElement)PatternRippleCanvas);
                    dSelectElement = eps.X;
                    dColorLenght = eps.X - targetPoint.X;

                    // The neighbour rules match the wave block: a 10 px margin triggers a snap 16
                    // px past the neighbour, and a missing neighbour falls back to the 0 or 130
                    // edge.
                    if (m_bMoveFlag)
                    {
                        if (iLeftBorder > -1)
                        {
                            if (eps.X - targetPoint.X <
                                (Canvas.GetLeft(rbbtnColorBar_Ripple[iLeftBorder]) + 10))
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar_Ripple[iLeftBorder]) + 16;
                                if (dColorLenght < 0)
                                {
                                    dColorLenght = 0;
                                }
                            }
                        }
                        else
                        {
                            if (eps.X - targetPoint.X < 0)
                            {
                                dColorLenght = 0;
                            }
                        }

                        // As in the wave block, the right-neighbour check comes last and overrides
                        // any left snap.
                        if (iRightBorder > -1)
                        {
                            if (eps.X - targetPoint.X >
                                (Canvas.GetLeft(rbbtnColorBar_Ripple[iRightBorder]) - 10))
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar_Ripple[iRightBorder]) - 16;
                                if (dColorLenght > 130)
                                {
                                    dColorLenght = 130;
                                }
                            }
                        }
                        else
                        {
                            if (eps.X - targetPoint.X > 130)
                            {
                                dColorLenght = 130;
                            }
                        }
                    }
                    else
                    {
                        // Ripple without the move flag: a plain clamp to 0..130.
                        if (eps.X - targetPoint.X < 0)
                        {
                            dColorLenght = 0;
                        }
                        else if (eps.X - targetPoint.X > 130)
                        {
                            dColorLenght = 130;
                        }
                    }

                    // Called before the captured handle is moved, matching the order used on the
                    // wave canvas.
                    LineBrushSlider_Ripple();
                    Canvas.SetLeft(el, dColorLenght);
                }
            }
        }
        #endregion
        private void OnCheck_CheckBox(object sender, RoutedEventArgs e)
        {

        }

        #region HSL function
        /// <summary>
        /// Converts an RGB colour to HSL with the selected effect's picker, then updates that
        /// effect's controls. H, S and L go into its H/S/L inputs, S and L go into its saturation
        /// and brightness sliders, and the rounded hue goes into its hue text box and colour wheel.
        /// Index map: 0 Static, 1 Breathing, 3 Wave, 4 Reactive, 5 Ripple, 6 StarryNight, 7
        /// Quicksand, 8 Current, 9 RainDrop. Index 2, -1 and anything above 9 match no case, and
        /// nothing changes.
        /// </summary>
        private void SetHSLParamsFromRGB(int nR, int nG, int nB)
        {
            try
            {
                // These are filled through the ref parameters of RGBtoHSL. The same three
                // variables serve whichever case runs.
                double dH = 0.0;
                double dS = 0.0;
                double dL = 0.0;

                switch(cbEffect.SelectedIndex)
                {
                    case 0:
                        // The flag is set on the R input only, and only around this effect's
                        // writes. It is cleared at the end of the case. If a call in between
                        // throws, the catch below does not clear it, and it stays true.
                        ucColorR_Static.bDoNotTriggerTextChange = true;
                        ucColorPicker_Static.RGBtoHSL((double)nR, (double)nG, (double)nB, ref dH, ref dS, ref dL);
                        ucColorH_Static.setValue(dH);
                        ucColorS_Static.setValue(dS);
                        ucColorL_Static.setValue(dL);
                        // The Static effect uses slider_S and slider_B, while the other effects
                        // use sliders named after the effect.
                        slider_S.Value = dS;
                        slider_B.Value = dL;

                        // Convert.ToInt32 on a double rounds to the nearest integer, with ties
                        // going to the even one. For example, 120.5 gives 120 and 121.5 gives 122.
                        // The H input keeps the unrounded value, while the text box and wheel get
                        // the integer.
                        int iHue = Convert.ToInt32(dH);
                        TbStaticHue.Text = Convert.ToString(iHue);
                        // Only this method moves the wheel. SetRGBParamsFromHSL updates the hue
                        // text but leaves the wheel and sliders alone.
                        ucColorPicker_Static.ColorWheelSlider.Value = iHue;
                        ucColorR_Static.bDoNotTriggerTextChange = false;
                        break;
                    case 1:
                        ucColorR_Breathing.bDoNotTriggerTextChange = true;
                        ucColorPicker_Breathing.RGBtoHSL((double)nR, (double)nG, (double)nB, ref dH, ref dS, ref dL);
                        ucColorH_Breathing.setValue(dH);
                        ucColorS_Breathing.setValue(dS);
                        ucColorL_Breathing.setValue(dL);

                        slider_Saturation_Breathing.Value = dS;
                        slider_Brighness_Breathing.Value = dL;

                        // iHue was declared in case 0, and this case assigns it again. It is not
                        // redeclared.
                        iHue = Convert.ToInt32(dH);
                        TbBreathingHue.Text = Convert.ToString(iHue);
                        ucColorPicker_Breathing.ColorWheelSlider.Value = iHue;
                        ucColorR_Breathing.bDoNotTriggerTextChange = false;
                        break;
                    // The switch has no case 2, so that index falls through with no update.
                    case 3:
                        ucColorR_Wave.bDoNotTriggerTextChange = true;
                        ucColorPicker_Wave.RGBtoHSL((double)nR, (double)nG, (double)nB, ref dH, ref dS, ref dL);
                        ucColorH_Wave.setValue(dH);
                        ucColorS_Wave.setValue(dS);
                        ucColorL_Wave.setValue(dL);

                        slider_Saturation_Wave.Value = dS;
                        slider_Brighness_Wave.Value = dL;

                        iHue = Convert.ToInt32(dH);
                        TbWaveHue.Text = Convert.ToString(iHue);
                        ucColorPicker_Wave.ColorWheelSlider.Value = iHue;
                        ucColorR_Wave.bDoNotTriggerTextChange = false;
                        break;
                    case 4:
                        ucColorR_Reactive.bDoNotTriggerTextChange = true;
                        ucColorPicker_Reactive.RGBtoHSL((double)nR, (double)nG, (double)nB, ref dH, ref dS, ref dL);
                        ucColorH_Reactive.setValue(dH);
                        ucColorS_Reactive.setValue(dS);
                        ucColorL_Reactive.setValue(dL);

                        slider_Saturation_Reactive.Value = dS;
                        slider_Brighness_Reactive.Value = dL;

                        iHue = Convert.ToInt32(dH);
                        TbReactiveHue.Text = Convert.ToString(iHue);
                        ucColorPicker_Reactive.ColorWheelSlider.Value = iHue;
                        ucColorR_Reactive.bDoNotTriggerTextChange = false;
                        break;
                    case 5:
                        ucColorR_Ripple.bDoNotTriggerTextChange = true;
                        ucColorPicker_Ripple.RGBtoHSL((double)nR, (double)nG, (double)nB, ref dH, ref dS, ref dL);
                        ucColorH_Ripple.setValue(dH);
                        ucColorS_Ripple.setValue(dS);
                        ucColorL_Ripple.setValue(dL);
                        slider_Saturation_Ripple.Value = dS;
                        slider_Brighness_Ripple.Value = dL;

                        iHue = Convert.ToInt32(dH);
                        TbRippleHue.Text = Convert.ToString(iHue);
                        ucColorPicker_Ripple.ColorWheelSlider.Value = iHue;
                        ucColorR_Ripple.bDoNotTriggerTextChange = false;
                        break;
                    case 6:
                        ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                        ucColorPicker_StarryNight.RGBtoHSL((double)nR, (double)nG, (double)nB, ref dH, ref dS, ref dL);
                        ucColorH_StarryNight.setValue(dH);
                        ucColorS_StarryNight.setValue(dS);
                        ucColorL_StarryNight.setValue(dL);

                        slider_Saturation_StarryNight.Value = dS;
                        slider_Brighness_StarryNight.Value = dL;

                        iHue = Convert.ToInt32(dH);
                        TbStarryNightHue.Text = Convert.ToString(iHue);
                        ucColorPicker_StarryNight.ColorWheelSlider.Value = iHue;
                        ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                        break;
                    case 7:
                        ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                        ucColorPicker_Quicksand.RGBtoHSL((double)nR, (double)nG, (double)nB, ref dH, ref dS, ref dL);
                        ucColorH_Quicksand.setValue(dH);
                        ucColorS_Quicksand.setValue(dS);
                        ucColorL_Quicksand.setValue(dL);

                        slider_Saturation_Quicksand.Value = dS;
                        slider_Brighness_Quicksand.Value = dL;

                        iHue = Convert.ToInt32(dH);
                        TbQuicksandHue.Text = Convert.ToString(iHue);
                        ucColorPicker_Quicksand.ColorWheelSlider.Value = iHue;
                        ucColorR_Quicksand.bDoNotTriggerTextChange = false;
                        break;
                    case 8:
                        ucColorR_Current.bDoNotTriggerTextChange = true;
                        ucColorPicker_Current.RGBtoHSL((double)nR, (double)nG, (double)nB, ref dH, ref dS, ref dL);
                        ucColorH_Current.setValue(dH);
                        ucColorS_Current.setValue(dS);
                        ucColorL_Current.setValue(dL);

                        slider_Saturation_Current.Value = dS;
                        slider_Brighness_Current.Value = dL;

                        iHue = Convert.ToInt32(dH);
                        TbCurrentHue.Text = Convert.ToString(iHue);
                        ucColorPicker_Current.ColorWheelSlider.Value = iHue;
                        ucColorR_Current.bDoNotTriggerTextChange = false;
                        break;
                    case 9:
                        ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                        ucColorPicker_RainDrop.RGBtoHSL((double)nR, (double)nG, (double)nB, ref dH, ref dS, ref dL);
                        ucColorH_RainDrop.setValue(dH);
                        ucColorS_RainDrop.setValue(dS);
                        ucColorL_RainDrop.setValue(dL);

                        slider_Saturation_RainDrop.Value = dS;
                        slider_Brighness_RainDrop.Value = dL;

                        iHue = Convert.ToInt32(dH);
                        TbRainDropHue.Text = Convert.ToString(iHue);
                        ucColorPicker_RainDrop.ColorWheelSlider.Value = iHue;
                        ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from a conversion or a control update is caught and only written
                // to the debug output. Writes already made before the failure stay in place.
                OutputDebugString("[Strix][SetHSLParamsFromRGB] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Works in the reverse direction. The selected effect's picker turns H, S and L into a
        /// ColorElements value, whose R, G and B are rounded into the R/G/B inputs. H, S and L are
        /// echoed into the H/S/L inputs, and the rounded hue goes into the hue text box. Sliders
        /// and the colour wheel are not updated here. The index map matches SetHSLParamsFromRGB,
        /// including the missing case 2.
        /// </summary>
        private void SetRGBParamsFromHSL(double dH, double dS, double dL)
        {
            try
            {
                // One hue variable is shared by all the cases. It is set just before the hue text
                // is written.
                int iHue = 0;
                switch(cbEffect.SelectedIndex)
                {
                    case 0:
                        // The conversion runs before the flag is raised. If HSLtoRGB throws, the
                        // flag is never touched.
                        ColorElements setRGBValue_Static = ucColorPicker_Static.HSLtoRGB(dH, dS, dL);
                        ucColorR_Static.bDoNotTriggerTextChange = true;
                        ucColorR_Static.setValue(Convert.ToInt32(setRGBValue_Static.R)); //設定 RGB 的值
                        ucColorG_Static.setValue(Convert.ToInt32(setRGBValue_Static.G));
                        // If the channel values are fractional, Convert.ToInt32 rounds to the
                        // nearest integer with ties going to even. For example, 127.5 gives 128
                        // and 126.5 gives 126.
                        ucColorB_Static.setValue(Convert.ToInt32(setRGBValue_Static.B));

                        // The H/S/L inputs get the caller's values exactly as passed, not values
                        // recomputed from the rounded RGB.
                        ucColorH_Static.setValue(dH);
                        ucColorS_Static.setValue(dS);
                        ucColorL_Static.setValue(dL);

                        iHue = Convert.ToInt32(dH);
                        // The hue text shows the rounded hue. For example, 59.6 appears as 60.
                        TbStaticHue.Text = Convert.ToString(iHue);

                        // Cleared only after all six inputs and the hue text are written, so the
                        // whole batch runs under the flag.
                        ucColorR_Static.bDoNotTriggerTextChange = false;
                        break;
                    case 1:
                        ColorElements setRGBValue_Breathing = ucColorPicker_Breathing.HSLtoRGB(dH, dS, dL);
                        ucColorR_Breathing.bDoNotTriggerTextChange = true;
                        ucColorR_Breathing.setValue(Convert.ToInt32(setRGBValue_Breathing.R));
                        ucColorG_Breathing.setValue(Convert.ToInt32(setRGBValue_Breathing.G));
                        ucColorB_Breathing.setValue(Convert.ToInt32(setRGBValue_Breathing.B));

                        ucColorH_Breathing.setValue(dH);
                        ucColorS_Breathing.setValue(dS);
                        ucColorL_Breathing.setValue(dL);

                        iHue = Convert.ToInt32(dH);
                        TbBreathingHue.Text = Convert.ToString(iHue);

                        ucColorR_Breathing.bDoNotTriggerTextChange = false;
                        break;
                    // Wave is index 3, with no case 2 before it.
                    case 3:
                        ColorElements setRGBValue_Wave = ucColorPicker_Wave.HSLtoRGB(dH, dS, dL);
                        ucColorR_Wave.bDoNotTriggerTextChange = true;
                        ucColorR_Wave.setValue(Convert.ToInt32(setRGBValue_Wave.R));
                        ucColorG_Wave.setValue(Convert.ToInt32(setRGBValue_Wave.G));
                        ucColorB_Wave.setValue(Convert.ToInt32(setRGBValue_Wave.B));

                        ucColorH_Wave.setValue(dH);
                        ucColorS_Wave.setValue(dS);
                        ucColorL_Wave.setValue(dL);

                        iHue = Convert.ToInt32(dH);
                        TbWaveHue.Text = Convert.ToString(iHue);

                        ucColorR_Wave.bDoNotTriggerTextChange = false;
                        break;
                    case 4:
                        ColorElements setRGBValue_Reactive = ucColorPicker_Reactive.HSLtoRGB(dH, dS, dL);
                        ucColorR_Reactive.bDoNotTriggerTextChange = true;
                        ucColorR_Reactive.setValue(Convert.ToInt32(setRGBValue_Reactive.R));
                        ucColorG_Reactive.setValue(Convert.ToInt32(setRGBValue_Reactive.G));
                        ucColorB_Reactive.setValue(Convert.ToInt32(setRGBValue_Reactive.B));

                        ucColorH_Reactive.setValue(dH);
                        ucColorS_Reactive.setValue(dS);
                        ucColorL_Reactive.setValue(dL);

                        iHue = Convert.ToInt32(dH);
                        TbReactiveHue.Text = Convert.ToString(iHue);

                        ucColorR_Reactive.bDoNotTriggerTextChange = false;
                        break;
                    case 5:
                        ColorElements setRGBValue_Ripple = ucColorPicker_Ripple.HSLtoRGB(dH, dS, dL);
                        ucColorR_Ripple.bDoNotTriggerTextChange = true;
                        ucColorR_Ripple.setValue(Convert.ToInt32(setRGBValue_Ripple.R));
                        ucColorG_Ripple.setValue(Convert.ToInt32(setRGBValue_Ripple.G));
                        ucColorB_Ripple.setValue(Convert.ToInt32(setRGBValue_Ripple.B));

                        ucColorH_Ripple.setValue(dH);
                        ucColorS_Ripple.setValue(dS);
                        ucColorL_Ripple.setValue(dL);

                        iHue = Convert.ToInt32(dH);
                        TbRippleHue.Text = Convert.ToString(iHue);

                        ucColorR_Ripple.bDoNotTriggerTextChange = false;
                        break;
                    case 6:
                        // The local variable name differs from the control names, but it holds the
                        // StarryNight picker's result.
                        ColorElements setRGBValue_SarryNight = ucColorPicker_StarryNight.HSLtoRGB(dH, dS, dL);
                        ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                        ucColorR_StarryNight.setValue(Convert.ToInt32(setRGBValue_SarryNight.R));
                        ucColorG_StarryNight.setValue(Convert.ToInt32(setRGBValue_SarryNight.G));
                        ucColorB_StarryNight.setValue(Convert.ToInt32(setRGBValue_SarryNight.B));

                        ucColorH_StarryNight.setValue(dH);
                        ucColorS_StarryNight.setValue(dS);
                        ucColorL_StarryNight.setValue(dL);

                        iHue = Convert.ToInt32(dH);
                        TbStarryNightHue.Text = Convert.ToString(iHue);

                        ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                        break;
                    case 7:
                        ColorElements setRGBValue_Quicksand = ucColorPicker_Quicksand.HSLtoRGB(dH, dS, dL);
                        ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                        ucColorR_Quicksand.setValue(Convert.ToInt32(setRGBValue_Quicksand.R));
                        ucColorG_Quicksand.setValue(Convert.ToInt32(setRGBValue_Quicksand.G));
                        ucColorB_Quicksand.setValue(Convert.ToInt32(setRGBValue_Quicksand.B));

                        ucColorH_Quicksand.setValue(dH);
                        ucColorS_Quicksand.setValue(dS);
                        ucColorL_Quicksand.setValue(dL);

                        iHue = Convert.ToInt32(dH);
                        TbQuicksandHue.Text = Convert.ToString(iHue);

                        ucColorR_Quicksand.bDoNotTriggerTextChange = false;
                        break;
                    case 8:
                        ColorElements setRGBValue_Current = ucColorPicker_Current.HSLtoRGB(dH, dS, dL);
                        ucColorR_Current.bDoNotTriggerTextChange = true;
                        ucColorR_Current.setValue(Convert.ToInt32(setRGBValue_Current.R));
                        ucColorG_Current.setValue(Convert.ToInt32(setRGBValue_Current.G));
                        ucColorB_Current.setValue(Convert.ToInt32(setRGBValue_Current.B));

                        ucColorH_Current.setValue(dH);
                        ucColorS_Current.setValue(dS);
                        ucColorL_Current.setValue(dL);

                        iHue = Convert.ToInt32(dH);
                        TbCurrentHue.Text = Convert.ToString(iHue);

                        ucColorR_Current.bDoNotTriggerTextChange = false;
                        break;
                    case 9:
                        // The last handled index is 9. Higher indices fall out of the switch
                        // unchanged.
                        ColorElements setRGBValue_RainDrop = ucColorPicker_RainDrop.HSLtoRGB(dH, dS, dL);
                        ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                        ucColorR_RainDrop.setValue(Convert.ToInt32(setRGBValue_RainDrop.R));
                        ucColorG_RainDrop.setValue(Convert.ToInt32(setRGBValue_RainDrop.G));
                        ucColorB_RainDrop.setValue(Convert.ToInt32(setRGBValue_RainDrop.B));

                        ucColorH_RainDrop.setValue(dH);
                        ucColorS_RainDrop.setValue(dS);
                        ucColorL_RainDrop.setValue(dL);

                        iHue = Convert.ToInt32(dH);
                        TbRainDropHue.Text = Convert.ToString(iHue);

                        ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged with this method's tag. RGB inputs written before the
                // exception keep their new values, and the R input's flag may be left set.
                OutputDebugString("[Strix][SetRGBParamsFromHSL] Exception: " + ex.Message.ToString());
            }
        }
        #endregion
    }
}
