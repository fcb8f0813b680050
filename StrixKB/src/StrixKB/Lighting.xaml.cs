using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using ColorChangedEventArgs = Microsoft.Windows.Controls.ColorChangedEventArgs;
using ColorPicker = Microsoft.Windows.Controls.ColorPicker;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using System.Windows.Ink;


namespace StrixKB
{
    public partial class Lighting : UserControl
    {
        #region variable
        bool m_bUsingPicker = false;
        bool m_bLoadProfile = false;
        bool m_sliderS_LMouseDown = false;
        bool m_sliderB_LMouseDown = false;
        bool m_sliderS_LMouseDown_Breathing = false;
        bool m_sliderB_LMouseDown_Breathing = false;
        bool m_sliderS_LMouseDown_Wave = false;
        bool m_sliderB_LMouseDown_Wave = false;
        bool m_sliderS_LMouseDown_Reactive = false;
        bool m_sliderB_LMouseDown_Reactive = false;
        bool m_sliderS_LMouseDown_Ripple = false;
        bool m_sliderB_LMouseDown_Ripple = false;
        bool m_sliderS_LMouseDown_StarryNight = false;
        bool m_sliderB_LMouseDown_StarryNight = false;
        bool m_sliderS_LMouseDown_Quicksand = false;
        bool m_sliderB_LMouseDown_Quicksand = false;
        bool m_sliderS_LMouseDown_Current = false;
        bool m_sliderB_LMouseDown_Current = false;
        bool m_sliderS_LMouseDown_RainDrop = false;
        bool m_sliderB_LMouseDown_RainDrop = false;

        public bool m_bColorPicker = true;

        System.Windows.Point targetPoint = new System.Windows.Point();
        double dColorLenght;
        /// <summary>
        /// This holds the hue angle from the most recent point_color_texture* call. Every effect
        /// writes this one field, so after loading it only reflects the effect that was loaded
        /// last.
        /// </summary>
        double dSelectElement;
        double dCurrent_pCanvas;
        int count;
        double dTarget;
        int iLeftBorder;
        int iRightBorder;
        int iSelectedRadiobtn = 0;

        bool m_bFlag = false;
        bool m_bMoveFlag = false;
        bool m_bDelFlag = false;

        int iLoadProfile_PatternCount;
        int iLoadProfile_PatternIndex;

