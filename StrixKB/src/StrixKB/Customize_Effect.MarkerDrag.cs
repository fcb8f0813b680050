/*
 * Lets the user drag colour markers sideways along the wave and ripple canvases. Mouse-down
 * records where inside the marker it was grabbed, in targetPoint. Mouse-move turns the pointer
 * position into a new left edge, limits it to 0–130 or to the space between neighbouring markers,
 * and stores it in dColorLenght. It then calls the canvas's brush refresh method before moving the
 * captured marker.
 */
namespace StrixKB
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        /// <summary>
        /// Stores the pointer position relative to the clicked element, so later moves keep the
        /// same grab offset instead of snapping the marker's left edge to the pointer.
        /// </summary>
        private void canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source is IInputElement elements)
            {
                targetPoint = e.GetPosition(elements);
            }
        }

        //當滑鼠移動時啟動
        private void canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == PatternWaveCanvas)
            {
                // Only the element holding mouse capture is moved, so nothing happens while no
                // element holds capture.
                UIElement moveElement = Mouse.Captured as UIElement;
                if (e.LeftButton == MouseButtonState.Pressed && moveElement != null)
                {
                    Point nowPoint = e.GetPosition(PatternWaveCanvas);
                    dSelectElement = nowPoint.X;
                    // The marker's left edge is the pointer's canvas X minus the grab offset, e.g.
                    // pointer at 70 grabbed 5 in gives 65.
                    dColorLenght = nowPoint.X - targetPoint.X;
                    // When m_bMoveFlag is set, iLeftBorder and iRightBorder index neighbouring
                    // markers and -1 means there is no neighbour on that side; otherwise only the
                    // 0–130 range applies.
                    if (m_bMoveFlag == true)
                    {
                        if (iLeftBorder > -1)
                        {
                            // Coming within 10 of the left neighbour moves the marker to 16 past
                            // it: neighbour at 40 and raw 45 (45 < 50) gives 56.
                            if (nowPoint.X - targetPoint.X < (Canvas.GetLeft(rbbtnColorBar[iLeftBorder]) + 10))
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar[iLeftBorder]) + 16;
                                if (dColorLenght < 0)
                                    dColorLenght = 0;
                            }
                        }
                        else
                        {
                            if (nowPoint.X - targetPoint.X < 0)
                                dColorLenght = 0;
                        }

                        if (iRightBorder > -1)
                        {
                            // This test uses the raw offset, not the left-clamped value, so it can
                            // overwrite that result; neighbour at 100 and raw 95 (95 > 90) gives
                            // 84.
                            if ((nowPoint.X - targetPoint.X) > (Canvas.GetLeft(rbbtnColorBar[iRightBorder])) - 10)
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar[iRightBorder]) - 16;
                                if (dColorLenght > 130)
                                    dColorLenght = 130;
                            }
                        }
                        else
                        {
                            if (nowPoint.X - targetPoint.X > 130)
                                dColorLenght = 130;
                        }
                    }
                    else
                    {
                        if ((nowPoint.X - targetPoint.X) < 0)
                            dColorLenght = 0;
                        else if ((nowPoint.X - targetPoint.X) > 130)
                            dColorLenght = 130;
                    }
                    // Runs before SetLeft, so the brush refresh sees the new dColorLenght and
                    // dSelectElement while the marker is still at its old position.
                    LineBrushSlider();
                    Canvas.SetLeft(moveElement, dColorLenght);
                }
            }
            // Same logic as the wave canvas, but using the rbbtnColorBar_Ripple markers and the
            // ripple brush refresh.
            if (sender == PatternRippleCanvas)
            {
                UIElement moveElement = Mouse.Captured as UIElement;
                if (e.LeftButton == MouseButtonState.Pressed && moveElement != null)
                {
                    Point nowPoint = e.GetPosition(PatternRippleCanvas);
                    dSelectElement = nowPoint.X;
                    dColorLenght = nowPoint.X - targetPoint.X;
                    if (m_bMoveFlag == true)
                    {
                        if (iLeftBorder > -1)
                        {
                            if (nowPoint.X - targetPoint.X < (Canvas.GetLeft(rbbtnColorBar_Ripple[iLeftBorder]) + 10))
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar_Ripple[iLeftBorder]) + 16;
                                if (dColorLenght < 0)
                                    dColorLenght = 0;
                            }
                        }
                        else
                        {
                            if (nowPoint.X - targetPoint.X < 0)
                                dColorLenght = 0;
                        }

                        if (iRightBorder > -1)
                        {
                            // Uses the same grab offset from targetPoint and the same 10 and 16
                            // spacing as the wave canvas, but measured against the ripple markers.
                            if ((nowPoint.X - targetPoint.X) > (Canvas.GetLeft(rbbtnColorBar_Ripple[iRightBorder])) - 10)
                            {
                                dColorLenght = Canvas.GetLeft(rbbtnColorBar_Ripple[iRightBorder]) - 16;
                                if (dColorLenght > 130)
                                    dColorLenght = 130;
                            }
                        }
                        else
                        {
                            if (nowPoint.X - targetPoint.X > 130)
                                dColorLenght = 130;
                        }
                    }
                    else
                    {
                        if ((nowPoint.X - targetPoint.X) < 0)
                            dColorLenght = 0;
                        else if ((nowPoint.X - targetPoint.X) > 130)
                            dColorLenght = 130;
                    }
                    LineBrushSlider_Ripple();
                    Canvas.SetLeft(moveElement, dColorLenght);
                }
            }
        }

        private void OnCheck_CheckBox(object sender, RoutedEventArgs e)
        {

        }
    }
}
