/*
 * Builds a lighting settings page entirely in code, as a single shared user control. A main canvas
 * holds one panel per effect (Static, Breathing, Color Cycle, Wave, Custom Effect), plus Default
 * and Save buttons and a mask canvas placed last. The effect combo box's index is the common key:
 * it follows the order of EFFECT and picks which effect object the sync check box applies. Backup
 * restore hands one byte buffer to each effect object in a fixed order. Hue lookups also rotate a
 * path inside the breathing color picker, so they change the view as well as return a color.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;

namespace PRIVALIO
{
    public partial class Lighting : UserControl
    {
        #region 항목
        
        /// <summary>
        /// Order matters: index 0–4 here is the same index OnCheck_CheckBox switches on for
        /// cbEffect.SelectedIndex, so reordering names shifts both the name shown and the effect
        /// applied.
        /// </summary>
        public static string[] EFFECT = new string[] { "Static", "Breathing", "Color Cycle", "Wave", "Custom Effect" };
        /// <summary>
        /// Backing field for Instance; stays null until the first get, after which every caller
        /// shares the one control.
        /// </summary>
        private static Lighting m_instance = null;
        /// <summary>
        /// Static, so it belongs to the type rather than an instance; the constructor fills it with
        /// the five Wave radio buttons, and its slots are null until then.
        /// </summary>
        private static RadioButton[] rbbtn = new RadioButton[5];

        /// <summary>
        /// Fixed distance tables grouped by pattern; within each pattern the values step evenly.
        /// </summary>
        public class defaultSetting
        {
            /// <summary>
            /// Pattern 1 has two entries here; the second one equals drb2pattern1Distance (100).
            /// </summary>
            public double[] drbpattern1Distance = { 20.0, 100.0 };
            public double drb2pattern1Distance = 100;
            /// <summary>
            /// Pattern 2 steps by 55: 10, 65, 120.
            /// </summary>
            public double drb1pattern2Distance = 10;
            public double drb2pattern2Distance = 65;
            public double drb3pattern2Distance = 120;
            /// <summary>
            /// No initializer, so this is 0.0; pattern 3 then runs 0, 41, 82, 123 in steps of 41.
            /// </summary>
            public double drb1pattern3Distance;
            public double drb2pattern3Distance = 41;
            public double drb3pattern3Distance = 82;
            public double drb4pattern3Distance = 123;
            /// <summary>
            /// Also 0.0 by default; pattern 4 steps by 21.8, so the seventh entry is 6 × 21.8 =
            /// 130.8.
            /// </summary>
            public double drb1pattern4Distance;
            public double drb2pattern4Distance = 21.8;
            public double drb3pattern4Distance = 43.6;
            public double drb4pattern4Distance = 65.4;
            public double drb5pattern4Distance = 87.2;
            public double drb6pattern4Distance = 109;
            public double drb7pattern4Distance = 130.8;
        }
		/// <summary>
		/// 백업 설정 정보
		/// </summary>
        public partial class setting
        {
            /// <summary>
            /// Both fields are 0 until assigned.
            /// </summary>
            public int iTypeRandom;
            public int iDirection;
        }
        #endregion

        #region 화면 구성
        /// <summary>
        /// Every control field from here down is created and parented in InitializeComponent and is
        /// null until that method has run.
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
        internal Ellipse CircleRGB_Static;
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
        internal RadioButton RbtnSingleColor_Breathing;
        internal RadioButton RbtnDoubleColor01_Breathing;
        internal RadioButton RbtnDoubleColor02_Breathing;
        internal TextBox TbBreathingHue;
        internal NumericUpDown ucColorH_Breathing;
        internal Label LblHue_Breathing;
        internal ColorPicker ucColorPicker_Breathing;
        internal Canvas ucColorPicker_Breathing_Mask;
        internal Ellipse CircleRGB_Breathing;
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
        internal Label lblPatten_Wave;
        internal RadioButton RbtnSingle_Wave;
        internal RadioButton RbtnRandom_Wave;
        internal Label LblPattern_Wave;
        internal ComboBox cbColorPattern_Wave;
        internal ComboBoxItem cbColorPattern00_Wave;
        internal ComboBoxItem cbColorPattern01_Wave;
        internal ComboBoxItem cbColorPattern02_Wave;
        internal ComboBoxItem cbColorPattern03_Wave;
        internal Rectangle RectWaveComboboxitem;
        internal Image ImgWaveComboboxitem;
        internal Slider sliderColorBar_Wave;
        internal Canvas PatternWaveCanvas;
        internal Button BtnAdd_Wave;
        internal Button BtnDel_Wave;
        internal TextBox TbWaveHue;
        internal NumericUpDown ucColorH_Wave;
        internal Label LblHue_Wave;
        internal ColorPicker ucColorPicker_Wave;
        internal Canvas ucColorPicker_Wave_Mask;
        internal Ellipse CircleRGB_Wave;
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
        internal RadioButton RbtnDiractionLeft_Wave;
        internal RadioButton RbtnDiractionRight_Wave;
        internal RadioButton RbtnDiractionSplit_Wave;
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
        internal Border mask_Wave;

        internal Canvas Canvas_CustomEffect;
        internal TextBlock lblCustomEffect_setting;
        internal Button btnCustomEffectSetting;
        internal Button BtnDefault;
        internal Button BtnSave;
        internal Canvas defaultMaskCanvas;
        internal TextBlock tbDefault;

        /// <summary>
        /// Adds the element to the parent's children and hands back the same typed reference, so a
        /// field can be created, assigned and placed in one statement. Call order is child order:
        /// in a Canvas with equal ZIndex, later children draw on top, so the masks placed last in
        /// their panels cover earlier siblings. An element that already has a parent cannot be
        /// added again; WPF throws in that case.
        /// </summary>
        private static T Place<T>(Panel parent, T element) where T : UIElement
        {
            parent.Children.Add(element);
            return element;
        }

        /// <summary>
        /// Each effect's controls go into their own Canvas under MainCanvas. Radio buttons wire
        /// both Checked and Unchecked to one handler, so switching within a group calls it twice:
        /// once for the button losing the check and once for the one gaining it. ComboBoxItems go
        /// into Items directly, since Items is not a Panel. The Wave pattern combo shares
        /// cbEffect_SelectionChanged with the effect combo. FinishView runs last, after every field
        /// is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            MainCanvas = new Canvas();
            Content = MainCanvas;

            lblTitle = Place(MainCanvas, new Label());
            cbEffect = Place(MainCanvas, new ComboBox());
            cbEffect.SelectionChanged += cbEffect_SelectionChanged;
            ckSync = Place(MainCanvas, new CheckBox());
            ckSync.Checked += OnCheck_CheckBox;
            ckSync.Unchecked += OnCheck_CheckBox;

            // Static
            Canvas_Static = Place(MainCanvas, new Canvas());
            lblColor_Static = Place(Canvas_Static, new Label());
            TbStaticHue = Place(Canvas_Static, new TextBox());
            ucColorH_Static = Place(Canvas_Static, new NumericUpDown());
            LblHue_Static = Place(Canvas_Static, new Label());
            ucColorPicker_Static = Place(Canvas_Static, new ColorPicker());
            ucColorPicker_Static_Mask = Place(Canvas_Static, new Canvas());
            CircleRGB_Static = Place(Canvas_Static, new Ellipse());
            ucColorR_Static = Place(Canvas_Static, new NumericUpDown());
            ucColorG_Static = Place(Canvas_Static, new NumericUpDown());
            ucColorB_Static = Place(Canvas_Static, new NumericUpDown());
            ucColorS_Static = Place(Canvas_Static, new NumericUpDown());
            ucColorL_Static = Place(Canvas_Static, new NumericUpDown());
            BtnStaticImglight_r = Place(Canvas_Static, new Button());
            BtnStaticImglight_r.Click += rgbButton_Click;
            BtnStaticImglight_g = Place(Canvas_Static, new Button());
            BtnStaticImglight_g.Click += rgbButton_Click;
            BtnStaticImglight_b = Place(Canvas_Static, new Button());
            BtnStaticImglight_b.Click += rgbButton_Click;
            LblSaturation_Static = Place(Canvas_Static, new Label());
            imgSlider_saturation_Static = Place(Canvas_Static, new Image());
            slider_S = Place(Canvas_Static, new Slider());
            slider_S.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown;
            slider_S.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp;
            slider_S.ValueChanged += slider_S_ValueChanged;
            LblBrightness_Static = Place(Canvas_Static, new Label());
            imgSlider_Brighness_Static = Place(Canvas_Static, new Image());
            slider_B = Place(Canvas_Static, new Slider());
            slider_B.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown;
            slider_B.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp;
            slider_B.ValueChanged += slider_B_ValueChanged;
            LblLed_Static = Place(Canvas_Static, new Label());
            img_Brighness_Static = Place(Canvas_Static, new Image());
            RBtnStaticBrightness_0 = Place(Canvas_Static, new RadioButton { GroupName = "StaticBrightness" });
            RBtnStaticBrightness_0.Checked += StaticBrightness_Checked;
            RBtnStaticBrightness_0.Unchecked += StaticBrightness_Checked;
            RBtnStaticBrightness_25 = Place(Canvas_Static, new RadioButton { GroupName = "StaticBrightness" });
            RBtnStaticBrightness_25.Checked += StaticBrightness_Checked;
            RBtnStaticBrightness_25.Unchecked += StaticBrightness_Checked;
            RBtnStaticBrightness_50 = Place(Canvas_Static, new RadioButton { GroupName = "StaticBrightness" });
            RBtnStaticBrightness_50.Checked += StaticBrightness_Checked;
            RBtnStaticBrightness_50.Unchecked += StaticBrightness_Checked;
            RBtnStaticBrightness_75 = Place(Canvas_Static, new RadioButton { GroupName = "StaticBrightness" });
            RBtnStaticBrightness_75.Checked += StaticBrightness_Checked;
            RBtnStaticBrightness_75.Unchecked += StaticBrightness_Checked;
            RBtnStaticBrightness_100 = Place(Canvas_Static, new RadioButton { GroupName = "StaticBrightness" });
            RBtnStaticBrightness_100.Checked += StaticBrightness_Checked;
            RBtnStaticBrightness_100.Unchecked += StaticBrightness_Checked;

            // Breathing
            Canvas_Breathing = Place(MainCanvas, new Canvas());
            lblColor_Breathing = Place(Canvas_Breathing, new Label());
            RbtnSingle_Breathing = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingColorLevel" });
            RbtnSingle_Breathing.Checked += BreathingColorLevel_Checked;
            RbtnSingle_Breathing.Unchecked += BreathingColorLevel_Checked;
            RbtnDouble_Breathing = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingColorLevel" });
            RbtnDouble_Breathing.Checked += BreathingColorLevel_Checked;
            RbtnDouble_Breathing.Unchecked += BreathingColorLevel_Checked;
            RbtnRandom_Breathing = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingColorLevel" });
            RbtnRandom_Breathing.Checked += BreathingColorLevel_Checked;
            RbtnRandom_Breathing.Unchecked += BreathingColorLevel_Checked;
            RbtnSingleColor_Breathing = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingColor" });
            RbtnSingleColor_Breathing.Checked += BreathingColor_Checked;
            RbtnSingleColor_Breathing.Unchecked += BreathingColor_Checked;
            RbtnDoubleColor01_Breathing = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingColor" });
            RbtnDoubleColor01_Breathing.Checked += BreathingColor_Checked;
            RbtnDoubleColor01_Breathing.Unchecked += BreathingColor_Checked;
            RbtnDoubleColor02_Breathing = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingColor" });
            RbtnDoubleColor02_Breathing.Checked += BreathingColor_Checked;
            RbtnDoubleColor02_Breathing.Unchecked += BreathingColor_Checked;
            TbBreathingHue = Place(Canvas_Breathing, new TextBox());
            ucColorH_Breathing = Place(Canvas_Breathing, new NumericUpDown());
            LblHue_Breathing = Place(Canvas_Breathing, new Label());
            ucColorPicker_Breathing = Place(Canvas_Breathing, new ColorPicker());
            ucColorPicker_Breathing_Mask = Place(Canvas_Breathing, new Canvas());
            CircleRGB_Breathing = Place(Canvas_Breathing, new Ellipse());
            ucColorR_Breathing = Place(Canvas_Breathing, new NumericUpDown());
            ucColorG_Breathing = Place(Canvas_Breathing, new NumericUpDown());
            ucColorB_Breathing = Place(Canvas_Breathing, new NumericUpDown());
            ucColorS_Breathing = Place(Canvas_Breathing, new NumericUpDown());
            ucColorL_Breathing = Place(Canvas_Breathing, new NumericUpDown());
            BtnBreathingImglight_r = Place(Canvas_Breathing, new Button());
            BtnBreathingImglight_r.Click += rgbButton_Click;
            BtnBreathingImglight_g = Place(Canvas_Breathing, new Button());
            BtnBreathingImglight_g.Click += rgbButton_Click;
            BtnBreathingImglight_b = Place(Canvas_Breathing, new Button());
            BtnBreathingImglight_b.Click += rgbButton_Click;
            LblSaturation_Breathing = Place(Canvas_Breathing, new Label());
            imgSlider_saturation_Breathing = Place(Canvas_Breathing, new Image());
            slider_Saturation_Breathing = Place(Canvas_Breathing, new Slider());
            slider_Saturation_Breathing.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Breathing;
            slider_Saturation_Breathing.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Breathing;
            slider_Saturation_Breathing.ValueChanged += slider_Saturation_Breathing_ValueChanged;
            LblBrighness_Breathing = Place(Canvas_Breathing, new Label());
            imgSlider_Brighness_Breathing = Place(Canvas_Breathing, new Image());
            slider_Brighness_Breathing = Place(Canvas_Breathing, new Slider());
            slider_Brighness_Breathing.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Breathing;
            slider_Brighness_Breathing.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Breathing;
            slider_Brighness_Breathing.ValueChanged += slider_Brighness_Breathing_ValueChanged;
            LblLed_Breathing = Place(Canvas_Breathing, new Label());
            img_Brighness_Breathing = Place(Canvas_Breathing, new Image());
            RBtnBreathingBrightness_0 = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingBrightness" });
            RBtnBreathingBrightness_0.Checked += BreathingBrightness_Checked;
            RBtnBreathingBrightness_0.Unchecked += BreathingBrightness_Checked;
            RBtnBreathingBrightness_25 = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingBrightness" });
            RBtnBreathingBrightness_25.Checked += BreathingBrightness_Checked;
            RBtnBreathingBrightness_25.Unchecked += BreathingBrightness_Checked;
            RBtnBreathingBrightness_50 = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingBrightness" });
            RBtnBreathingBrightness_50.Checked += BreathingBrightness_Checked;
            RBtnBreathingBrightness_50.Unchecked += BreathingBrightness_Checked;
            RBtnBreathingBrightness_75 = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingBrightness" });
            RBtnBreathingBrightness_75.Checked += BreathingBrightness_Checked;
            RBtnBreathingBrightness_75.Unchecked += BreathingBrightness_Checked;
            RBtnBreathingBrightness_100 = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingBrightness" });
            RBtnBreathingBrightness_100.Checked += BreathingBrightness_Checked;
            RBtnBreathingBrightness_100.Unchecked += BreathingBrightness_Checked;
            LblDuration_Breathing = Place(Canvas_Breathing, new Label());
            img_Dir_Breathing_ = Place(Canvas_Breathing, new Image());
            RbtnSpeedShort_DURATION_Breathing = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingDuration" });
            RbtnSpeedShort_DURATION_Breathing.Checked += BreathingDuration_Checked;
            RbtnSpeedShort_DURATION_Breathing.Unchecked += BreathingDuration_Checked;
            RbtnSpeedMedium_DURATION_Breathing = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingDuration" });
            RbtnSpeedMedium_DURATION_Breathing.Checked += BreathingDuration_Checked;
            RbtnSpeedMedium_DURATION_Breathing.Unchecked += BreathingDuration_Checked;
            RbtnSpeedLong_DURATION_Breathing = Place(Canvas_Breathing, new RadioButton { GroupName = "BreathingDuration" });
            RbtnSpeedLong_DURATION_Breathing.Checked += BreathingDuration_Checked;
            RbtnSpeedLong_DURATION_Breathing.Unchecked += BreathingDuration_Checked;
            mask_Breathing = Place(Canvas_Breathing, new Border());

            // Color Cycle
            Canvas_ColorCycle = Place(MainCanvas, new Canvas());
            LblLed_ColorCycle = Place(Canvas_ColorCycle, new Label());
            img_Brighness_ColorCycle = Place(Canvas_ColorCycle, new Image());
            RBtnColorCycleBrightness_0 = Place(Canvas_ColorCycle, new RadioButton { GroupName = "ColorCycleBrightness" });
            RBtnColorCycleBrightness_0.Checked += ColorCycleBrightness_Checked;
            RBtnColorCycleBrightness_0.Unchecked += ColorCycleBrightness_Checked;
            RBtnColorCycleBrightness_25 = Place(Canvas_ColorCycle, new RadioButton { GroupName = "ColorCycleBrightness" });
            RBtnColorCycleBrightness_25.Checked += ColorCycleBrightness_Checked;
            RBtnColorCycleBrightness_25.Unchecked += ColorCycleBrightness_Checked;
            RBtnColorCycleBrightness_50 = Place(Canvas_ColorCycle, new RadioButton { GroupName = "ColorCycleBrightness" });
            RBtnColorCycleBrightness_50.Checked += ColorCycleBrightness_Checked;
            RBtnColorCycleBrightness_50.Unchecked += ColorCycleBrightness_Checked;
            RBtnColorCycleBrightness_75 = Place(Canvas_ColorCycle, new RadioButton { GroupName = "ColorCycleBrightness" });
            RBtnColorCycleBrightness_75.Checked += ColorCycleBrightness_Checked;
            RBtnColorCycleBrightness_75.Unchecked += ColorCycleBrightness_Checked;
            RBtnColorCycleBrightness_100 = Place(Canvas_ColorCycle, new RadioButton { GroupName = "ColorCycleBrightness" });
            RBtnColorCycleBrightness_100.Checked += ColorCycleBrightness_Checked;
            RBtnColorCycleBrightness_100.Unchecked += ColorCycleBrightness_Checked;
            LblSpeed_ColorCycle = Place(Canvas_ColorCycle, new Label());
            img_Dir_ColorCycle = Place(Canvas_ColorCycle, new Image());
            RbtnSpeedSlow_ColorCycle = Place(Canvas_ColorCycle, new RadioButton { GroupName = "ColorCycleSpeed" });
            RbtnSpeedSlow_ColorCycle.Checked += ColorCycleSpeed_Checked;
            RbtnSpeedSlow_ColorCycle.Unchecked += ColorCycleSpeed_Checked;
            RbtnSpeedMedium_ColorCycle = Place(Canvas_ColorCycle, new RadioButton { GroupName = "ColorCycleSpeed" });
            RbtnSpeedMedium_ColorCycle.Checked += ColorCycleSpeed_Checked;
            RbtnSpeedMedium_ColorCycle.Unchecked += ColorCycleSpeed_Checked;
            RbtnSpeedFast_ColorCycle = Place(Canvas_ColorCycle, new RadioButton { GroupName = "ColorCycleSpeed" });
            RbtnSpeedFast_ColorCycle.Checked += ColorCycleSpeed_Checked;
            RbtnSpeedFast_ColorCycle.Unchecked += ColorCycleSpeed_Checked;

            // Wave
            Canvas_Wave = Place(MainCanvas, new Canvas());
            LblColor_Wave = Place(Canvas_Wave, new Label());
            lblPatten_Wave = Place(Canvas_Wave, new Label());
            RbtnSingle_Wave = Place(Canvas_Wave, new RadioButton { GroupName = "WaveColorLevel" });
            RbtnSingle_Wave.Checked += WaveColorLevel_Checked;
            RbtnSingle_Wave.Unchecked += WaveColorLevel_Checked;
            RbtnRandom_Wave = Place(Canvas_Wave, new RadioButton { GroupName = "WaveColorLevel" });
            RbtnRandom_Wave.Checked += WaveColorLevel_Checked;
            RbtnRandom_Wave.Unchecked += WaveColorLevel_Checked;
            LblPattern_Wave = Place(Canvas_Wave, new Label());
            cbColorPattern_Wave = Place(Canvas_Wave, new ComboBox());
            cbColorPattern_Wave.SelectionChanged += cbEffect_SelectionChanged;
            cbColorPattern00_Wave = new ComboBoxItem();
            cbColorPattern_Wave.Items.Add(cbColorPattern00_Wave);
            cbColorPattern01_Wave = new ComboBoxItem();
            cbColorPattern_Wave.Items.Add(cbColorPattern01_Wave);
            cbColorPattern02_Wave = new ComboBoxItem();
            cbColorPattern_Wave.Items.Add(cbColorPattern02_Wave);
            cbColorPattern03_Wave = new ComboBoxItem();
            cbColorPattern_Wave.Items.Add(cbColorPattern03_Wave);
            RectWaveComboboxitem = Place(Canvas_Wave, new Rectangle());
            ImgWaveComboboxitem = Place(Canvas_Wave, new Image());
            sliderColorBar_Wave = Place(Canvas_Wave, new Slider());
            PatternWaveCanvas = Place(Canvas_Wave, new Canvas());
            PatternWaveCanvas.PreviewMouseMove += canvas_MouseMove;
            PatternWaveCanvas.PreviewMouseDown += canvas_MouseDown;
            BtnAdd_Wave = Place(Canvas_Wave, new Button());
            BtnAdd_Wave.Click += OnClick;
            BtnDel_Wave = Place(Canvas_Wave, new Button());
            BtnDel_Wave.Click += OnClick;
            TbWaveHue = Place(Canvas_Wave, new TextBox());
            ucColorH_Wave = Place(Canvas_Wave, new NumericUpDown());
            LblHue_Wave = Place(Canvas_Wave, new Label());
            ucColorPicker_Wave = Place(Canvas_Wave, new ColorPicker());
            ucColorPicker_Wave_Mask = Place(Canvas_Wave, new Canvas());
            CircleRGB_Wave = Place(Canvas_Wave, new Ellipse());
            ucColorR_Wave = Place(Canvas_Wave, new NumericUpDown());
            ucColorG_Wave = Place(Canvas_Wave, new NumericUpDown());
            ucColorB_Wave = Place(Canvas_Wave, new NumericUpDown());
            ucColorS_Wave = Place(Canvas_Wave, new NumericUpDown());
            ucColorL_Wave = Place(Canvas_Wave, new NumericUpDown());
            BtnWaveImglight_r = Place(Canvas_Wave, new Button());
            BtnWaveImglight_r.Click += rgbButton_Click;
            BtnWaveImglight_g = Place(Canvas_Wave, new Button());
            BtnWaveImglight_g.Click += rgbButton_Click;
            BtnWaveImglight_b = Place(Canvas_Wave, new Button());
            BtnWaveImglight_b.Click += rgbButton_Click;
            imgLightingColorMask_Wave = Place(Canvas_Wave, new Image());
            LblSaturation_Wave = Place(Canvas_Wave, new Label());
            imgSlider_saturation_Wave = Place(Canvas_Wave, new Image());
            slider_Saturation_Wave = Place(Canvas_Wave, new Slider());
            slider_Saturation_Wave.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Wave;
            slider_Saturation_Wave.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Wave;
            slider_Saturation_Wave.ValueChanged += slider_Saturation_Wave_ValueChanged;
            LblBrighness_Wave = Place(Canvas_Wave, new Label());
            imgSlider_Brighness_Wave = Place(Canvas_Wave, new Image());
            slider_Brighness_Wave = Place(Canvas_Wave, new Slider());
            slider_Brighness_Wave.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Wave;
            slider_Brighness_Wave.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Wave;
            slider_Brighness_Wave.ValueChanged += slider_Brighness_Wave_ValueChanged;
            LblDirection_Wave = Place(Canvas_Wave, new Label());
            RbtnDiractionLeft_Wave = Place(Canvas_Wave, new RadioButton { GroupName = "WaveDiraction" });
            RbtnDiractionLeft_Wave.Checked += WaveDiraction_Checked;
            RbtnDiractionLeft_Wave.Unchecked += WaveDiraction_Checked;
            RbtnDiractionRight_Wave = Place(Canvas_Wave, new RadioButton { GroupName = "WaveDiraction" });
            RbtnDiractionRight_Wave.Checked += WaveDiraction_Checked;
            RbtnDiractionRight_Wave.Unchecked += WaveDiraction_Checked;
            RbtnDiractionSplit_Wave = Place(Canvas_Wave, new RadioButton { GroupName = "WaveDiraction" });
            RbtnDiractionSplit_Wave.Checked += WaveDiraction_Checked;
            RbtnDiractionSplit_Wave.Unchecked += WaveDiraction_Checked;
            LblLed_Wave = Place(Canvas_Wave, new Label());
            img_Wave_Breathing = Place(Canvas_Wave, new Image());
            RBtnWaveBrightness_0 = Place(Canvas_Wave, new RadioButton { GroupName = "WaveBrightness" });
            RBtnWaveBrightness_0.Checked += WaveBrightness_Checked;
            RBtnWaveBrightness_0.Unchecked += WaveBrightness_Checked;
            RBtnWaveBrightness_25 = Place(Canvas_Wave, new RadioButton { GroupName = "WaveBrightness" });
            RBtnWaveBrightness_25.Checked += WaveBrightness_Checked;
            RBtnWaveBrightness_25.Unchecked += WaveBrightness_Checked;
            RBtnWaveBrightness_50 = Place(Canvas_Wave, new RadioButton { GroupName = "WaveBrightness" });
            RBtnWaveBrightness_50.Checked += WaveBrightness_Checked;
            RBtnWaveBrightness_50.Unchecked += WaveBrightness_Checked;
            RBtnWaveBrightness_75 = Place(Canvas_Wave, new RadioButton { GroupName = "WaveBrightness" });
            RBtnWaveBrightness_75.Checked += WaveBrightness_Checked;
            RBtnWaveBrightness_75.Unchecked += WaveBrightness_Checked;
            RBtnWaveBrightness_100 = Place(Canvas_Wave, new RadioButton { GroupName = "WaveBrightness" });
            RBtnWaveBrightness_100.Checked += WaveBrightness_Checked;
            RBtnWaveBrightness_100.Unchecked += WaveBrightness_Checked;
            LblSpeed_Wave = Place(Canvas_Wave, new Label());
            img_Dir_Wave = Place(Canvas_Wave, new Image());
            RbtnSpeedSlow_Wave = Place(Canvas_Wave, new RadioButton { GroupName = "WaveSpeed" });
            RbtnSpeedSlow_Wave.Checked += WaveSpeed_Checked;
            RbtnSpeedSlow_Wave.Unchecked += WaveSpeed_Checked;
            RbtnSpeedMedium_Wave = Place(Canvas_Wave, new RadioButton { GroupName = "WaveSpeed" });
            RbtnSpeedMedium_Wave.Checked += WaveSpeed_Checked;
            RbtnSpeedMedium_Wave.Unchecked += WaveSpeed_Checked;
            RbtnSpeedFast_Wave = Place(Canvas_Wave, new RadioButton { GroupName = "WaveSpeed" });
            RbtnSpeedFast_Wave.Checked += WaveSpeed_Checked;
            RbtnSpeedFast_Wave.Unchecked += WaveSpeed_Checked;
            mask_Wave = Place(Canvas_Wave, new Border());

            // Custom Effect
            Canvas_CustomEffect = Place(MainCanvas, new Canvas());
            lblCustomEffect_setting = Place(Canvas_CustomEffect, new TextBlock());
            btnCustomEffectSetting = Place(Canvas_CustomEffect, new Button());
            btnCustomEffectSetting.Click += OnClick;

            BtnDefault = Place(MainCanvas, new Button());
            BtnDefault.Click += OnClick;
            BtnSave = Place(MainCanvas, new Button());
            BtnSave.Click += OnClick;
            defaultMaskCanvas = Place(MainCanvas, new Canvas());
            tbDefault = Place(defaultMaskCanvas, new TextBlock());
            FinishView();
        }
        #endregion
        
        /// <summary>
        /// Private, so Instance is the only way to obtain the control.
        /// </summary>
        private Lighting()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which assigns these fields; slots 0–1 hold the Wave
            // color-level buttons and slots 2–4 hold the direction buttons.
            rbbtn[0] = RbtnSingle_Wave;
            rbbtn[1] = RbtnRandom_Wave;
            rbbtn[2] = RbtnDiractionLeft_Wave;
            rbbtn[3] = RbtnDiractionRight_Wave;
            rbbtn[4] = RbtnDiractionSplit_Wave;
        }
        public static Lighting Instance
        {
            get 
            {
                // Created on first access and reused on every later one.
                if (m_instance == null)
                {
                    m_instance = new Lighting();
                }
                return m_instance; 
            }
        }

		/// <summary>
		/// 지정된 백업파일에 저장되어 있던 설정 정보를 적용 
		/// </summary>
        public bool SetBackupInfo(byte[] bData, uint bDatalength)
        {
            (static_mode as StaticEffect).SetBackupInfo( ref bData, bDatalength);
            (breathing_mode as BreathingEffect).SetBackupInfo( ref bData, bDatalength);
            (color_cycle_mode as ColorCyclingEffect).SetBackupInfo(ref bData, bDatalength);
            (wave_mode as WaveEffect).SetBackupInfo( ref bData, bDatalength);
            (custom_mode as CustomEffect).SetBackupInfo(ref bData, bDatalength);
            (basic_mode as BasicEffect).all_mode[0].SetBackupInfo();

            // Returns true whatever the effect calls did. The buffer is passed by ref, so if one
            // effect reassigns bData, the effects called after it receive the new array.
            return true;
        }

        /// <summary>
        /// Rotates the breathing picker's hue path by the hue in degrees, then asks colormanage_key
        /// for the color. With bFColor set, only the hue is passed; otherwise 75 and 50 are passed
        /// as extra arguments. Example: hue 120 turns the path 120°, and with bFColor false the
        /// call is GetHueColor(120, 75, 50).
        /// </summary>
        private ColorKB GetColor(uint hue, bool bFColor)
        {
            // The picker ends Visible whatever its state was before.
            ucColorPicker_Breathing.Visibility = Visibility.Hidden;
            ucColorPicker_Breathing.Visibility = Visibility.Visible;
            // FindName searches the picker's name scope. The as cast gives null if no element
            // named H_Path1 exists or it is not a Path, and Rotate_Transform needs a non-null
            // path.
            Path path1 = ucColorPicker_Breathing.FindName("H_Path1") as Path;
            Rotate_Transform(path1, hue);

            ColorKB color;
            if (bFColor)
                color = colormanage_key.GetHueColor((int)hue);
            else
                color = colormanage_key.GetHueColor((int)hue, 75, 50);
            return color;
        }

        /// <summary>
        /// Replaces the path's LayoutTransform on every call with a clockwise rotation of r degrees
        /// followed by a zero translation. Because it is a layout transform, layout measures the
        /// rotated bounds.
        /// </summary>
        private void Rotate_Transform(Path path,double r)
        {
            System.Windows.Media.TransformGroup transformGroup1 = new System.Windows.Media.TransformGroup();					
	        transformGroup1.Children.Add(new System.Windows.Media.RotateTransform(r));
	        transformGroup1.Children.Add(new System.Windows.Media.TranslateTransform(0, 0));
	        path.LayoutTransform = transformGroup1;
        }

        private void OnCheck_CheckBox(object sender, RoutedEventArgs e)
        {
            CheckBox ckbox = (CheckBox)sender;

            // Only ckSync is acted on; any other sender leaves the handler without doing anything.
            if (ckbox == ckSync)
            {
                IEffectInterface cmode = null;
                switch (cbEffect.SelectedIndex)
                {
                    case 0:
                        cmode = static_mode as StaticEffect;
                        break;
                    case 1:
                        cmode = breathing_mode as BreathingEffect;
                        break;
                    case 2:
                        cmode = color_cycle_mode as ColorCyclingEffect;
                        break;
                    case 3:
                        cmode = wave_mode as WaveEffect;
                        break;
                    case 4:
                        cmode = custom_mode as CustomEffect;
                        break;
                }
                // An index outside 0–4, such as -1 when nothing is selected, or a failed cast
                // leaves cmode null. The handler then returns with nothing applied or cleared, on
                // both check and uncheck.
                if (cmode == null)
                    return;

                // Example: with Wave selected (index 3), checking stores 3 in
                // Application_Globals.Profile_light and applies wave_mode to the adapter.
                // Disabling the box afterwards means a click cannot uncheck it, so the else branch
                // runs only when code clears IsChecked.
                if (ckbox.IsChecked == true)
                {
                    Application_Globals.Profile_light = cbEffect.SelectedIndex;
                    cmode.ApplyMode(adapter.Instance);
                    ckSync.IsEnabled = false;
                }
                else
                {
                    // Clears through ApplyModeAll with zero and null arguments and stores 254,
                    // which lies outside the 0–4 effect indices, then re-enables the box.
                    adapter.Instance.ApplyModeAll(0, null, 0, 0);
                    Application_Globals.Profile_light = 254;
                    ckSync.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Out-of-range indices fall back to the first name: -1 or 5 return "Static", while 2
        /// returns "Color Cycle".
        /// </summary>
        public string GetEffectName(int nIdx)
        {
            if (nIdx < 0 || nIdx >= EFFECT.Length)
                return EFFECT[0];
            else
                return EFFECT[nIdx];
        }

        private void OnClick(object sender, RoutedEventArgs e)
        {
            // The custom-effect button opens a window here; the dialog is modal and owned by
            // the main window. Save sends the chosen effect, Default clears the custom effect's
            // keys; the wave buttons that share this handler do nothing in it.
            if (sender as Button == btnCustomEffectSetting)
            {
                // A new window is built on every click, and ShowDialog keeps this handler waiting
                // until that window closes.
                CustomEffect window = new CustomEffect();
                window.Owner = App.Current.MainWindow;
                window.ShowDialog();
            }
            else if (sender as Button == BtnSave)
            {
                SaveEffect();
            }
            else if (sender as Button == BtnDefault)
            {
                // A fresh Customize_Effect is created for each click and dropped after CEDefault,
                // so nothing carries over between clicks.
                new Customize_Effect().CEDefault();
            }
        }
    }
}
