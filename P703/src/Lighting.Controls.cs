/*
 * Builds the Lighting control's element tree in code. InitializeComponent makes a root Canvas the
 * control's Content. It then fills one child Canvas per effect (static, breathing, color cycle,
 * wave, comet, reactive, battery mode) with brightness choices, hue and color pickers, saturation
 * and brightness sliders, color number boxes and preset buttons, and finally adds the sync, area
 * and command controls. Handlers are attached as each control is created, through small factory
 * helpers, so each named handler method receives its events. Every field is null until
 * InitializeComponent has run, so it must be called before any of them is used.
 */
using System.Windows;
using System.Windows.Controls;

namespace P703
{
    /// <summary>
    /// Lighting.xaml 的交互逻辑
    /// </summary>
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Root of the tree. After the heading text and effect list, InitializeComponent adds the
        /// seven effect canvases, the area check boxes and the command buttons to it, in that
        /// order.
        /// </summary>
        internal Canvas CvLighting;
        internal TextBlock TbEffects;
        /// <summary>
        /// Changing the selected effect raises Effect_SelectionChanged.
        /// </summary>
        internal ListView LvEffect;
        internal TextBlock TbSync;
        /// <summary>
        /// Built through CreateCheckBox, so Sync_Checked runs both when the box is ticked and when
        /// it is cleared.
        /// </summary>
        internal CheckBox CkSync;
        internal TextBlock TbBrightness;

        /// <summary>
        /// Static effect panel. Its two sliders are the only ones named slider_S and slider_B;
        /// every other effect's sliders carry the effect name as a suffix.
        /// </summary>
        internal Canvas CvStatic;
        /// <summary>
        /// The five buttons share the group name StaticBrightness, so checking one clears the
        /// others. Moving from one level to another therefore calls StaticBrightness_Checked twice:
        /// once for the cleared button and once for the newly checked one.
        /// </summary>
        internal RadioButton RBtnStaticBrightness_100;
        internal RadioButton RBtnStaticBrightness_75;
        internal RadioButton RBtnStaticBrightness_50;
        internal RadioButton RBtnStaticBrightness_25;
        internal RadioButton RBtnStaticBrightness_0;
        internal TextBox TbStaticHue;
        internal NumericUpDown ucColorH_Static;
        internal Label LblHue_Static;
        internal ColorPicker ucColorPicker_Static;
        internal Label LblSaturation_Static;
        internal Image imgSlider_saturation_Static;
        /// <summary>
        /// Press, release and value change each go to their own handler. The Preview events tunnel,
        /// so they arrive before the slider itself handles the mouse press.
        /// </summary>
        internal Slider slider_S;
        internal Label LblBrightness_Static;
        internal Image imgSlider_Brighness_Static;
        internal Slider slider_B;
        internal NumericUpDown ucColorR_Static;
        internal NumericUpDown ucColorG_Static;
        internal NumericUpDown ucColorB_Static;
        internal NumericUpDown ucColorS_Static;
        internal NumericUpDown ucColorL_Static;
        /// <summary>
        /// The red, green and blue preset buttons of the Static, Breathing, Comet, Reactive and
        /// Battery mode panels all share ColorButton_Click, so that handler can only tell them
        /// apart by sender.
        /// </summary>
        internal Button BtnStaticRed;
        internal Button BtnStaticGreen;
        internal Button BtnStaticBlue;

        internal Canvas CvBreathing;
        internal RadioButton RBtnBreathingBrightness_100;
        internal RadioButton RBtnBreathingBrightness_75;
        internal RadioButton RBtnBreathingBrightness_50;
        internal RadioButton RBtnBreathingBrightness_25;
        internal RadioButton RBtnBreathingBrightness_0;
        internal TextBox TbBreathingHue;
        internal NumericUpDown ucColorH_Breathing;
        internal Label LblHue_Breathing;
        internal ColorPicker ucColorPicker_Breathing;
        internal Label LblSaturation_Breathing;
        internal Image imgSlider_saturation_Breathing;
        internal Slider slider_Saturation_Breathing;
        internal Label LblBrightness_Breathing;
        internal Image imgSlider_Brighness_Breathing;
        internal Slider slider_Brighness_Breathing;
        internal NumericUpDown ucColorR_Breathing;
        internal NumericUpDown ucColorG_Breathing;
        internal NumericUpDown ucColorB_Breathing;
        internal NumericUpDown ucColorS_Breathing;
        internal NumericUpDown ucColorL_Breathing;
        internal Button BtnBreathingRed;
        internal Button BtnBreathingGreen;
        internal Button BtnBreathingBlue;