        int m_iLastColorR_Static = 0;
        int m_iLastColorG_Static = 0;
        int m_iLastColorB_Static = 0;
        int m_iLastColorR_Breathing = 0;
        int m_iLastColorG_Breathing = 0;
        int m_iLastColorB_Breathing = 0;
        int m_iLastColorR_Wave = 0;
        int m_iLastColorG_Wave = 0;
        int m_iLastColorB_Wave = 0;
        int m_iLastColorR_Ripple = 0;
        int m_iLastColorG_Ripple = 0;
        int m_iLastColorB_Ripple = 0;
        int m_iLastColorR_Reactive = 0;
        int m_iLastColorG_Reactive = 0;
        int m_iLastColorB_Reactive = 0;
        int m_iLastColorR_StarryNight = 0;
        int m_iLastColorG_StarryNight = 0;
        int m_iLastColorB_StarryNight = 0;
        int m_iLastColorR_Quicksand = 0;
        int m_iLastColorG_Quicksand = 0;
        int m_iLastColorB_Quicksand = 0;
        int m_iLastColorR_Current = 0;
        int m_iLastColorG_Current = 0;
        int m_iLastColorB_Current = 0;
        int m_iLastColorR_RainDrop = 0;
        int m_iLastColorG_RainDrop = 0;
        int m_iLastColorB_RainDrop = 0;
        #endregion
        #region controls
        // The controls are created in code (Lighting.Controls.cs); this copy of their fields stays out.
#if XAML_VIEW
        /// <summary>
        /// These are the named controls from the XAML. They stay null until InitializeComponent
        /// connects them.
        /// </summary>
        internal Canvas MainCanvas;
        internal Label lblTitle;
        internal ComboBox cbEffect;
        internal CheckBox ckSync;
        internal Canvas Canvas_Static;
        internal Label lblColor_Static;
        internal TextBox TbStaticHue;
        internal NumericUpDown ucColorH_Static;
        internal Label LblHue_Static;
        internal ColorPicker ucColorPicker_Static;
        internal Canvas ucColorPicker_Static_Mask;
        internal Ellipse CircleRGB;
        internal NumericUpDown ucColorR_Static;
        internal NumericUpDown ucColorG_Static;
        internal NumericUpDown ucColorB_Static;
        internal NumericUpDown ucColorS_Static;
        internal NumericUpDown ucColorL_Static;
        internal Button BtnStaticImglight_r;
        internal Button BtnStaticImglight_g;
        internal Button BtnStaticImglight_b;
        internal Label LblSaturation_Static;
        internal Image imgSlider_saturation_Static;
        internal Slider slider_S;
        internal Label LblBrightness_Static;
        internal Image imgSlider_Brighness_Static;
        internal Slider slider_B;
        internal Label LblLed_Static;
        internal Image img_Brighness_Static;
        internal RadioButton RBtnStaticBrightness_0;
        internal RadioButton RBtnStaticBrightness_25;
        internal RadioButton RBtnStaticBrightness_50;
        internal RadioButton RBtnStaticBrightness_75;
        internal RadioButton RBtnStaticBrightness_100;
        internal Canvas Canvas_Breathing;
        internal Label lblColor_Breathing;
        internal RadioButton RbtnSingle_Breathing;
        internal RadioButton RbtnDouble_Breathing;
        internal RadioButton RbtnRandom_Breathing;
        internal Rectangle RecSingleColor_Breathing;
        internal RadioButton RbtnDoubleColor01_Breathing;
        internal RadioButton RbtnDoubleColor02_Breathing;
        internal TextBox TbBreathingHue;
        internal NumericUpDown ucColorH_Breathing;
        internal Label LblHue_Breathing;
        internal ColorPicker ucColorPicker_Breathing;
        internal NumericUpDown ucColorR_Breathing;
        internal NumericUpDown ucColorG_Breathing;
        internal NumericUpDown ucColorB_Breathing;
        internal NumericUpDown ucColorS_Breathing;
        internal NumericUpDown ucColorL_Breathing;
        internal Button BtnBreathingImglight_r;
        internal Button BtnBreathingImglight_g;
        internal Button BtnBreathingImglight_b;
        internal Label LblSaturation_Breathing;
        internal Image imgSlider_saturation_Breathing;
        internal Slider slider_Saturation_Breathing;
        internal Label LblBrighness_Breathing;
        internal Image imgSlider_Brighness_Breathing;
        internal Slider slider_Brighness_Breathing;
        internal Label LblLed_Breathing;
        internal Image img_Brighness_Breathing;
        internal RadioButton RBtnBreathingBrightness_0;
        internal RadioButton RBtnBreathingBrightness_25;
        internal RadioButton RBtnBreathingBrightness_50;
        internal RadioButton RBtnBreathingBrightness_75;
        internal RadioButton RBtnBreathingBrightness_100;
        internal Label LblDuration_Breathing;
        internal Image img_Dir_Breathing_;
        internal RadioButton RbtnSpeedShort_DURATION_Breathing;
        internal RadioButton RbtnSpeedMedium_DURATION_Breathing;
        internal RadioButton RbtnSpeedLong_DURATION_Breathing;
        internal Border mask_Breathing;
        internal Canvas Canvas_ColorCycle;
        internal Label LblLed_ColorCycle;
        internal Image img_Brighness_ColorCycle;
        internal RadioButton RBtnColorCycleBrightness_0;
        internal RadioButton RBtnColorCycleBrightness_25;
        internal RadioButton RBtnColorCycleBrightness_50;
        internal RadioButton RBtnColorCycleBrightness_75;
        internal RadioButton RBtnColorCycleBrightness_100;
        internal Label LblSpeed_ColorCycle;
        internal Image img_Dir_ColorCycle;
        internal RadioButton RbtnSpeedSlow_ColorCycle;
        internal RadioButton RbtnSpeedMedium_ColorCycle;
        internal RadioButton RbtnSpeedFast_ColorCycle;
        internal Canvas Canvas_Wave;
        internal Label LblColor_Wave;
        internal RadioButton RbtnSingle_Wave;
        internal RadioButton RbtnRandom_Wave;
        internal Label LblPattern_Wave;
        internal ComboBox cbColorPattern_Wave;
        internal ComboBoxItem cbColorPattern00_Wave;
        internal ComboBoxItem cbColorPattern01_Wave;
        internal ComboBoxItem cbColorPattern02_Wave;
        internal ComboBoxItem cbColorPattern03_Wave;
        internal ComboBoxItem cbColorPattern04_Wave;
        internal Rectangle RectWaveComboboxitem;
        internal Image ImgWaveComboboxitem;
        internal Slider sliderColorBar_Wave;
        internal Canvas PatternWaveCanvas;
        internal TextBox TbWaveHue;
        internal NumericUpDown ucColorH_Wave;
        internal Label LblHue_Wave;
        internal ColorPicker ucColorPicker_Wave;
        internal NumericUpDown ucColorR_Wave;
        internal NumericUpDown ucColorG_Wave;
        internal NumericUpDown ucColorB_Wave;
        internal NumericUpDown ucColorS_Wave;
        internal NumericUpDown ucColorL_Wave;
        internal Button BtnWaveImglight_r;
        internal Button BtnWaveImglight_g;
        internal Button BtnWaveImglight_b;
        internal Image imgLightingColorMask_Wave;
        internal Label LblSaturation_Wave;
        internal Image imgSlider_saturation_Wave;
        internal Slider slider_Saturation_Wave;
        internal Label LblBrighness_Wave;
        internal Image imgSlider_Brighness_Wave;
        internal Slider slider_Brighness_Wave;
        internal Label LblDirection_Wave;
        internal RadioButton RbtnDiractionUp_Wave;
        internal RadioButton RbtnDiractionDown_Wave;
        internal RadioButton RbtnDiractionLeft_Wave;
        internal RadioButton RbtnDiractionRight_Wave;
        internal RadioButton RbtnDiractionSplit_Wave;
        internal RadioButton RbtnDiractionDl_Wave;
        internal RadioButton RbtnDiractionDr_Wave;
        internal RadioButton RbtnDiractionUr_Wave;
        internal RadioButton RbtnDiractionUl_Wave;
        internal Label LblLed_Wave;
        internal Image img_Wave_Breathing;
        internal RadioButton RBtnWaveBrightness_0;
        internal RadioButton RBtnWaveBrightness_25;
        internal RadioButton RBtnWaveBrightness_50;
        internal RadioButton RBtnWaveBrightness_75;
        internal RadioButton RBtnWaveBrightness_100;
        internal Label LblSpeed_Wave;
        internal Image img_Dir_Wave;
        internal RadioButton RbtnSpeedSlow_Wave;
        internal RadioButton RbtnSpeedMedium_Wave;
        internal RadioButton RbtnSpeedFast_Wave;
        internal Label LblWidth_Wave;
        internal Image img_Dir_Width;
        internal RadioButton RbtnWidthNarrow_Wave;
        internal RadioButton RbtnWidthMedium_Wave;
        internal RadioButton RbtnWidthWidth_Wave;
        internal Button BtnAdd_Wave;
        internal Button BtnDel_Wave;
        internal Border mask_Wave;
        internal Canvas Canvas_Ripple;
        internal Label LblColor_Ripple;
        internal RadioButton RbtnSingle_Ripple;
        internal RadioButton RbtnRandom_Ripple;
        internal Label LblPattern_Ripple;
        internal ComboBox cbColorPattern_Ripple;
        internal ComboBoxItem cbColorPattern00_Ripple;
        internal ComboBoxItem cbColorPattern01_Ripple;
        internal ComboBoxItem cbColorPattern02_Ripple;
        internal ComboBoxItem cbColorPattern03_Ripple;
        internal ComboBoxItem cbColorPattern04_Ripple;
        internal Rectangle RectRippleComboboxitem;
        internal Image ImgRippleComboboxitem;
        internal Canvas RectCombox_Mask;
        internal Slider sliderColorBar_Ripple;
        internal Canvas sliderColorBar_Ripple_Mask;
        internal Canvas PatternRippleCanvas;
        internal Canvas PatternRippleCanvas_Mask;
        internal TextBox TbRippleHue;
        internal NumericUpDown ucColorH_Ripple;
        internal Label LblHue_Ripple;
        internal ColorPicker ucColorPicker_Ripple;
        internal NumericUpDown ucColorR_Ripple;
        internal NumericUpDown ucColorG_Ripple;
        internal NumericUpDown ucColorB_Ripple;
        internal NumericUpDown ucColorS_Ripple;
        internal NumericUpDown ucColorL_Ripple;
        internal Image imgLightingColorMask_Ripple;
        internal Button BtnRippleImglight_r;
        internal Button BtnRippleImglight_g;
        internal Button BtnRippleImglight_b;
        internal Label LblSaturation_Ripple;
        internal Image imgSlider_saturation_Ripple;
        internal Slider slider_Saturation_Ripple;
        internal Label LblBrighness_Ripple;
        internal Image imgSlider_Brighness_Ripple;
        internal Slider slider_Brighness_Ripple;
        internal Label LblLed_Ripple;
        internal Image img_Ripple_Breathing;
        internal RadioButton RBtnRippleBrightness_0;
        internal RadioButton RBtnRippleBrightness_25;
        internal RadioButton RBtnRippleBrightness_50;
        internal RadioButton RBtnRippleBrightness_75;
        internal RadioButton RBtnRippleBrightness_100;
        internal Label LblSpeed_Ripple;
        internal Image img_Dir_Ripple;
        internal RadioButton RbtnSpeedSlow_Ripple;
        internal RadioButton RbtnSpeedMedium_Ripple;
        internal RadioButton RbtnSpeedFast_Ripple;
        internal Label LblWidth_Ripple;
        internal Image img_Dir_Width_Ripple;
        internal RadioButton RbtnWidthNarrow_Ripple;
        internal RadioButton RbtnWidthMedium_Ripple;
        internal RadioButton RbtnWidthWidth_Ripple;
        internal Button BtnAdd_Ripple;
        internal Button BtnDel_Ripple;
        internal Border mask_Ripple;
        internal Canvas Canvas_Reactive;
        internal Label lblColor_Reactive;
        internal RadioButton RbtnSingle_Reactive;
        internal RadioButton RbtnDouble_Reactive;
        internal RadioButton RbtnRandom_Reactive;
        internal Rectangle RecSingleColor_Reactive;
        internal RadioButton RbtnDoubleColor01_Reactive;
        internal RadioButton RbtnDoubleColor02_Reactive;
        internal TextBox TbReactiveHue;
        internal NumericUpDown ucColorH_Reactive;
        internal Label LblHue_Reactive;
        internal ColorPicker ucColorPicker_Reactive;
        internal NumericUpDown ucColorR_Reactive;
        internal NumericUpDown ucColorG_Reactive;
        internal NumericUpDown ucColorB_Reactive;
        internal NumericUpDown ucColorS_Reactive;
        internal NumericUpDown ucColorL_Reactive;
        internal Button BtnReactiveImglight_r;
        internal Button BtnReactiveImglight_g;
        internal Button BtnReactiveImglight_b;
        internal Label LblSaturation_Reactive;
        internal Image imgSlider_saturation_Reactive;
        internal Slider slider_Saturation_Reactive;
        internal Label LblBrighness_Reactive;
        internal Image imgSlider_Brighness_Reactive;
        internal Slider slider_Brighness_Reactive;
        internal Label LblLed_Reactive;
        internal Image img_Brighness_Reactive;
        internal RadioButton RBtnReactiveBrightness_0;
        internal RadioButton RBtnReactiveBrightness_25;
        internal RadioButton RBtnReactiveBrightness_50;
        internal RadioButton RBtnReactiveBrightness_75;
        internal RadioButton RBtnReactiveBrightness_100;
        internal Label LblDuration_Reactive;
        internal Image img_Dir_Reactive;
        internal RadioButton RbtnSpeedShort_DURATION_Reactive;
        internal RadioButton RbtnSpeedMedium_DURATION_Reactive;
        internal RadioButton RbtnSpeedLong_DURATION_Reactive;
        internal Label lblRandom_Reactive;
        internal Border mask_Reactive;
        internal Canvas Canvas_StarryNight;
        internal Label LblColor_StarryNight;
        internal Label LblSky_StarryNight;
        internal Label LblStars_StarryNight;
        internal RadioButton RbtnSingle_SkyStarryNight;
        internal RadioButton RbtnOff_SkyStarryNight;
        internal RadioButton RbtnSingle_StarsStarryNight;
        internal RadioButton RbtnDouble_StarsStarryNight;
        internal RadioButton RbtnRandom_StarStarryNight;
        internal RadioButton RbtnSingleColor_StarsStarryNight_Sky;
        internal RadioButton RbtnSingleColor_StarsStarryNight_Stars;
        internal RadioButton RbtnDoubleColor01_StarsStarryNight;
        internal RadioButton RbtnDoubleColor02_StarsStarryNight;
        internal TextBox TbStarryNightHue;
        internal NumericUpDown ucColorH_StarryNight;
        internal ColorPicker ucColorPicker_StarryNight;
        internal NumericUpDown ucColorR_StarryNight;
        internal NumericUpDown ucColorG_StarryNight;
        internal NumericUpDown ucColorB_StarryNight;
        internal NumericUpDown ucColorS_StarryNight;
        internal NumericUpDown ucColorL_StarryNight;
        internal Button BtnStarryNightImglight_r;
        internal Button BtnStarryNightImglight_g;
        internal Button BtnStarryNightImglight_b;
        internal Label LblSaturation_StarryNight;
        internal Image imgSlider_saturation_StarryNight;
        internal Slider slider_Saturation_StarryNight;
        internal Label LblBrighness_StarryNight;
        internal Image imgSlider_Brighness_StarryNight;
        internal Slider slider_Brighness_StarryNight;
        internal Label LblLed_StarryNight;
        internal Image img_StarryNight_Breathing;
        internal RadioButton RBtnStarryNightBrightness_0;
        internal RadioButton RBtnStarryNightBrightness_25;
        internal RadioButton RBtnStarryNightBrightness_50;
        internal RadioButton RBtnStarryNightBrightness_75;
        internal RadioButton RBtnStarryNightBrightness_100;
        internal Label LblSpeed_StarryNight;
        internal Image img_Dir_StarryNight;
        internal RadioButton RbtnSpeedShort_DURATION_StarryNight;
        internal RadioButton RbtnSpeedMedium_DURATION_StarryNight;
        internal RadioButton RbtnSpeedLong_DURATION_StarryNight;
        internal Border mask_StarryNight;
        internal Canvas Canvas_Quicksand;
        internal Label LblColor_Quicksand;
        internal RadioButton RbtnSingle_Quicksand;
        internal RadioButton RbtnRandom_Quicksand;
        internal TextBox TbQuicksandHue;
        internal NumericUpDown ucColorH_Quicksand;
        internal Label LblHue_Quicksand;
        internal ColorPicker ucColorPicker_Quicksand;
        internal NumericUpDown ucColorR_Quicksand;
        internal NumericUpDown ucColorG_Quicksand;
        internal NumericUpDown ucColorB_Quicksand;
        internal NumericUpDown ucColorS_Quicksand;
        internal NumericUpDown ucColorL_Quicksand;
        internal Button BtnQuicksandImglight_r;
        internal Button BtnQuicksandImglight_g;
        internal Button BtnQuicksandImglight_b;
        internal RadioButton RbtnQuicksand_Color1;
        internal RadioButton RbtnQuicksand_Color2;
        internal RadioButton RbtnQuicksand_Color3;
        internal RadioButton RbtnQuicksand_Color4;
        internal RadioButton RbtnQuicksand_Color5;
        internal RadioButton RbtnQuicksand_Color6;
        internal Label LblSaturation_Quicksand;
        internal Image imgSlider_saturation_Quicksand;
        internal Slider slider_Saturation_Quicksand;
        internal Label LblBrighness_Quicksand;
        internal Image imgSlider_Brighness_Quicksand;
        internal Slider slider_Brighness_Quicksand;
        internal Label LblDirection_Quicksand;
        internal RadioButton RbtnDiractionUp_Quicksand;
        internal RadioButton RbtnDiractionDown_Quicksand;
        internal Label LblLed_Quicksand;
        internal Image img_Ripple_Quicksand;
        internal RadioButton RBtnQuicksandBrightness_0;
        internal RadioButton RBtnQuicksandBrightness_25;
        internal RadioButton RBtnQuicksandBrightness_50;
        internal RadioButton RBtnQuicksandBrightness_75;
        internal RadioButton RBtnQuicksandBrightness_100;
        internal Label LblSpeed_Quicksand;
        internal Image img_Dir_Quicksand;
        internal RadioButton RbtnSpeedSlow_Quicksand;
        internal RadioButton RbtnSpeedMedium_Quicksand;
        internal RadioButton RbtnSpeedFast_Quicksand;
        internal Border mask_Quicksand;
        internal Canvas Canvas_Current;
        internal Label LblColor_Current;
        internal Label LblSky_Current;
        internal Label LblStars_Current;
        internal RadioButton RbtnSingle_SkyCurrent;
        internal RadioButton RbtnOff_SkyCurrent;
        internal RadioButton RbtnSingle_StarsCurrent;
        internal RadioButton RbtnDouble_StarsCurrent;
        internal RadioButton RbtnRandom_StarCurrent;
        internal RadioButton RbtnSingleColor_StarsCurrent_Sky;
        internal RadioButton RbtnSingleColor_StarsCurrent_Stars;
        internal RadioButton RbtnDoubleColor01_StarsCurrent;
        internal RadioButton RbtnDoubleColor02_StarsCurrent;
        internal TextBox TbCurrentHue;
        internal NumericUpDown ucColorH_Current;
        internal ColorPicker ucColorPicker_Current;
        internal NumericUpDown ucColorR_Current;
        internal NumericUpDown ucColorG_Current;
        internal NumericUpDown ucColorB_Current;
        internal NumericUpDown ucColorS_Current;
        internal NumericUpDown ucColorL_Current;
        internal Button BtnCurrentImglight_r;
        internal Button BtnCurrentImglight_g;
        internal Button BtnCurrentImglight_b;
        internal Label LblSaturation_Current;
        internal Image imgSlider_saturation_Current;
        internal Slider slider_Saturation_Current;
        internal Label LblBrighness_Current;
        internal Image imgSlider_Brighness_Current;
        internal Slider slider_Brighness_Current;
        internal Label LblLed_Current;
        internal Image img_Current;
        internal RadioButton RBtnCurrentBrightness_0;
        internal RadioButton RBtnCurrentBrightness_25;
        internal RadioButton RBtnCurrentBrightness_50;
        internal RadioButton RBtnCurrentBrightness_75;
        internal RadioButton RBtnCurrentBrightness_100;
        internal Label LblSpeed_Current;
        internal Image img_Dir_Current;
        internal RadioButton RbtnSpeedShort_DURATION_Current;
        internal RadioButton RbtnSpeedMedium_DURATION_Current;
        internal RadioButton RbtnSpeedLong_DURATION_Current;
        internal Border mask_Current;
        internal Canvas Canvas_RainDrop;
        internal Label LblColor_RainDrop;
        internal Label LblSky_RainDrop;
        internal Label LblStars_RainDrop;
        internal RadioButton RbtnSingle_SkyRainDrop;
        internal RadioButton RbtnOff_SkyRainDrop;
        internal RadioButton RbtnSingle_StarsRainDrop;
        internal RadioButton RbtnDouble_StarsRainDrop;
        internal RadioButton RbtnRandom_StarRainDrop;
        internal RadioButton RbtnSingleColor_StarsRainDrop_Sky;
        internal RadioButton RbtnSingleColor_StarsRainDrop_Stars;
        internal RadioButton RbtnDoubleColor01_StarsRainDrop;
        internal RadioButton RbtnDoubleColor02_StarsRainDrop;
        internal TextBox TbRainDropHue;
        internal NumericUpDown ucColorH_RainDrop;
        internal ColorPicker ucColorPicker_RainDrop;
        internal NumericUpDown ucColorR_RainDrop;
        internal NumericUpDown ucColorG_RainDrop;
        internal NumericUpDown ucColorB_RainDrop;
        internal NumericUpDown ucColorS_RainDrop;
        internal NumericUpDown ucColorL_RainDrop;
        internal Button BtnRainDropImglight_r;
        internal Button BtnRainDropImglight_g;
        internal Button BtnRainDropImglight_b;
        internal Label LblSaturation_RainDrop;
        internal Image imgSlider_saturation_RainDrop;
        internal Slider slider_Saturation_RainDrop;
        internal Label LblBrighness_RainDrop;
        internal Image imgSlider_Brighness_RainDrop;
        internal Slider slider_Brighness_RainDrop;
        internal Label LblLed_RainDrop;
        internal Image img_RainDrop;
        internal RadioButton RBtnRainDropBrightness_0;
        internal RadioButton RBtnRainDropBrightness_25;
        internal RadioButton RBtnRainDropBrightness_50;
        internal RadioButton RBtnRainDropBrightness_75;
        internal RadioButton RBtnRainDropBrightness_100;
        internal Label LblSpeed_RainDrop;
        internal Image img_Dir_RainDrop;
        internal RadioButton RbtnSpeedShort_DURATION_RainDrop;
        internal RadioButton RbtnSpeedMedium_DURATION_RainDrop;
        internal RadioButton RbtnSpeedLong_DURATION_RainDrop;
        internal Border mask_RainDrop;
        internal Canvas Canvas_CustomEffect;
        internal TextBlock lblCustomEffect_setting;
        internal Button btnCustomEffectSetting;
        internal Button BtnDefault;
        internal Button BtnSave;
        internal Canvas defaultMaskCanvas;
        internal TextBlock tbDefault;
#endif
        #endregion
        #region constructor
        /// <summary>
        /// Builds the panel in a fixed order: controls first, then the sync state and the effect
        /// list, then the stored settings, and last the custom effect section.
        /// </summary>
        public Lighting()
        {
            m_instance = this;
            // The controls are built and wired in InitializeEffectControls. Every line below
            // reads them, so it has to come first.
            InitializeEffectControls();
            // Sync starts checked only when KB_CoverRGB is exactly 1. Load_config, reached through
            // init, unchecks it again when the stored mode is static.
            this.ckSync.IsChecked = (StrixKB._Setting.KB_CoverRGB == 1);
            // The first effect in the list is selected before the stored settings are applied.
            this.cbEffect.SelectedIndex = 0;
            init();
            // The click handler is called directly with a new RoutedEventArgs, so the custom
            // effect section is set up at start-up without a user click.
            this.btnCustomEffectSetting_Click(this.btnCustomEffectSetting, new RoutedEventArgs());
        }
        #endregion
        #region Filled

