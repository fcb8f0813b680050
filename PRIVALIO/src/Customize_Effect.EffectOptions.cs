/*
 * Event handlers for a WPF effect-customising control that turn user input into per-effect
 * settings and colour tables. Every handler reads and writes the item selected in lvEffect, so an
 * item must be selected whenever they run. Radio-button handlers map each choice to a numeric code
 * in m_settings (brightness, speed, direction, colour type) and usually enable btnSave. The colour
 * handlers keep the R/G/B boxes, the HSL picker, the saturation and brightness sliders and the
 * swatch rectangles in step, using m_bUsingPicker and the slider mouse-down flags to decide when a
 * change should be re-validated or recomputed. inifunction then copies the chosen effect's group
 * and colours into row iCount of the shared effect arrays.
 */
namespace PRIVALIO {
  public partial class Customize_Effect : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
      /// <summary>
      /// Loads the stored colour of whichever breathing swatch is active into the R/G/B controls,
      /// the HSL picker, the colour-level table and the swatch's own rectangle. The single and
      /// double blocks are tested separately, so each is run only when its own radio buttons are
      /// checked.
      /// </summary>
      private void BreathingDoubleColor_Checked(object sender, System.Windows.RoutedEventArgs e) {
          // Shared flag on the Lighting singleton: set here and in WaveColorLevel_Checked, cleared
          // by the wave slider handlers.
          Lighting.getInstance().m_bColorPicker = true;
        m_bBreathingColor = false;
        btnSave.IsEnabled = true;
        GradientSlider();
        // Checking either the single option or its swatch selects the single option and restores
        // BreathingColor_Single for the selected item.
        if (RbtnSingle_Breathing.IsChecked == true || RbtnSingleColor_Breathing.IsChecked == true) {
          RbtnSingle_Breathing.IsChecked = true;
          m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[0]);
          m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[1]);
          m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[2]);
          // The colour-level row is indexed by the list's selected index here, whereas inifunction
          // fills rows by its iCount argument.
          iCEColorLevel1[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].BreathingColor_Single[0];
          iCEColorLevel1[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].BreathingColor_Single[1];
          iCEColorLevel1[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].BreathingColor_Single[2];
          SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[0], m_settings[lvEffect.SelectedIndex].BreathingColor_Single[1], m_settings[lvEffect.SelectedIndex].BreathingColor_Single[2]);
          // The swatch is the Rectangle named "Rect" inside the radio button's control template,
          // so the template must already be applied for the lookup to succeed.
          System.Windows.Shapes.Rectangle temp_Rect_Single = RbtnSingleColor_Breathing.Template.FindName(@"Rect", RbtnSingleColor_Breathing) as System.Windows.Shapes.Rectangle;
          // Convert.ToByte throws OverflowException for values outside 0–255, so stored breathing
          // components must stay in that range; this handler has no try/catch.
          temp_Rect_Single.Fill = new System.Windows.Media.SolidColorBrush(
            System.Windows.Media.Color.FromRgb(
                System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[0]),
                System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[1]),
                System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Single[2])
              )
            );
        }
        if (RbtnDouble_Breathing.IsChecked == true || RbtnDoubleColor01_Breathing.IsChecked == true || RbtnDoubleColor02_Breathing.IsChecked == true) {
          // If both double swatches report checked, the first colour wins because of the else-if.
          if (RbtnDoubleColor01_Breathing.IsChecked == true) {
            RbtnDouble_Breathing.IsChecked = true;
            m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[0]);
            m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[1]);
            m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[2]);
            iCEColorLevel1[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[0];
            iCEColorLevel1[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[1];
            iCEColorLevel1[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[2];
            SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[0], m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[1], m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[2]);
            System.Windows.Shapes.Rectangle temp_Rect_Double01 = RbtnDoubleColor01_Breathing.Template.FindName(@"Rect", RbtnDoubleColor01_Breathing) as System.Windows.Shapes.Rectangle;
            temp_Rect_Double01.Fill = new System.Windows.Media.SolidColorBrush(
              System.Windows.Media.Color.FromRgb(
                  System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[0]),
                  System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[1]),
                  System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[2])
                )
              );
          } else if (RbtnDoubleColor02_Breathing.IsChecked == true) {
            RbtnDouble_Breathing.IsChecked = true;
            m_colorR[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[0]);
            m_colorG[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[1]);
            m_colorB[lvEffect.SelectedIndex].setValue(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[2]);
            // The second double colour goes to iCEColorLevel2, matching the second colour slot
            // that inifunction fills for double breathing.
            iCEColorLevel2[lvEffect.SelectedIndex, 0] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[0];
            iCEColorLevel2[lvEffect.SelectedIndex, 1] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[1];
            iCEColorLevel2[lvEffect.SelectedIndex, 2] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[2];
            SetHSLParamsFromRGB(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[0], m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[1], m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[2]);
            System.Windows.Shapes.Rectangle temp_Rect_Double02 = RbtnDoubleColor02_Breathing.Template.FindName(@"Rect", RbtnDoubleColor02_Breathing) as System.Windows.Shapes.Rectangle;
            temp_Rect_Double02.Fill = new System.Windows.Media.SolidColorBrush(
              System.Windows.Media.Color.FromRgb(
                  System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[0]),
                  System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[1]),
                  System.Convert.ToByte(m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[2])
                )
              );
          }
        }
    }
    /// <summary>
    /// Stores breathing brightness as 0 or one of the Brightness_25…Brightness_100 constants. The
    /// tests run in sequence, so if more than one button reported checked the last match (100)
    /// would be kept.
    /// </summary>
    private void BreathingBrightness_Checked(object sender, System.Windows.RoutedEventArgs e) {
        btnSave.IsEnabled = true;
        if (RBtnBreathingBrightness_0.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
        }
        if (RBtnBreathingBrightness_25.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
        }
        if (RBtnBreathingBrightness_50.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
        }
        if (RBtnBreathingBrightness_75.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
        }
        if (RBtnBreathingBrightness_100.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
        }
    }
    /// <summary>
    /// Breathing duration codes: short 0, medium 1, long 2, stored in the same iSpeed field the
    /// other effects use with their own scales.
    /// </summary>
    private void BreathingDuration_Checked(object sender, System.Windows.RoutedEventArgs e) {
        btnSave.IsEnabled = true;
        if (RbtnSpeedShort_DURATION_Breathing.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].iSpeed = 0;
        }
        if (RbtnSpeedMedium_DURATION_Breathing.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].iSpeed = 1;
        }
        if (RbtnSpeedLong_DURATION_Breathing.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].iSpeed = 2;
        }
    }
    /// <summary>
    /// Identifies the speed button by reference to the sender and stores slow 4, normal 2, fast 0.
    /// Nothing is written unless that button is now checked, so a speed event for a button whose
    /// IsChecked is not true leaves iSpeed alone.
    /// </summary>
    private void OnCheck_RadioButton_ColorCycle(object sender, System.Windows.RoutedEventArgs e) {
          try {
            if (object.ReferenceEquals(sender, rbSpeed_Slow_ColorCycle)) {
              if (rbSpeed_Slow_ColorCycle.IsChecked == true) {
                m_settings[lvEffect.SelectedIndex].iSpeed = 4;
          }
        } else if (object.ReferenceEquals(sender, rbSpeed_Normal_ColorCycle)) {
              if (rbSpeed_Normal_ColorCycle.IsChecked == true) {
                m_settings[lvEffect.SelectedIndex].iSpeed = 2;
          }
        } else if (object.ReferenceEquals(sender, rbSpeed_Fast_ColorCycle)) {
              if (rbSpeed_Fast_ColorCycle.IsChecked == true) {
                m_settings[lvEffect.SelectedIndex].iSpeed = 0;
          }
        }
            // Brightness is re-read from its radio group on every call, whatever the sender, so a
            // speed click also re-stores the current brightness.
            if (RBtnColorCycleBrightness_0.IsChecked == true) {
              m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
        }
            if (RBtnColorCycleBrightness_25.IsChecked == true) {
              m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
        }
            if (RBtnColorCycleBrightness_50.IsChecked == true) {
              m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
        }
            if (RBtnColorCycleBrightness_75.IsChecked == true) {
              m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
        }
            if (RBtnColorCycleBrightness_100.IsChecked == true) {
              m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
        }
            btnSave.IsEnabled = true;
      } catch (System.Exception ex) {
            OutputDebugString(@"[PRIVALIO][Customize_Effect][OnCheck_RadioButton_ColorCycle] Exception: " + ex.Message.ToString());
      }
    }
    /// <summary>
    /// Converts the picker position, together with the current saturation and brightness slider
    /// values, to RGB and writes it to the R/G/B controls, the stored iColor and the HSL fields.
    /// </summary>
    private void OnMouseLeftButtonDown_Wave(object sender, System.Windows.Input.MouseButtonEventArgs e) {
          try {
            // While this is true, OnTextChanged_Wave skips its range check, so the box updates
            // made below are not reverted as out-of-triangle values.
            m_bUsingPicker = true;
            ColorElements val = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);
            m_colorR[lvEffect.SelectedIndex].setValue(System.Convert.ToInt32(val.R));
            m_colorG[lvEffect.SelectedIndex].setValue(System.Convert.ToInt32(val.G));
            m_colorB[lvEffect.SelectedIndex].setValue(System.Convert.ToInt32(val.B));
            m_settings[lvEffect.SelectedIndex].iColor[0] = System.Convert.ToInt32(val.R);
            m_settings[lvEffect.SelectedIndex].iColor[1] = System.Convert.ToInt32(val.G);
            m_settings[lvEffect.SelectedIndex].iColor[2] = System.Convert.ToInt32(val.B);
            SetHSLParamsFromRGB(System.Convert.ToInt32(val.R), System.Convert.ToInt32(val.G), System.Convert.ToInt32(val.B));
            m_bUsingPicker = false;
            btnSave.IsEnabled = true;
      } catch (System.Exception ex) {
            OutputDebugString(@"[PRIVALIO][Customize_Effect][OnMouseLeftButtonDown_Wave] Exception: " + ex.Message.ToString());
      }
    }
    /// <summary>
    /// Same update as the mouse-down handler, repeated on each move so that a drag with the left
    /// button held keeps the colour following the pointer.
    /// </summary>
    private void OnPreviewMouseMove_Wave(object sender, System.Windows.Input.MouseEventArgs e) {
          try {
            // Plain hovering, without the left button down, changes nothing.
            if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed) {
              return;
        }
            m_bUsingPicker = true;
            ColorElements val = m_colorPicker[lvEffect.SelectedIndex].HSLtoRGB(slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);
            m_colorR[lvEffect.SelectedIndex].setValue(System.Convert.ToInt32(val.R));
            m_colorG[lvEffect.SelectedIndex].setValue(System.Convert.ToInt32(val.G));
            m_colorB[lvEffect.SelectedIndex].setValue(System.Convert.ToInt32(val.B));
            m_settings[lvEffect.SelectedIndex].iColor[0] = System.Convert.ToInt32(val.R);
            m_settings[lvEffect.SelectedIndex].iColor[1] = System.Convert.ToInt32(val.G);
            m_settings[lvEffect.SelectedIndex].iColor[2] = System.Convert.ToInt32(val.B);
            SetHSLParamsFromRGB(System.Convert.ToInt32(val.R), System.Convert.ToInt32(val.G), System.Convert.ToInt32(val.B));
            m_bUsingPicker = false;
            btnSave.IsEnabled = true;
      } catch (System.Exception ex) {
            OutputDebugString(@"[PRIVALIO][Customize_Effect][OnPreviewMouseMove_Wave] Exception: " + ex.Message.ToString());
      }
    }
    private void OnClick_Wave(object sender, System.EventArgs e) {
    }
    /// <summary>
    /// Runs whenever an R/G/B text box changes: refreshes the swatch and gradient, then, unless the
    /// change came from the picker, checks the typed colour and reverts to the last accepted one if
    /// it is invalid.
    /// </summary>
    private void OnTextChanged_Wave(object Sender, System.Windows.Controls.TextChangedEventArgs e) {
          try {
            waveColorPatternRBtnColor();
            GradientSlider();
            if (!m_bUsingPicker) {
              // A negative value from any box restores all three from the last accepted colour
              // before the range check runs.
              if (ucColorR_Wave.getValue() < 0 || ucColorG_Wave.getValue() < 0 || ucColorB_Wave.getValue() < 0) {
                ucColorR_Wave.setValue(m_iLastColorR_Wave);
                ucColorG_Wave.setValue(m_iLastColorG_Wave);
                ucColorB_Wave.setValue(m_iLastColorB_Wave);
          }
            // The check accepts a point only if X lies between round((81.4 − Y) / 1.732) and
            // round((Y + 81.404) / 1.732) and Y lies between 0 and TriangleGrid.Height. For Y = 0
            // both bounds round to 47, so only X = 47 passes. For Y = 40 the bounds are 24 and 70,
            // so the band widens as Y grows.
            System.Windows.Point hsl = ucColorPicker_Wave.RGBtoHSL(System.Convert.ToDouble(ucColorR_Wave.getValue()), System.Convert.ToDouble(ucColorG_Wave.getValue()), System.Convert.ToDouble(ucColorB_Wave.getValue()));
              if (hsl.X >= System.Math.Round((81.4 - hsl.Y) / 1.732, 0) && hsl.X <= System.Math.Round((hsl.Y + 81.404) / 1.732, 0) && hsl.Y >= 0 && hsl.Y <= ucColorPicker_Wave.TriangleGrid.Height) {
                // The m_iLastColor*_Wave fields hold the most recent colour that passed the check,
                // and are the values restored on rejection.
                m_iLastColorR_Wave = ucColorR_Wave.getValue();
                m_iLastColorG_Wave = ucColorG_Wave.getValue();
                m_iLastColorB_Wave = ucColorB_Wave.getValue();
          } else {
                // When the R box has bDoNotTriggerTextChange set, a rejected value is left in
                // place and the handler returns before enabling btnSave.
                if (ucColorR_Wave.bDoNotTriggerTextChange) {
                  return;
            }
                ucColorR_Wave.setValue(m_iLastColorR_Wave);
                ucColorG_Wave.setValue(m_iLastColorG_Wave);
                ucColorB_Wave.setValue(m_iLastColorB_Wave);
          }
        }
            btnSave.IsEnabled = true;
      } catch (System.Exception ex) {
            OutputDebugString(@"[PRIVALIO][Customize_Effect][OnTextChanged_Wave] Exception: " + ex.Message.ToString());
      }
    }
    private void slider_S_PreviewMouseLeftButtonDown_Wave(
      object sender, System.Windows.Input.MouseButtonEventArgs e) {
        // The mouse-down flags let the ValueChanged handlers react only while the left button is
        // down on the slider, so value changes made from code do not trigger the RGB
        // recomputation.
        m_sliderS_LMouseDown_Wave = true;
    }
    private void slider_S_PreviewMouseLeftButtonUp_Wave(
      object sender, System.Windows.Input.MouseButtonEventArgs e) {
        m_sliderS_LMouseDown_Wave = false;
    }
    /// <summary>
    /// During a drag, rebuilds RGB from the hue typed in the H box and the two slider values, then
    /// mirrors the hue into TbWaveHue.
    /// </summary>
    private void slider_Saturation_Wave_ValueChanged(
      object sender,
      System.Windows.RoutedPropertyChangedEventArgs<double> e) {
        Lighting.getInstance().m_bColorPicker = false;
        if (m_sliderS_LMouseDown_Wave) {
        double getvalue_H;
        // A hue box that does not parse as a double stops the update, so the RGB boxes keep their
        // previous values.
        if (!double.TryParse(ucColorH_Wave.tbColor.Text, out getvalue_H)) {
            return;
        }
        SetRGBParamsFromHSL(getvalue_H, slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);
        // Convert.ToInt32 rounds half to even, so a hue of 12.5 shows as 12 and 13.5 shows as 14.
        int temp_H = System.Convert.ToInt32(getvalue_H);
        TbWaveHue.Text = System.Convert.ToString(temp_H);
        // Compares the boxes after SetRGBParamsFromHSL has run. When R, G and B are equal (a
        // grey), the picker is disabled and its circle hidden.
        if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue()) {
            ucColorPicker_Wave.IsEnabled = false;
            ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
        } else {
            ucColorPicker_Wave.IsEnabled = true;
            ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
        }
      }
    }
    private void slider_B_PreviewMouseLeftButtonDown_Wave(
      object sender, System.Windows.Input.MouseButtonEventArgs e) {
        m_sliderB_LMouseDown_Wave = true;
    }
    private void slider_B_PreviewMouseLeftButtonUp_Wave(
      object sender, System.Windows.Input.MouseButtonEventArgs e) {
        m_sliderB_LMouseDown_Wave = false;
    }
    /// <summary>
    /// Same drag-only recomputation as the saturation handler, with an extra rule for pure white
    /// and pure black.
    /// </summary>
    private void slider_Brighness_Wave_ValueChanged(
      object sender,
      System.Windows.RoutedPropertyChangedEventArgs<double> e) {
        Lighting.getInstance().m_bColorPicker = false;
        if (m_sliderB_LMouseDown_Wave) {
        double getvalue_H;
        if (!double.TryParse(ucColorH_Wave.tbColor.Text, out getvalue_H)) {
            return;
        }
        SetRGBParamsFromHSL(getvalue_H, slider_Saturation_Wave.Value, slider_Brighness_Wave.Value);
        int temp_H = System.Convert.ToInt32(getvalue_H);
        TbWaveHue.Text = System.Convert.ToString(temp_H);
        // Because && binds tighter than ||, this reads as "all three are 255, or all three are 0".
        // Either extreme also disables the saturation slider; any other colour re-enables it and
        // then applies the grey test.
        if (ucColorR_Wave.getValue() == 255 && ucColorG_Wave.getValue() == 255 && ucColorB_Wave.getValue() == 255 || ucColorR_Wave.getValue() == 0 && ucColorG_Wave.getValue() == 0 && ucColorB_Wave.getValue() == 0) {
            slider_Saturation_Wave.IsEnabled = false;
            ucColorPicker_Wave.IsEnabled = false;
            ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
        } else {
            slider_Saturation_Wave.IsEnabled = true;
            if (ucColorR_Wave.getValue() == ucColorG_Wave.getValue() && ucColorG_Wave.getValue() == ucColorB_Wave.getValue()) {
              ucColorPicker_Wave.IsEnabled = false;
              ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Hidden;
          } else {
              ucColorPicker_Wave.IsEnabled = true;
              ucColorPicker_Wave.CircleRGB.Visibility = System.Windows.Visibility.Visible;
          }
        }
      }
    }
    /// <summary>
    /// Stores the wave colour type: 0 for single (which also hides mask_Wave), 1 for random.
    /// btnSave is enabled only while m_bLoadProfile is true.
    /// </summary>
    private void WaveColorLevel_Checked(object sender, System.Windows.RoutedEventArgs e) {
          try {
            Lighting.getInstance().m_bColorPicker = true;
            if (m_bLoadProfile) {
              btnSave.IsEnabled = true;
        }
            if (RbtnSingle_Wave.IsChecked == true) {
              mask_Wave.Visibility = System.Windows.Visibility.Hidden;
              m_settings[lvEffect.SelectedIndex].iTypeRandom = 0;
        }
            if (RbtnRandom_Wave.IsChecked == true) {
              m_settings[lvEffect.SelectedIndex].iTypeRandom = 1;
        }
      } catch (System.Exception ex) {
            OutputDebugString(@"[PRIVALIO][Lighting][OnCheck_RadioButton_Wave] Exception: " + ex.Message.ToString());
      }
    }
    /// <summary>
    /// Wave direction codes: left 4, right 0, split 8.
    /// </summary>
    private void WaveDiraction_Checked(object sender, System.Windows.RoutedEventArgs e) {
        btnSave.IsEnabled = true;
        if (RbtnDiractionLeft_Wave.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteDirection = 4;
      }
        if (RbtnDiractionRight_Wave.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteDirection = 0;
      }
        if (RbtnDiractionSplit_Wave.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteDirection = 8;
      }
    }
    /// <summary>
    /// Same brightness mapping as the breathing and colour-cycle groups: 0, Brightness_25,
    /// Brightness_50, Brightness_75 or Brightness_100.
    /// </summary>
    private void WaveBrightness_Checked(object sender, System.Windows.RoutedEventArgs e) {
        btnSave.IsEnabled = true;
        if (RBtnWaveBrightness_0.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = 0;
      }
        if (RBtnWaveBrightness_25.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_25;
      }
        if (RBtnWaveBrightness_50.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_50;
      }
        if (RBtnWaveBrightness_75.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_75;
      }
        if (RBtnWaveBrightness_100.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].byteBrightness = Brightness_100;
      }
    }
    private void WaveSpeed_Checked(object sender, System.Windows.RoutedEventArgs e) {
        btnSave.IsEnabled = true;
        // Slower speeds store larger numbers here: slow 14, medium 9, fast 4. Breathing and colour
        // cycle use their own scales.
        if (RbtnSpeedSlow_Wave.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].iSpeed = 14;
      }
        if (RbtnSpeedMedium_Wave.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].iSpeed = 9;
      }
        if (RbtnSpeedFast_Wave.IsChecked == true) {
          m_settings[lvEffect.SelectedIndex].iSpeed = 4;
      }
    }
    // <summary>
    // To initial effect function
    // </summary>
      private void inifunction(int iProfile, int iEffect, int iCount) {
        // Records the current effect code in ProtocolDefine.iEffect and in iEffect_Number[iCount]
        // for codes 0, 1, 2 and 4. Any other code, such as 3, leaves the iEffect argument as
        // passed and leaves both stores unchanged.
        switch (m_Effect()) {
          case 0:
            iEffect = 0;
            ProtocolDefine.iEffect = 0;
            iEffect_Number[iCount] = ProtocolDefine.iEffect;
            break;
          case 1:
            iEffect = 1;
            ProtocolDefine.iEffect = 1;
            iEffect_Number[iCount] = ProtocolDefine.iEffect;
            break;
          case 2:
            iEffect = 2;
            ProtocolDefine.iEffect = 2;
            iEffect_Number[iCount] = ProtocolDefine.iEffect;
            break;
          case 4:
            iEffect = 4;
            ProtocolDefine.iEffect = 4;
            iEffect_Number[iCount] = ProtocolDefine.iEffect;
            break;
      }
        // Fills row iCount of the group and colour tables from the selected list item, according
        // to the effect code.
        switch(iEffect) {
          case 0:
            // Static stores SelectedIndex + 1 as its group, while breathing, colour cycle and wave
            // store SelectedIndex itself. For example, item 2 gives group 3 here but group 2 in
            // the other cases.
            iStatic_Group = lvEffect.SelectedIndex + 1;
            iEffect_Group[iCount] = iStatic_Group;
            // Static takes its colour from iColor, the same per-item array that the wave picker
            // handlers write.
            iCEColorLevel1[iCount, 0] = m_settings[lvEffect.SelectedIndex].iColor[0];
            iCEColorLevel1[iCount, 1] = m_settings[lvEffect.SelectedIndex].iColor[1];
            iCEColorLevel1[iCount, 2] = m_settings[lvEffect.SelectedIndex].iColor[2];
            iCEColorLevel2[iCount, 0] = 0;
            iCEColorLevel2[iCount, 1] = 0;
            iCEColorLevel2[iCount, 2] = 0;
            iCEBackgroundColor[iCount, 0] = 0;
            iCEBackgroundColor[iCount, 1] = 0;
            iCEBackgroundColor[iCount, 2] = 0;
            break;
          case 1:
            iBreath_Group = lvEffect.SelectedIndex;
            iEffect_Group[iCount] = iBreath_Group;
            // Single breathing puts its colour in level 1 and zeroes level 2; double uses both
            // stored colours. If neither option is checked, this row's colours are left untouched.
            if (RbtnSingle_Breathing.IsChecked == true) {
              iCEColorLevel1[iCount, 0] = m_settings[lvEffect.SelectedIndex].BreathingColor_Single[0];
              iCEColorLevel1[iCount, 1] = m_settings[lvEffect.SelectedIndex].BreathingColor_Single[1];
              iCEColorLevel1[iCount, 2] = m_settings[lvEffect.SelectedIndex].BreathingColor_Single[2];
              iCEColorLevel2[iCount, 0] = 0;
              iCEColorLevel2[iCount, 1] = 0;
              iCEColorLevel2[iCount, 2] = 0;
              iCEBackgroundColor[iCount, 0] = 0;
              iCEBackgroundColor[iCount, 1] = 0;
              iCEBackgroundColor[iCount, 2] = 0;
          } else if (RbtnDouble_Breathing.IsChecked == true) {
              iCEColorLevel1[iCount, 0] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[0];
              iCEColorLevel1[iCount, 1] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[1];
              iCEColorLevel1[iCount, 2] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double01[2];
              iCEColorLevel2[iCount, 0] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[0];
              iCEColorLevel2[iCount, 1] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[1];
              iCEColorLevel2[iCount, 2] = m_settings[lvEffect.SelectedIndex].BreathingColor_Double02[2];
              iCEBackgroundColor[iCount, 0] = 0;
              iCEBackgroundColor[iCount, 1] = 0;
              iCEBackgroundColor[iCount, 2] = 0;
          }
            break;

          case 2:
            iColorcycle_Group = lvEffect.SelectedIndex;
            iEffect_Group[iCount] = iColorcycle_Group;
            // Colour cycle carries no colours, so all three colour rows for this slot are zeroed.
            iCEColorLevel1[iCount, 0] = 0;
            iCEColorLevel1[iCount, 1] = 0;
            iCEColorLevel1[iCount, 2] = 0;
            iCEColorLevel2[iCount, 0] = 0;
            iCEColorLevel2[iCount, 1] = 0;
            iCEColorLevel2[iCount, 2] = 0;
            iCEBackgroundColor[iCount, 0] = 0;
            iCEBackgroundColor[iCount, 1] = 0;
            iCEBackgroundColor[iCount, 2] = 0;
            iCount++;
            break;
          // Code 3 writes nothing, so every table keeps its earlier row iCount.
          case 3:
            break;
          case 4:
            iWave_Group = lvEffect.SelectedIndex;
            iEffect_Group[iCount] = iWave_Group;
            // Wave reads level 1 from the on-screen R/G/B boxes rather than from m_settings. Level
            // 2 and the background row are not written in this case, so they keep whatever they
            // held before.
            iCEColorLevel1[iCount, 0] = ucColorR_Wave.getValue();
            iCEColorLevel1[iCount, 1] = ucColorG_Wave.getValue();
            iCEColorLevel1[iCount, 2] = ucColorB_Wave.getValue();
            break;
      }
    }
  }
}