        internal Canvas CvColorCycle;
        internal RadioButton RBtnColorCycleBrightness_100;
        internal RadioButton RBtnColorCycleBrightness_75;
        internal RadioButton RBtnColorCycleBrightness_50;
        internal RadioButton RBtnColorCycleBrightness_25;
        internal RadioButton RBtnColorCycleBrightness_0;
        internal TextBox TbBColorCycleHue;
        internal NumericUpDown ucColorH_ColorCycle;
        internal Label LblHue_ColorCycle;
        internal ColorPicker ucColorPicker_ColorCycle;
        internal Label LblSaturation_ColorCycle;
        internal Image imgSlider_saturation_ColorCycle;
        internal Slider slider_Saturation_ColorCycle;
        internal Label LblBrightness_ColorCycle;
        internal Image imgSlider_Brighness_ColorCycle;
        internal Slider slider_Brighness_ColorCycle;
        internal NumericUpDown ucColorR_ColorCycle;
        internal NumericUpDown ucColorG_ColorCycle;
        internal NumericUpDown ucColorB_ColorCycle;
        internal NumericUpDown ucColorS_ColorCycle;
        internal NumericUpDown ucColorL_ColorCycle;
        internal Button BtnColorCycleRed;
        internal Button BtnColorCycleGreen;
        internal Button BtnColorCycleBlue;

        internal Canvas CvWave;
        internal RadioButton RBtnWaveBrightness_100;
        internal RadioButton RBtnWaveBrightness_75;
        internal RadioButton RBtnWaveBrightness_50;
        internal RadioButton RBtnWaveBrightness_25;
        internal RadioButton RBtnWaveBrightness_0;
        internal TextBox TbBWaveHue;
        internal NumericUpDown ucColorH_Wave;
        internal Label LblHue_Wave;
        internal ColorPicker ucColorPicker_Wave;
        internal Label LblSaturation_Wave;
        internal Image imgSlider_saturation_Wave;
        internal Slider slider_Saturation_Wave;
        internal Label LblBrightness_Wave;
        internal Image imgSlider_Brighness_Wave;
        internal Slider slider_Brighness_Wave;
        internal NumericUpDown ucColorR_Wave;
        internal NumericUpDown ucColorG_Wave;
        internal NumericUpDown ucColorB_Wave;
        internal NumericUpDown ucColorS_Wave;
        internal NumericUpDown ucColorL_Wave;
        internal Button BtnWaveRed;
        internal Button BtnWaveGreen;
        internal Button BtnWaveBlue;
        /// <summary>
        /// Holds the two wave direction buttons. They form their own WaveDirection group, so
        /// choosing a direction does not clear the chosen brightness.
        /// </summary>
        internal StackPanel SpWaveDirction;
        internal RadioButton RBtnWaveCounterclockwise;
        internal RadioButton RBtnWaveClockwise;

        internal Canvas CvComet;
        internal RadioButton RBtnCometBrightness_100;
        internal RadioButton RBtnCometBrightness_75;
        internal RadioButton RBtnCometBrightness_50;
        internal RadioButton RBtnCometBrightness_25;
        internal RadioButton RBtnCometBrightness_0;
        /// <summary>
        /// Random and single color make up the CometColor group, separate from CometBrightness.
        /// Both report to CometColor_Checked on check and on clear.
        /// </summary>
        internal RadioButton RBtnCometRandom;
        internal RadioButton RBtnCometColor;
        internal TextBox TbCometHue;
        internal NumericUpDown ucColorH_Comet;
        internal Label LblHue_Comet;
        internal ColorPicker ucColorPicker_Comet;
        internal Label LblSaturation_Comet;
        internal Image imgSlider_saturation_Comet;
        internal Slider slider_Saturation_Comet;
        internal Label LblBrightness_Comet;
        internal Image imgSlider_Brighness_Comet;
        internal Slider slider_Brighness_Comet;
        internal NumericUpDown ucColorR_Comet;
        internal NumericUpDown ucColorG_Comet;
        internal NumericUpDown ucColorB_Comet;
        internal NumericUpDown ucColorS_Comet;
        internal NumericUpDown ucColorL_Comet;
        internal Button BtnCometRed;
        internal Button BtnCometGreen;
        internal Button BtnCometBlue;
        /// <summary>
        /// Added to CvComet after every Comet control except the direction panel, so it is drawn
        /// above them wherever they overlap.
        /// </summary>
        internal Image ImgCometMask;
        internal StackPanel SpCometDirction;
        internal RadioButton RBtnCometCounterclockwise;
        internal RadioButton RBtnCometClockwise;

