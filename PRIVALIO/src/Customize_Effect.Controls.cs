/*
 * Builds the Customize_Effect control's whole visual tree in code rather than from markup.
 * InitializeComponent makes a main canvas with zone checkboxes, two effect list views, add,
 * delete, back and save buttons, and four effect panels (Static, Breathing, Color cycle, Wave),
 * each a child canvas holding its own controls. Every element goes through small helpers that name
 * it, append it to a parent panel and attach event handlers. FinishView is called only after every
 * field has been assigned.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;  
using System.IO.Ports;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Drawing;
using Image = System.Windows.Controls.Image;
using Button = System.Windows.Controls.Button;
using Binding = System.Windows.Data.Binding;
using System.Windows.Media.Animation;
using System.Timers;
using System.Windows.Threading;
using Color = System.Drawing.Color;
using Size = System.Windows.Size;
using Image1 = System.Drawing.Image;
using Point = System.Windows.Point;

using System.Windows.Input;
using System.Management;
using System.Security.Cryptography;

namespace PRIVALIO
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Each field stays null until InitializeComponent assigns it, so nothing may read these
        /// before the constructor finishes.
        /// </summary>
        internal Canvas MainCanvas;
        internal Image Imgline_02;
        internal Image imgPRIVALIO_small;
        internal Image imgPRIVALIO100p_105;
        internal Label lblCustomEffectSettings;
        internal Label lblGamingPresets;
        internal CheckBox ckAll;
        internal CheckBox ckZone1;
        internal CheckBox ckZone2;
        internal CheckBox ckZone3;
        internal CheckBox ckZone4;
        internal CheckBox ckZone5;
        internal Label lblEffect;
        internal Button btnAdd;
        internal Button btnDelete;
        internal ListView lvAddEffect;
        internal ListView lvEffect;

        /// <summary>
        /// Static panel controls; the five brightness radio buttons share the "StaticBrightness"
        /// group, so checking one unchecks the others.
        /// </summary>
        internal Canvas Canvas_Static;
        internal Label lblColor_Static;
        internal Label LblLed_Static;
        internal Image img_Brighness_Static;
        internal RadioButton RBtnStaticBrightness_0;
        internal RadioButton RBtnStaticBrightness_25;
        internal RadioButton RBtnStaticBrightness_50;
        internal RadioButton RBtnStaticBrightness_75;
        internal RadioButton RBtnStaticBrightness_100;
        internal Label LblSaturation_Static;
        internal Image imgSlider_saturation_Static;
        internal Slider slider_S;
        internal Label LblBrightness_Static;
        internal Image imgSlider_Brighness_Static;
        internal Slider slider_B;
        internal TextBox TbStaticHue;
        internal NumericUpDown ucColorH_Static;
        internal Label LblHue_Static;
        internal NumericUpDown ucColorS_Static;
        internal NumericUpDown ucColorL_Static;
        internal ColorPicker ucColorPicker_Static;
        internal Canvas ucColorPicker_Static_Mask;
        internal Ellipse CircleRGB_Static;
        internal StackPanel ucColorUpDown_Static;
        internal NumericUpDown ucColorR_Static;
        internal NumericUpDown ucColorG_Static;
        internal NumericUpDown ucColorB_Static;
        internal Button BtnStaticImglight_r;
        internal Button BtnStaticImglight_g;
        internal Button BtnStaticImglight_b;

        /// <summary>
        /// Breathing panel controls use three separate radio groups (color level, double-color
        /// slot, duration) plus one for brightness, so one choice from each group can be checked at
        /// the same time.
        /// </summary>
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

        /// <summary>
        /// Both the brightness and the speed radio groups of the Color cycle panel route to
        /// OnCheck_RadioButton_ColorCycle, so that handler must tell them apart by the sender.
        /// </summary>
        internal Canvas Canvas_ColorCycle;
        internal ColorPicker ucColorPicker_ColorCycle;
        internal StackPanel ucColorUpDown_ColorCycle;
        internal NumericUpDown ucColorR_ColorCycle;
        internal NumericUpDown ucColorG_ColorCycle;
        internal NumericUpDown ucColorB_ColorCycle;
        internal Image imgColorCycle;
        internal Label LblLed_ColorCycle;
        internal Image img_Brighness_ColorCycle;
        internal RadioButton RBtnColorCycleBrightness_0;
        internal RadioButton RBtnColorCycleBrightness_25;
        internal RadioButton RBtnColorCycleBrightness_50;
        internal RadioButton RBtnColorCycleBrightness_75;
        internal RadioButton RBtnColorCycleBrightness_100;
        internal Label lblSpeed_ColorCycle;
        internal Image img_Dir_ColorCycle;
        internal RadioButton rbSpeed_Slow_ColorCycle;
        internal RadioButton rbSpeed_Normal_ColorCycle;
        internal RadioButton rbSpeed_Fast_ColorCycle;

        /// <summary>
        /// The four ComboBoxItem fields are items of cbColorPattern_Wave, not children of
        /// Canvas_Wave, and sliderColorBar_Wave is created without any handlers attached.
        /// </summary>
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
        internal System.Windows.Shapes.Rectangle RectWaveComboboxitem;
        internal Image ImgWaveComboboxitem;
        internal Slider sliderColorBar_Wave;
        internal Canvas PatternWaveCanvas;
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
        internal Image imgLightingColorMask_Wave;
        internal Button BtnWaveImglight_r;
        internal Button BtnWaveImglight_g;
        internal Button BtnWaveImglight_b;
        internal Label lblSaturation_Wave;
        internal Image imgSlider_saturation_Wave;
        internal Slider slider_Saturation_Wave;
        internal Label lblBrightness_Wave;
        internal Image imgSlider_Brighness_Wave;
        internal Slider slider_Brighness_Wave;
        internal Label lblDirection_Wave;
        internal RadioButton RbtnDiractionLeft_Wave;
        internal RadioButton RbtnDiractionRight_Wave;
        internal RadioButton RbtnDiractionSplit_Wave;
        internal Label lblLed_Wave;
        internal Image img_Wave_Breathing;
        internal RadioButton RBtnWaveBrightness_0;
        internal RadioButton RBtnWaveBrightness_25;
        internal RadioButton RBtnWaveBrightness_50;
        internal RadioButton RBtnWaveBrightness_75;
        internal RadioButton RBtnWaveBrightness_100;
        internal Label lblSpeed_Wave;
        internal Image img_Dir_Wave;
        internal RadioButton RbtnSpeedSlow_Wave;
        internal RadioButton RbtnSpeedMedium_Wave;
        internal RadioButton RbtnSpeedFast_Wave;
        internal Button BtnAdd_Wave;
        internal Button BtnDel_Wave;
        internal Border mask_Wave;

        /// <summary>
        /// Back and save share OnClick with btnAdd, btnDelete, BtnAdd_Wave and BtnDel_Wave, so
        /// OnClick must distinguish them by the sender.
        /// </summary>
        internal Button btnBack;
        internal Button btnSave;

        public Customize_Effect()
        {
            // All child controls exist and all handlers are attached once this returns.
            InitializeComponent();
        }

        /// <summary>
        /// Content is replaced by MainCanvas, and children are appended in the order written; a
        /// Canvas draws later children above earlier ones when they overlap at equal ZIndex, so
        /// mask_Breathing and mask_Wave, added last in their panels, sit above their siblings.
        /// Reordering these calls can change what covers what.
        /// </summary>
        private void InitializeComponent()
        {
            MainCanvas = new Canvas { Name = "MainCanvas" };
            Content = MainCanvas;

            Imgline_02 = AddElement(MainCanvas, new Image(), "Imgline_02");
            imgPRIVALIO_small = AddElement(MainCanvas, new Image(), "imgPRIVALIO_small");
            imgPRIVALIO100p_105 = AddElement(MainCanvas, new Image(), "imgPRIVALIO100p_105");
            lblCustomEffectSettings = AddElement(MainCanvas, new Label(), "lblCustomEffectSettings");
            lblGamingPresets = AddElement(MainCanvas, new Label(), "lblGamingPresets");
            ckAll = AddCheckBox(MainCanvas, "ckAll", OnCheck);
            ckZone1 = AddCheckBox(MainCanvas, "ckZone1", OnCheck);
            ckZone2 = AddCheckBox(MainCanvas, "ckZone2", OnCheck);
            ckZone3 = AddCheckBox(MainCanvas, "ckZone3", OnCheck);
            ckZone4 = AddCheckBox(MainCanvas, "ckZone4", OnCheck);
            ckZone5 = AddCheckBox(MainCanvas, "ckZone5", OnCheck);
            lblEffect = AddElement(MainCanvas, new Label(), "lblEffect");
            btnAdd = AddButton(MainCanvas, "btnAdd", OnClick);
            btnDelete = AddButton(MainCanvas, "btnDelete", OnClick);
            lvAddEffect = AddElement(MainCanvas, new ListView(), "lvAddEffect");
            lvAddEffect.SelectionChanged += OnSelectionChanged;
            lvEffect = AddElement(MainCanvas, new ListView(), "lvEffect");
            lvEffect.SelectionChanged += OnSelectionChanged;

            // Static
            Canvas_Static = AddElement(MainCanvas, new Canvas(), "Canvas_Static");
            lblColor_Static = AddElement(Canvas_Static, new Label(), "lblColor_Static");
            LblLed_Static = AddElement(Canvas_Static, new Label(), "LblLed_Static");
            img_Brighness_Static = AddElement(Canvas_Static, new Image(), "img_Brighness_Static");
            RBtnStaticBrightness_0 = AddRadioButton(Canvas_Static, "RBtnStaticBrightness_0", "StaticBrightness", StaticBrightness_Checked);
            RBtnStaticBrightness_25 = AddRadioButton(Canvas_Static, "RBtnStaticBrightness_25", "StaticBrightness", StaticBrightness_Checked);
            RBtnStaticBrightness_50 = AddRadioButton(Canvas_Static, "RBtnStaticBrightness_50", "StaticBrightness", StaticBrightness_Checked);
            RBtnStaticBrightness_75 = AddRadioButton(Canvas_Static, "RBtnStaticBrightness_75", "StaticBrightness", StaticBrightness_Checked);
            RBtnStaticBrightness_100 = AddRadioButton(Canvas_Static, "RBtnStaticBrightness_100", "StaticBrightness", StaticBrightness_Checked);
            LblSaturation_Static = AddElement(Canvas_Static, new Label(), "LblSaturation_Static");
            imgSlider_saturation_Static = AddElement(Canvas_Static, new Image(), "imgSlider_saturation_Static");
            slider_S = AddSlider(Canvas_Static, "slider_S", slider_S_PreviewMouseLeftButtonDown, slider_S_PreviewMouseLeftButtonUp, slider_S_ValueChanged);
            LblBrightness_Static = AddElement(Canvas_Static, new Label(), "LblBrightness_Static");
            imgSlider_Brighness_Static = AddElement(Canvas_Static, new Image(), "imgSlider_Brighness_Static");
            slider_B = AddSlider(Canvas_Static, "slider_B", slider_B_PreviewMouseLeftButtonDown, slider_B_PreviewMouseLeftButtonUp, slider_B_ValueChanged);
            TbStaticHue = AddElement(Canvas_Static, new TextBox(), "TbStaticHue");
            ucColorH_Static = AddElement(Canvas_Static, new NumericUpDown(), "ucColorH_Static");
            LblHue_Static = AddElement(Canvas_Static, new Label(), "LblHue_Static");
            ucColorS_Static = AddElement(Canvas_Static, new NumericUpDown(), "ucColorS_Static");
            ucColorL_Static = AddElement(Canvas_Static, new NumericUpDown(), "ucColorL_Static");
            ucColorPicker_Static = AddElement(Canvas_Static, new ColorPicker(), "ucColorPicker_Static");
            ucColorPicker_Static_Mask = AddElement(Canvas_Static, new Canvas(), "ucColorPicker_Static_Mask");
            CircleRGB_Static = AddElement(Canvas_Static, new Ellipse(), "CircleRGB_Static");
            ucColorUpDown_Static = AddElement(Canvas_Static, new StackPanel(), "ucColorUpDown_Static");
            ucColorR_Static = AddElement(ucColorUpDown_Static, new NumericUpDown(), "ucColorR_Static");
            ucColorG_Static = AddElement(ucColorUpDown_Static, new NumericUpDown(), "ucColorG_Static");
            ucColorB_Static = AddElement(ucColorUpDown_Static, new NumericUpDown(), "ucColorB_Static");
            BtnStaticImglight_r = AddButton(Canvas_Static, "BtnStaticImglight_r", rgbButton_Click);
            BtnStaticImglight_g = AddButton(Canvas_Static, "BtnStaticImglight_g", rgbButton_Click);
            BtnStaticImglight_b = AddButton(Canvas_Static, "BtnStaticImglight_b", rgbButton_Click);

            // Breathing
            Canvas_Breathing = AddElement(MainCanvas, new Canvas(), "Canvas_Breathing");
            lblColor_Breathing = AddElement(Canvas_Breathing, new Label(), "lblColor_Breathing");
            RbtnSingle_Breathing = AddRadioButton(Canvas_Breathing, "RbtnSingle_Breathing", "BreathingColorLevel", BreathingColorLevel_Checked);
            RbtnDouble_Breathing = AddRadioButton(Canvas_Breathing, "RbtnDouble_Breathing", "BreathingColorLevel", BreathingColorLevel_Checked);
            RbtnRandom_Breathing = AddRadioButton(Canvas_Breathing, "RbtnRandom_Breathing", "BreathingColorLevel", BreathingColorLevel_Checked);
            RbtnSingleColor_Breathing = AddRadioButton(Canvas_Breathing, "RbtnSingleColor_Breathing", "BreathingDoubleColor", BreathingDoubleColor_Checked);
            RbtnDoubleColor01_Breathing = AddRadioButton(Canvas_Breathing, "RbtnDoubleColor01_Breathing", "BreathingDoubleColor", BreathingDoubleColor_Checked);
            RbtnDoubleColor02_Breathing = AddRadioButton(Canvas_Breathing, "RbtnDoubleColor02_Breathing", "BreathingDoubleColor", BreathingDoubleColor_Checked);
            TbBreathingHue = AddElement(Canvas_Breathing, new TextBox(), "TbBreathingHue");
            ucColorH_Breathing = AddElement(Canvas_Breathing, new NumericUpDown(), "ucColorH_Breathing");
            LblHue_Breathing = AddElement(Canvas_Breathing, new Label(), "LblHue_Breathing");
            ucColorPicker_Breathing = AddElement(Canvas_Breathing, new ColorPicker(), "ucColorPicker_Breathing");
            ucColorPicker_Breathing_Mask = AddElement(Canvas_Breathing, new Canvas(), "ucColorPicker_Breathing_Mask");
            CircleRGB_Breathing = AddElement(Canvas_Breathing, new Ellipse(), "CircleRGB_Breathing");
            ucColorR_Breathing = AddElement(Canvas_Breathing, new NumericUpDown(), "ucColorR_Breathing");
            ucColorG_Breathing = AddElement(Canvas_Breathing, new NumericUpDown(), "ucColorG_Breathing");
            ucColorB_Breathing = AddElement(Canvas_Breathing, new NumericUpDown(), "ucColorB_Breathing");
            ucColorS_Breathing = AddElement(Canvas_Breathing, new NumericUpDown(), "ucColorS_Breathing");
            ucColorL_Breathing = AddElement(Canvas_Breathing, new NumericUpDown(), "ucColorL_Breathing");
            BtnBreathingImglight_r = AddButton(Canvas_Breathing, "BtnBreathingImglight_r", rgbButton_Click);
            BtnBreathingImglight_g = AddButton(Canvas_Breathing, "BtnBreathingImglight_g", rgbButton_Click);
            BtnBreathingImglight_b = AddButton(Canvas_Breathing, "BtnBreathingImglight_b", rgbButton_Click);
            LblSaturation_Breathing = AddElement(Canvas_Breathing, new Label(), "LblSaturation_Breathing");
            imgSlider_saturation_Breathing = AddElement(Canvas_Breathing, new Image(), "imgSlider_saturation_Breathing");
            slider_Saturation_Breathing = AddSlider(Canvas_Breathing, "slider_Saturation_Breathing", slider_S_PreviewMouseLeftButtonDown_Breathing, slider_S_PreviewMouseLeftButtonUp_Breathing, slider_Saturation_Breathing_ValueChanged);
            LblBrighness_Breathing = AddElement(Canvas_Breathing, new Label(), "LblBrighness_Breathing");
            imgSlider_Brighness_Breathing = AddElement(Canvas_Breathing, new Image(), "imgSlider_Brighness_Breathing");
            slider_Brighness_Breathing = AddSlider(Canvas_Breathing, "slider_Brighness_Breathing", slider_B_PreviewMouseLeftButtonDown_Breathing, slider_B_PreviewMouseLeftButtonUp_Breathing, slider_Brighness_Breathing_ValueChanged);
            LblLed_Breathing = AddElement(Canvas_Breathing, new Label(), "LblLed_Breathing");
            img_Brighness_Breathing = AddElement(Canvas_Breathing, new Image(), "img_Brighness_Breathing");
            RBtnBreathingBrightness_0 = AddRadioButton(Canvas_Breathing, "RBtnBreathingBrightness_0", "BreathingBrightness", BreathingBrightness_Checked);
            RBtnBreathingBrightness_25 = AddRadioButton(Canvas_Breathing, "RBtnBreathingBrightness_25", "BreathingBrightness", BreathingBrightness_Checked);
            RBtnBreathingBrightness_50 = AddRadioButton(Canvas_Breathing, "RBtnBreathingBrightness_50", "BreathingBrightness", BreathingBrightness_Checked);
            RBtnBreathingBrightness_75 = AddRadioButton(Canvas_Breathing, "RBtnBreathingBrightness_75", "BreathingBrightness", BreathingBrightness_Checked);
            RBtnBreathingBrightness_100 = AddRadioButton(Canvas_Breathing, "RBtnBreathingBrightness_100", "BreathingBrightness", BreathingBrightness_Checked);
            LblDuration_Breathing = AddElement(Canvas_Breathing, new Label(), "LblDuration_Breathing");
            img_Dir_Breathing_ = AddElement(Canvas_Breathing, new Image(), "img_Dir_Breathing_");
            RbtnSpeedShort_DURATION_Breathing = AddRadioButton(Canvas_Breathing, "RbtnSpeedShort_DURATION_Breathing", "BreathingDuration", BreathingDuration_Checked);
            RbtnSpeedMedium_DURATION_Breathing = AddRadioButton(Canvas_Breathing, "RbtnSpeedMedium_DURATION_Breathing", "BreathingDuration", BreathingDuration_Checked);
            RbtnSpeedLong_DURATION_Breathing = AddRadioButton(Canvas_Breathing, "RbtnSpeedLong_DURATION_Breathing", "BreathingDuration", BreathingDuration_Checked);
            mask_Breathing = AddElement(Canvas_Breathing, new Border(), "mask_Breathing");

            // Color cycle
            Canvas_ColorCycle = AddElement(MainCanvas, new Canvas(), "Canvas_ColorCycle");
            ucColorPicker_ColorCycle = AddElement(Canvas_ColorCycle, new ColorPicker(), "ucColorPicker_ColorCycle");
            ucColorUpDown_ColorCycle = AddElement(Canvas_ColorCycle, new StackPanel(), "ucColorUpDown_ColorCycle");
            ucColorR_ColorCycle = AddElement(ucColorUpDown_ColorCycle, new NumericUpDown(), "ucColorR_ColorCycle");
            ucColorG_ColorCycle = AddElement(ucColorUpDown_ColorCycle, new NumericUpDown(), "ucColorG_ColorCycle");
            ucColorB_ColorCycle = AddElement(ucColorUpDown_ColorCycle, new NumericUpDown(), "ucColorB_ColorCycle");
            imgColorCycle = AddElement(Canvas_ColorCycle, new Image(), "imgColorCycle");
            LblLed_ColorCycle = AddElement(Canvas_ColorCycle, new Label(), "LblLed_ColorCycle");
            img_Brighness_ColorCycle = AddElement(Canvas_ColorCycle, new Image(), "img_Brighness_ColorCycle");
            RBtnColorCycleBrightness_0 = AddRadioButton(Canvas_ColorCycle, "RBtnColorCycleBrightness_0", "ColorCycleBrightness", OnCheck_RadioButton_ColorCycle);
            RBtnColorCycleBrightness_25 = AddRadioButton(Canvas_ColorCycle, "RBtnColorCycleBrightness_25", "ColorCycleBrightness", OnCheck_RadioButton_ColorCycle);
            RBtnColorCycleBrightness_50 = AddRadioButton(Canvas_ColorCycle, "RBtnColorCycleBrightness_50", "ColorCycleBrightness", OnCheck_RadioButton_ColorCycle);
            RBtnColorCycleBrightness_75 = AddRadioButton(Canvas_ColorCycle, "RBtnColorCycleBrightness_75", "ColorCycleBrightness", OnCheck_RadioButton_ColorCycle);
            RBtnColorCycleBrightness_100 = AddRadioButton(Canvas_ColorCycle, "RBtnColorCycleBrightness_100", "ColorCycleBrightness", OnCheck_RadioButton_ColorCycle);
            lblSpeed_ColorCycle = AddElement(Canvas_ColorCycle, new Label(), "lblSpeed_ColorCycle");
            img_Dir_ColorCycle = AddElement(Canvas_ColorCycle, new Image(), "img_Dir_ColorCycle");
            rbSpeed_Slow_ColorCycle = AddRadioButton(Canvas_ColorCycle, "rbSpeed_Slow_ColorCycle", "ColorCycleSpeed", OnCheck_RadioButton_ColorCycle);
            rbSpeed_Normal_ColorCycle = AddRadioButton(Canvas_ColorCycle, "rbSpeed_Normal_ColorCycle", "ColorCycleSpeed", OnCheck_RadioButton_ColorCycle);
            rbSpeed_Fast_ColorCycle = AddRadioButton(Canvas_ColorCycle, "rbSpeed_Fast_ColorCycle", "ColorCycleSpeed", OnCheck_RadioButton_ColorCycle);

            // Wave
            Canvas_Wave = AddElement(MainCanvas, new Canvas(), "Canvas_Wave");
            LblColor_Wave = AddElement(Canvas_Wave, new Label(), "LblColor_Wave");
            RbtnSingle_Wave = AddRadioButton(Canvas_Wave, "RbtnSingle_Wave", "WaveColorLevel", WaveColorLevel_Checked);
            RbtnRandom_Wave = AddRadioButton(Canvas_Wave, "RbtnRandom_Wave", "WaveColorLevel", WaveColorLevel_Checked);
            LblPattern_Wave = AddElement(Canvas_Wave, new Label(), "LblPattern_Wave");
            cbColorPattern_Wave = AddElement(Canvas_Wave, new ComboBox(), "cbColorPattern_Wave");
            cbColorPattern00_Wave = new ComboBoxItem { Name = "cbColorPattern00_Wave" };
            cbColorPattern01_Wave = new ComboBoxItem { Name = "cbColorPattern01_Wave" };
            cbColorPattern02_Wave = new ComboBoxItem { Name = "cbColorPattern02_Wave" };
            cbColorPattern03_Wave = new ComboBoxItem { Name = "cbColorPattern03_Wave" };
            cbColorPattern_Wave.Items.Add(cbColorPattern00_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern01_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern02_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern03_Wave);
            cbColorPattern_Wave.SelectionChanged += ColorPattern_OnSelectionChanged;
            RectWaveComboboxitem = AddElement(Canvas_Wave, new System.Windows.Shapes.Rectangle(), "RectWaveComboboxitem");
            ImgWaveComboboxitem = AddElement(Canvas_Wave, new Image(), "ImgWaveComboboxitem");
            sliderColorBar_Wave = AddElement(Canvas_Wave, new Slider(), "sliderColorBar_Wave");
            PatternWaveCanvas = AddElement(Canvas_Wave, new Canvas(), "PatternWaveCanvas");
            PatternWaveCanvas.PreviewMouseMove += canvas_MouseMove;
            PatternWaveCanvas.PreviewMouseDown += canvas_MouseDown;
            TbWaveHue = AddElement(Canvas_Wave, new TextBox(), "TbWaveHue");
            ucColorH_Wave = AddElement(Canvas_Wave, new NumericUpDown(), "ucColorH_Wave");
            LblHue_Wave = AddElement(Canvas_Wave, new Label(), "LblHue_Wave");
            ucColorPicker_Wave = AddElement(Canvas_Wave, new ColorPicker(), "ucColorPicker_Wave");
            ucColorPicker_Wave_Mask = AddElement(Canvas_Wave, new Canvas(), "ucColorPicker_Wave_Mask");
            CircleRGB_Wave = AddElement(Canvas_Wave, new Ellipse(), "CircleRGB_Wave");
            ucColorR_Wave = AddElement(Canvas_Wave, new NumericUpDown(), "ucColorR_Wave");
            ucColorG_Wave = AddElement(Canvas_Wave, new NumericUpDown(), "ucColorG_Wave");
            ucColorB_Wave = AddElement(Canvas_Wave, new NumericUpDown(), "ucColorB_Wave");
            ucColorS_Wave = AddElement(Canvas_Wave, new NumericUpDown(), "ucColorS_Wave");
            ucColorL_Wave = AddElement(Canvas_Wave, new NumericUpDown(), "ucColorL_Wave");
            imgLightingColorMask_Wave = AddElement(Canvas_Wave, new Image(), "imgLightingColorMask_Wave");
            BtnWaveImglight_r = AddButton(Canvas_Wave, "BtnWaveImglight_r", rgbButton_Click);
            BtnWaveImglight_g = AddButton(Canvas_Wave, "BtnWaveImglight_g", rgbButton_Click);
            BtnWaveImglight_b = AddButton(Canvas_Wave, "BtnWaveImglight_b", rgbButton_Click);
            lblSaturation_Wave = AddElement(Canvas_Wave, new Label(), "lblSaturation_Wave");
            imgSlider_saturation_Wave = AddElement(Canvas_Wave, new Image(), "imgSlider_saturation_Wave");
            slider_Saturation_Wave = AddSlider(Canvas_Wave, "slider_Saturation_Wave", slider_S_PreviewMouseLeftButtonDown_Wave, slider_S_PreviewMouseLeftButtonUp_Wave, slider_Saturation_Wave_ValueChanged);
            lblBrightness_Wave = AddElement(Canvas_Wave, new Label(), "lblBrightness_Wave");
            imgSlider_Brighness_Wave = AddElement(Canvas_Wave, new Image(), "imgSlider_Brighness_Wave");
            slider_Brighness_Wave = AddSlider(Canvas_Wave, "slider_Brighness_Wave", slider_B_PreviewMouseLeftButtonDown_Wave, slider_B_PreviewMouseLeftButtonUp_Wave, slider_Brighness_Wave_ValueChanged);
            lblDirection_Wave = AddElement(Canvas_Wave, new Label(), "lblDirection_Wave");
            RbtnDiractionLeft_Wave = AddRadioButton(Canvas_Wave, "RbtnDiractionLeft_Wave", "WaveDiraction", WaveDiraction_Checked);
            RbtnDiractionRight_Wave = AddRadioButton(Canvas_Wave, "RbtnDiractionRight_Wave", "WaveDiraction", WaveDiraction_Checked);
            RbtnDiractionSplit_Wave = AddRadioButton(Canvas_Wave, "RbtnDiractionSplit_Wave", "WaveDiraction", WaveDiraction_Checked);
            lblLed_Wave = AddElement(Canvas_Wave, new Label(), "lblLed_Wave");
            img_Wave_Breathing = AddElement(Canvas_Wave, new Image(), "img_Wave_Breathing");
            RBtnWaveBrightness_0 = AddRadioButton(Canvas_Wave, "RBtnWaveBrightness_0", "WaveBrightness", WaveBrightness_Checked);
            RBtnWaveBrightness_25 = AddRadioButton(Canvas_Wave, "RBtnWaveBrightness_25", "WaveBrightness", WaveBrightness_Checked);
            RBtnWaveBrightness_50 = AddRadioButton(Canvas_Wave, "RBtnWaveBrightness_50", "WaveBrightness", WaveBrightness_Checked);
            RBtnWaveBrightness_75 = AddRadioButton(Canvas_Wave, "RBtnWaveBrightness_75", "WaveBrightness", WaveBrightness_Checked);
            RBtnWaveBrightness_100 = AddRadioButton(Canvas_Wave, "RBtnWaveBrightness_100", "WaveBrightness", WaveBrightness_Checked);
            lblSpeed_Wave = AddElement(Canvas_Wave, new Label(), "lblSpeed_Wave");
            img_Dir_Wave = AddElement(Canvas_Wave, new Image(), "img_Dir_Wave");
            RbtnSpeedSlow_Wave = AddRadioButton(Canvas_Wave, "RbtnSpeedSlow_Wave", "WaveSpeed", WaveSpeed_Checked);
            RbtnSpeedMedium_Wave = AddRadioButton(Canvas_Wave, "RbtnSpeedMedium_Wave", "WaveSpeed", WaveSpeed_Checked);
            RbtnSpeedFast_Wave = AddRadioButton(Canvas_Wave, "RbtnSpeedFast_Wave", "WaveSpeed", WaveSpeed_Checked);
            BtnAdd_Wave = AddButton(Canvas_Wave, "BtnAdd_Wave", OnClick);
            BtnDel_Wave = AddButton(Canvas_Wave, "BtnDel_Wave", OnClick);
            mask_Wave = AddElement(Canvas_Wave, new Border(), "mask_Wave");

            btnBack = AddButton(MainCanvas, "btnBack", OnClick);
            btnSave = AddButton(MainCanvas, "btnSave", OnClick);
            FinishView();
        }

        /// <summary>
        /// Returns the same instance, typed as T, so one call can name, parent and assign the
        /// element to its field. The parent is typed as Panel, which lets both the Canvas panels
        /// and the StackPanel hosts (ucColorUpDown_Static, ucColorUpDown_ColorCycle) receive
        /// children.
        /// </summary>
        private T AddElement<T>(Panel parent, T element, string name) where T : FrameworkElement
        {
            // WPF throws if the name is not a valid identifier, so every name string here must
            // stay identifier-shaped.
            element.Name = name;
            parent.Children.Add(element);
            return element;
        }

        /// <summary>
        /// The same handler is attached to both Checked and Unchecked, so it runs on every toggle
        /// and must read IsChecked to know the new state.
        /// </summary>
        private CheckBox AddCheckBox(Panel parent, string name, RoutedEventHandler handler)
        {
            CheckBox checkBox = AddElement(parent, new CheckBox(), name);
            // ckAll and the five zone checkboxes all pass OnCheck, so that handler must identify
            // the box from the sender.
            checkBox.Checked += handler;
            checkBox.Unchecked += handler;
            return checkBox;
        }

        /// <summary>
        /// GroupName is set in the initializer before the button joins the tree, so it belongs to
        /// its group from the start.
        /// </summary>
        private RadioButton AddRadioButton(Panel parent, string name, string groupName, RoutedEventHandler handler)
        {
            RadioButton radioButton = AddElement(parent, new RadioButton { GroupName = groupName }, name);
            // When a new button in the group is checked, WPF unchecks the previous one, so a
            // single click raises this handler twice: Unchecked on the old button, then Checked on
            // the new one.
            radioButton.Checked += handler;
            radioButton.Unchecked += handler;
            return radioButton;
        }

        /// <summary>
        /// Only Click is wired; buttons carry no other handlers from this helper.
        /// </summary>
        private Button AddButton(Panel parent, string name, RoutedEventHandler handler)
        {
            Button button = AddElement(parent, new Button(), name);
            button.Click += handler;
            return button;
        }

        /// <summary>
        /// The Preview mouse events tunnel, so the down and up handlers run before the slider's own
        /// thumb and track act on the press, even though the slider handles the mouse itself.
        /// </summary>
        private Slider AddSlider(Panel parent, string name, MouseButtonEventHandler mouseDown, MouseButtonEventHandler mouseUp, RoutedPropertyChangedEventHandler<double> valueChanged)
        {
            Slider slider = AddElement(parent, new Slider(), name);
            slider.PreviewMouseLeftButtonDown += mouseDown;
            slider.PreviewMouseLeftButtonUp += mouseUp;
            // ValueChanged also fires when Value is set from code, not just while dragging, so the
            // press and release handlers are the only sign that a change came from the mouse.
            slider.ValueChanged += valueChanged;
            return slider;
        }
    }
}