        /// <summary>
        /// P/Invoke to OutputDebugString in kernel32, which sends text to an attached debugger or
        /// debug-output viewer.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString")]
        public static extern void OutputDebugString(string message);
        
        /// <summary>
        /// The order matters here. Load_config paints RecSingleColor_Breathing according to the
        /// stored mode, then UI_config repaints it from the Breathing boxes. The UI_config fill is
        /// the one left on screen.
        /// </summary>
        void init()
        {
            Load_config();
            UI_config();
        }
        
        /// <summary>
        /// Applies the stored settings to the radio buttons and combo boxes. Each switch handles
        /// only the values it lists. Any other stored value leaves that group as it already was.
        /// </summary>
        void UI_config()
        {
            // Alpha is fixed at 0xFF. The byte casts expect the box values to lie within 0 to 255.
            RecSingleColor_Breathing.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, (byte)ucColorR_Breathing.Value, (byte)ucColorG_Breathing.Value, (byte)ucColorB_Breathing.Value));
            RecSingleColor_Reactive.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(0xFF, (byte)ucColorR_Reactive.Value, (byte)ucColorG_Reactive.Value, (byte)ucColorB_Reactive.Value));

            if (StrixKB._Setting.KB_Random == 1)
            {
                RbtnRandom_Breathing.IsChecked = true;
            }
            else
            {
                RbtnSingle_Breathing.IsChecked = true;
            }
            // Brightness is stored as a percentage. Only 0, 25, 50, 75 and 100 map to a button, so
            // a stored 30 checks none of them.
            switch (StrixKB._Setting.KB_Slider_B_Breathing)
            {
                case 0:
                    RBtnBreathingBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnBreathingBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnBreathingBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnBreathingBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnBreathingBrightness_100.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Slider_B_Reactive)
            {
                case 0:
                    RBtnReactiveBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnReactiveBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnReactiveBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnReactiveBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnReactiveBrightness_100.IsChecked = true;
                    break;
            }
            // Values 1 and 2 both check the Double button and also pick which colour slot is
            // selected: 1 picks the first, 2 the second. Any other value checks Single. This block
            // runs after the KB_Random block above, so if these buttons share a group, Single
            // checked here clears a Random choice made there.
            if (StrixKB._Setting.KB_Double_onBreathing == 1)
            {
                RbtnDouble_Breathing.IsChecked = true;
                RbtnDoubleColor01_Breathing.IsChecked = true;
            }
            else if (StrixKB._Setting.KB_Double_onBreathing == 2)
            {
                RbtnDouble_Breathing.IsChecked = true;
                RbtnDoubleColor02_Breathing.IsChecked = true;
            }
            else
            {
                RbtnSingle_Breathing.IsChecked = true;
            }

            if (StrixKB._Setting.KB_Double_onReactive == 1)
            {
                RbtnDouble_Reactive.IsChecked = true;
                RbtnDoubleColor01_Reactive.IsChecked = true;
            }
            else if (StrixKB._Setting.KB_Double_onReactive == 2)
            {
                RbtnDouble_Reactive.IsChecked = true;
                RbtnDoubleColor02_Reactive.IsChecked = true;
            }
            else
            {
                RbtnSingle_Reactive.IsChecked = true;
            }

            // KB_Double is one setting shared by StarryNight, Current and RainDrop. The same
            // mapping is repeated for each of them below, so all three always show the same
            // double-colour state.
            if (StrixKB._Setting.KB_Double == 1)
            {
                RbtnDouble_StarsStarryNight.IsChecked = true;
                RbtnDoubleColor01_StarsStarryNight.IsChecked = true;
            }
            else if (StrixKB._Setting.KB_Double == 2)
            {
                RbtnDouble_StarsStarryNight.IsChecked = true;
                RbtnDoubleColor02_StarsStarryNight.IsChecked = true;
            }
            else
            {
                RbtnSingle_StarsStarryNight.IsChecked = true;
            }

            if (StrixKB._Setting.KB_Double == 1)
            {
                RbtnDouble_StarsCurrent.IsChecked = true;
                RbtnDoubleColor01_StarsCurrent.IsChecked = true;
            }
            else if (StrixKB._Setting.KB_Double == 2)
            {
                RbtnDouble_StarsCurrent.IsChecked = true;
                RbtnDoubleColor02_StarsCurrent.IsChecked = true;
            }
            else
            {
                RbtnSingle_StarsCurrent.IsChecked = true;
            }

            if (StrixKB._Setting.KB_Double == 1)
            {
                RbtnDouble_StarsRainDrop.IsChecked = true;
                RbtnDoubleColor01_StarsRainDrop.IsChecked = true;
            }
            else if (StrixKB._Setting.KB_Double == 2)
            {
                RbtnDouble_StarsRainDrop.IsChecked = true;
                RbtnDoubleColor02_StarsRainDrop.IsChecked = true;
            }
            else
            {
                RbtnSingle_StarsRainDrop.IsChecked = true;
            }


            // Static brightness is read from KB_Slider_B, which has no effect suffix, unlike the
            // other effects.
            switch (StrixKB._Setting.KB_Slider_B)
            {
                case 0:
                    RBtnStaticBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnStaticBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnStaticBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnStaticBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnStaticBrightness_100.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Slider_B_ColorCycle)
            {
                case 0:
                    RBtnColorCycleBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnColorCycleBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnColorCycleBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnColorCycleBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnColorCycleBrightness_100.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Slider_B_Wave)
            {
                case 0:
                    RBtnWaveBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnWaveBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnWaveBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnWaveBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnWaveBrightness_100.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Slider_B_Ripple)
            {
                case 0:
                    RBtnRippleBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnRippleBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnRippleBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnRippleBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnRippleBrightness_100.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Slider_B_StarryNight)
            {
                case 0:
                    RBtnStarryNightBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnStarryNightBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnStarryNightBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnStarryNightBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnStarryNightBrightness_100.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Slider_B_Quicksand)
            {
                case 0:
                    RBtnQuicksandBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnQuicksandBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnQuicksandBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnQuicksandBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnQuicksandBrightness_100.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Slider_B_Current)
            {
                case 0:
                    RBtnCurrentBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnCurrentBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnCurrentBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnCurrentBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnCurrentBrightness_100.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Slider_B_RainDrop)
            {
                case 0:
                    RBtnRainDropBrightness_0.IsChecked = true;
                    break;
                case 25:
                    RBtnRainDropBrightness_25.IsChecked = true;
                    break;
                case 50:
                    RBtnRainDropBrightness_50.IsChecked = true;
                    break;
                case 75:
                    RBtnRainDropBrightness_75.IsChecked = true;
                    break;
                case 100:
                    RBtnRainDropBrightness_100.IsChecked = true;
                    break;
            }
            // Wave direction codes are 0 up, 1 down, 2 left, 3 right, 4 split, 5 Dl, 6 Dr, 7 Ur
            // and 8 Ul. Values outside 0 to 8 check nothing.
            switch (StrixKB._Setting.KB_Direction)
            {
                case 0:
                    RbtnDiractionUp_Wave.IsChecked = true;
                    break;
                case 1:
                    RbtnDiractionDown_Wave.IsChecked = true;
                    break;
                case 2:
                    RbtnDiractionLeft_Wave.IsChecked = true;
                    break;
                case 3:
                    RbtnDiractionRight_Wave.IsChecked = true;
                    break;
                case 4:
                    RbtnDiractionSplit_Wave.IsChecked = true;
                    break;
                case 5:
                    RbtnDiractionDl_Wave.IsChecked = true;
                    break;
                case 6:
                    RbtnDiractionDr_Wave.IsChecked = true;
                    break;
                case 7:
                    RbtnDiractionUr_Wave.IsChecked = true;
                    break;	
                case 8:
                    RbtnDiractionUl_Wave.IsChecked = true;
                    break;
            }
            // Quicksand has only two directions: 0 is up and 1 is down.
            switch (StrixKB._Setting.KB_Direction_Quicksand)
            {
                case 0:
                    RbtnDiractionUp_Quicksand.IsChecked = true;
                    break;
                case 1:
                    RbtnDiractionDown_Quicksand.IsChecked = true;
                    break;
            }
            // Speed codes are 0, 1 and 2 for slow, medium and fast. Effects with duration buttons
            // use the same 0 to 2 for short, medium and long.
            switch (StrixKB._Setting.KB_Speed)
            {
                case 0:
                    RbtnSpeedSlow_Wave.IsChecked = true;
                    break;
                case 1:
                    RbtnSpeedMedium_Wave.IsChecked = true;
                    break;
                case 2:
                    RbtnSpeedFast_Wave.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Speed_Reactive)
            {
                case 0:
                    RbtnSpeedShort_DURATION_Reactive.IsChecked = true;
                    break;
                case 1:
                    RbtnSpeedMedium_DURATION_Reactive.IsChecked = true;
                    break;
                case 2:
                    RbtnSpeedLong_DURATION_Reactive.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Speed_Breathing)
            {
                case 0:
                    RbtnSpeedShort_DURATION_Breathing.IsChecked = true;
                    break;
                case 1:
                    RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
                    break;
                case 2:
                    RbtnSpeedLong_DURATION_Breathing.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Speed_ColorCycle)
            {
                case 0:
                    RbtnSpeedSlow_ColorCycle.IsChecked = true;
                    break;
                case 1:
                    RbtnSpeedMedium_ColorCycle.IsChecked = true;
                    break;
                case 2:
                    RbtnSpeedFast_ColorCycle.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Speed_Ripple)
            {
                case 0:
                    RbtnSpeedSlow_Ripple.IsChecked = true;
                    break;
                case 1:
                    RbtnSpeedMedium_Ripple.IsChecked = true;
                    break;
                case 2:
                    RbtnSpeedFast_Ripple.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Speed_StarryNight)
            {
                case 0:
                    RbtnSpeedShort_DURATION_StarryNight.IsChecked = true;
                    break;
                case 1:
                    RbtnSpeedMedium_DURATION_StarryNight.IsChecked = true;
                    break;
                case 2:
                    RbtnSpeedLong_DURATION_StarryNight.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Speed_Quicksand)
            {
                case 0:
                    RbtnSpeedSlow_Quicksand.IsChecked = true;
                    break;
                case 1:
                    RbtnSpeedMedium_Quicksand.IsChecked = true;
                    break;
                case 2:
                    RbtnSpeedFast_Quicksand.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Speed_Current)
            {
                case 0:
                    RbtnSpeedShort_DURATION_Current.IsChecked = true;
                    break;
                case 1:
                    RbtnSpeedMedium_DURATION_Current.IsChecked = true;
                    break;
                case 2:
                    RbtnSpeedLong_DURATION_Current.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Speed_RainDrop)
            {
                case 0:
                    RbtnSpeedShort_DURATION_RainDrop.IsChecked = true;
                    break;
                case 1:
                    RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
                    break;
                case 2:
                    RbtnSpeedLong_DURATION_RainDrop.IsChecked = true;
                    break;
            }
            // Width codes are 0 narrow, 1 medium and 2 for the widest button. Ripple below uses
            // the same codes.
            switch (StrixKB._Setting.KB_Width)
            {
                case 0:
                    RbtnWidthNarrow_Wave.IsChecked = true;
                    break;
                case 1:
                    RbtnWidthMedium_Wave.IsChecked = true;
                    break;
                case 2:
                    RbtnWidthWidth_Wave.IsChecked = true;
                    break;
            }
            switch (StrixKB._Setting.KB_Width_Ripple)
            {
                case 0:
                    RbtnWidthNarrow_Ripple.IsChecked = true;
                    break;
                case 1:
                    RbtnWidthMedium_Ripple.IsChecked = true;
                    break;
                case 2:
                    RbtnWidthWidth_Ripple.IsChecked = true;
                    break;
            }
            // Stored pattern IDs are not combo indexes. IDs 1 to 4 map to items 0 to 3, and 11
            // maps to item 4, the fifth entry. Any other ID sets -1, which clears the selection.
            switch (StrixKB._Setting.KB_PatternID)
            {
                case 1:
                    cbColorPattern_Wave.SelectedIndex = 0;
                    break;
                case 2:
                    cbColorPattern_Wave.SelectedIndex = 1;
                    break;
                case 3:
                    cbColorPattern_Wave.SelectedIndex = 2;
                    break;
                case 4:
                    cbColorPattern_Wave.SelectedIndex = 3;
                    break;
                case 11:
                    cbColorPattern_Wave.SelectedIndex = 4;
                    break;
                default:
                    cbColorPattern_Wave.SelectedIndex = -1;
                    // -1 leaves the combo with no item selected.
                    break;
            }
            switch (StrixKB._Setting.KB_PatternID_Ripple)
            {
                case 1:
                    cbColorPattern_Ripple.SelectedIndex = 0;
                    break;
                case 2:
                    cbColorPattern_Ripple.SelectedIndex = 1;
                    break;
                case 3:
                    cbColorPattern_Ripple.SelectedIndex = 2;
                    break;
                case 4:
                    cbColorPattern_Ripple.SelectedIndex = 3;
                    break;
                case 11:
                    cbColorPattern_Ripple.SelectedIndex = 4;
                    break;
                default:
                    cbColorPattern_Ripple.SelectedIndex = -1;
                    break;
            }


            // This block runs after the KB_Double_onReactive block. If the buttons share a group,
            // a value other than 1 checks Single and clears the Double choice made there.
            if (StrixKB._Setting.KB_Random_onReactive == 1)
            {
                RbtnRandom_Reactive.IsChecked = true;
            }
            else
            {
                RbtnSingle_Reactive.IsChecked = true;
            }

            if (StrixKB._Setting.KB_Random_onWave == 1)
            {
                RbtnRandom_Wave.IsChecked = true;
            }
            else
            {
                RbtnSingle_Wave.IsChecked = true;
            }

            if (StrixKB._Setting.KB_Random_onRipple == 1)
            {
                RbtnRandom_Ripple.IsChecked = true;
            }
            else
            {
                RbtnSingle_Ripple.IsChecked = true;
            }

            // StarryNight, Current and RainDrop have no else branch. A value other than 1 leaves
            // the stars buttons as the KB_Double blocks above set them.
            if (StrixKB._Setting.KB_Random_onStarryNight == 1)
            {
                RbtnRandom_StarStarryNight.IsChecked = true;
            }
            if (StrixKB._Setting.KB_Random_onQuicksand == 1)
            {
                RbtnRandom_Quicksand.IsChecked = true;
            }
            else
            {
                RbtnSingle_Quicksand.IsChecked = true;
            }

            if (StrixKB._Setting.KB_Random_onCurrent == 1)
            {
                RbtnRandom_StarCurrent.IsChecked = true;
            }

            if (StrixKB._Setting.KB_Random_onRainDrop == 1)
            {
                RbtnRandom_StarRainDrop.IsChecked = true;
            }
        }

        /// <summary>
        /// The order of these calls matters for dSelectElement, which keeps the hue of the last
        /// loader that ran. Wave and Ripple have no try/catch, so an exception from either one
        /// leaves this method before Reactive and the loaders after it can run.
        /// </summary>
        void UI_LoadOn()
        {
            ColorPicker_load_Static();
            ColorPicker_load_Breathing();
            ColorPicker_load_ColorCycle();
            ColorPicker_load_Wave();
            ColorPicker_load_Ripple();
            ColorPicker_load_Reactive();
            ColorPicker_load_StarryNight();
            ColorPicker_load_Quicksand();
            ColorPicker_load_Current();
            ColorPicker_load_RainDrop();
        }
        /// <summary>
        /// Sets up the colour swatch according to the stored mode, and enables or disables the
        /// Ripple pattern controls. The RecSingleColor_Breathing fill set here is replaced later
        /// when init calls UI_config.
        /// </summary>
        void Load_config()
        {
            if (StrixKB._Setting.KB_MODE == (int)Mode.StaticMode)
            {
                // Static mode forces sync off, overriding the KB_CoverRGB value applied in the
                // constructor.
                ckSync.IsChecked = false;
                // Copies the static colour into entries 0 to 6 of App.KB_red, KB_green and
                // KB_blue, so each array must hold at least 7 entries.
                for (int i = 0; i < 7; i++)
                {
                    App.KB_red[i] = StrixKB._Setting.Last_Static_R;
                    App.KB_green[i] = StrixKB._Setting.Last_Static_G;
                    App.KB_blue[i] = StrixKB._Setting.Last_Static_B;
                }
                RecSingleColor_Breathing.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(((byte)(ucColorR_Static.Value)), (byte)(ucColorG_Static.Value), (byte)(ucColorB_Static.Value)));
            }
            else if (StrixKB._Setting.KB_MODE == (int)Mode.BreathingMode)
            {
                // In Breathing mode the swatch colour comes from entry 0 of the App arrays, not
                // from the Breathing boxes.
                RecSingleColor_Breathing.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)(App.KB_red[0]),
                                                                                                       (byte)(App.KB_green[0]),
                                                                                                       (byte)(App.KB_blue[0])));
            }
            else if (StrixKB._Setting.KB_MODE == (int)Mode.RippleMode)
            {
                RecSingleColor_Breathing.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(((byte)(ucColorR_Ripple.Value)), (byte)(ucColorG_Ripple.Value), (byte)(ucColorB_Ripple.Value)));
            }
            else if (StrixKB._Setting.KB_MODE == (int)Mode.StarryNightMode)
            {
                RecSingleColor_Breathing.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(((byte)(ucColorR_Ripple.Value)), (byte)(ucColorG_Ripple.Value), (byte)(ucColorB_Ripple.Value)));
            }
            else if (StrixKB._Setting.KB_MODE == (int)Mode.QuicksandMode)
            {
                RecSingleColor_Breathing.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(((byte)(ucColorR_Quicksand.Value)), (byte)(ucColorG_Quicksand.Value), (byte)(ucColorB_Quicksand.Value)));
            }

            else if (StrixKB._Setting.KB_MODE == (int)Mode.CurrentMode)
            {
                RecSingleColor_Breathing.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(((byte)(ucColorR_Current.Value)), (byte)(ucColorG_Current.Value), (byte)(ucColorB_Current.Value)));
            }
            else if (StrixKB._Setting.KB_MODE == (int)Mode.RainDropMode)
            {
                RecSingleColor_Breathing.Fill = new SolidColorBrush(System.Windows.Media.Color.FromRgb(((byte)(ucColorR_RainDrop.Value)), (byte)(ucColorG_RainDrop.Value), (byte)(ucColorB_RainDrop.Value)));
            }
            // Both branches set all four controls, so after a load their enabled state always
            // matches KB_Mode_Ripple. They are off for Mode_Ripple.Ripple and on for any other
            // value.
            if (StrixKB._Setting.KB_Mode_Ripple == (int)Mode_Ripple.Ripple)
            {
                cbColorPattern_Ripple.IsEnabled = false;

                sliderColorBar_Ripple.IsEnabled = false;
                RbtnSingle_Ripple.IsEnabled = false;
                RbtnRandom_Ripple.IsEnabled = false;
            }
            else
            {
                cbColorPattern_Ripple.IsEnabled = true;

                sliderColorBar_Ripple.IsEnabled = true;
                RbtnSingle_Ripple.IsEnabled = true;
                RbtnRandom_Ripple.IsEnabled = true;
            }
        }
        #endregion

        #region event handler

        #endregion

        #region On Click

        #endregion

        #region ColorPicker

        /// <summary>
        /// Places the Static hue marker and fills the S, B and L boxes from the stored
        /// Last_HSL_R/G/B_Static values. These values are passed on as red, green and blue.
        /// </summary>
        private void ColorPicker_load_Static()
        {
            int R = StrixKB._Setting.Last_HSL_R_Static;
            int G = StrixKB._Setting.Last_HSL_G_Static;
            int B = StrixKB._Setting.Last_HSL_B_Static;

            //---Set Circle Position---
            try
            {
                // Any exception is caught and reported together with the three values, and
                // UI_LoadOn then goes on to the next effect.
                point_color_texture(R, G, B);
            }
            catch (Exception e_error)
            {
                MessageBox.Show("ColorPicker_load_Static -> RGB error :" + R.ToString() + "/" + G.ToString() + "/" + B.ToString());
            }
        }

        /// <summary>
        /// Same steps as the Static loader, applied to the Breathing controls and marker.
        /// </summary>
        private void ColorPicker_load_Breathing()
        {
            int R = StrixKB._Setting.Last_HSL_R_Breathing;
            int G = StrixKB._Setting.Last_HSL_G_Breathing;
            int B = StrixKB._Setting.Last_HSL_B_Breathing;

            //---Set Circle Position---
            try
            {
                // An exception is reported with the three values and does not stop the later
                // loaders.
                point_color_texture_Breathing(R, G, B);
            }
            catch (Exception e_error)
            {
                MessageBox.Show("ColorPicker_load_Breathing -> RGB error :" + R.ToString() + "/" + G.ToString() + "/" + B.ToString());
            }
        }
        private void ColorPicker_load_ColorCycle()
        {
            int R = StrixKB._Setting.Last_HSL_R_ColorCycle;
            int G = StrixKB._Setting.Last_HSL_G_ColorCycle;
            int B = StrixKB._Setting.Last_HSL_B_ColorCycle;
        }
        /// <summary>
        /// Same steps for Wave. This loader has no try/catch, so an exception from
        /// point_color_texture_Wave leaves UI_LoadOn.
        /// </summary>
        private void ColorPicker_load_Wave()
        {
            int R = StrixKB._Setting.Last_HSL_R_Wave;
            int G = StrixKB._Setting.Last_HSL_G_Wave;
            int B = StrixKB._Setting.Last_HSL_B_Wave;

            //---Set Circle Position---

            point_color_texture_Wave(R, G, B);
        }

        /// <summary>
        /// Same steps for Ripple, also without a try/catch. An exception here stops the loaders
        /// after it.
        /// </summary>
        private void ColorPicker_load_Ripple()
        {
            int R = StrixKB._Setting.Last_HSL_R_Ripple;
            int G = StrixKB._Setting.Last_HSL_G_Ripple;
            int B = StrixKB._Setting.Last_HSL_B_Ripple;

            //---Set Circle Position---

            point_color_texture_Ripple(R, G, B);
        }

        /// <summary>
        /// Same steps for Reactive. Errors are caught and reported with the three values.
        /// </summary>
        private void ColorPicker_load_Reactive()
        {
            int R = StrixKB._Setting.Last_HSL_R_Reactive;
            int G = StrixKB._Setting.Last_HSL_G_Reactive;
            int B = StrixKB._Setting.Last_HSL_B_Reactive;

            //---Set Circle Position---
            try
            {
                point_color_texture_Reactive(R, G, B);
            }
            catch (Exception e_error)
            {
                MessageBox.Show("ColorPicker_load_Reactive -> RGB error :" + R.ToString() + "/" + G.ToString() + "/" + B.ToString());
            }
        }

        /// <summary>
        /// Same steps for StarryNight. Errors are caught and reported with the three values.
        /// </summary>
        private void ColorPicker_load_StarryNight()
        {
            int R = StrixKB._Setting.Last_HSL_R_StarryNight;
            int G = StrixKB._Setting.Last_HSL_G_StarryNight;
            int B = StrixKB._Setting.Last_HSL_B_StarryNight;

            //---Set Circle Position---
            try
            {
                point_color_texture_StarryNight(R, G, B);
            }
            catch (Exception e_error)
            {
                MessageBox.Show("ColorPicker_load_StarryNight -> RGB error :" + R.ToString() + "/" + G.ToString() + "/" + B.ToString());
            }
        }

        /// <summary>
        /// Same steps for Quicksand. Errors are caught and reported with the three values.
        /// </summary>
        private void ColorPicker_load_Quicksand()
        {
            int R = StrixKB._Setting.Last_HSL_R_Quicksand;
            int G = StrixKB._Setting.Last_HSL_G_Quicksand;
            int B = StrixKB._Setting.Last_HSL_B_Quicksand;
            //---Set Circle Position---
            try
            {
                point_color_texture_Quicksand(R, G, B);
            }
            catch (Exception e_error)
            {
                MessageBox.Show("ColorPicker_load_Quicksand -> RGB error :" + R.ToString() + "/" + G.ToString() + "/" + B.ToString());
            }
        }
        /// <summary>
        /// Same steps for Current. Errors are caught and reported with the three values.
        /// </summary>
        private void ColorPicker_load_Current()
        {
            int R = StrixKB._Setting.Last_HSL_R_Current;
            int G = StrixKB._Setting.Last_HSL_G_Current;
            int B = StrixKB._Setting.Last_HSL_B_Current;

            //---Set Circle Position---
            try
            {
                point_color_texture_Current(R, G, B);
            }
            catch (Exception e_error)
            {
                MessageBox.Show("ColorPicker_load_Current -> RGB error :" + R.ToString() + "/" + G.ToString() + "/" + B.ToString());
            }
        }
        /// <summary>
        /// Same steps for RainDrop. As the last loader in UI_LoadOn, its hue is the one left in
        /// dSelectElement when it succeeds.
        /// </summary>
        private void ColorPicker_load_RainDrop()
        {
            int R = StrixKB._Setting.Last_HSL_R_RainDrop;
            int G = StrixKB._Setting.Last_HSL_G_RainDrop;
            int B = StrixKB._Setting.Last_HSL_B_RainDrop;

            //---Set Circle Position---
            try
            {
                point_color_texture_RainDrop(R, G, B);
            }
            catch (Exception e_error)
            {
                MessageBox.Show("ColorPicker_load_RainDrop -> RGB error :" + R.ToString() + "/" + G.ToString() + "/" + B.ToString());
            }
        }

        #region Static btn

        /// <summary>
        /// Turns a stored RGB colour into the Static panel's state. It moves the marker to the hue
        /// angle and writes the S, B and L boxes. It also overwrites the shared dSelectElement.
        /// </summary>
        private void point_color_texture(int R, int G, int B)
        {
            int B_Power;
            int H, S, L;
            // The ordering tests choose which channel goes into B_Power. R ≥ G ≥ B and G ≥ R ≥ B
            // take B, R ≥ B ≥ G and G ≥ B ≥ R take G, and every other order takes R. For (200,
            // 100, 50) the first test holds and B_Power is 50. For (50, 100, 200) no test holds,
            // so B_Power is R, which is 50.
            if (R >= G && G >= B)
            {
                B_Power = B;
            }
            else if (G >= R && R >= B)
            {
                B_Power = B;
            }
            else if ((R >= B && B >= G) || (G >= B && B >= R))
            {
                B_Power = G;
            }
            else
            {
                B_Power = R;
            }

            // RGBtoHSL works on the original R, G and B, not on B_Power.
            cPolarCoordinates.RGBtoHSL(R, G, B, out H, out S, out L);
            // This keeps the hue within 0 to 359 whenever RGBtoHSL returns a non-negative value. A
            // hue of 360 becomes 0, which is the same point on the wheel.
            dSelectElement = H % 360;
            // The same angle is passed on both to polar2Rect and to move_pCanvas.
            polar2Rect(dColorLenght, dSelectElement, targetPoint);
            move_pCanvas(dSelectElement);

            // A grey (R = G = B) has no defined hue, so its saturation is shown as 0 whatever
            // RGBtoHSL returned. The hue from above still moves the marker.
            if (R == G && G == B)
            {
                ucColorS_Static.Value = 0;
            }
            else
            {
                ucColorS_Static.Value = S;
            }
            // The B box receives B_Power from the ordering above, not the B argument, so for (50,
            // 100, 200) it shows 50.
            ucColorB_Static.Value = B_Power;
            ucColorL_Static.Value = L;
        }

        #endregion

        #region Breathing btn

        /// <summary>
        /// Breathing copy of point_color_texture. Only the target boxes and move_pCanvas_Breathing
        /// differ, so a change to the channel rule has to be repeated in every copy.
        /// </summary>
        private void point_color_texture_Breathing(int R, int G, int B)
        {
            int B_Power;
            int H, S, L;
            if (R >= G && G >= B)
            {
                B_Power = B;
            }
            else if (G >= R && R >= B)
            {
                B_Power = B;
            }
            else if ((R >= B && B >= G) || (G >= B && B >= R))
            {
                B_Power = G;
            }
            else
            {
                B_Power = R;
            }

            cPolarCoordinates.RGBtoHSL(R, G, B, out H, out S, out L);
            dSelectElement = H % 360;
            polar2Rect(dColorLenght, dSelectElement, targetPoint);
            move_pCanvas_Breathing(dSelectElement);

            if (R == G && G == B)
            {
                ucColorS_Breathing.Value = 0;
            }
            else
            {
                ucColorS_Breathing.Value = S;
            }
            ucColorB_Breathing.Value = B_Power;
            ucColorL_Breathing.Value = L;
        }

        #endregion

        #region ColorCycle btn Disable by Project

        #endregion

        #region Wave btn

        /// <summary>
        /// Wave copy of point_color_texture. It writes the Wave boxes and moves the Wave marker.
        /// </summary>
        private void point_color_texture_Wave(int R, int G, int B)
        {
            int B_Power;
            int H, S, L;
            if (R >= G && G >= B)
            {
                B_Power = B;
            }
            else if (G >= R && R >= B)
            {
                B_Power = B;
            }
            else if ((R >= B && B >= G) || (G >= B && B >= R))
            {
                B_Power = G;
            }
            else
            {
                B_Power = R;
            }

            cPolarCoordinates.RGBtoHSL(R, G, B, out H, out S, out L);
            dSelectElement = H % 360;
            polar2Rect(dColorLenght, dSelectElement, targetPoint);
            move_pCanvas_Wave(dSelectElement);

            if (R == G && G == B)
            {
                ucColorS_Wave.Value = 0;
            }
            else
            {
                ucColorS_Wave.Value = S;
            }
            ucColorB_Wave.Value = B_Power;
            ucColorL_Wave.Value = L;
        }

        #endregion

        #region Ripple btn

        /// <summary>
        /// Ripple copy of point_color_texture. It writes the Ripple boxes and moves the Ripple
        /// marker.
        /// </summary>
        private void point_color_texture_Ripple(int R, int G, int B)
        {
            int B_Power;
            int H, S, L;
            if (R >= G && G >= B)
            {
                B_Power = B;
            }
            else if (G >= R && R >= B)
            {
                B_Power = B;
            }
            else if ((R >= B && B >= G) || (G >= B && B >= R))
            {
                B_Power = G;
            }
            else
            {
                B_Power = R;
            }

            cPolarCoordinates.RGBtoHSL(R, G, B, out H, out S, out L);
            dSelectElement = H % 360;
            polar2Rect(dColorLenght, dSelectElement, targetPoint);
            move_pCanvas_Ripple(dSelectElement);

            if (R == G && G == B)
            {
                ucColorS_Ripple.Value = 0;
            }
            else
            {
                ucColorS_Ripple.Value = S;
            }
            ucColorB_Ripple.Value = B_Power;
            ucColorL_Ripple.Value = L;
        }

        #endregion

        #region Reactive btn

        /// <summary>
        /// Reactive copy of point_color_texture. It writes the Reactive boxes and moves the
        /// Reactive marker.
        /// </summary>
        private void point_color_texture_Reactive(int R, int G, int B)
        {
            int B_Power;
            int H, S, L;
            if (R >= G && G >= B)
            {
                B_Power = B;
            }
            else if (G >= R && R >= B)
            {
                B_Power = B;
            }
            else if ((R >= B && B >= G) || (G >= B && B >= R))
            {
                B_Power = G;
            }
            else
            {
                B_Power = R;
            }

            cPolarCoordinates.RGBtoHSL(R, G, B, out H, out S, out L);
            dSelectElement = H % 360;
            polar2Rect(dColorLenght, dSelectElement, targetPoint);
            move_pCanvas_Reactive(dSelectElement);

            if (R == G && G == B)
            {
                ucColorS_Reactive.Value = 0;
            }
            else
            {
                ucColorS_Reactive.Value = S;
            }
            ucColorB_Reactive.Value = B_Power;
            ucColorL_Reactive.Value = L;
        }

        #endregion

        #region StarryNight btn

        /// <summary>
        /// StarryNight copy of point_color_texture. Only the local names of H, S and L differ from
        /// the other copies.
        /// </summary>
        private void point_color_texture_StarryNight(int R, int G, int B)
        {
            int B_Power;
            int H_StarryNight, S_StarryNight, L_StarryNight;
            if (R >= G && G >= B)
            {
                B_Power = B;
            }
            else if (G >= R && R >= B)
            {
                B_Power = B;
            }
            else if ((R >= B && B >= G) || (G >= B && B >= R))
            {
                B_Power = G;
            }
            else
            {
                B_Power = R;
            }

            cPolarCoordinates.RGBtoHSL(R, G, B, out H_StarryNight, out S_StarryNight, out L_StarryNight);
            // The modulo keeps the StarryNight hue within 0 to 359 for non-negative input, so 360
            // becomes 0.
            dSelectElement = H_StarryNight % 360;
            polar2Rect(dColorLenght, dSelectElement, targetPoint);
            move_pCanvas_StarryNight(dSelectElement);

            // A grey shows saturation 0 here as well, whatever RGBtoHSL returned.
            if (R == G && G == B)
            {
                ucColorS_StarryNight.Value = 0;
            }
            else
            {
                ucColorS_StarryNight.Value = S_StarryNight;
            }
            ucColorB_StarryNight.Value = B_Power;
            ucColorL_StarryNight.Value = L_StarryNight;
        }
        #endregion

        #region Quicksand btn

        /// <summary>
        /// Quicksand copy of point_color_texture. It writes the Quicksand boxes and moves the
        /// Quicksand marker.
        /// </summary>
        private void point_color_texture_Quicksand(int R, int G, int B)
        {
            int B_Power;
            int H, S, L;
            if (R >= G && G >= B)
            {
                B_Power = B;
            }
            else if (G >= R && R >= B)
            {
                B_Power = B;
            }
            else if ((R >= B && B >= G) || (G >= B && B >= R))
            {
                B_Power = G;
            }
            else
            {
                B_Power = R;
            }

            cPolarCoordinates.RGBtoHSL(R, G, B, out H, out S, out L);
            dSelectElement = H % 360;
            polar2Rect(dColorLenght, dSelectElement, targetPoint);
            move_pCanvas_Quicksand(dSelectElement);

            if (R == G && G == B)
            {
                ucColorS_Quicksand.Value = 0;
            }
            else
            {
                ucColorS_Quicksand.Value = S;
            }
            ucColorB_Quicksand.Value = B_Power;
            ucColorL_Quicksand.Value = L;
        }
        #endregion

        #region Current btn

        /// <summary>
        /// Current copy of point_color_texture. It writes the Current boxes and moves the Current
        /// marker.
        /// </summary>
        private void point_color_texture_Current(int R, int G, int B)
        {
            int B_Power;
            int H_Current, S_Current, L_Current;
            if (R >= G && G >= B)
            {
                B_Power = B;
            }
            else if (G >= R && R >= B)
            {
                B_Power = B;
            }
            else if ((R >= B && B >= G) || (G >= B && B >= R))
            {
                B_Power = G;
            }
            else
            {
                B_Power = R;
            }

            cPolarCoordinates.RGBtoHSL(R, G, B, out H_Current, out S_Current, out L_Current);
            dSelectElement = H_Current % 360;
            polar2Rect(dColorLenght, dSelectElement, targetPoint);
            move_pCanvas_Current(dSelectElement);

            if (R == G && G == B)
            {
                ucColorS_Current.Value = 0;
            }
            else
            {
                ucColorS_Current.Value = S_Current;
            }
            ucColorB_Current.Value = B_Power;
            ucColorL_Current.Value = L_Current;
        }
        #endregion

        #region RainDrop btn

        /// <summary>
        /// RainDrop copy of point_color_texture. It writes the RainDrop boxes and moves the
        /// RainDrop marker.
        /// </summary>
        private void point_color_texture_RainDrop(int R, int G, int B)
        {
            int B_Power;
            int H_RainDrop, S_RainDrop, L_RainDrop;
            if (R >= G && G >= B)
            {
                B_Power = B;
            }
            else if (G >= R && R >= B)
            {
                B_Power = B;
            }
            else if ((R >= B && B >= G) || (G >= B && B >= R))
            {
                B_Power = G;
            }
            else
            {
                B_Power = R;
            }

            cPolarCoordinates.RGBtoHSL(R, G, B, out H_RainDrop, out S_RainDrop, out L_RainDrop);
            dSelectElement = H_RainDrop % 360;
            polar2Rect(dColorLenght, dSelectElement, targetPoint);
            move_pCanvas_RainDrop(dSelectElement);

            if (R == G && G == B)
            {
                ucColorS_RainDrop.Value = 0;
            }
            else
            {
                ucColorS_RainDrop.Value = S_RainDrop;
            }
            ucColorB_RainDrop.Value = B_Power;
            ucColorL_RainDrop.Value = L_RainDrop;
        }

        #endregion

        #endregion

        #region Custom Effect
        void UI_config_CustomEffect()
        {
        }
        #endregion

        private void Ripple_Mask_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