        internal Canvas CvReactive;
        internal RadioButton RBtnReactiveBrightness_100;
        internal RadioButton RBtnReactiveBrightness_75;
        internal RadioButton RBtnReactiveBrightness_50;
        internal RadioButton RBtnReactiveBrightness_25;
        internal RadioButton RBtnReactiveBrightness_0;
        internal TextBox TbReactiveHue;
        internal NumericUpDown ucColorH_Reactive;
        internal Label LblHue_Reactive;
        internal ColorPicker ucColorPicker_Reactive;
        internal Label LblSaturation_Reactive;
        internal Image imgSlider_saturation_Reactive;
        internal Slider slider_Saturation_Reactive;
        internal Label LblBrightness_Reactive;
        internal Image imgSlider_Brighness_Reactive;
        internal Slider slider_Brighness_Reactive;
        internal NumericUpDown ucColorR_Reactive;
        internal NumericUpDown ucColorG_Reactive;
        internal NumericUpDown ucColorB_Reactive;
        internal NumericUpDown ucColorS_Reactive;
        internal NumericUpDown ucColorL_Reactive;
        internal Button BtnReactiveRed;
        internal Button BtnReactiveGreen;
        internal Button BtnReactiveBlue;

        internal Canvas CvBattery_Mode;
        internal RadioButton RBtnBattery_ModeBrightness_100;
        internal RadioButton RBtnBattery_ModeBrightness_75;
        internal RadioButton RBtnBattery_ModeBrightness_50;
        internal RadioButton RBtnBattery_ModeBrightness_25;
        internal RadioButton RBtnBattery_ModeBrightness_0;
        internal TextBox TbBattery_ModeHue;
        internal NumericUpDown ucColorH_Battery_Mode;
        internal Label LblHue_Battery_Mode;
        internal ColorPicker ucColorPicker_Battery_Mode;
        internal Label LblSaturation_Battery_Mode;
        internal Image imgSlider_saturation_Battery_Mode;
        internal Slider slider_Saturation_Battery_Mode;
        internal Label LblBrightness_Battery_Mode;
        internal Image imgSlider_Brighness_Battery_Mode;
        internal Slider slider_Brighness_Battery_Mode;
        internal NumericUpDown ucColorR_Battery_Mode;
        internal NumericUpDown ucColorG_Battery_Mode;
        internal NumericUpDown ucColorB_Battery_Mode;
        internal NumericUpDown ucColorS_Battery_Mode;
        internal NumericUpDown ucColorL_Battery_Mode;
        internal Button BtnBattery_ModeRed;
        internal Button BtnBattery_ModeGreen;
        internal Button BtnBattery_ModeBlue;

        /// <summary>
        /// The three area boxes share AreaEffect_Checked, which runs on both tick and clear. Any
        /// number of them can be ticked at once, since check boxes have no group.
        /// </summary>
        internal CheckBox CkLogoArea;
        internal CheckBox CkWheelArea;
        internal CheckBox CkBaseArea;
        /// <summary>
        /// Default and Save both raise Button_Click, so that handler separates them by sender.
        /// </summary>
        internal Button BtnDefault;
        internal Button BtnSave;

