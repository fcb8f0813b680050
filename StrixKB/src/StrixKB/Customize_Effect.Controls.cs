/*
 * Creates in code the controls of Customize_Effect and subscribes the interactive ones to their
 * handlers: a general area with images, labels, key-group check boxes, add/delete buttons and two
 * list views, then one block per effect named in the section comments, then back and save buttons.
 * InitializeEffectControls fills all the fields in one pass through small factory methods, each of
 * which builds one control and attaches the handlers passed to it. Every field is null until that
 * method runs, so any code that reads the fields, the attached handlers included, relies on it
 * having been called first. Most handlers are shared by several controls and receive only the
 * event sender to tell them apart.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Customize_Effect.xaml
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        // General
        internal Canvas MainCanvas;
        /// <summary>
        /// These fields are internal, so any type in the assembly can read or overwrite them.
        /// Handlers are attached to the control instance made at creation, not to the field, so
        /// storing a different control in a field leaves the new one unwired while the old one
        /// keeps its handlers.
        /// </summary>
        internal Image Imgline_02;
        internal Image imgClaymore100p;
        internal Image imgClaymore80p;
        internal Image imgClaymore100p_105;
        internal Image imgStrixKB_small;
        internal Image imgStrixKB100p_105;
        internal Label lblCustomEffectSettings;
        internal Label lblGamingPresets;
        /// <summary>
        /// The six check boxes from ckAll to ckArrowKeys all report to OnCheck on both Checked and
        /// Unchecked, so the handler is entered on every toggle of any of them. To learn which box
        /// changed and in which direction, it has to read the sender and its IsChecked.
        /// </summary>
        internal CheckBox ckAll;
        internal CheckBox ckWASD;
        internal CheckBox ckQWER;
        internal CheckBox ckNumbers;
        internal CheckBox ckFnKeys;
        internal CheckBox ckArrowKeys;
        internal Label lblEffect;
        /// <summary>
        /// btnAdd and btnDelete share OnClick with BtnAdd_Wave, BtnDel_Wave, BtnAdd_Ripple,
        /// BtnDel_Ripple, btnBack and btnSave, eight buttons in all, so that handler can tell them
        /// apart only through the sender.
        /// </summary>
        internal Button btnAdd;
        internal Button btnDelete;
        /// <summary>
        /// Both list views feed OnSelectionChanged. SelectionChanged is raised for selections made
        /// from code as well as by the user, so setting SelectedItem or clearing the selection
        /// programmatically also enters the handler. When a selection is cleared, the event's
        /// AddedItems is empty.
        /// </summary>
        internal ListView lvAddEffect;
        internal ListView lvEffect;

        // Static
        internal Canvas Canvas_Static;
        /// <summary>
        /// The Static block has no mask Border. Its two sliders use the short names slider_S and
        /// slider_B, and their handlers carry no effect suffix, while every later block with
        /// sliders names both the slider and its handlers after the effect.
        /// </summary>
        internal Label lblColor_Static;
        internal Label LblLed_Static;
        internal Image img_Brighness_Static;
        /// <summary>
        /// The five brightness buttons, suffixed 0, 25, 50, 75 and 100, all report to
        /// StaticBrightness_Checked. The level exists only in the field name and the wiring passes
        /// no number, so mapping a click to 75, for example, means comparing the sender with
        /// RBtnStaticBrightness_75.
        /// </summary>
        internal RadioButton RBtnStaticBrightness_0;
        internal RadioButton RBtnStaticBrightness_25;
        internal RadioButton RBtnStaticBrightness_50;
        internal RadioButton RBtnStaticBrightness_75;
        internal RadioButton RBtnStaticBrightness_100;
        internal Label LblSaturation_Static;
        internal Image imgSlider_saturation_Static;
        /// <summary>
        /// Apart from the brightness and rgb buttons, slider_S and slider_B are the only Static
        /// controls that receive handlers in InitializeEffectControls.
        /// </summary>
        internal Slider slider_S;
        internal Label LblBrightness_Static;
        internal Image imgSlider_Brighness_Static;
        internal Slider slider_B;
        /// <summary>
        /// The hue text box, the H, S, L, R, G and B NumericUpDown fields and the ColorPicker get
        /// no handlers in this method. Nothing here links a change in one of them to the others or
        /// to the sliders.
        /// </summary>
        internal TextBox TbStaticHue;
        internal NumericUpDown ucColorH_Static;
        internal Label LblHue_Static;
        internal NumericUpDown ucColorS_Static;
        internal NumericUpDown ucColorL_Static;
        internal ColorPicker ucColorPicker_Static;
        /// <summary>
        /// Although this field is a StackPanel, InitializeEffectControls adds none of the R, G and
        /// B up-downs to its Children, so as far as that method goes the three remain independent
        /// objects.
        /// </summary>
        internal StackPanel ucColorUpDown_Static;
        internal NumericUpDown ucColorR_Static;
        internal NumericUpDown ucColorG_Static;
        internal NumericUpDown ucColorB_Static;
        /// <summary>
        /// These r, g and b buttons, like those of every effect block except Color cycle, are wired
        /// to the single rgbButton_Click. That is nine blocks and twenty-seven buttons, so the
        /// handler must tell the colour channel and the block apart by the sender alone.
        /// </summary>
        internal Button BtnStaticImglight_r;
        internal Button BtnStaticImglight_g;
        internal Button BtnStaticImglight_b;

        // Breathing
        internal Canvas Canvas_Breathing;
        internal Label lblColor_Breathing;
        /// <summary>
        /// Breathing's colour choice is spread over two handler groups. RbtnSingle, RbtnDouble and
        /// RbtnRandom go to BreathingColorLevel_Checked, while RbtnSingleColor, RbtnDoubleColor01
        /// and RbtnDoubleColor02 go to BreathingDoubleColor_Checked. Each of the six reports both
        /// gaining and losing its check.
        /// </summary>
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
        /// <summary>
        /// Each saturation and brightness slider of this block carries three handlers: left button
        /// down and left button up in the preview phase, plus ValueChanged. All three are attached
        /// through CreateSlider.
        /// </summary>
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
        /// <summary>
        /// A plain Border with no content, size or visibility set in this method. Every effect
        /// block except Static and Color cycle has one.
        /// </summary>
        internal Border mask_Breathing;

        // Color cycle
        internal Canvas Canvas_ColorCycle;
        /// <summary>
        /// The Color cycle block has a colour picker and R, G and B up-downs. It has no hue box, no
        /// S or L up-downs, no sliders and no rgb buttons.
        /// </summary>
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
        /// <summary>
        /// The brightness and speed buttons here share OnCheck_RadioButton_ColorCycle, which gives
        /// eight buttons from two separate settings one handler. Nothing in the wiring says which
        /// setting changed, so the handler has to compare the sender with both sets of fields.
        /// </summary>
        internal RadioButton rbSpeed_Slow_ColorCycle;
        internal RadioButton rbSpeed_Normal_ColorCycle;
        internal RadioButton rbSpeed_Fast_ColorCycle;

        // Wave
        internal Canvas Canvas_Wave;
        internal Label LblColor_Wave;
        internal RadioButton RbtnSingle_Wave;
        internal RadioButton RbtnRandom_Wave;
        internal Label LblPattern_Wave;
        /// <summary>
        /// The Wave and Ripple combo boxes share ColorPattern_OnSelectionChanged, so that handler
        /// reads the sender to learn which effect's pattern changed.
        /// </summary>
        internal ComboBox cbColorPattern_Wave;
        internal ComboBoxItem cbColorPattern00_Wave;
        internal ComboBoxItem cbColorPattern01_Wave;
        internal ComboBoxItem cbColorPattern02_Wave;
        internal ComboBoxItem cbColorPattern03_Wave;
        internal ComboBoxItem cbColorPattern04_Wave;
        /// <summary>
        /// This Rectangle and Image, like every Label, Image, Rectangle and Border in this class,
        /// are created without any handler.
        /// </summary>
        internal Rectangle RectWaveComboboxitem;
        internal Image ImgWaveComboboxitem;
        /// <summary>
        /// Unlike the saturation and brightness sliders, this one is made with a bare constructor,
        /// so InitializeEffectControls gives it no mouse or ValueChanged handler.
        /// </summary>
        internal Slider sliderColorBar_Wave;
        /// <summary>
        /// Built through CreatePatternCanvas, so it shares canvas_MouseMove and canvas_MouseDown
        /// with PatternRippleCanvas. Those handlers must use the sender to tell the two canvases
        /// apart.
        /// </summary>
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
        /// <summary>
        /// Nine direction buttons (Up, Down, Left, Right, Split, Dl, Dr, Ur, Ul) feed
        /// WaveDiraction_Checked on both Checked and Unchecked. When the check moves between two
        /// buttons in one radio group, the handler runs twice: once for the button losing the check
        /// and once for the button gaining it. Only the call whose sender has IsChecked true
        /// reflects the new choice.
        /// </summary>
        internal RadioButton RbtnDiractionUp_Wave;
        internal RadioButton RbtnDiractionDown_Wave;
        internal RadioButton RbtnDiractionLeft_Wave;
        internal RadioButton RbtnDiractionRight_Wave;
        internal RadioButton RbtnDiractionSplit_Wave;
        internal RadioButton RbtnDiractionDl_Wave;
        internal RadioButton RbtnDiractionDr_Wave;
        internal RadioButton RbtnDiractionUr_Wave;
        internal RadioButton RbtnDiractionUl_Wave;
        internal Label lblLed_Wave;
        internal Image img_Wave_Breathing;
        internal RadioButton RBtnWaveBrightness_0;
        internal RadioButton RBtnWaveBrightness_25;
        internal RadioButton RBtnWaveBrightness_50;
        internal RadioButton RBtnWaveBrightness_75;
        internal RadioButton RBtnWaveBrightness_100;
        internal Label lblSpeed_Wave;
        internal Image img_Dir_Wave;
        /// <summary>
        /// Slow, Medium and Fast report to WaveSpeed_Checked. The Ripple and Quicksand speed groups
        /// reuse the same three names, each with its own handler.
        /// </summary>
        internal RadioButton RbtnSpeedSlow_Wave;
        internal RadioButton RbtnSpeedMedium_Wave;
        internal RadioButton RbtnSpeedFast_Wave;
        internal Label lblWidth_Wave;
        internal Image img_Dir_Width;
        /// <summary>
        /// Narrow, Medium and Width share WaveWidth_Checked, with the same check-and-uncheck wiring
        /// as the other radio groups.
        /// </summary>
        internal RadioButton RbtnWidthNarrow_Wave;
        internal RadioButton RbtnWidthMedium_Wave;
        internal RadioButton RbtnWidthWidth_Wave;
        internal Button BtnAdd_Wave;
        internal Button BtnDel_Wave;
        internal Border mask_Wave;

        // Ripple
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
        /// <summary>
        /// RectCombox_Mask, sliderColorBar_Ripple_Mask and PatternRippleCanvas_Mask exist only in
        /// the Ripple block. They are plain canvases with no handlers, and the Wave block has no
        /// counterparts to them.
        /// </summary>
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
        internal Label lblSaturation_Ripple;
        internal Image imgSlider_saturation_Ripple;
        internal Slider slider_Saturation_Ripple;
        internal Label LblBrightness_Ripple;
        internal Image imgSlider_Brighness_Ripple;
        internal Slider slider_Brighness_Ripple;
        internal Label LblLed_Ripple;
        internal Image img_Ripple_Breathing;
        internal RadioButton RBtnRippleBrightness_0;
        internal RadioButton RBtnRippleBrightness_25;
        internal RadioButton RBtnRippleBrightness_50;
        internal RadioButton RBtnRippleBrightness_75;
        internal RadioButton RBtnRippleBrightness_100;
        internal Label lblSpeed_Ripple;
        internal Image img_Dir_Ripple;
        internal RadioButton RbtnSpeedSlow_Ripple;
        internal RadioButton RbtnSpeedMedium_Ripple;
        internal RadioButton RbtnSpeedFast_Ripple;
        internal Label lblWidth_Ripple;
        internal Image img_Dir_Width_Ripple;
        internal RadioButton RbtnWidthNarrow_Ripple;
        internal RadioButton RbtnWidthMedium_Ripple;
        internal RadioButton RbtnWidthWidth_Ripple;
        internal Button BtnAdd_Ripple;
        internal Button BtnDel_Ripple;
        internal Border mask_Ripple;

        // Reactive
        internal Canvas Canvas_Reactive;
        /// <summary>
        /// Reactive uses the same two-group colour split as Breathing, reporting to
        /// ReactiveColorLevel_Checked and ReactiveDoubleColor_Checked.
        /// </summary>
        internal Label lblColor_Reactive;
        internal RadioButton RbtnSingle_Reactive;
        internal RadioButton RbtnDouble_Reactive;
        internal RadioButton RbtnRandom_Reactive;
        internal RadioButton RbtnSingleColor_Reactive;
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
        /// <summary>
        /// Reactive keeps Breathing's DURATION naming for these three buttons and reports them to
        /// ReactiveDuration_Checked.
        /// </summary>
        internal RadioButton RbtnSpeedShort_DURATION_Reactive;
        internal RadioButton RbtnSpeedMedium_DURATION_Reactive;
        internal RadioButton RbtnSpeedLong_DURATION_Reactive;
        internal Border mask_Reactive;

        // Starry night
        internal Canvas Canvas_StarryNight;
        /// <summary>
        /// Starry night splits its colour settings between sky and stars. The Single and Off sky
        /// buttons go to StarryNightSky_ColorLevel_Checked, and the Single, Double and Random star
        /// buttons go to StarryNightStars_ColorLevel_Checked. The four single/double colour buttons
        /// (one single-colour button each for sky and stars, plus two double-colour ones) go to
        /// StarsStarryNightDoubleColor_Checked.
        /// </summary>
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
        /// <summary>
        /// Although these fields are named DURATION, the three buttons report to
        /// StarryNightSpeed_Checked.
        /// </summary>
        internal RadioButton RbtnSpeedShort_DURATION_StarryNight;
        internal RadioButton RbtnSpeedMedium_DURATION_StarryNight;
        internal RadioButton RbtnSpeedLong_DURATION_StarryNight;
        internal Border mask_StarryNight;

        // Quicksand
        internal Canvas Canvas_Quicksand;
        internal Label LblColor_Quicksand;
        internal RadioButton RbtnSingle_Quicksand;
        internal RadioButton RbtnRandom_Quicksand;
        internal TextBox TbQuicksandHue;
        internal NumericUpDown ucColorH_Quicksand;
        internal ColorPicker ucColorPicker_Quicksand;
        internal NumericUpDown ucColorR_Quicksand;
        internal NumericUpDown ucColorG_Quicksand;
        internal NumericUpDown ucColorB_Quicksand;
        internal NumericUpDown ucColorS_Quicksand;
        internal NumericUpDown ucColorL_Quicksand;
        internal Button BtnQuicksandImglight_r;
        internal Button BtnQuicksandImglight_g;
        internal Button BtnQuicksandImglight_b;
        /// <summary>
        /// The six colour-slot buttons are created with a null unchecked handler, so they report
        /// only Checked. RbtnSingle_Quicksand and RbtnRandom_Quicksand share
        /// QuicksandColorLevel_Checked and report both events. Of the eight buttons that reach that
        /// handler, only those two announce losing their check.
        /// </summary>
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
        /// <summary>
        /// Quicksand offers only the up and down directions, both reporting to
        /// QuicksandDiraction_Checked.
        /// </summary>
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

        // Current
        internal Canvas Canvas_Current;
        /// <summary>
        /// The Current block repeats the Starry night layout, sky and stars labels included, and
        /// reports to its own Current handlers.
        /// </summary>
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

        // Rain drop
        internal Canvas Canvas_RainDrop;
        /// <summary>
        /// Rain drop repeats the same layout again with its own RainDrop handlers. A change to that
        /// shared layout has to be made in each of the three blocks separately.
        /// </summary>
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

        /// <summary>
        /// Back and save are the last two members of the OnClick group.
        /// </summary>
        internal Button btnBack;
        internal Button btnSave;

        /// <summary>
        /// Gives every field declared above a new control, in the same order as the declarations,
        /// and attaches handlers as each control is made. It builds no layout: apart from the ten
        /// ComboBoxItems added to the Wave and Ripple combo boxes, it puts no control inside
        /// another and sets no size, text or image. Calling it a second time would replace every
        /// field with fresh, unplaced controls, while the previous controls keep their handlers
        /// bound to this instance.
        /// </summary>
        private void InitializeEffectControls()
        {
            // General
            MainCanvas = new Canvas();
            Imgline_02 = new Image();
            imgClaymore100p = new Image();
            imgClaymore80p = new Image();
            imgClaymore100p_105 = new Image();
            imgStrixKB_small = new Image();
            imgStrixKB100p_105 = new Image();
            lblCustomEffectSettings = new Label();
            lblGamingPresets = new Label();
            // Each check box gets OnCheck through CreateCheckBox, which subscribes it to both
            // Checked and Unchecked.
            ckAll = CreateCheckBox(OnCheck);
            ckWASD = CreateCheckBox(OnCheck);
            ckQWER = CreateCheckBox(OnCheck);
            ckNumbers = CreateCheckBox(OnCheck);
            ckFnKeys = CreateCheckBox(OnCheck);
            ckArrowKeys = CreateCheckBox(OnCheck);
            lblEffect = new Label();
            btnAdd = CreateButton(OnClick);
            btnDelete = CreateButton(OnClick);
            lvAddEffect = new ListView();
            // The list views are subscribed directly rather than through a factory, because only
            // SelectionChanged is needed. Both list views get the same handler.
            lvAddEffect.SelectionChanged += OnSelectionChanged;
            lvEffect = new ListView();
            lvEffect.SelectionChanged += OnSelectionChanged;

            // Static
            Canvas_Static = new Canvas();
            lblColor_Static = new Label();
            LblLed_Static = new Label();
            img_Brighness_Static = new Image();
            // Method-group arguments such as StaticBrightness_Checked become delegates bound to
            // this instance at this point. The static factories can therefore attach handlers that
            // still run against this instance's fields.
            RBtnStaticBrightness_0 = CreateRadioButton(StaticBrightness_Checked);
            RBtnStaticBrightness_25 = CreateRadioButton(StaticBrightness_Checked);
            RBtnStaticBrightness_50 = CreateRadioButton(StaticBrightness_Checked);
            RBtnStaticBrightness_75 = CreateRadioButton(StaticBrightness_Checked);
            RBtnStaticBrightness_100 = CreateRadioButton(StaticBrightness_Checked);
            LblSaturation_Static = new Label();
            imgSlider_saturation_Static = new Image();
            // CreateSlider takes its handlers in the order mouse down, mouse up, value changed.
            // Dragging slider_S from 10 to 30 enters slider_S_PreviewMouseLeftButtonDown once,
            // then slider_S_ValueChanged for each intermediate value the drag produces, then
            // slider_S_PreviewMouseLeftButtonUp. A keyboard change or a Value set in code raises
            // only ValueChanged.
            slider_S = CreateSlider(slider_S_PreviewMouseLeftButtonDown, slider_S_PreviewMouseLeftButtonUp, slider_S_ValueChanged);
            LblBrightness_Static = new Label();
            imgSlider_Brighness_Static = new Image();
            slider_B = CreateSlider(slider_B_PreviewMouseLeftButtonDown, slider_B_PreviewMouseLeftButtonUp, slider_B_ValueChanged);
            TbStaticHue = new TextBox();
            ucColorH_Static = new NumericUpDown();
            LblHue_Static = new Label();
            ucColorS_Static = new NumericUpDown();
            ucColorL_Static = new NumericUpDown();
            ucColorPicker_Static = new ColorPicker();
            ucColorUpDown_Static = new StackPanel();
            ucColorR_Static = new NumericUpDown();
            ucColorG_Static = new NumericUpDown();
            ucColorB_Static = new NumericUpDown();
            BtnStaticImglight_r = CreateButton(rgbButton_Click);
            BtnStaticImglight_g = CreateButton(rgbButton_Click);
            BtnStaticImglight_b = CreateButton(rgbButton_Click);

            // Breathing
            Canvas_Breathing = new Canvas();
            lblColor_Breathing = new Label();
            RbtnSingle_Breathing = CreateRadioButton(BreathingColorLevel_Checked);
            RbtnDouble_Breathing = CreateRadioButton(BreathingColorLevel_Checked);
            RbtnRandom_Breathing = CreateRadioButton(BreathingColorLevel_Checked);
            RbtnSingleColor_Breathing = CreateRadioButton(BreathingDoubleColor_Checked);
            RbtnDoubleColor01_Breathing = CreateRadioButton(BreathingDoubleColor_Checked);
            RbtnDoubleColor02_Breathing = CreateRadioButton(BreathingDoubleColor_Checked);
            TbBreathingHue = new TextBox();
            ucColorH_Breathing = new NumericUpDown();
            LblHue_Breathing = new Label();
            ucColorPicker_Breathing = new ColorPicker();
            ucColorR_Breathing = new NumericUpDown();
            ucColorG_Breathing = new NumericUpDown();
            ucColorB_Breathing = new NumericUpDown();
            ucColorS_Breathing = new NumericUpDown();
            ucColorL_Breathing = new NumericUpDown();
            BtnBreathingImglight_r = CreateButton(rgbButton_Click);
            BtnBreathingImglight_g = CreateButton(rgbButton_Click);
            BtnBreathingImglight_b = CreateButton(rgbButton_Click);
            LblSaturation_Breathing = new Label();
            imgSlider_saturation_Breathing = new Image();
            // The three handlers passed to CreateSlider must all belong to the same effect as the
            // slider. Every effect's handlers share the MouseButtonEventHandler and
            // RoutedPropertyChangedEventHandler<double> types, so the compiler accepts a handler
            // from another block and a mix-up shows only at run time.
            slider_Saturation_Breathing = CreateSlider(slider_S_PreviewMouseLeftButtonDown_Breathing, slider_S_PreviewMouseLeftButtonUp_Breathing, slider_Saturation_Breathing_ValueChanged);
            LblBrighness_Breathing = new Label();
            imgSlider_Brighness_Breathing = new Image();
            slider_Brighness_Breathing = CreateSlider(slider_B_PreviewMouseLeftButtonDown_Breathing, slider_B_PreviewMouseLeftButtonUp_Breathing, slider_Brighness_Breathing_ValueChanged);
            LblLed_Breathing = new Label();
            img_Brighness_Breathing = new Image();
            RBtnBreathingBrightness_0 = CreateRadioButton(BreathingBrightness_Checked);
            RBtnBreathingBrightness_25 = CreateRadioButton(BreathingBrightness_Checked);
            RBtnBreathingBrightness_50 = CreateRadioButton(BreathingBrightness_Checked);
            RBtnBreathingBrightness_75 = CreateRadioButton(BreathingBrightness_Checked);
            RBtnBreathingBrightness_100 = CreateRadioButton(BreathingBrightness_Checked);
            LblDuration_Breathing = new Label();
            img_Dir_Breathing_ = new Image();
            RbtnSpeedShort_DURATION_Breathing = CreateRadioButton(BreathingDuration_Checked);
            RbtnSpeedMedium_DURATION_Breathing = CreateRadioButton(BreathingDuration_Checked);
            RbtnSpeedLong_DURATION_Breathing = CreateRadioButton(BreathingDuration_Checked);
            mask_Breathing = new Border();

            // Color cycle
            Canvas_ColorCycle = new Canvas();
            ucColorPicker_ColorCycle = new ColorPicker();
            ucColorUpDown_ColorCycle = new StackPanel();
            ucColorR_ColorCycle = new NumericUpDown();
            ucColorG_ColorCycle = new NumericUpDown();
            ucColorB_ColorCycle = new NumericUpDown();
            imgColorCycle = new Image();
            LblLed_ColorCycle = new Label();
            img_Brighness_ColorCycle = new Image();
            RBtnColorCycleBrightness_0 = CreateRadioButton(OnCheck_RadioButton_ColorCycle);
            RBtnColorCycleBrightness_25 = CreateRadioButton(OnCheck_RadioButton_ColorCycle);
            RBtnColorCycleBrightness_50 = CreateRadioButton(OnCheck_RadioButton_ColorCycle);
            RBtnColorCycleBrightness_75 = CreateRadioButton(OnCheck_RadioButton_ColorCycle);
            RBtnColorCycleBrightness_100 = CreateRadioButton(OnCheck_RadioButton_ColorCycle);
            lblSpeed_ColorCycle = new Label();
            img_Dir_ColorCycle = new Image();
            rbSpeed_Slow_ColorCycle = CreateRadioButton(OnCheck_RadioButton_ColorCycle);
            rbSpeed_Normal_ColorCycle = CreateRadioButton(OnCheck_RadioButton_ColorCycle);
            rbSpeed_Fast_ColorCycle = CreateRadioButton(OnCheck_RadioButton_ColorCycle);

            // Wave
            Canvas_Wave = new Canvas();
            LblColor_Wave = new Label();
            RbtnSingle_Wave = CreateRadioButton(WaveColorLevel_Checked);
            RbtnRandom_Wave = CreateRadioButton(WaveColorLevel_Checked);
            LblPattern_Wave = new Label();
            cbColorPattern_Wave = new ComboBox();
            // The SelectionChanged handler is attached before the five items are added, so it is
            // already in place for any selection change that follows.
            cbColorPattern_Wave.SelectionChanged += ColorPattern_OnSelectionChanged;
            cbColorPattern00_Wave = new ComboBoxItem();
            cbColorPattern01_Wave = new ComboBoxItem();
            cbColorPattern02_Wave = new ComboBoxItem();
            cbColorPattern03_Wave = new ComboBoxItem();
            cbColorPattern04_Wave = new ComboBoxItem();
            // The order of these Add calls fixes each item's index, from 0 for
            // cbColorPattern00_Wave to 4 for cbColorPattern04_Wave. A SelectedIndex of 2 therefore
            // means cbColorPattern02_Wave, and inserting a new item anywhere but the end would
            // shift the index of every item after it.
            cbColorPattern_Wave.Items.Add(cbColorPattern00_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern01_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern02_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern03_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern04_Wave);
            RectWaveComboboxitem = new Rectangle();
            ImgWaveComboboxitem = new Image();
            sliderColorBar_Wave = new Slider();
            // CreatePatternCanvas is called like the other factories but takes no arguments,
            // because as an instance method it binds canvas_MouseMove and canvas_MouseDown itself.
            PatternWaveCanvas = CreatePatternCanvas();
            TbWaveHue = new TextBox();
            ucColorH_Wave = new NumericUpDown();
            LblHue_Wave = new Label();
            ucColorPicker_Wave = new ColorPicker();
            ucColorR_Wave = new NumericUpDown();
            ucColorG_Wave = new NumericUpDown();
            ucColorB_Wave = new NumericUpDown();
            ucColorS_Wave = new NumericUpDown();
            ucColorL_Wave = new NumericUpDown();
            imgLightingColorMask_Wave = new Image();
            BtnWaveImglight_r = CreateButton(rgbButton_Click);
            BtnWaveImglight_g = CreateButton(rgbButton_Click);
            BtnWaveImglight_b = CreateButton(rgbButton_Click);
            lblSaturation_Wave = new Label();
            imgSlider_saturation_Wave = new Image();
            slider_Saturation_Wave = CreateSlider(slider_S_PreviewMouseLeftButtonDown_Wave, slider_S_PreviewMouseLeftButtonUp_Wave, slider_Saturation_Wave_ValueChanged);
            lblBrightness_Wave = new Label();
            imgSlider_Brighness_Wave = new Image();
            slider_Brighness_Wave = CreateSlider(slider_B_PreviewMouseLeftButtonDown_Wave, slider_B_PreviewMouseLeftButtonUp_Wave, slider_Brighness_Wave_ValueChanged);
            lblDirection_Wave = new Label();
            RbtnDiractionUp_Wave = CreateRadioButton(WaveDiraction_Checked);
            RbtnDiractionDown_Wave = CreateRadioButton(WaveDiraction_Checked);
            RbtnDiractionLeft_Wave = CreateRadioButton(WaveDiraction_Checked);
            RbtnDiractionRight_Wave = CreateRadioButton(WaveDiraction_Checked);
            RbtnDiractionSplit_Wave = CreateRadioButton(WaveDiraction_Checked);
            RbtnDiractionDl_Wave = CreateRadioButton(WaveDiraction_Checked);
            RbtnDiractionDr_Wave = CreateRadioButton(WaveDiraction_Checked);
            RbtnDiractionUr_Wave = CreateRadioButton(WaveDiraction_Checked);
            RbtnDiractionUl_Wave = CreateRadioButton(WaveDiraction_Checked);
            lblLed_Wave = new Label();
            img_Wave_Breathing = new Image();
            RBtnWaveBrightness_0 = CreateRadioButton(WaveBrightness_Checked);
            RBtnWaveBrightness_25 = CreateRadioButton(WaveBrightness_Checked);
            RBtnWaveBrightness_50 = CreateRadioButton(WaveBrightness_Checked);
            RBtnWaveBrightness_75 = CreateRadioButton(WaveBrightness_Checked);
            RBtnWaveBrightness_100 = CreateRadioButton(WaveBrightness_Checked);
            lblSpeed_Wave = new Label();
            img_Dir_Wave = new Image();
            RbtnSpeedSlow_Wave = CreateRadioButton(WaveSpeed_Checked);
            RbtnSpeedMedium_Wave = CreateRadioButton(WaveSpeed_Checked);
            RbtnSpeedFast_Wave = CreateRadioButton(WaveSpeed_Checked);
            lblWidth_Wave = new Label();
            img_Dir_Width = new Image();
            RbtnWidthNarrow_Wave = CreateRadioButton(WaveWidth_Checked);
            RbtnWidthMedium_Wave = CreateRadioButton(WaveWidth_Checked);
            RbtnWidthWidth_Wave = CreateRadioButton(WaveWidth_Checked);
            // These two go to the general OnClick rather than to a Wave-specific handler.
            BtnAdd_Wave = CreateButton(OnClick);
            BtnDel_Wave = CreateButton(OnClick);
            mask_Wave = new Border();

            // Ripple
            Canvas_Ripple = new Canvas();
            LblColor_Ripple = new Label();
            RbtnSingle_Ripple = CreateRadioButton(RippleColorLevel_Checked);
            RbtnRandom_Ripple = CreateRadioButton(RippleColorLevel_Checked);
            LblPattern_Ripple = new Label();
            cbColorPattern_Ripple = new ComboBox();
            // Ripple mirrors Wave: it uses the same shared handler, and its items are added in the
            // same 00 to 04 order, so a given index names the same slot in either combo box.
            cbColorPattern_Ripple.SelectionChanged += ColorPattern_OnSelectionChanged;
            cbColorPattern00_Ripple = new ComboBoxItem();
            cbColorPattern01_Ripple = new ComboBoxItem();
            cbColorPattern02_Ripple = new ComboBoxItem();
            cbColorPattern03_Ripple = new ComboBoxItem();
            cbColorPattern04_Ripple = new ComboBoxItem();
            cbColorPattern_Ripple.Items.Add(cbColorPattern00_Ripple);
            cbColorPattern_Ripple.Items.Add(cbColorPattern01_Ripple);
            cbColorPattern_Ripple.Items.Add(cbColorPattern02_Ripple);
            cbColorPattern_Ripple.Items.Add(cbColorPattern03_Ripple);
            cbColorPattern_Ripple.Items.Add(cbColorPattern04_Ripple);
            RectRippleComboboxitem = new Rectangle();
            ImgRippleComboboxitem = new Image();
            // RectCombox_Mask, sliderColorBar_Ripple_Mask and PatternRippleCanvas_Mask are built
            // with new Canvas(), so unlike PatternRippleCanvas they carry no mouse handlers.
            RectCombox_Mask = new Canvas();
            sliderColorBar_Ripple = new Slider();
            sliderColorBar_Ripple_Mask = new Canvas();
            PatternRippleCanvas = CreatePatternCanvas();
            PatternRippleCanvas_Mask = new Canvas();
            TbRippleHue = new TextBox();
            ucColorH_Ripple = new NumericUpDown();
            LblHue_Ripple = new Label();
            ucColorPicker_Ripple = new ColorPicker();
            ucColorR_Ripple = new NumericUpDown();
            ucColorG_Ripple = new NumericUpDown();
            ucColorB_Ripple = new NumericUpDown();
            ucColorS_Ripple = new NumericUpDown();
            ucColorL_Ripple = new NumericUpDown();
            imgLightingColorMask_Ripple = new Image();
            BtnRippleImglight_r = CreateButton(rgbButton_Click);
            BtnRippleImglight_g = CreateButton(rgbButton_Click);
            BtnRippleImglight_b = CreateButton(rgbButton_Click);
            lblSaturation_Ripple = new Label();
            imgSlider_saturation_Ripple = new Image();
            slider_Saturation_Ripple = CreateSlider(slider_S_PreviewMouseLeftButtonDown_Ripple, slider_S_PreviewMouseLeftButtonUp_Ripple, slider_Saturation_Ripple_ValueChanged);
            LblBrightness_Ripple = new Label();
            imgSlider_Brighness_Ripple = new Image();
            slider_Brighness_Ripple = CreateSlider(slider_B_PreviewMouseLeftButtonDown_Ripple, slider_B_PreviewMouseLeftButtonUp_Ripple, slider_Brighness_Ripple_ValueChanged);
            LblLed_Ripple = new Label();
            img_Ripple_Breathing = new Image();
            RBtnRippleBrightness_0 = CreateRadioButton(RippleBrightness_Checked);
            RBtnRippleBrightness_25 = CreateRadioButton(RippleBrightness_Checked);
            RBtnRippleBrightness_50 = CreateRadioButton(RippleBrightness_Checked);
            RBtnRippleBrightness_75 = CreateRadioButton(RippleBrightness_Checked);
            RBtnRippleBrightness_100 = CreateRadioButton(RippleBrightness_Checked);
            lblSpeed_Ripple = new Label();
            img_Dir_Ripple = new Image();
            RbtnSpeedSlow_Ripple = CreateRadioButton(RippleSpeed_Checked);
            RbtnSpeedMedium_Ripple = CreateRadioButton(RippleSpeed_Checked);
            RbtnSpeedFast_Ripple = CreateRadioButton(RippleSpeed_Checked);
            lblWidth_Ripple = new Label();
            img_Dir_Width_Ripple = new Image();
            RbtnWidthNarrow_Ripple = CreateRadioButton(RippleWidth_Checked);
            RbtnWidthMedium_Ripple = CreateRadioButton(RippleWidth_Checked);
            RbtnWidthWidth_Ripple = CreateRadioButton(RippleWidth_Checked);
            BtnAdd_Ripple = CreateButton(OnClick);
            BtnDel_Ripple = CreateButton(OnClick);
            mask_Ripple = new Border();

            // Reactive
            Canvas_Reactive = new Canvas();
            lblColor_Reactive = new Label();
            RbtnSingle_Reactive = CreateRadioButton(ReactiveColorLevel_Checked);
            RbtnDouble_Reactive = CreateRadioButton(ReactiveColorLevel_Checked);
            RbtnRandom_Reactive = CreateRadioButton(ReactiveColorLevel_Checked);
            RbtnSingleColor_Reactive = CreateRadioButton(ReactiveDoubleColor_Checked);
            RbtnDoubleColor01_Reactive = CreateRadioButton(ReactiveDoubleColor_Checked);
            RbtnDoubleColor02_Reactive = CreateRadioButton(ReactiveDoubleColor_Checked);
            TbReactiveHue = new TextBox();
            ucColorH_Reactive = new NumericUpDown();
            LblHue_Reactive = new Label();
            ucColorPicker_Reactive = new ColorPicker();
            ucColorR_Reactive = new NumericUpDown();
            ucColorG_Reactive = new NumericUpDown();
            ucColorB_Reactive = new NumericUpDown();
            ucColorS_Reactive = new NumericUpDown();
            ucColorL_Reactive = new NumericUpDown();
            BtnReactiveImglight_r = CreateButton(rgbButton_Click);
            BtnReactiveImglight_g = CreateButton(rgbButton_Click);
            BtnReactiveImglight_b = CreateButton(rgbButton_Click);
            LblSaturation_Reactive = new Label();
            imgSlider_saturation_Reactive = new Image();
            slider_Saturation_Reactive = CreateSlider(slider_S_PreviewMouseLeftButtonDown_Reactive, slider_S_PreviewMouseLeftButtonUp_Reactive, slider_Saturation_Reactive_ValueChanged);
            LblBrighness_Reactive = new Label();
            imgSlider_Brighness_Reactive = new Image();
            slider_Brighness_Reactive = CreateSlider(slider_B_PreviewMouseLeftButtonDown_Reactive, slider_B_PreviewMouseLeftButtonUp_Reactive, slider_Brighness_Reactive_ValueChanged);
            LblLed_Reactive = new Label();
            img_Brighness_Reactive = new Image();
            RBtnReactiveBrightness_0 = CreateRadioButton(ReactiveBrightness_Checked);
            RBtnReactiveBrightness_25 = CreateRadioButton(ReactiveBrightness_Checked);
            RBtnReactiveBrightness_50 = CreateRadioButton(ReactiveBrightness_Checked);
            RBtnReactiveBrightness_75 = CreateRadioButton(ReactiveBrightness_Checked);
            RBtnReactiveBrightness_100 = CreateRadioButton(ReactiveBrightness_Checked);
            LblDuration_Reactive = new Label();
            img_Dir_Reactive = new Image();
            RbtnSpeedShort_DURATION_Reactive = CreateRadioButton(ReactiveDuration_Checked);
            RbtnSpeedMedium_DURATION_Reactive = CreateRadioButton(ReactiveDuration_Checked);
            RbtnSpeedLong_DURATION_Reactive = CreateRadioButton(ReactiveDuration_Checked);
            mask_Reactive = new Border();

            // Starry night
            Canvas_StarryNight = new Canvas();
            LblColor_StarryNight = new Label();
            LblSky_StarryNight = new Label();
            LblStars_StarryNight = new Label();
            // The sky buttons and the star buttons report to two different handlers, so the nine
            // Starry night colour buttons span three handlers in all.
            RbtnSingle_SkyStarryNight = CreateRadioButton(StarryNightSky_ColorLevel_Checked);
            RbtnOff_SkyStarryNight = CreateRadioButton(StarryNightSky_ColorLevel_Checked);
            RbtnSingle_StarsStarryNight = CreateRadioButton(StarryNightStars_ColorLevel_Checked);
            RbtnDouble_StarsStarryNight = CreateRadioButton(StarryNightStars_ColorLevel_Checked);
            RbtnRandom_StarStarryNight = CreateRadioButton(StarryNightStars_ColorLevel_Checked);
            RbtnSingleColor_StarsStarryNight_Sky = CreateRadioButton(StarsStarryNightDoubleColor_Checked);
            RbtnSingleColor_StarsStarryNight_Stars = CreateRadioButton(StarsStarryNightDoubleColor_Checked);
            RbtnDoubleColor01_StarsStarryNight = CreateRadioButton(StarsStarryNightDoubleColor_Checked);
            RbtnDoubleColor02_StarsStarryNight = CreateRadioButton(StarsStarryNightDoubleColor_Checked);
            TbStarryNightHue = new TextBox();
            ucColorH_StarryNight = new NumericUpDown();
            ucColorPicker_StarryNight = new ColorPicker();
            ucColorR_StarryNight = new NumericUpDown();
            ucColorG_StarryNight = new NumericUpDown();
            ucColorB_StarryNight = new NumericUpDown();
            ucColorS_StarryNight = new NumericUpDown();
            ucColorL_StarryNight = new NumericUpDown();
            BtnStarryNightImglight_r = CreateButton(rgbButton_Click);
            BtnStarryNightImglight_g = CreateButton(rgbButton_Click);
            BtnStarryNightImglight_b = CreateButton(rgbButton_Click);
            LblSaturation_StarryNight = new Label();
            imgSlider_saturation_StarryNight = new Image();
            slider_Saturation_StarryNight = CreateSlider(slider_S_PreviewMouseLeftButtonDown_StarryNight, slider_S_PreviewMouseLeftButtonUp_StarryNight, slider_Saturation_StarryNight_ValueChanged);
            LblBrighness_StarryNight = new Label();
            imgSlider_Brighness_StarryNight = new Image();
            slider_Brighness_StarryNight = CreateSlider(slider_B_PreviewMouseLeftButtonDown_StarryNight, slider_B_PreviewMouseLeftButtonUp_StarryNight, slider_Brighness_StarryNight_ValueChanged);
            LblLed_StarryNight = new Label();
            img_StarryNight_Breathing = new Image();
            RBtnStarryNightBrightness_0 = CreateRadioButton(StarryNightBrightness_Checked);
            RBtnStarryNightBrightness_25 = CreateRadioButton(StarryNightBrightness_Checked);
            RBtnStarryNightBrightness_50 = CreateRadioButton(StarryNightBrightness_Checked);
            RBtnStarryNightBrightness_75 = CreateRadioButton(StarryNightBrightness_Checked);
            RBtnStarryNightBrightness_100 = CreateRadioButton(StarryNightBrightness_Checked);
            LblSpeed_StarryNight = new Label();
            img_Dir_StarryNight = new Image();
            RbtnSpeedShort_DURATION_StarryNight = CreateRadioButton(StarryNightSpeed_Checked);
            RbtnSpeedMedium_DURATION_StarryNight = CreateRadioButton(StarryNightSpeed_Checked);
            RbtnSpeedLong_DURATION_StarryNight = CreateRadioButton(StarryNightSpeed_Checked);
            mask_StarryNight = new Border();

            // Quicksand
            Canvas_Quicksand = new Canvas();
            LblColor_Quicksand = new Label();
            RbtnSingle_Quicksand = CreateRadioButton(QuicksandColorLevel_Checked);
            RbtnRandom_Quicksand = CreateRadioButton(QuicksandColorLevel_Checked);
            TbQuicksandHue = new TextBox();
            ucColorH_Quicksand = new NumericUpDown();
            ucColorPicker_Quicksand = new ColorPicker();
            ucColorR_Quicksand = new NumericUpDown();
            ucColorG_Quicksand = new NumericUpDown();
            ucColorB_Quicksand = new NumericUpDown();
            ucColorS_Quicksand = new NumericUpDown();
            ucColorL_Quicksand = new NumericUpDown();
            BtnQuicksandImglight_r = CreateButton(rgbButton_Click);
            BtnQuicksandImglight_g = CreateButton(rgbButton_Click);
            BtnQuicksandImglight_b = CreateButton(rgbButton_Click);
            // Passing null as the second argument selects the overload path that skips the
            // Unchecked subscription. Passing only the handler, as RbtnSingle_Quicksand does
            // above, subscribes to both events.
            RbtnQuicksand_Color1 = CreateRadioButton(QuicksandColorLevel_Checked, null);
            RbtnQuicksand_Color2 = CreateRadioButton(QuicksandColorLevel_Checked, null);
            RbtnQuicksand_Color3 = CreateRadioButton(QuicksandColorLevel_Checked, null);
            RbtnQuicksand_Color4 = CreateRadioButton(QuicksandColorLevel_Checked, null);
            RbtnQuicksand_Color5 = CreateRadioButton(QuicksandColorLevel_Checked, null);
            RbtnQuicksand_Color6 = CreateRadioButton(QuicksandColorLevel_Checked, null);
            LblSaturation_Quicksand = new Label();
            imgSlider_saturation_Quicksand = new Image();
            slider_Saturation_Quicksand = CreateSlider(slider_S_PreviewMouseLeftButtonDown_Quicksand, slider_S_PreviewMouseLeftButtonUp_Quicksand, slider_Saturation_Quicksand_ValueChanged);
            LblBrighness_Quicksand = new Label();
            imgSlider_Brighness_Quicksand = new Image();
            slider_Brighness_Quicksand = CreateSlider(slider_B_PreviewMouseLeftButtonDown_Quicksand, slider_B_PreviewMouseLeftButtonUp_Quicksand, slider_Brighness_Quicksand_ValueChanged);
            LblDirection_Quicksand = new Label();
            RbtnDiractionUp_Quicksand = CreateRadioButton(QuicksandDiraction_Checked);
            RbtnDiractionDown_Quicksand = CreateRadioButton(QuicksandDiraction_Checked);
            LblLed_Quicksand = new Label();
            img_Ripple_Quicksand = new Image();
            RBtnQuicksandBrightness_0 = CreateRadioButton(QuicksandBrightness_Checked);
            RBtnQuicksandBrightness_25 = CreateRadioButton(QuicksandBrightness_Checked);
            RBtnQuicksandBrightness_50 = CreateRadioButton(QuicksandBrightness_Checked);
            RBtnQuicksandBrightness_75 = CreateRadioButton(QuicksandBrightness_Checked);
            RBtnQuicksandBrightness_100 = CreateRadioButton(QuicksandBrightness_Checked);
            LblSpeed_Quicksand = new Label();
            img_Dir_Quicksand = new Image();
            RbtnSpeedSlow_Quicksand = CreateRadioButton(QuicksandSpeed_Checked);
            RbtnSpeedMedium_Quicksand = CreateRadioButton(QuicksandSpeed_Checked);
            RbtnSpeedFast_Quicksand = CreateRadioButton(QuicksandSpeed_Checked);
            mask_Quicksand = new Border();

            // Current
            Canvas_Current = new Canvas();
            LblColor_Current = new Label();
            LblSky_Current = new Label();
            LblStars_Current = new Label();
            RbtnSingle_SkyCurrent = CreateRadioButton(CurrentSky_ColorLevel_Checked);
            RbtnOff_SkyCurrent = CreateRadioButton(CurrentSky_ColorLevel_Checked);
            RbtnSingle_StarsCurrent = CreateRadioButton(CurrentStars_ColorLevel_Checked);
            RbtnDouble_StarsCurrent = CreateRadioButton(CurrentStars_ColorLevel_Checked);
            RbtnRandom_StarCurrent = CreateRadioButton(CurrentStars_ColorLevel_Checked);
            RbtnSingleColor_StarsCurrent_Sky = CreateRadioButton(StarsCurrentDoubleColor_Checked);
            RbtnSingleColor_StarsCurrent_Stars = CreateRadioButton(StarsCurrentDoubleColor_Checked);
            RbtnDoubleColor01_StarsCurrent = CreateRadioButton(StarsCurrentDoubleColor_Checked);
            RbtnDoubleColor02_StarsCurrent = CreateRadioButton(StarsCurrentDoubleColor_Checked);
            TbCurrentHue = new TextBox();
            ucColorH_Current = new NumericUpDown();
            ucColorPicker_Current = new ColorPicker();
            ucColorR_Current = new NumericUpDown();
            ucColorG_Current = new NumericUpDown();
            ucColorB_Current = new NumericUpDown();
            ucColorS_Current = new NumericUpDown();
            ucColorL_Current = new NumericUpDown();
            BtnCurrentImglight_r = CreateButton(rgbButton_Click);
            BtnCurrentImglight_g = CreateButton(rgbButton_Click);
            BtnCurrentImglight_b = CreateButton(rgbButton_Click);
            LblSaturation_Current = new Label();
            imgSlider_saturation_Current = new Image();
            slider_Saturation_Current = CreateSlider(slider_S_PreviewMouseLeftButtonDown_Current, slider_S_PreviewMouseLeftButtonUp_Current, slider_Saturation_Current_ValueChanged);
            LblBrighness_Current = new Label();
            imgSlider_Brighness_Current = new Image();
            slider_Brighness_Current = CreateSlider(slider_B_PreviewMouseLeftButtonDown_Current, slider_B_PreviewMouseLeftButtonUp_Current, slider_Brighness_Current_ValueChanged);
            LblLed_Current = new Label();
            img_Current = new Image();
            RBtnCurrentBrightness_0 = CreateRadioButton(CurrentBrightness_Checked);
            RBtnCurrentBrightness_25 = CreateRadioButton(CurrentBrightness_Checked);
            RBtnCurrentBrightness_50 = CreateRadioButton(CurrentBrightness_Checked);
            RBtnCurrentBrightness_75 = CreateRadioButton(CurrentBrightness_Checked);
            RBtnCurrentBrightness_100 = CreateRadioButton(CurrentBrightness_Checked);
            LblSpeed_Current = new Label();
            img_Dir_Current = new Image();
            RbtnSpeedShort_DURATION_Current = CreateRadioButton(CurrentSpeed_Checked);
            RbtnSpeedMedium_DURATION_Current = CreateRadioButton(CurrentSpeed_Checked);
            RbtnSpeedLong_DURATION_Current = CreateRadioButton(CurrentSpeed_Checked);
            mask_Current = new Border();

            // Rain drop
            Canvas_RainDrop = new Canvas();
            LblColor_RainDrop = new Label();
            LblSky_RainDrop = new Label();
            LblStars_RainDrop = new Label();
            RbtnSingle_SkyRainDrop = CreateRadioButton(RainDropSky_ColorLevel_Checked);
            RbtnOff_SkyRainDrop = CreateRadioButton(RainDropSky_ColorLevel_Checked);
            RbtnSingle_StarsRainDrop = CreateRadioButton(RainDropStars_ColorLevel_Checked);
            RbtnDouble_StarsRainDrop = CreateRadioButton(RainDropStars_ColorLevel_Checked);
            RbtnRandom_StarRainDrop = CreateRadioButton(RainDropStars_ColorLevel_Checked);
            RbtnSingleColor_StarsRainDrop_Sky = CreateRadioButton(StarsRainDropDoubleColor_Checked);
            RbtnSingleColor_StarsRainDrop_Stars = CreateRadioButton(StarsRainDropDoubleColor_Checked);
            RbtnDoubleColor01_StarsRainDrop = CreateRadioButton(StarsRainDropDoubleColor_Checked);
            RbtnDoubleColor02_StarsRainDrop = CreateRadioButton(StarsRainDropDoubleColor_Checked);
            TbRainDropHue = new TextBox();
            ucColorH_RainDrop = new NumericUpDown();
            ucColorPicker_RainDrop = new ColorPicker();
            ucColorR_RainDrop = new NumericUpDown();
            ucColorG_RainDrop = new NumericUpDown();
            ucColorB_RainDrop = new NumericUpDown();
            ucColorS_RainDrop = new NumericUpDown();
            ucColorL_RainDrop = new NumericUpDown();
            BtnRainDropImglight_r = CreateButton(rgbButton_Click);
            BtnRainDropImglight_g = CreateButton(rgbButton_Click);
            BtnRainDropImglight_b = CreateButton(rgbButton_Click);
            LblSaturation_RainDrop = new Label();
            imgSlider_saturation_RainDrop = new Image();
            slider_Saturation_RainDrop = CreateSlider(slider_S_PreviewMouseLeftButtonDown_RainDrop, slider_S_PreviewMouseLeftButtonUp_RainDrop, slider_Saturation_RainDrop_ValueChanged);
            LblBrighness_RainDrop = new Label();
            imgSlider_Brighness_RainDrop = new Image();
            slider_Brighness_RainDrop = CreateSlider(slider_B_PreviewMouseLeftButtonDown_RainDrop, slider_B_PreviewMouseLeftButtonUp_RainDrop, slider_Brighness_RainDrop_ValueChanged);
            LblLed_RainDrop = new Label();
            img_RainDrop = new Image();
            RBtnRainDropBrightness_0 = CreateRadioButton(RainDropBrightness_Checked);
            RBtnRainDropBrightness_25 = CreateRadioButton(RainDropBrightness_Checked);
            RBtnRainDropBrightness_50 = CreateRadioButton(RainDropBrightness_Checked);
            RBtnRainDropBrightness_75 = CreateRadioButton(RainDropBrightness_Checked);
            RBtnRainDropBrightness_100 = CreateRadioButton(RainDropBrightness_Checked);
            LblSpeed_RainDrop = new Label();
            img_Dir_RainDrop = new Image();
            RbtnSpeedShort_DURATION_RainDrop = CreateRadioButton(RainDropSpeed_Checked);
            RbtnSpeedMedium_DURATION_RainDrop = CreateRadioButton(RainDropSpeed_Checked);
            RbtnSpeedLong_DURATION_RainDrop = CreateRadioButton(RainDropSpeed_Checked);
            mask_RainDrop = new Border();

            btnBack = CreateButton(OnClick);
            btnSave = CreateButton(OnClick);
        }

        /// <summary>
        /// One handler serves both Checked and Unchecked, so a click on a two-state box runs it
        /// once with the box's new state. Indeterminate is not subscribed, so if a box were made
        /// three-state, the step into the null state would not reach the handler.
        /// </summary>
        private static CheckBox CreateCheckBox(RoutedEventHandler handler)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Checked += handler;
            checkBox.Unchecked += handler;
            return checkBox;
        }

        /// <summary>
        /// Shorthand for the two-handler overload with the same handler on both sides. Every radio
        /// button in this class is made this way except the six Quicksand colour slots.
        /// </summary>
        private static RadioButton CreateRadioButton(RoutedEventHandler handler)
        {
            return CreateRadioButton(handler, handler);
        }

        /// <summary>
        /// checkedHandler must be non-null, because WPF's routed-event add rejects a null handler.
        /// uncheckedHandler may be null, in which case the button announces only becoming checked.
        /// A radio button raises Unchecked when another button in its group takes the check, since
        /// a user click cannot uncheck a radio button directly.
        /// </summary>
        private static RadioButton CreateRadioButton(RoutedEventHandler checkedHandler, RoutedEventHandler uncheckedHandler)
        {
            // GroupName is left unset, so WPF groups the button by its parent. Where the button is
            // placed therefore decides which other buttons it excludes and when its Unchecked
            // event fires.
            RadioButton radioButton = new RadioButton();
            radioButton.Checked += checkedHandler;
            if (uncheckedHandler != null)
            {
                radioButton.Unchecked += uncheckedHandler;
            }
            return radioButton;
        }

        /// <summary>
        /// Click is raised for mouse clicks and for keyboard activation such as Space on a focused
        /// button, so the handler runs in either case.
        /// </summary>
        private static Button CreateButton(RoutedEventHandler click)
        {
            Button button = new Button();
            button.Click += click;
            return button;
        }

        /// <summary>
        /// The mouse handlers go on the Preview (tunneling) events, which reach the slider before
        /// its thumb and track process the press. They therefore run even when those inner parts
        /// mark the bubbling MouseLeftButtonDown as handled. ValueChanged follows any change of
        /// Value, whether by drag, track click, keyboard or code, and carries the old and new
        /// values.
        /// </summary>
        private static Slider CreateSlider(MouseButtonEventHandler mouseDown, MouseButtonEventHandler mouseUp, RoutedPropertyChangedEventHandler<double> valueChanged)
        {
            Slider slider = new Slider();
            slider.PreviewMouseLeftButtonDown += mouseDown;
            slider.PreviewMouseLeftButtonUp += mouseUp;
            slider.ValueChanged += valueChanged;
            return slider;
        }

        /// <summary>
        /// PreviewMouseMove fires on every pointer move over the canvas, whether or not a button is
        /// pressed, and PreviewMouseDown fires for any mouse button, not only the left one. A
        /// Canvas created this way has no Background, and WPF hit-tests a panel without a
        /// background only where it has children, so empty areas of the canvas raise neither event.
        /// </summary>
        private Canvas CreatePatternCanvas()
        {
            Canvas canvas = new Canvas();
            canvas.PreviewMouseMove += canvas_MouseMove;
            canvas.PreviewMouseDown += canvas_MouseDown;
            return canvas;
        }
    }
}
