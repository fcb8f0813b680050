namespace StrixKB
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// The page's members that no other piece holds, and the view built in code: the controls
    /// of Lighting.Controls.cs are placed in their effect canvases, the canvases in MainCanvas,
    /// and MainCanvas is the page's Content.
    /// </summary>
    public partial class Lighting
    {
        private bool _contentLoaded;

        setting m_setting = new setting();
        SelectedNum rbSelected = new SelectedNum();
        LineColorPatternBrush[] StructLineBrush = new LineColorPatternBrush[7];
        LinearGradientBrush[] linearBrush = new LinearGradientBrush[5];
        LinearGradientBrush[] linearBrush_Ripple = new LinearGradientBrush[5];
        Rectangle rect;
        int iSelectedCombobox;
        int iWaveSelectedPattern;
        int iRippleSelectedPattern;

        bool m_bBreathingClick = false;
        bool m_bReactiveClick = false;
        bool m_bStarryNightClick = false;
        bool m_bQuicksandClick = false;
        bool m_bCurrentClick = false;
        bool m_bRainDropClick = false;

        internal Image loadingAnimation = new Image();

        public static Lighting getInstance()
        {
            if (m_instance == null)
                m_instance = new Lighting();
            return m_instance;
        }

        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            this._contentLoaded = true;
        }

        private void btnCustomEffectSetting_Click(object sender, RoutedEventArgs e)
        {
            OnClick(sender, e);
        }

        private void InitializeEffectControls()
        {
            // Style and template parts the page looks up by name: "rbbtnColorBar" and the sliders'
            // "RectSlider" and the pattern items' "Rect" come from the resources it shares with
            // Customize_Effect. The sliders' templates are applied at once, as GradientSlider
            // paints them before the page is first laid out.
            Resources.MergedDictionaries.Add((ResourceDictionary)Application.LoadComponent(
                new Uri("/StrixKB;component/src/StrixKB/Customize_Effect.Resources.xaml", UriKind.Relative)));
            Style sliderStyle = (Style)FindResource("ColorBarSlider");
            foreach (Slider slider in new[] { slider_S, slider_B, slider_Saturation_Breathing, slider_Brighness_Breathing,
                slider_Saturation_Wave, slider_Brighness_Wave, slider_Saturation_Ripple, slider_Brighness_Ripple,
                slider_Saturation_Reactive, slider_Brighness_Reactive, slider_Saturation_StarryNight, slider_Brighness_StarryNight,
                slider_Saturation_Quicksand, slider_Brighness_Quicksand, slider_Saturation_Current, slider_Brighness_Current,
                slider_Saturation_RainDrop, slider_Brighness_RainDrop, sliderColorBar_Wave, sliderColorBar_Ripple })
            {
                slider.Style = sliderStyle;
                slider.ApplyTemplate();
            }
            ControlTemplate patternTemplate = (ControlTemplate)FindResource("PatternItem");
            foreach (ComboBoxItem item in new[] { cbColorPattern00_Wave, cbColorPattern01_Wave, cbColorPattern02_Wave,
                cbColorPattern03_Wave, cbColorPattern04_Wave, cbColorPattern00_Ripple, cbColorPattern01_Ripple,
                cbColorPattern02_Ripple, cbColorPattern03_Ripple, cbColorPattern04_Ripple })
                item.Template = patternTemplate;
            // The effect list in EFFECT's order, then Off (SaveEffect's last branch).
            foreach (string effect in EFFECT)
                cbEffect.Items.Add(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, effect));
            cbEffect.Items.Add(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Off"));
            lblTitle.Content = "Lighting";
            btnCustomEffectSetting.Content = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Custom Effect");
            BtnDefault.Content = "Default";
            BtnSave.Content = "Save";
            BtnAdd_Wave.Content = BtnAdd_Ripple.Content = "+";
            BtnDel_Wave.Content = BtnDel_Ripple.Content = "-";

            Content = MainCanvas;
            // The custom effect button stays in the shown column: Canvas_CustomEffect is hidden on
            // every effect choice.
            Place(MainCanvas, lblTitle, cbEffect, ckSync, BtnDefault, BtnSave, btnCustomEffectSetting, defaultMaskCanvas, loadingAnimation);
            foreach (Canvas effect in new[] { Canvas_Static, Canvas_Breathing, Canvas_ColorCycle, Canvas_Wave, Canvas_Ripple,
                Canvas_Reactive, Canvas_StarryNight, Canvas_Quicksand, Canvas_Current, Canvas_RainDrop, Canvas_CustomEffect })
            {
                MainCanvas.Children.Add(effect);
                Canvas.SetLeft(effect, 180);
            }
            Place(Canvas_Static, lblColor_Static, TbStaticHue, ucColorH_Static, LblHue_Static, ucColorPicker_Static,
                ucColorPicker_Static_Mask, CircleRGB, ucColorR_Static, ucColorG_Static, ucColorB_Static,
                ucColorS_Static, ucColorL_Static, BtnStaticImglight_r, BtnStaticImglight_g, BtnStaticImglight_b,
                LblSaturation_Static, imgSlider_saturation_Static, slider_S, LblBrightness_Static,
                imgSlider_Brighness_Static, slider_B, LblLed_Static, img_Brighness_Static, RBtnStaticBrightness_0,
                RBtnStaticBrightness_25, RBtnStaticBrightness_50, RBtnStaticBrightness_75, RBtnStaticBrightness_100);
            Place(Canvas_Breathing, lblColor_Breathing, RbtnSingle_Breathing, RbtnDouble_Breathing,
                RbtnRandom_Breathing, RecSingleColor_Breathing, RbtnDoubleColor01_Breathing,
                RbtnDoubleColor02_Breathing, TbBreathingHue, ucColorH_Breathing, LblHue_Breathing,
                ucColorPicker_Breathing, ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing,
                ucColorS_Breathing, ucColorL_Breathing, BtnBreathingImglight_r, BtnBreathingImglight_g,
                BtnBreathingImglight_b, LblSaturation_Breathing, imgSlider_saturation_Breathing,
                slider_Saturation_Breathing, LblBrighness_Breathing, imgSlider_Brighness_Breathing,
                slider_Brighness_Breathing, LblLed_Breathing, img_Brighness_Breathing, RBtnBreathingBrightness_0,
                RBtnBreathingBrightness_25, RBtnBreathingBrightness_50, RBtnBreathingBrightness_75,
                RBtnBreathingBrightness_100, LblDuration_Breathing, img_Dir_Breathing_,
                RbtnSpeedShort_DURATION_Breathing, RbtnSpeedMedium_DURATION_Breathing,
                RbtnSpeedLong_DURATION_Breathing, mask_Breathing);
            Place(Canvas_ColorCycle, LblLed_ColorCycle, img_Brighness_ColorCycle, RBtnColorCycleBrightness_0,
                RBtnColorCycleBrightness_25, RBtnColorCycleBrightness_50, RBtnColorCycleBrightness_75,
                RBtnColorCycleBrightness_100, LblSpeed_ColorCycle, img_Dir_ColorCycle, RbtnSpeedSlow_ColorCycle,
                RbtnSpeedMedium_ColorCycle, RbtnSpeedFast_ColorCycle);
            Place(Canvas_Wave, LblColor_Wave, RbtnSingle_Wave, RbtnRandom_Wave, LblPattern_Wave, cbColorPattern_Wave,
                RectWaveComboboxitem, ImgWaveComboboxitem, sliderColorBar_Wave, PatternWaveCanvas, TbWaveHue,
                ucColorH_Wave, LblHue_Wave, ucColorPicker_Wave, ucColorR_Wave, ucColorG_Wave, ucColorB_Wave,
                ucColorS_Wave, ucColorL_Wave, BtnWaveImglight_r, BtnWaveImglight_g, BtnWaveImglight_b,
                imgLightingColorMask_Wave, LblSaturation_Wave, imgSlider_saturation_Wave, slider_Saturation_Wave,
                LblBrighness_Wave, imgSlider_Brighness_Wave, slider_Brighness_Wave, LblDirection_Wave,
                RbtnDiractionUp_Wave, RbtnDiractionDown_Wave, RbtnDiractionLeft_Wave, RbtnDiractionRight_Wave,
                RbtnDiractionSplit_Wave, RbtnDiractionDl_Wave, RbtnDiractionDr_Wave, RbtnDiractionUr_Wave,
                RbtnDiractionUl_Wave, LblLed_Wave, img_Wave_Breathing, RBtnWaveBrightness_0, RBtnWaveBrightness_25,
                RBtnWaveBrightness_50, RBtnWaveBrightness_75, RBtnWaveBrightness_100, LblSpeed_Wave, img_Dir_Wave,
                RbtnSpeedSlow_Wave, RbtnSpeedMedium_Wave, RbtnSpeedFast_Wave, LblWidth_Wave, img_Dir_Width,
                RbtnWidthNarrow_Wave, RbtnWidthMedium_Wave, RbtnWidthWidth_Wave, BtnAdd_Wave, BtnDel_Wave, mask_Wave);
            Place(Canvas_Ripple, LblColor_Ripple, RbtnSingle_Ripple, RbtnRandom_Ripple, LblPattern_Ripple,
                cbColorPattern_Ripple, RectRippleComboboxitem, ImgRippleComboboxitem, RectCombox_Mask,
                sliderColorBar_Ripple, sliderColorBar_Ripple_Mask, PatternRippleCanvas, PatternRippleCanvas_Mask,
                TbRippleHue, ucColorH_Ripple, LblHue_Ripple, ucColorPicker_Ripple, ucColorR_Ripple, ucColorG_Ripple,
                ucColorB_Ripple, ucColorS_Ripple, ucColorL_Ripple, imgLightingColorMask_Ripple, BtnRippleImglight_r,
                BtnRippleImglight_g, BtnRippleImglight_b, LblSaturation_Ripple, imgSlider_saturation_Ripple,
                slider_Saturation_Ripple, LblBrighness_Ripple, imgSlider_Brighness_Ripple, slider_Brighness_Ripple,
                LblLed_Ripple, img_Ripple_Breathing, RBtnRippleBrightness_0, RBtnRippleBrightness_25,
                RBtnRippleBrightness_50, RBtnRippleBrightness_75, RBtnRippleBrightness_100, LblSpeed_Ripple,
                img_Dir_Ripple, RbtnSpeedSlow_Ripple, RbtnSpeedMedium_Ripple, RbtnSpeedFast_Ripple, LblWidth_Ripple,
                img_Dir_Width_Ripple, RbtnWidthNarrow_Ripple, RbtnWidthMedium_Ripple, RbtnWidthWidth_Ripple,
                BtnAdd_Ripple, BtnDel_Ripple, mask_Ripple);
            Place(Canvas_Reactive, lblColor_Reactive, RbtnSingle_Reactive, RbtnDouble_Reactive, RbtnRandom_Reactive,
                RecSingleColor_Reactive, RbtnDoubleColor01_Reactive, RbtnDoubleColor02_Reactive, TbReactiveHue,
                ucColorH_Reactive, LblHue_Reactive, ucColorPicker_Reactive, ucColorR_Reactive, ucColorG_Reactive,
                ucColorB_Reactive, ucColorS_Reactive, ucColorL_Reactive, BtnReactiveImglight_r, BtnReactiveImglight_g,
                BtnReactiveImglight_b, LblSaturation_Reactive, imgSlider_saturation_Reactive,
                slider_Saturation_Reactive, LblBrighness_Reactive, imgSlider_Brighness_Reactive,
                slider_Brighness_Reactive, LblLed_Reactive, img_Brighness_Reactive, RBtnReactiveBrightness_0,
                RBtnReactiveBrightness_25, RBtnReactiveBrightness_50, RBtnReactiveBrightness_75,
                RBtnReactiveBrightness_100, LblDuration_Reactive, img_Dir_Reactive, RbtnSpeedShort_DURATION_Reactive,
                RbtnSpeedMedium_DURATION_Reactive, RbtnSpeedLong_DURATION_Reactive, lblRandom_Reactive, mask_Reactive);
            Place(Canvas_StarryNight, LblColor_StarryNight, LblSky_StarryNight, LblStars_StarryNight,
                RbtnSingle_SkyStarryNight, RbtnOff_SkyStarryNight, RbtnSingle_StarsStarryNight,
                RbtnDouble_StarsStarryNight, RbtnRandom_StarStarryNight, RbtnSingleColor_StarsStarryNight_Sky,
                RbtnSingleColor_StarsStarryNight_Stars, RbtnDoubleColor01_StarsStarryNight,
                RbtnDoubleColor02_StarsStarryNight, TbStarryNightHue, ucColorH_StarryNight, ucColorPicker_StarryNight,
                ucColorR_StarryNight, ucColorG_StarryNight, ucColorB_StarryNight, ucColorS_StarryNight,
                ucColorL_StarryNight, BtnStarryNightImglight_r, BtnStarryNightImglight_g, BtnStarryNightImglight_b,
                LblSaturation_StarryNight, imgSlider_saturation_StarryNight, slider_Saturation_StarryNight,
                LblBrighness_StarryNight, imgSlider_Brighness_StarryNight, slider_Brighness_StarryNight,
                LblLed_StarryNight, img_StarryNight_Breathing, RBtnStarryNightBrightness_0,
                RBtnStarryNightBrightness_25, RBtnStarryNightBrightness_50, RBtnStarryNightBrightness_75,
                RBtnStarryNightBrightness_100, LblSpeed_StarryNight, img_Dir_StarryNight,
                RbtnSpeedShort_DURATION_StarryNight, RbtnSpeedMedium_DURATION_StarryNight,
                RbtnSpeedLong_DURATION_StarryNight, mask_StarryNight);
            Place(Canvas_Quicksand, LblColor_Quicksand, RbtnSingle_Quicksand, RbtnRandom_Quicksand, TbQuicksandHue,
                ucColorH_Quicksand, LblHue_Quicksand, ucColorPicker_Quicksand, ucColorR_Quicksand, ucColorG_Quicksand,
                ucColorB_Quicksand, ucColorS_Quicksand, ucColorL_Quicksand, BtnQuicksandImglight_r,
                BtnQuicksandImglight_g, BtnQuicksandImglight_b, RbtnQuicksand_Color1, RbtnQuicksand_Color2,
                RbtnQuicksand_Color3, RbtnQuicksand_Color4, RbtnQuicksand_Color5, RbtnQuicksand_Color6,
                LblSaturation_Quicksand, imgSlider_saturation_Quicksand, slider_Saturation_Quicksand,
                LblBrighness_Quicksand, imgSlider_Brighness_Quicksand, slider_Brighness_Quicksand,
                LblDirection_Quicksand, RbtnDiractionUp_Quicksand, RbtnDiractionDown_Quicksand, LblLed_Quicksand,
                img_Ripple_Quicksand, RBtnQuicksandBrightness_0, RBtnQuicksandBrightness_25,
                RBtnQuicksandBrightness_50, RBtnQuicksandBrightness_75, RBtnQuicksandBrightness_100,
                LblSpeed_Quicksand, img_Dir_Quicksand, RbtnSpeedSlow_Quicksand, RbtnSpeedMedium_Quicksand,
                RbtnSpeedFast_Quicksand, mask_Quicksand);
            Place(Canvas_Current, LblColor_Current, LblSky_Current, LblStars_Current, RbtnSingle_SkyCurrent,
                RbtnOff_SkyCurrent, RbtnSingle_StarsCurrent, RbtnDouble_StarsCurrent, RbtnRandom_StarCurrent,
                RbtnSingleColor_StarsCurrent_Sky, RbtnSingleColor_StarsCurrent_Stars, RbtnDoubleColor01_StarsCurrent,
                RbtnDoubleColor02_StarsCurrent, TbCurrentHue, ucColorH_Current, ucColorPicker_Current,
                ucColorR_Current, ucColorG_Current, ucColorB_Current, ucColorS_Current, ucColorL_Current,
                BtnCurrentImglight_r, BtnCurrentImglight_g, BtnCurrentImglight_b, LblSaturation_Current,
                imgSlider_saturation_Current, slider_Saturation_Current, LblBrighness_Current,
                imgSlider_Brighness_Current, slider_Brighness_Current, LblLed_Current, img_Current,
                RBtnCurrentBrightness_0, RBtnCurrentBrightness_25, RBtnCurrentBrightness_50, RBtnCurrentBrightness_75,
                RBtnCurrentBrightness_100, LblSpeed_Current, img_Dir_Current, RbtnSpeedShort_DURATION_Current,
                RbtnSpeedMedium_DURATION_Current, RbtnSpeedLong_DURATION_Current, mask_Current);
            Place(Canvas_RainDrop, LblColor_RainDrop, LblSky_RainDrop, LblStars_RainDrop, RbtnSingle_SkyRainDrop,
                RbtnOff_SkyRainDrop, RbtnSingle_StarsRainDrop, RbtnDouble_StarsRainDrop, RbtnRandom_StarRainDrop,
                RbtnSingleColor_StarsRainDrop_Sky, RbtnSingleColor_StarsRainDrop_Stars,
                RbtnDoubleColor01_StarsRainDrop, RbtnDoubleColor02_StarsRainDrop, TbRainDropHue, ucColorH_RainDrop,
                ucColorPicker_RainDrop, ucColorR_RainDrop, ucColorG_RainDrop, ucColorB_RainDrop, ucColorS_RainDrop,
                ucColorL_RainDrop, BtnRainDropImglight_r, BtnRainDropImglight_g, BtnRainDropImglight_b,
                LblSaturation_RainDrop, imgSlider_saturation_RainDrop, slider_Saturation_RainDrop,
                LblBrighness_RainDrop, imgSlider_Brighness_RainDrop, slider_Brighness_RainDrop, LblLed_RainDrop,
                img_RainDrop, RBtnRainDropBrightness_0, RBtnRainDropBrightness_25, RBtnRainDropBrightness_50,
                RBtnRainDropBrightness_75, RBtnRainDropBrightness_100, LblSpeed_RainDrop, img_Dir_RainDrop,
                RbtnSpeedShort_DURATION_RainDrop, RbtnSpeedMedium_DURATION_RainDrop, RbtnSpeedLong_DURATION_RainDrop,
                mask_RainDrop);
            Place(Canvas_CustomEffect, lblCustomEffect_setting);
            Place(defaultMaskCanvas, tbDefault);

            MakeColorPattern_Wave();
            MakeColorPattern_Ripple();

            HookLayoutEvents();
            HookColor(OnTextChanged_Static, OnMouseLeftButtonDown_Static, OnPreviewMouseMove_Static, ucColorPicker_Static,
                ucColorR_Static, ucColorG_Static, ucColorB_Static);
            HookColor(OnTextChanged_Breathing, OnMouseLeftButtonDown_Breathing, OnPreviewMouseMove_Breathing, ucColorPicker_Breathing,
                ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing);
            HookColor(OnTextChanged_Wave, OnMouseLeftButtonDown_Wave, OnPreviewMouseMove_Wave, ucColorPicker_Wave,
                ucColorR_Wave, ucColorG_Wave, ucColorB_Wave);
            HookColor(OnTextChanged_Ripple, OnMouseLeftButtonDown_Ripple, OnPreviewMouseMove_Ripple, ucColorPicker_Ripple,
                ucColorR_Ripple, ucColorG_Ripple, ucColorB_Ripple);
            HookColor(OnTextChanged_Reactive, OnMouseLeftButtonDown_Reactive, OnPreviewMouseMove_Reactive, ucColorPicker_Reactive,
                ucColorR_Reactive, ucColorG_Reactive, ucColorB_Reactive);
            HookColor(OnTextChanged_StarryNight, OnMouseLeftButtonDown_StarryNight, OnPreviewMouseMove_StarryNight, ucColorPicker_StarryNight,
                ucColorR_StarryNight, ucColorG_StarryNight, ucColorB_StarryNight);
            HookColor(OnTextChanged_Quicksand, OnMouseLeftButtonDown_Quicksand, OnPreviewMouseMove_Quicksand, ucColorPicker_Quicksand,
                ucColorR_Quicksand, ucColorG_Quicksand, ucColorB_Quicksand);
            HookColor(OnTextChanged_Current, OnMouseLeftButtonDown_Current, OnPreviewMouseMove_Current, ucColorPicker_Current,
                ucColorR_Current, ucColorG_Current, ucColorB_Current);
            HookColor(OnTextChanged_RainDrop, OnMouseLeftButtonDown_RainDrop, OnPreviewMouseMove_RainDrop, ucColorPicker_RainDrop,
                ucColorR_RainDrop, ucColorG_RainDrop, ucColorB_RainDrop);
            IsVisibleChanged += _IsVisibleChanged;
            // The starting choices, once the radio groups are set.
            initstrixKB();
        }

        /// <summary>
        /// Puts the children into the panel one under the other, in columns 480 high.
        /// </summary>
        private static void Place(Panel parent, params FrameworkElement[] children)
        {
            double left = 0, top = 0;
            foreach (FrameworkElement child in children)
            {
                double height = double.IsNaN(child.Height) ? 30 : child.Height;
                if (top > 0 && top + height > 480)
                {
                    left += 180;
                    top = 0;
                }
                parent.Children.Add(child);
                Canvas.SetLeft(child, left);
                Canvas.SetTop(child, top);
                top += height;
            }
        }

        /// <summary>
        /// The colour boxes' text changes and the picker's clicks and drags of one effect.
        /// </summary>
        private static void HookColor(TextChangedEventHandler textChanged, MouseButtonEventHandler pick, MouseEventHandler drag,
            ColorPicker picker, params NumericUpDown[] boxes)
        {
            picker.MouseLeftButtonDown += pick;
            picker.PreviewMouseMove += drag;
            foreach (NumericUpDown box in boxes)
                box.tbColor.TextChanged += textChanged;
        }

        /// <summary>
        /// The point at the given distance and angle (degrees) from the origin.
        /// </summary>
        private Point polar2Rect(double dLength, double dAngle, Point origin)
        {
            double dRadian = dAngle * Math.PI / 180;
            return new Point(origin.X + dLength * Math.Cos(dRadian), origin.Y + dLength * Math.Sin(dRadian));
        }

        // Move each effect's hue marker on its picker's ring to the angle (degrees).
        private void move_pCanvas(double dAngle) { ucColorPicker_Static.ColorWheelSlider.Value = dAngle; }
        private void move_pCanvas_Breathing(double dAngle) { ucColorPicker_Breathing.ColorWheelSlider.Value = dAngle; }
        private void move_pCanvas_Wave(double dAngle) { ucColorPicker_Wave.ColorWheelSlider.Value = dAngle; }
        private void move_pCanvas_Ripple(double dAngle) { ucColorPicker_Ripple.ColorWheelSlider.Value = dAngle; }
        private void move_pCanvas_Reactive(double dAngle) { ucColorPicker_Reactive.ColorWheelSlider.Value = dAngle; }
        private void move_pCanvas_StarryNight(double dAngle) { ucColorPicker_StarryNight.ColorWheelSlider.Value = dAngle; }
        private void move_pCanvas_Quicksand(double dAngle) { ucColorPicker_Quicksand.ColorWheelSlider.Value = dAngle; }
        private void move_pCanvas_Current(double dAngle) { ucColorPicker_Current.ColorWheelSlider.Value = dAngle; }
        private void move_pCanvas_RainDrop(double dAngle) { ucColorPicker_RainDrop.ColorWheelSlider.Value = dAngle; }
    }
}