        /// <summary>
        /// Within each effect, every control is created and wired before AddChildren places it. The
        /// direction StackPanels receive their buttons before being added to their canvas. Children
        /// go in list order, which is also their drawing order inside each Canvas when no z-index
        /// is set.
        /// </summary>
        public void InitializeComponent()
        {
            CvLighting = new Canvas();
            Content = CvLighting;

            TbEffects = new TextBlock();
            LvEffect = new ListView();
            LvEffect.SelectionChanged += Effect_SelectionChanged;
            TbSync = new TextBlock();
            CkSync = CreateCheckBox(Sync_Checked);
            TbBrightness = new TextBlock();

            // Static
            CvStatic = new Canvas();
            RBtnStaticBrightness_100 = CreateRadioButton("StaticBrightness", StaticBrightness_Checked);
            RBtnStaticBrightness_75 = CreateRadioButton("StaticBrightness", StaticBrightness_Checked);
            RBtnStaticBrightness_50 = CreateRadioButton("StaticBrightness", StaticBrightness_Checked);
            RBtnStaticBrightness_25 = CreateRadioButton("StaticBrightness", StaticBrightness_Checked);
            RBtnStaticBrightness_0 = CreateRadioButton("StaticBrightness", StaticBrightness_Checked);
            TbStaticHue = new TextBox();
            ucColorH_Static = new NumericUpDown();
            LblHue_Static = new Label();
            ucColorPicker_Static = new ColorPicker();
            LblSaturation_Static = new Label();
            imgSlider_saturation_Static = new Image();
            slider_S = new Slider();
            slider_S.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown;
            slider_S.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp;
            slider_S.ValueChanged += slider_S_ValueChanged;
            LblBrightness_Static = new Label();
            imgSlider_Brighness_Static = new Image();
            slider_B = new Slider();
            slider_B.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown;
            slider_B.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp;
            slider_B.ValueChanged += slider_B_ValueChanged;
            ucColorR_Static = new NumericUpDown();
            ucColorG_Static = new NumericUpDown();
            ucColorB_Static = new NumericUpDown();
            ucColorS_Static = new NumericUpDown();
            ucColorL_Static = new NumericUpDown();
            BtnStaticRed = CreateButton(ColorButton_Click);
            BtnStaticGreen = CreateButton(ColorButton_Click);
            BtnStaticBlue = CreateButton(ColorButton_Click);
            AddChildren(CvStatic,
                RBtnStaticBrightness_100, RBtnStaticBrightness_75, RBtnStaticBrightness_50,
                RBtnStaticBrightness_25, RBtnStaticBrightness_0,
                TbStaticHue, ucColorH_Static, LblHue_Static, ucColorPicker_Static,
                LblSaturation_Static, imgSlider_saturation_Static, slider_S,
                LblBrightness_Static, imgSlider_Brighness_Static, slider_B,
                ucColorR_Static, ucColorG_Static, ucColorB_Static, ucColorS_Static, ucColorL_Static,
                BtnStaticRed, BtnStaticGreen, BtnStaticBlue);

            // Breathing
            CvBreathing = new Canvas();
            RBtnBreathingBrightness_100 = CreateRadioButton("BreathingBrightness", BreathingBrightness_Checked);
            RBtnBreathingBrightness_75 = CreateRadioButton("BreathingBrightness", BreathingBrightness_Checked);
            RBtnBreathingBrightness_50 = CreateRadioButton("BreathingBrightness", BreathingBrightness_Checked);
            RBtnBreathingBrightness_25 = CreateRadioButton("BreathingBrightness", BreathingBrightness_Checked);
            RBtnBreathingBrightness_0 = CreateRadioButton("BreathingBrightness", BreathingBrightness_Checked);
            TbBreathingHue = new TextBox();
            ucColorH_Breathing = new NumericUpDown();
            LblHue_Breathing = new Label();
            ucColorPicker_Breathing = new ColorPicker();
            LblSaturation_Breathing = new Label();
            imgSlider_saturation_Breathing = new Image();
            slider_Saturation_Breathing = new Slider();
            slider_Saturation_Breathing.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Breathing;
            slider_Saturation_Breathing.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Breathing;
            slider_Saturation_Breathing.ValueChanged += slider_Saturation_Breathing_ValueChanged;
            LblBrightness_Breathing = new Label();
            imgSlider_Brighness_Breathing = new Image();
            slider_Brighness_Breathing = new Slider();
            slider_Brighness_Breathing.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Breathing;
            slider_Brighness_Breathing.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Breathing;
            slider_Brighness_Breathing.ValueChanged += slider_Brighness_Breathing_ValueChanged;
            ucColorR_Breathing = new NumericUpDown();
            ucColorG_Breathing = new NumericUpDown();
            ucColorB_Breathing = new NumericUpDown();
            ucColorS_Breathing = new NumericUpDown();
            ucColorL_Breathing = new NumericUpDown();
            BtnBreathingRed = CreateButton(ColorButton_Click);
            BtnBreathingGreen = CreateButton(ColorButton_Click);
            BtnBreathingBlue = CreateButton(ColorButton_Click);
            AddChildren(CvBreathing,
                RBtnBreathingBrightness_100, RBtnBreathingBrightness_75, RBtnBreathingBrightness_50,
                RBtnBreathingBrightness_25, RBtnBreathingBrightness_0,
                TbBreathingHue, ucColorH_Breathing, LblHue_Breathing, ucColorPicker_Breathing,
                LblSaturation_Breathing, imgSlider_saturation_Breathing, slider_Saturation_Breathing,
                LblBrightness_Breathing, imgSlider_Brighness_Breathing, slider_Brighness_Breathing,
                ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing, ucColorS_Breathing, ucColorL_Breathing,
                BtnBreathingRed, BtnBreathingGreen, BtnBreathingBlue);

            // Color cycle
            CvColorCycle = new Canvas();
            RBtnColorCycleBrightness_100 = CreateRadioButton("ColorCycleBrightness", ColorCycleBrightness_Checked);
            RBtnColorCycleBrightness_75 = CreateRadioButton("ColorCycleBrightness", ColorCycleBrightness_Checked);
            RBtnColorCycleBrightness_50 = CreateRadioButton("ColorCycleBrightness", ColorCycleBrightness_Checked);
            RBtnColorCycleBrightness_25 = CreateRadioButton("ColorCycleBrightness", ColorCycleBrightness_Checked);
            RBtnColorCycleBrightness_0 = CreateRadioButton("ColorCycleBrightness", ColorCycleBrightness_Checked);
            TbBColorCycleHue = new TextBox();
            ucColorH_ColorCycle = new NumericUpDown();
            LblHue_ColorCycle = new Label();
            ucColorPicker_ColorCycle = new ColorPicker();
            LblSaturation_ColorCycle = new Label();
            imgSlider_saturation_ColorCycle = new Image();
            slider_Saturation_ColorCycle = new Slider();
            LblBrightness_ColorCycle = new Label();
            imgSlider_Brighness_ColorCycle = new Image();
            slider_Brighness_ColorCycle = new Slider();
            ucColorR_ColorCycle = new NumericUpDown();
            ucColorG_ColorCycle = new NumericUpDown();
            ucColorB_ColorCycle = new NumericUpDown();
            ucColorS_ColorCycle = new NumericUpDown();
            ucColorL_ColorCycle = new NumericUpDown();
            BtnColorCycleRed = new Button();
            BtnColorCycleGreen = new Button();
            BtnColorCycleBlue = new Button();
            AddChildren(CvColorCycle,
                RBtnColorCycleBrightness_100, RBtnColorCycleBrightness_75, RBtnColorCycleBrightness_50,
                RBtnColorCycleBrightness_25, RBtnColorCycleBrightness_0,
                TbBColorCycleHue, ucColorH_ColorCycle, LblHue_ColorCycle, ucColorPicker_ColorCycle,
                LblSaturation_ColorCycle, imgSlider_saturation_ColorCycle, slider_Saturation_ColorCycle,
                LblBrightness_ColorCycle, imgSlider_Brighness_ColorCycle, slider_Brighness_ColorCycle,
                ucColorR_ColorCycle, ucColorG_ColorCycle, ucColorB_ColorCycle, ucColorS_ColorCycle, ucColorL_ColorCycle,
                BtnColorCycleRed, BtnColorCycleGreen, BtnColorCycleBlue);

            // Wave
            CvWave = new Canvas();
            RBtnWaveBrightness_100 = CreateRadioButton("WaveBrightness", WaveBrightness_Checked);
            RBtnWaveBrightness_75 = CreateRadioButton("WaveBrightness", WaveBrightness_Checked);
            RBtnWaveBrightness_50 = CreateRadioButton("WaveBrightness", WaveBrightness_Checked);
            RBtnWaveBrightness_25 = CreateRadioButton("WaveBrightness", WaveBrightness_Checked);
            RBtnWaveBrightness_0 = CreateRadioButton("WaveBrightness", WaveBrightness_Checked);
            TbBWaveHue = new TextBox();
            ucColorH_Wave = new NumericUpDown();
            LblHue_Wave = new Label();
            ucColorPicker_Wave = new ColorPicker();
            LblSaturation_Wave = new Label();
            imgSlider_saturation_Wave = new Image();
            slider_Saturation_Wave = new Slider();
            LblBrightness_Wave = new Label();
            imgSlider_Brighness_Wave = new Image();
            slider_Brighness_Wave = new Slider();
            ucColorR_Wave = new NumericUpDown();
            ucColorG_Wave = new NumericUpDown();
            ucColorB_Wave = new NumericUpDown();
            ucColorS_Wave = new NumericUpDown();
            ucColorL_Wave = new NumericUpDown();
            BtnWaveRed = new Button();
            BtnWaveGreen = new Button();
            BtnWaveBlue = new Button();
            SpWaveDirction = new StackPanel();
            RBtnWaveCounterclockwise = CreateRadioButton("WaveDirection", WaveDirection_Checked);
            RBtnWaveClockwise = CreateRadioButton("WaveDirection", WaveDirection_Checked);
            AddChildren(SpWaveDirction, RBtnWaveCounterclockwise, RBtnWaveClockwise);
            AddChildren(CvWave,
                RBtnWaveBrightness_100, RBtnWaveBrightness_75, RBtnWaveBrightness_50,
                RBtnWaveBrightness_25, RBtnWaveBrightness_0,
                TbBWaveHue, ucColorH_Wave, LblHue_Wave, ucColorPicker_Wave,
                LblSaturation_Wave, imgSlider_saturation_Wave, slider_Saturation_Wave,
                LblBrightness_Wave, imgSlider_Brighness_Wave, slider_Brighness_Wave,
                ucColorR_Wave, ucColorG_Wave, ucColorB_Wave, ucColorS_Wave, ucColorL_Wave,
                BtnWaveRed, BtnWaveGreen, BtnWaveBlue,
                SpWaveDirction);

            // Comet
            CvComet = new Canvas();
            RBtnCometBrightness_100 = CreateRadioButton("CometBrightness", CometBrightness_Checked);
            RBtnCometBrightness_75 = CreateRadioButton("CometBrightness", CometBrightness_Checked);
            RBtnCometBrightness_50 = CreateRadioButton("CometBrightness", CometBrightness_Checked);
            RBtnCometBrightness_25 = CreateRadioButton("CometBrightness", CometBrightness_Checked);
            RBtnCometBrightness_0 = CreateRadioButton("CometBrightness", CometBrightness_Checked);
            RBtnCometRandom = CreateRadioButton("CometColor", CometColor_Checked);
            RBtnCometColor = CreateRadioButton("CometColor", CometColor_Checked);
            TbCometHue = new TextBox();
            ucColorH_Comet = new NumericUpDown();
            LblHue_Comet = new Label();
            ucColorPicker_Comet = new ColorPicker();
            LblSaturation_Comet = new Label();
            imgSlider_saturation_Comet = new Image();
            slider_Saturation_Comet = new Slider();
            slider_Saturation_Comet.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Comet;
            slider_Saturation_Comet.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Comet;
            slider_Saturation_Comet.ValueChanged += slider_Saturation_Comet_ValueChanged;
            LblBrightness_Comet = new Label();
            imgSlider_Brighness_Comet = new Image();
            slider_Brighness_Comet = new Slider();
            slider_Brighness_Comet.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Comet;
            slider_Brighness_Comet.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Comet;
            slider_Brighness_Comet.ValueChanged += slider_Brighness_Comet_ValueChanged;
            ucColorR_Comet = new NumericUpDown();
            ucColorG_Comet = new NumericUpDown();
            ucColorB_Comet = new NumericUpDown();
            ucColorS_Comet = new NumericUpDown();
            ucColorL_Comet = new NumericUpDown();
            BtnCometRed = CreateButton(ColorButton_Click);
            BtnCometGreen = CreateButton(ColorButton_Click);
            BtnCometBlue = CreateButton(ColorButton_Click);
            ImgCometMask = new Image();
            SpCometDirction = new StackPanel();
            RBtnCometCounterclockwise = CreateRadioButton("CometDirection", CometDirection_Checked);
            RBtnCometClockwise = CreateRadioButton("CometDirection", CometDirection_Checked);
            AddChildren(SpCometDirction, RBtnCometCounterclockwise, RBtnCometClockwise);
            AddChildren(CvComet,
                RBtnCometBrightness_100, RBtnCometBrightness_75, RBtnCometBrightness_50,
                RBtnCometBrightness_25, RBtnCometBrightness_0,
                RBtnCometRandom, RBtnCometColor,
                TbCometHue, ucColorH_Comet, LblHue_Comet, ucColorPicker_Comet,
                LblSaturation_Comet, imgSlider_saturation_Comet, slider_Saturation_Comet,
                LblBrightness_Comet, imgSlider_Brighness_Comet, slider_Brighness_Comet,
                ucColorR_Comet, ucColorG_Comet, ucColorB_Comet, ucColorS_Comet, ucColorL_Comet,
                BtnCometRed, BtnCometGreen, BtnCometBlue,
                ImgCometMask, SpCometDirction);

            // Reactive
            CvReactive = new Canvas();
            RBtnReactiveBrightness_100 = CreateRadioButton("ReactiveBrightness", ReactiveBrightness_Checked);
            RBtnReactiveBrightness_75 = CreateRadioButton("ReactiveBrightness", ReactiveBrightness_Checked);
            RBtnReactiveBrightness_50 = CreateRadioButton("ReactiveBrightness", ReactiveBrightness_Checked);
            RBtnReactiveBrightness_25 = CreateRadioButton("ReactiveBrightness", ReactiveBrightness_Checked);
            RBtnReactiveBrightness_0 = CreateRadioButton("ReactiveBrightness", ReactiveBrightness_Checked);
            TbReactiveHue = new TextBox();
            ucColorH_Reactive = new NumericUpDown();
            LblHue_Reactive = new Label();
            ucColorPicker_Reactive = new ColorPicker();
            LblSaturation_Reactive = new Label();
            imgSlider_saturation_Reactive = new Image();
            slider_Saturation_Reactive = new Slider();
            slider_Saturation_Reactive.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Reactive;
            slider_Saturation_Reactive.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Reactive;
            slider_Saturation_Reactive.ValueChanged += slider_Saturation_Reactive_ValueChanged;
            LblBrightness_Reactive = new Label();
            imgSlider_Brighness_Reactive = new Image();
            slider_Brighness_Reactive = new Slider();
            slider_Brighness_Reactive.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Reactive;
            slider_Brighness_Reactive.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Reactive;
            slider_Brighness_Reactive.ValueChanged += slider_Brighness_Reactive_ValueChanged;
            ucColorR_Reactive = new NumericUpDown();
            ucColorG_Reactive = new NumericUpDown();
            ucColorB_Reactive = new NumericUpDown();
            ucColorS_Reactive = new NumericUpDown();
            ucColorL_Reactive = new NumericUpDown();
            BtnReactiveRed = CreateButton(ColorButton_Click);
            BtnReactiveGreen = CreateButton(ColorButton_Click);
            BtnReactiveBlue = CreateButton(ColorButton_Click);
            AddChildren(CvReactive,
                RBtnReactiveBrightness_100, RBtnReactiveBrightness_75, RBtnReactiveBrightness_50,
                RBtnReactiveBrightness_25, RBtnReactiveBrightness_0,
                TbReactiveHue, ucColorH_Reactive, LblHue_Reactive, ucColorPicker_Reactive,
                LblSaturation_Reactive, imgSlider_saturation_Reactive, slider_Saturation_Reactive,
                LblBrightness_Reactive, imgSlider_Brighness_Reactive, slider_Brighness_Reactive,
                ucColorR_Reactive, ucColorG_Reactive, ucColorB_Reactive, ucColorS_Reactive, ucColorL_Reactive,
                BtnReactiveRed, BtnReactiveGreen, BtnReactiveBlue);

            // Battery mode
            CvBattery_Mode = new Canvas();
            RBtnBattery_ModeBrightness_100 = CreateRadioButton("Battery_ModeBrightness", Battery_ModeBrightness_Checked);
            RBtnBattery_ModeBrightness_75 = CreateRadioButton("Battery_ModeBrightness", Battery_ModeBrightness_Checked);
            RBtnBattery_ModeBrightness_50 = CreateRadioButton("Battery_ModeBrightness", Battery_ModeBrightness_Checked);
            RBtnBattery_ModeBrightness_25 = CreateRadioButton("Battery_ModeBrightness", Battery_ModeBrightness_Checked);
            RBtnBattery_ModeBrightness_0 = CreateRadioButton("Battery_ModeBrightness", Battery_ModeBrightness_Checked);
            TbBattery_ModeHue = new TextBox();
            ucColorH_Battery_Mode = new NumericUpDown();
            LblHue_Battery_Mode = new Label();
            ucColorPicker_Battery_Mode = new ColorPicker();
            LblSaturation_Battery_Mode = new Label();
            imgSlider_saturation_Battery_Mode = new Image();
            slider_Saturation_Battery_Mode = new Slider();
            slider_Saturation_Battery_Mode.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Battery_Mode;
            slider_Saturation_Battery_Mode.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Battery_Mode;
            slider_Saturation_Battery_Mode.ValueChanged += slider_Saturation_Battery_Mode_ValueChanged;
            LblBrightness_Battery_Mode = new Label();
            imgSlider_Brighness_Battery_Mode = new Image();
            slider_Brighness_Battery_Mode = new Slider();
            slider_Brighness_Battery_Mode.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Battery_Mode;
            slider_Brighness_Battery_Mode.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Battery_Mode;
            slider_Brighness_Battery_Mode.ValueChanged += slider_Brighness_Battery_Mode_ValueChanged;
            ucColorR_Battery_Mode = new NumericUpDown();
            ucColorG_Battery_Mode = new NumericUpDown();
            ucColorB_Battery_Mode = new NumericUpDown();
            ucColorS_Battery_Mode = new NumericUpDown();
            ucColorL_Battery_Mode = new NumericUpDown();
            BtnBattery_ModeRed = CreateButton(ColorButton_Click);
            BtnBattery_ModeGreen = CreateButton(ColorButton_Click);
            BtnBattery_ModeBlue = CreateButton(ColorButton_Click);
            AddChildren(CvBattery_Mode,
                RBtnBattery_ModeBrightness_100, RBtnBattery_ModeBrightness_75, RBtnBattery_ModeBrightness_50,
                RBtnBattery_ModeBrightness_25, RBtnBattery_ModeBrightness_0,
                TbBattery_ModeHue, ucColorH_Battery_Mode, LblHue_Battery_Mode, ucColorPicker_Battery_Mode,
                LblSaturation_Battery_Mode, imgSlider_saturation_Battery_Mode, slider_Saturation_Battery_Mode,
                LblBrightness_Battery_Mode, imgSlider_Brighness_Battery_Mode, slider_Brighness_Battery_Mode,
                ucColorR_Battery_Mode, ucColorG_Battery_Mode, ucColorB_Battery_Mode, ucColorS_Battery_Mode, ucColorL_Battery_Mode,
                BtnBattery_ModeRed, BtnBattery_ModeGreen, BtnBattery_ModeBlue);

            // Areas and commands
            CkLogoArea = CreateCheckBox(AreaEffect_Checked);
            CkWheelArea = CreateCheckBox(AreaEffect_Checked);
            CkBaseArea = CreateCheckBox(AreaEffect_Checked);
            BtnDefault = CreateButton(Button_Click);
            BtnSave = CreateButton(Button_Click);

            AddChildren(CvLighting,
                TbEffects, LvEffect, TbSync, CkSync, TbBrightness,
                CvStatic, CvBreathing, CvColorCycle, CvWave, CvComet, CvReactive, CvBattery_Mode,
                CkLogoArea, CkWheelArea, CkBaseArea,
                BtnDefault, BtnSave);
        }

