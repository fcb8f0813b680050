/*
 * Sets the starting state of the lighting page and decides what it shows when it appears.
 * initstrixKB selects default radio buttons and paints default swatch colors for each effect
 * panel; the Quicksand swatches take their colors from m_setting instead of constants.
 * MakeColorPattern_Wave and MakeColorPattern_Ripple each build five gradient brushes and place
 * them in the "Rect" element of each pattern item's template, using the shared rect field as a
 * scratch variable. _IsVisibleChanged reads "Customize Effect" from the profile ini each time the
 * control becomes visible, then either loads the saved profile or switches the effect list to
 * entry 10, raising m_bLoadProfile first. The pattern methods need each item's template applied
 * before they look up its part.
 */
namespace StrixKB
{
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;

  public partial class Lighting : UserControl
  {
    /// <summary>
    /// Fills every effect panel with defaults: brightness 100, medium speed or duration, and
    /// single-color mode, plus Wave and Ripple width and direction choices. Setting IsChecked to
    /// true on a RadioButton that was not yet checked raises its Checked event and unchecks the
    /// others in its group, so any handlers attached to these buttons run during this call. Nothing
    /// here catches exceptions, so a failure in the Quicksand color conversion reaches the caller.
    /// </summary>
    private void initstrixKB()
    {
      this.RBtnStaticBrightness_100.IsChecked = new bool?(true);
      this.RbtnSingle_Breathing.IsChecked = new bool?(true);
      this.RBtnBreathingBrightness_100.IsChecked = new bool?(true);
      this.RbtnSpeedMedium_DURATION_Breathing.IsChecked = new bool?(true);
      // Breathing swatches default to RGB (0,0,255) for the single color, and (255,0,0) and
      // (255,0,255) for the two double-color buttons; Reactive, StarryNight, Current and RainDrop
      // below repeat the same three colors.
      this.RecSingleColor_Breathing.Fill = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 0, byte.MaxValue));
      this.RbtnDoubleColor01_Breathing.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 0));
      this.RbtnDoubleColor02_Breathing.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, byte.MaxValue));
      this.RBtnColorCycleBrightness_100.IsChecked = new bool?(true);
      this.RbtnSpeedMedium_ColorCycle.IsChecked = new bool?(true);
      this.RbtnSingle_Wave.IsChecked = new bool?(true);
      this.RBtnWaveBrightness_100.IsChecked = new bool?(true);
      this.RbtnSpeedMedium_Wave.IsChecked = new bool?(true);
      this.RbtnWidthMedium_Wave.IsChecked = new bool?(true);
      this.RbtnDiractionUp_Wave.IsChecked = new bool?(true);
      this.RbtnSingle_Ripple.IsChecked = new bool?(true);
      this.RBtnRippleBrightness_100.IsChecked = new bool?(true);
      this.RbtnSpeedMedium_Ripple.IsChecked = new bool?(true);
      this.RbtnWidthMedium_Ripple.IsChecked = new bool?(true);
      this.RbtnSingle_Reactive.IsChecked = new bool?(true);
      this.RBtnReactiveBrightness_100.IsChecked = new bool?(true);
      this.RbtnSpeedMedium_DURATION_Reactive.IsChecked = new bool?(true);
      this.RecSingleColor_Reactive.Fill = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 0, byte.MaxValue));
      this.RbtnDoubleColor01_Reactive.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 0));
      this.RbtnDoubleColor02_Reactive.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, byte.MaxValue));
      this.RBtnStarryNightBrightness_100.IsChecked = new bool?(true);
      this.RbtnSpeedMedium_DURATION_StarryNight.IsChecked = new bool?(true);
      this.RbtnSingle_StarsStarryNight.IsChecked = new bool?(true);
      // These three lines set two Sky buttons in order; if both are in one group, the later Off
      // choice is the one left checked.
      this.RbtnSingleColor_StarsStarryNight_Sky.IsChecked = new bool?(true);
      this.RbtnOff_SkyStarryNight.IsChecked = new bool?(true);
      this.RbtnSingleColor_StarsStarryNight_Stars.IsChecked = new bool?(true);
      // Background here serves as a color swatch on the radio button itself, not as a selection
      // state.
      this.RbtnSingleColor_StarsStarryNight_Sky.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 0, byte.MaxValue));
      this.RbtnSingleColor_StarsStarryNight_Stars.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 0, byte.MaxValue));
      this.RbtnDoubleColor01_StarsStarryNight.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 0));
      this.RbtnDoubleColor02_StarsStarryNight.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, byte.MaxValue));
      this.RbtnSingle_Quicksand.IsChecked = new bool?(true);
      this.RBtnQuicksandBrightness_100.IsChecked = new bool?(true);
      this.RbtnSpeedMedium_Quicksand.IsChecked = new bool?(true);
      this.RbtnDiractionDown_Quicksand.IsChecked = new bool?(true);
      // Each Quicksand swatch takes its color from one m_setting row, reading indices 0, 1 and 2
      // as red, green and blue. For example, a row holding {255, 128, 0} gives FromRgb(255, 128,
      // 0). Convert.ToByte throws for a numeric value outside 0 to 255, so m_setting must already
      // hold six rows of at least three in-range entries before this method runs.
      this.RbtnQuicksand_Color1.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_setting.iColorRow1[0]), Convert.ToByte(this.m_setting.iColorRow1[1]), Convert.ToByte(this.m_setting.iColorRow1[2])));
      this.RbtnQuicksand_Color2.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_setting.iColorRow2[0]), Convert.ToByte(this.m_setting.iColorRow2[1]), Convert.ToByte(this.m_setting.iColorRow2[2])));
      this.RbtnQuicksand_Color3.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_setting.iColorRow3[0]), Convert.ToByte(this.m_setting.iColorRow3[1]), Convert.ToByte(this.m_setting.iColorRow3[2])));
      this.RbtnQuicksand_Color4.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_setting.iColorRow4[0]), Convert.ToByte(this.m_setting.iColorRow4[1]), Convert.ToByte(this.m_setting.iColorRow4[2])));
      this.RbtnQuicksand_Color5.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_setting.iColorRow5[0]), Convert.ToByte(this.m_setting.iColorRow5[1]), Convert.ToByte(this.m_setting.iColorRow5[2])));
      this.RbtnQuicksand_Color6.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(Convert.ToByte(this.m_setting.iColorRow6[0]), Convert.ToByte(this.m_setting.iColorRow6[1]), Convert.ToByte(this.m_setting.iColorRow6[2])));
      // The Current panel uses the same button layout and defaults as StarryNight above: single
      // stars, Off sky, and blue single-color swatches.
      this.RBtnCurrentBrightness_100.IsChecked = new bool?(true);
      this.RbtnSpeedMedium_DURATION_Current.IsChecked = new bool?(true);
      this.RbtnSingle_StarsCurrent.IsChecked = new bool?(true);
      this.RbtnSingleColor_StarsCurrent_Sky.IsChecked = new bool?(true);
      this.RbtnOff_SkyCurrent.IsChecked = new bool?(true);
      this.RbtnSingleColor_StarsCurrent_Stars.IsChecked = new bool?(true);
      this.RbtnSingleColor_StarsCurrent_Sky.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 0, byte.MaxValue));
      this.RbtnSingleColor_StarsCurrent_Stars.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 0, byte.MaxValue));
      this.RbtnDoubleColor01_StarsCurrent.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 0));
      this.RbtnDoubleColor02_StarsCurrent.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, byte.MaxValue));
      // The RainDrop panel follows the same pattern again, with the same default colors and the
      // same order of Sky checks.
      this.RBtnRainDropBrightness_100.IsChecked = new bool?(true);
      this.RbtnSpeedMedium_DURATION_RainDrop.IsChecked = new bool?(true);
      this.RbtnSingle_StarsRainDrop.IsChecked = new bool?(true);
      this.RbtnSingleColor_StarsRainDrop_Sky.IsChecked = new bool?(true);
      this.RbtnOff_SkyRainDrop.IsChecked = new bool?(true);
      this.RbtnSingleColor_StarsRainDrop_Stars.IsChecked = new bool?(true);
      this.RbtnSingleColor_StarsRainDrop_Sky.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 0, byte.MaxValue));
      this.RbtnSingleColor_StarsRainDrop_Stars.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 0, byte.MaxValue));
      this.RbtnDoubleColor01_StarsRainDrop.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 0));
      this.RbtnDoubleColor02_StarsRainDrop.Background = (Brush) new SolidColorBrush(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, byte.MaxValue));
    }

    /// <summary>
    /// Builds the five Wave color-pattern previews. Brushes 0 to 4 go into the Rect of pattern
    /// items 00 to 04 in order, so linearBrush must have at least five slots. Calling the method
    /// again replaces every brush and fills each Rect again.
    /// </summary>
    private void MakeColorPattern_Wave()
    {
      // Only the combo box border changes here; each pattern item gets its fill through its
      // template below.
      this.cbColorPattern_Wave.BorderBrush = (Brush) new SolidColorBrush(System.Windows.Media.Colors.Black);
      // FindName searches the applied template, so without ApplyTemplate the lookup can return
      // null and the following Fill assignment would throw NullReferenceException.
      this.cbColorPattern00_Wave.ApplyTemplate();
      this.cbColorPattern01_Wave.ApplyTemplate();
      this.cbColorPattern02_Wave.ApplyTemplate();
      this.cbColorPattern03_Wave.ApplyTemplate();
      this.cbColorPattern04_Wave.ApplyTemplate();
      // New brushes are created for every slot, so stops added below never pile up on brushes from
      // an earlier call.
      for (int index = 0; index < this.linearBrush.Length; ++index)
        this.linearBrush[index] = new LinearGradientBrush();
      // With only one stop, the brush paints the whole Rect in that single color, RGB (255,0,0).
      this.linearBrush[0].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 0), 0.0));
      // The rect field is reused for each item; after the method ends it refers to the Rect of
      // item 04.
      this.rect = this.cbColorPattern00_Wave.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern00_Wave) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush[0];
      // LinearGradientBrush defaults to a StartPoint of (0,0) and an EndPoint of (1,1), so this
      // two-stop blend runs diagonally from the top-left corner to the bottom-right one.
      this.linearBrush[1].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 0), 0.0));
      this.linearBrush[1].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 3, (byte) 94, (byte) 22), 1.0));
      this.rect = this.cbColorPattern01_Wave.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern01_Wave) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush[1];
      // Colors between stops are interpolated by offset: at 0.14, halfway between 0 and 0.28, the
      // color lies midway between the first two stops.
      this.linearBrush[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 13, (byte) 0, (byte) 175), 0.0));
      this.linearBrush[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 4, (byte) 0), 0.28));
      this.linearBrush[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 248, (byte) 0), 1.0));
      this.rect = this.cbColorPattern02_Wave.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern02_Wave) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush[2];
      // Four stops at 0, 0.26, 0.48 and 1.0; the last segment covers more than half of the
      // diagonal.
      this.linearBrush[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 249, (byte) 230, (byte) 0), 0.0));
      this.linearBrush[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 112, (byte) 25, (byte) 107), 0.26));
      this.linearBrush[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 251, (byte) 124, (byte) 1), 0.48));
      this.linearBrush[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 40, (byte) 116), 1.0));
      this.rect = this.cbColorPattern03_Wave.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern03_Wave) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush[3];
      // Seven stops spaced 0.17 apart (0, 0.17, ... 0.85, then 1.0) make the densest of the five
      // previews.
      this.linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 16), 0.0));
      this.linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 232, (byte) 0, byte.MaxValue), 0.17));
      this.linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 2, byte.MaxValue), 0.34));
      this.linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 0, byte.MaxValue, (byte) 249), 0.51));
      this.linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 0, byte.MaxValue, (byte) 8), 0.68));
      this.linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 233, byte.MaxValue, (byte) 0), 0.85));
      this.linearBrush[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 20, (byte) 0), 1.0));
      this.rect = this.cbColorPattern04_Wave.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern04_Wave) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush[4];
    }

    /// <summary>
    /// Builds the Ripple previews with exactly the same stops and offsets as MakeColorPattern_Wave,
    /// but stores them in linearBrush_Ripple, which also needs at least five slots. It writes to
    /// the same rect field, so afterwards rect refers to Ripple item 04, whichever pattern method
    /// ran earlier.
    /// </summary>
    private void MakeColorPattern_Ripple()
    {
      this.cbColorPattern_Ripple.BorderBrush = (Brush) new SolidColorBrush(System.Windows.Media.Colors.Black);
      // As in the Wave method, each template must be applied before its Rect can be found.
      this.cbColorPattern00_Ripple.ApplyTemplate();
      this.cbColorPattern01_Ripple.ApplyTemplate();
      this.cbColorPattern02_Ripple.ApplyTemplate();
      this.cbColorPattern03_Ripple.ApplyTemplate();
      this.cbColorPattern04_Ripple.ApplyTemplate();
      // Only the Ripple array is rebuilt here; the Wave brushes remain as they are.
      for (int index = 0; index < this.linearBrush_Ripple.Length; ++index)
        this.linearBrush_Ripple[index] = new LinearGradientBrush();
      this.linearBrush_Ripple[0].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 0), 0.0));
      this.rect = this.cbColorPattern00_Ripple.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern00_Ripple) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush_Ripple[0];
      this.linearBrush_Ripple[1].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 0), 0.0));
      this.linearBrush_Ripple[1].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 3, (byte) 94, (byte) 22), 1.0));
      this.rect = this.cbColorPattern01_Ripple.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern01_Ripple) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush_Ripple[1];
      this.linearBrush_Ripple[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 13, (byte) 0, (byte) 175), 0.0));
      this.linearBrush_Ripple[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 4, (byte) 0), 0.28));
      this.linearBrush_Ripple[2].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 248, (byte) 0), 1.0));
      this.rect = this.cbColorPattern02_Ripple.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern02_Ripple) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush_Ripple[2];
      this.linearBrush_Ripple[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 249, (byte) 230, (byte) 0), 0.0));
      this.linearBrush_Ripple[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 112, (byte) 25, (byte) 107), 0.26));
      this.linearBrush_Ripple[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 251, (byte) 124, (byte) 1), 0.48));
      this.linearBrush_Ripple[3].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 40, (byte) 116), 1.0));
      this.rect = this.cbColorPattern03_Ripple.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern03_Ripple) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush_Ripple[3];
      this.linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 0, (byte) 16), 0.0));
      this.linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 232, (byte) 0, byte.MaxValue), 0.17));
      this.linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 0, (byte) 2, byte.MaxValue), 0.34));
      this.linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 0, byte.MaxValue, (byte) 249), 0.51));
      this.linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 0, byte.MaxValue, (byte) 8), 0.68));
      this.linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb((byte) 233, byte.MaxValue, (byte) 0), 0.85));
      this.linearBrush_Ripple[4].GradientStops.Add(new GradientStop(System.Windows.Media.Color.FromRgb(byte.MaxValue, (byte) 20, (byte) 0), 1.0));
      this.rect = this.cbColorPattern04_Ripple.Template.FindName("Rect", (FrameworkElement) this.cbColorPattern04_Ripple) as System.Windows.Shapes.Rectangle;
      this.rect.Fill = this.linearBrush_Ripple[4];
    }

    /// <summary>
    /// Decides what to show each time the page appears. A "Customize Effect" value of 0 loads the
    /// saved profile, and a value of 1 selects entry 10 (Custom Effect) and starts the custom effect.
    /// </summary>
    private void _IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // Everything from the ini read through the chosen action runs inside this try, so one
      // failure stops the rest of the handler without reaching WPF.
      try
      {
        // e.NewValue carries the new IsVisible value, so the handler only acts when the control
        // becomes visible; hiding it does nothing.
        if ((bool) e.NewValue)
        {
          // Convert.ToInt32 turns a null value into 0, which leads to LoadProfile; text that is
          // not an integer throws FormatException, and the catch below logs it so nothing is
          // loaded.
          int num = Convert.ToInt32(IniHelper.getInstance().getCEProfile("Profile", "Customize Effect"));
          // Values other than 0 and 1 match no case and leave the page exactly as it was.
          switch (num)
          {
            case 0:
              // Mode 0 restores the saved profile into the controls.
              this.LoadProfile();
              break;
            case 1:
              // The flag is raised before SelectedIndex changes because that assignment raises
              // SelectionChanged synchronously, so any handler it triggers already sees the flag
              // set. If the index is already 10, no event fires at all.
              this.m_bLoadProfile = true;
              // Entry 10 of cbEffect is the custom-effect choice that mode 1 switches to.
              this.cbEffect.SelectedIndex = 10;
              // Runs only after SelectedIndex is set, so any SelectionChanged work triggered by
              // the assignment finishes before the custom effect is initialized.
              Customize_Effect.getInstance().Customize_init();
              break;
          }
        }
      }
      catch (Exception ex)
      {
        // Only the exception message is written to the debug output and nothing is rethrown. If
        // the failure happens after m_bLoadProfile was set, the flag stays raised.
        Lighting.OutputDebugString("[StrixKB][Lighting][_IsVisibleChanged] Exception: " + ex.Message.ToString());
      }
    }
  }
}