        /// <summary>
        /// Hooks handler to both Checked and Unchecked, so it sees every state change and must read
        /// IsChecked from the sender to learn which one happened. Buttons with the same groupName
        /// are mutually exclusive.
        /// </summary>
        private static RadioButton CreateRadioButton(string groupName, RoutedEventHandler handler)
        {
            RadioButton radioButton = new RadioButton { GroupName = groupName };
            radioButton.Checked += handler;
            radioButton.Unchecked += handler;
            return radioButton;
        }

        /// <summary>
        /// Same double wiring as CreateRadioButton: a tick and a clear both call handler.
        /// </summary>
        private static CheckBox CreateCheckBox(RoutedEventHandler handler)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Checked += handler;
            checkBox.Unchecked += handler;
            return checkBox;
        }

        /// <summary>
        /// Only Click is wired; the button has no other handler from here.
        /// </summary>
        private static Button CreateButton(RoutedEventHandler handler)
        {
            Button button = new Button();
            button.Click += handler;
            return button;
        }

        /// <summary>
        /// Adds children in argument order. A WPF element can have only one parent, so passing an
        /// element that already sits in another panel throws InvalidOperationException. That is why
        /// each control appears in exactly one AddChildren call.
        /// </summary>
        private static void AddChildren(Panel panel, params UIElement[] children)
        {
            foreach (UIElement child in children)
            {
                panel.Children.Add(child);
            }
        }
    }
}
