/*
 * Declares the controls of the lighting page as instance fields, one block per lighting effect,
 * and attaches the page's event handlers to them. Every field is created by its initializer when a
 * Lighting is constructed, so HookLayoutEvents can subscribe to any of them without null checks.
 * It also fills the wave and ripple pattern combo boxes. Many handlers are shared across effects,
 * among them rgbButton_Click, OnClick, cbEffect_SelectionChanged and the two canvas mouse
 * handlers, so they must tell the effects apart by sender. HookToggle turns each list of toggle
 * buttons into its own radio group and sends both checking and unchecking to one handler. Apart
 * from group names and pattern items, no control property is set here.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using Path = System.IO.Path;

namespace StrixKB
{
    public partial class Lighting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Like every field in this class, this one is created by its initializer before any
        /// constructor body runs and is not reassigned here. Internal access lets other code in the
        /// assembly reach it directly.
        /// </summary>
        internal Canvas MainCanvas = new Canvas();
        internal Label lblTitle = new Label();
        /// <summary>
        /// Its SelectionChanged goes to cbEffect_SelectionChanged, the same handler that
        /// cbColorPattern_Wave and cbColorPattern_Ripple use, so that handler runs for three
        /// different combo boxes.
        /// </summary>
        internal ComboBox cbEffect = new ComboBox();
        /// <summary>
        /// Checked and Unchecked both go to OnCheck_CheckBox, so the handler runs on every change
        /// of the box and has to read IsChecked to learn which way it went. Setting IsChecked from
        /// code raises the same events.
        /// </summary>
        internal CheckBox ckSync = new CheckBox();

        // Static
        internal Canvas Canvas_Static = new Canvas();
        internal Label lblColor_Static = new Label();
        internal TextBox TbStaticHue = new TextBox();
        internal NumericUpDown ucColorH_Static = new NumericUpDown();
        internal Label LblHue_Static = new Label();
        internal ColorPicker ucColorPicker_Static = new ColorPicker();
        internal Canvas ucColorPicker_Static_Mask = new Canvas();
        internal Ellipse CircleRGB = new Ellipse();
        /// <summary>
        /// HookLayoutEvents subscribes to no NumericUpDown or ColorPicker field, for this effect or
        /// any other. In the static block, only the R, G and B buttons, the two sliders and the
        /// brightness group get handlers here.
        /// </summary>
        internal NumericUpDown ucColorR_Static = new NumericUpDown();
        internal NumericUpDown ucColorG_Static = new NumericUpDown();
        internal NumericUpDown ucColorB_Static = new NumericUpDown();
        internal NumericUpDown ucColorS_Static = new NumericUpDown();
        internal NumericUpDown ucColorL_Static = new NumericUpDown();
        /// <summary>
        /// These three buttons and the R, G and B buttons of the eight other effects that have a
        /// color picker all go to rgbButton_Click. That handler therefore serves 27 buttons and
        /// must find the one clicked by sender. Color cycle has no such buttons.
        /// </summary>
        internal Button BtnStaticImglight_r = new Button();
        internal Button BtnStaticImglight_g = new Button();
        internal Button BtnStaticImglight_b = new Button();
        internal Label LblSaturation_Static = new Label();
        internal Image imgSlider_saturation_Static = new Image();
        /// <summary>
        /// Gets three handlers. Press and release use the tunnelling preview events, which reach it
        /// before the slider's own parts handle the mouse. ValueChanged fires for drags, clicks and
        /// changes made from code alike.
        /// </summary>
        internal Slider slider_S = new Slider();
        internal Label LblBrightness_Static = new Label();
        internal Image imgSlider_Brighness_Static = new Image();
        /// <summary>
        /// Wired like slider_S, with its own three handlers. Every effect slider below follows the
        /// same pattern, with handlers named after its effect.
        /// </summary>
        internal Slider slider_B = new Slider();
        internal Label LblLed_Static = new Label();
        internal Image img_Brighness_Static = new Image();
        /// <summary>
        /// HookToggle puts these five in one radio group with StaticBrightness_Checked on both
        /// Checked and Unchecked. Moving the choice from 25 to 75 runs the handler twice: once with
        /// the 25 button as sender as it loses its check, and once with the 75 button as it gains
        /// it.
        /// </summary>
        internal RadioButton RBtnStaticBrightness_0 = new RadioButton();
        internal RadioButton RBtnStaticBrightness_25 = new RadioButton();
        internal RadioButton RBtnStaticBrightness_50 = new RadioButton();
        internal RadioButton RBtnStaticBrightness_75 = new RadioButton();
        internal RadioButton RBtnStaticBrightness_100 = new RadioButton();

        // Breathing
        internal Canvas Canvas_Breathing = new Canvas();
        internal Label lblColor_Breathing = new Label();
        /// <summary>
        /// Single, Double and Random form one group and the two double-color slots another, each
        /// with its own GroupName. Checking slot 02 therefore does not clear the Double choice,
        /// even when all five sit in one panel. The two groups have separate handlers.
        /// </summary>
        internal RadioButton RbtnSingle_Breathing = new RadioButton();
        internal RadioButton RbtnDouble_Breathing = new RadioButton();
        internal RadioButton RbtnRandom_Breathing = new RadioButton();
        internal Rectangle RecSingleColor_Breathing = new Rectangle();
        internal RadioButton RbtnDoubleColor01_Breathing = new RadioButton();
        internal RadioButton RbtnDoubleColor02_Breathing = new RadioButton();
        internal TextBox TbBreathingHue = new TextBox();
        internal NumericUpDown ucColorH_Breathing = new NumericUpDown();
        internal Label LblHue_Breathing = new Label();
        internal ColorPicker ucColorPicker_Breathing = new ColorPicker();
        internal NumericUpDown ucColorR_Breathing = new NumericUpDown();
        internal NumericUpDown ucColorG_Breathing = new NumericUpDown();
        internal NumericUpDown ucColorB_Breathing = new NumericUpDown();
        internal NumericUpDown ucColorS_Breathing = new NumericUpDown();
        internal NumericUpDown ucColorL_Breathing = new NumericUpDown();
        internal Button BtnBreathingImglight_r = new Button();
        internal Button BtnBreathingImglight_g = new Button();
        internal Button BtnBreathingImglight_b = new Button();
        internal Label LblSaturation_Breathing = new Label();
        internal Image imgSlider_saturation_Breathing = new Image();
        internal Slider slider_Saturation_Breathing = new Slider();
        internal Label LblBrighness_Breathing = new Label();
        internal Image imgSlider_Brighness_Breathing = new Image();
        internal Slider slider_Brighness_Breathing = new Slider();
        internal Label LblLed_Breathing = new Label();
        internal Image img_Brighness_Breathing = new Image();
        internal RadioButton RBtnBreathingBrightness_0 = new RadioButton();
        internal RadioButton RBtnBreathingBrightness_25 = new RadioButton();
        internal RadioButton RBtnBreathingBrightness_50 = new RadioButton();
        internal RadioButton RBtnBreathingBrightness_75 = new RadioButton();
        internal RadioButton RBtnBreathingBrightness_100 = new RadioButton();
        internal Label LblDuration_Breathing = new Label();
        internal Image img_Dir_Breathing_ = new Image();
        /// <summary>
        /// Short, Medium and Long get a group of their own, separate from the brightness group
        /// above, so one duration and one brightness level can be checked at the same time.
        /// </summary>
        internal RadioButton RbtnSpeedShort_DURATION_Breathing = new RadioButton();
        internal RadioButton RbtnSpeedMedium_DURATION_Breathing = new RadioButton();
        internal RadioButton RbtnSpeedLong_DURATION_Breathing = new RadioButton();
        internal Border mask_Breathing = new Border();

        // Color cycle
        internal Canvas Canvas_ColorCycle = new Canvas();
        internal Label LblLed_ColorCycle = new Label();
        internal Image img_Brighness_ColorCycle = new Image();
        /// <summary>
        /// Color cycle has no color controls. HookLayoutEvents wires only its brightness group and
        /// its speed group, each to its own handler.
        /// </summary>
        internal RadioButton RBtnColorCycleBrightness_0 = new RadioButton();
        internal RadioButton RBtnColorCycleBrightness_25 = new RadioButton();
        internal RadioButton RBtnColorCycleBrightness_50 = new RadioButton();
        internal RadioButton RBtnColorCycleBrightness_75 = new RadioButton();
        internal RadioButton RBtnColorCycleBrightness_100 = new RadioButton();
        internal Label LblSpeed_ColorCycle = new Label();
        internal Image img_Dir_ColorCycle = new Image();
        internal RadioButton RbtnSpeedSlow_ColorCycle = new RadioButton();
        internal RadioButton RbtnSpeedMedium_ColorCycle = new RadioButton();
        internal RadioButton RbtnSpeedFast_ColorCycle = new RadioButton();

        // Wave
        internal Canvas Canvas_Wave = new Canvas();
        internal Label LblColor_Wave = new Label();
        internal RadioButton RbtnSingle_Wave = new RadioButton();
        internal RadioButton RbtnRandom_Wave = new RadioButton();
        internal Label LblPattern_Wave = new Label();
        /// <summary>
        /// HookLayoutEvents adds the five items below in order 00 to 04. With no other items,
        /// SelectedIndex 3 means cbColorPattern03_Wave and -1 means nothing is selected. Selection
        /// changes go to cbEffect_SelectionChanged.
        /// </summary>
        internal ComboBox cbColorPattern_Wave = new ComboBox();
        internal ComboBoxItem cbColorPattern00_Wave = new ComboBoxItem();
        internal ComboBoxItem cbColorPattern01_Wave = new ComboBoxItem();
        internal ComboBoxItem cbColorPattern02_Wave = new ComboBoxItem();
        internal ComboBoxItem cbColorPattern03_Wave = new ComboBoxItem();
        internal ComboBoxItem cbColorPattern04_Wave = new ComboBoxItem();
        internal Rectangle RectWaveComboboxitem = new Rectangle();
        internal Image ImgWaveComboboxitem = new Image();
        internal Slider sliderColorBar_Wave = new Slider();
        /// <summary>
        /// Its PreviewMouseMove and PreviewMouseDown go to canvas_MouseMove and canvas_MouseDown,
        /// which it shares with PatternRippleCanvas. Being tunnelling events, they reach the canvas
        /// handlers before any child element under the pointer sees them. PreviewMouseDown fires
        /// for any mouse button, not only the left one.
        /// </summary>
        internal Canvas PatternWaveCanvas = new Canvas();
        internal TextBox TbWaveHue = new TextBox();
        internal NumericUpDown ucColorH_Wave = new NumericUpDown();
        internal Label LblHue_Wave = new Label();
        internal ColorPicker ucColorPicker_Wave = new ColorPicker();
        internal NumericUpDown ucColorR_Wave = new NumericUpDown();
        internal NumericUpDown ucColorG_Wave = new NumericUpDown();
        internal NumericUpDown ucColorB_Wave = new NumericUpDown();
        internal NumericUpDown ucColorS_Wave = new NumericUpDown();
        internal NumericUpDown ucColorL_Wave = new NumericUpDown();
        internal Button BtnWaveImglight_r = new Button();
        internal Button BtnWaveImglight_g = new Button();
        internal Button BtnWaveImglight_b = new Button();
        internal Image imgLightingColorMask_Wave = new Image();
        internal Label LblSaturation_Wave = new Label();
        internal Image imgSlider_saturation_Wave = new Image();
        internal Slider slider_Saturation_Wave = new Slider();
        internal Label LblBrighness_Wave = new Label();
        internal Image imgSlider_Brighness_Wave = new Image();
        internal Slider slider_Brighness_Wave = new Slider();
        internal Label LblDirection_Wave = new Label();
        /// <summary>
        /// All nine direction buttons, including Split and the four diagonals, form one group. At
        /// most one direction is checked, and WaveDiraction_Checked runs twice for each switch from
        /// one direction to another, once per button.
        /// </summary>
        internal RadioButton RbtnDiractionUp_Wave = new RadioButton();
        internal RadioButton RbtnDiractionDown_Wave = new RadioButton();
        internal RadioButton RbtnDiractionLeft_Wave = new RadioButton();
        internal RadioButton RbtnDiractionRight_Wave = new RadioButton();
        internal RadioButton RbtnDiractionSplit_Wave = new RadioButton();
        internal RadioButton RbtnDiractionDl_Wave = new RadioButton();
        internal RadioButton RbtnDiractionDr_Wave = new RadioButton();
        internal RadioButton RbtnDiractionUr_Wave = new RadioButton();
        internal RadioButton RbtnDiractionUl_Wave = new RadioButton();
        internal Label LblLed_Wave = new Label();
        internal Image img_Wave_Breathing = new Image();
        internal RadioButton RBtnWaveBrightness_0 = new RadioButton();
        internal RadioButton RBtnWaveBrightness_25 = new RadioButton();
        internal RadioButton RBtnWaveBrightness_50 = new RadioButton();
        internal RadioButton RBtnWaveBrightness_75 = new RadioButton();
        internal RadioButton RBtnWaveBrightness_100 = new RadioButton();
        internal Label LblSpeed_Wave = new Label();
        internal Image img_Dir_Wave = new Image();
        /// <summary>
        /// Slow, Medium and Fast form a group with WaveSpeed_Checked, apart from both the
        /// brightness and the width groups.
        /// </summary>
        internal RadioButton RbtnSpeedSlow_Wave = new RadioButton();
        internal RadioButton RbtnSpeedMedium_Wave = new RadioButton();
        internal RadioButton RbtnSpeedFast_Wave = new RadioButton();
        internal Label LblWidth_Wave = new Label();
        internal Image img_Dir_Width = new Image();
        /// <summary>
        /// Narrow, Medium and Width form the width group. It shares no group name with the speed
        /// buttons above, although both are hooked the same way.
        /// </summary>
        internal RadioButton RbtnWidthNarrow_Wave = new RadioButton();
        internal RadioButton RbtnWidthMedium_Wave = new RadioButton();
        internal RadioButton RbtnWidthWidth_Wave = new RadioButton();
        /// <summary>
        /// The wave and ripple Add and Delete buttons share OnClick with the three page buttons at
        /// the end. OnClick therefore serves seven buttons and decides what to do by sender.
        /// </summary>
        internal Button BtnAdd_Wave = new Button();
        internal Button BtnDel_Wave = new Button();
        internal Border mask_Wave = new Border();

        // Ripple
        internal Canvas Canvas_Ripple = new Canvas();
        internal Label LblColor_Ripple = new Label();
        internal RadioButton RbtnSingle_Ripple = new RadioButton();
        internal RadioButton RbtnRandom_Ripple = new RadioButton();
        internal Label LblPattern_Ripple = new Label();
        /// <summary>
        /// Filled like cbColorPattern_Wave, with items 00 to 04 in order. It shares
        /// cbEffect_SelectionChanged with that combo box and with cbEffect.
        /// </summary>
        internal ComboBox cbColorPattern_Ripple = new ComboBox();
        internal ComboBoxItem cbColorPattern00_Ripple = new ComboBoxItem();
        internal ComboBoxItem cbColorPattern01_Ripple = new ComboBoxItem();
        internal ComboBoxItem cbColorPattern02_Ripple = new ComboBoxItem();
        internal ComboBoxItem cbColorPattern03_Ripple = new ComboBoxItem();
        internal ComboBoxItem cbColorPattern04_Ripple = new ComboBoxItem();
        internal Rectangle RectRippleComboboxitem = new Rectangle();
        internal Image ImgRippleComboboxitem = new Image();
        internal Canvas RectCombox_Mask = new Canvas();
        internal Slider sliderColorBar_Ripple = new Slider();
        internal Canvas sliderColorBar_Ripple_Mask = new Canvas();
        /// <summary>
        /// Shares canvas_MouseMove and canvas_MouseDown with PatternWaveCanvas, so those handlers
        /// tell wave from ripple only by which canvas raised the event.
        /// </summary>
        internal Canvas PatternRippleCanvas = new Canvas();
        internal Canvas PatternRippleCanvas_Mask = new Canvas();
        internal TextBox TbRippleHue = new TextBox();
        internal NumericUpDown ucColorH_Ripple = new NumericUpDown();
        internal Label LblHue_Ripple = new Label();
        internal ColorPicker ucColorPicker_Ripple = new ColorPicker();
        internal NumericUpDown ucColorR_Ripple = new NumericUpDown();
        internal NumericUpDown ucColorG_Ripple = new NumericUpDown();
        internal NumericUpDown ucColorB_Ripple = new NumericUpDown();
        internal NumericUpDown ucColorS_Ripple = new NumericUpDown();
        internal NumericUpDown ucColorL_Ripple = new NumericUpDown();
        internal Image imgLightingColorMask_Ripple = new Image();
        internal Button BtnRippleImglight_r = new Button();
        internal Button BtnRippleImglight_g = new Button();
        internal Button BtnRippleImglight_b = new Button();
        internal Label LblSaturation_Ripple = new Label();
        internal Image imgSlider_saturation_Ripple = new Image();
        internal Slider slider_Saturation_Ripple = new Slider();
        internal Label LblBrighness_Ripple = new Label();
        internal Image imgSlider_Brighness_Ripple = new Image();
        internal Slider slider_Brighness_Ripple = new Slider();
        internal Label LblLed_Ripple = new Label();
        internal Image img_Ripple_Breathing = new Image();
        internal RadioButton RBtnRippleBrightness_0 = new RadioButton();
        internal RadioButton RBtnRippleBrightness_25 = new RadioButton();
        internal RadioButton RBtnRippleBrightness_50 = new RadioButton();
        internal RadioButton RBtnRippleBrightness_75 = new RadioButton();
        internal RadioButton RBtnRippleBrightness_100 = new RadioButton();
        internal Label LblSpeed_Ripple = new Label();
        internal Image img_Dir_Ripple = new Image();
        internal RadioButton RbtnSpeedSlow_Ripple = new RadioButton();
        internal RadioButton RbtnSpeedMedium_Ripple = new RadioButton();
        internal RadioButton RbtnSpeedFast_Ripple = new RadioButton();
        internal Label LblWidth_Ripple = new Label();
        internal Image img_Dir_Width_Ripple = new Image();
        /// <summary>
        /// The ripple width group, hooked like the wave width group but to RippleWidth_Checked.
        /// </summary>
        internal RadioButton RbtnWidthNarrow_Ripple = new RadioButton();
        internal RadioButton RbtnWidthMedium_Ripple = new RadioButton();
        internal RadioButton RbtnWidthWidth_Ripple = new RadioButton();
        internal Button BtnAdd_Ripple = new Button();
        internal Button BtnDel_Ripple = new Button();
        internal Border mask_Ripple = new Border();

        // Reactive
        internal Canvas Canvas_Reactive = new Canvas();
        internal Label lblColor_Reactive = new Label();
        /// <summary>
        /// Wired the same way as the breathing block: a level group of three, a separate group for
        /// the two double-color slots, the R, G and B buttons, two sliders, brightness and
        /// duration.
        /// </summary>
        internal RadioButton RbtnSingle_Reactive = new RadioButton();
        internal RadioButton RbtnDouble_Reactive = new RadioButton();
        internal RadioButton RbtnRandom_Reactive = new RadioButton();
        internal Rectangle RecSingleColor_Reactive = new Rectangle();
        internal RadioButton RbtnDoubleColor01_Reactive = new RadioButton();
        internal RadioButton RbtnDoubleColor02_Reactive = new RadioButton();
        internal TextBox TbReactiveHue = new TextBox();
        internal NumericUpDown ucColorH_Reactive = new NumericUpDown();
        internal Label LblHue_Reactive = new Label();
        internal ColorPicker ucColorPicker_Reactive = new ColorPicker();
        internal NumericUpDown ucColorR_Reactive = new NumericUpDown();
        internal NumericUpDown ucColorG_Reactive = new NumericUpDown();
        internal NumericUpDown ucColorB_Reactive = new NumericUpDown();
        internal NumericUpDown ucColorS_Reactive = new NumericUpDown();
        internal NumericUpDown ucColorL_Reactive = new NumericUpDown();
        internal Button BtnReactiveImglight_r = new Button();
        internal Button BtnReactiveImglight_g = new Button();
        internal Button BtnReactiveImglight_b = new Button();
        internal Label LblSaturation_Reactive = new Label();
        internal Image imgSlider_saturation_Reactive = new Image();
        internal Slider slider_Saturation_Reactive = new Slider();
        internal Label LblBrighness_Reactive = new Label();
        internal Image imgSlider_Brighness_Reactive = new Image();
        internal Slider slider_Brighness_Reactive = new Slider();
        internal Label LblLed_Reactive = new Label();
        internal Image img_Brighness_Reactive = new Image();
        internal RadioButton RBtnReactiveBrightness_0 = new RadioButton();
        internal RadioButton RBtnReactiveBrightness_25 = new RadioButton();
        internal RadioButton RBtnReactiveBrightness_50 = new RadioButton();
        internal RadioButton RBtnReactiveBrightness_75 = new RadioButton();
        internal RadioButton RBtnReactiveBrightness_100 = new RadioButton();
        internal Label LblDuration_Reactive = new Label();
        internal Image img_Dir_Reactive = new Image();
        internal RadioButton RbtnSpeedShort_DURATION_Reactive = new RadioButton();
        internal RadioButton RbtnSpeedMedium_DURATION_Reactive = new RadioButton();
        internal RadioButton RbtnSpeedLong_DURATION_Reactive = new RadioButton();
        internal Label lblRandom_Reactive = new Label();
        internal Border mask_Reactive = new Border();

        // Starry night
        internal Canvas Canvas_StarryNight = new Canvas();
        internal Label LblColor_StarryNight = new Label();
        internal Label LblSky_StarryNight = new Label();
        internal Label LblStars_StarryNight = new Label();
        /// <summary>
        /// Sky choices (Single, Off) and star choices (Single, Double, Random) are two groups with
        /// two handlers, so one sky choice and one star choice can be checked together.
        /// </summary>
        internal RadioButton RbtnSingle_SkyStarryNight = new RadioButton();
        internal RadioButton RbtnOff_SkyStarryNight = new RadioButton();
        internal RadioButton RbtnSingle_StarsStarryNight = new RadioButton();
        internal RadioButton RbtnDouble_StarsStarryNight = new RadioButton();
        internal RadioButton RbtnRandom_StarStarryNight = new RadioButton();
        /// <summary>
        /// The sky color slot, the star color slot and both double-color slots make one group of
        /// four. Checking the sky slot clears whichever star slot was checked, and
        /// StarsStarryNightDoubleColor_Checked runs for both buttons.
        /// </summary>
        internal RadioButton RbtnSingleColor_StarsStarryNight_Sky = new RadioButton();
        internal RadioButton RbtnSingleColor_StarsStarryNight_Stars = new RadioButton();
        internal RadioButton RbtnDoubleColor01_StarsStarryNight = new RadioButton();
        internal RadioButton RbtnDoubleColor02_StarsStarryNight = new RadioButton();
        internal TextBox TbStarryNightHue = new TextBox();
        internal NumericUpDown ucColorH_StarryNight = new NumericUpDown();
        internal ColorPicker ucColorPicker_StarryNight = new ColorPicker();
        internal NumericUpDown ucColorR_StarryNight = new NumericUpDown();
        internal NumericUpDown ucColorG_StarryNight = new NumericUpDown();
        internal NumericUpDown ucColorB_StarryNight = new NumericUpDown();
        internal NumericUpDown ucColorS_StarryNight = new NumericUpDown();
        internal NumericUpDown ucColorL_StarryNight = new NumericUpDown();
        internal Button BtnStarryNightImglight_r = new Button();
        internal Button BtnStarryNightImglight_g = new Button();
        internal Button BtnStarryNightImglight_b = new Button();
        internal Label LblSaturation_StarryNight = new Label();
        internal Image imgSlider_saturation_StarryNight = new Image();
        internal Slider slider_Saturation_StarryNight = new Slider();
        internal Label LblBrighness_StarryNight = new Label();
        internal Image imgSlider_Brighness_StarryNight = new Image();
        internal Slider slider_Brighness_StarryNight = new Slider();
        internal Label LblLed_StarryNight = new Label();
        internal Image img_StarryNight_Breathing = new Image();
        internal RadioButton RBtnStarryNightBrightness_0 = new RadioButton();
        internal RadioButton RBtnStarryNightBrightness_25 = new RadioButton();
        internal RadioButton RBtnStarryNightBrightness_50 = new RadioButton();
        internal RadioButton RBtnStarryNightBrightness_75 = new RadioButton();
        internal RadioButton RBtnStarryNightBrightness_100 = new RadioButton();
        internal Label LblSpeed_StarryNight = new Label();
        internal Image img_Dir_StarryNight = new Image();
        internal RadioButton RbtnSpeedShort_DURATION_StarryNight = new RadioButton();
        internal RadioButton RbtnSpeedMedium_DURATION_StarryNight = new RadioButton();
        internal RadioButton RbtnSpeedLong_DURATION_StarryNight = new RadioButton();
        internal Border mask_StarryNight = new Border();

        // Quicksand
        internal Canvas Canvas_Quicksand = new Canvas();
        internal Label LblColor_Quicksand = new Label();
        /// <summary>
        /// HookToggle groups Single and Random, with QuicksandColorLevel_Checked on both Checked
        /// and Unchecked.
        /// </summary>
        internal RadioButton RbtnSingle_Quicksand = new RadioButton();
        internal RadioButton RbtnRandom_Quicksand = new RadioButton();
        internal TextBox TbQuicksandHue = new TextBox();
        internal NumericUpDown ucColorH_Quicksand = new NumericUpDown();
        internal Label LblHue_Quicksand = new Label();
        internal ColorPicker ucColorPicker_Quicksand = new ColorPicker();
        internal NumericUpDown ucColorR_Quicksand = new NumericUpDown();
        internal NumericUpDown ucColorG_Quicksand = new NumericUpDown();
        internal NumericUpDown ucColorB_Quicksand = new NumericUpDown();
        internal NumericUpDown ucColorS_Quicksand = new NumericUpDown();
        internal NumericUpDown ucColorL_Quicksand = new NumericUpDown();
        internal Button BtnQuicksandImglight_r = new Button();
        internal Button BtnQuicksandImglight_g = new Button();
        internal Button BtnQuicksandImglight_b = new Button();
        /// <summary>
        /// These six color slots are not passed to HookToggle. They are subscribed with += on
        /// Checked only, so no GroupName is set for them here. QuicksandColorLevel_Checked, which
        /// they share with Single and Random, is not called when one of them loses its check.
        /// </summary>
        internal RadioButton RbtnQuicksand_Color1 = new RadioButton();
        internal RadioButton RbtnQuicksand_Color2 = new RadioButton();
        internal RadioButton RbtnQuicksand_Color3 = new RadioButton();
        internal RadioButton RbtnQuicksand_Color4 = new RadioButton();
        internal RadioButton RbtnQuicksand_Color5 = new RadioButton();
        internal RadioButton RbtnQuicksand_Color6 = new RadioButton();
        internal Label LblSaturation_Quicksand = new Label();
        internal Image imgSlider_saturation_Quicksand = new Image();
        internal Slider slider_Saturation_Quicksand = new Slider();
        internal Label LblBrighness_Quicksand = new Label();
        internal Image imgSlider_Brighness_Quicksand = new Image();
        internal Slider slider_Brighness_Quicksand = new Slider();
        internal Label LblDirection_Quicksand = new Label();
        /// <summary>
        /// Up and Down form a two-button group with QuicksandDiraction_Checked.
        /// </summary>
        internal RadioButton RbtnDiractionUp_Quicksand = new RadioButton();
        internal RadioButton RbtnDiractionDown_Quicksand = new RadioButton();
        internal Label LblLed_Quicksand = new Label();
        internal Image img_Ripple_Quicksand = new Image();
        internal RadioButton RBtnQuicksandBrightness_0 = new RadioButton();
        internal RadioButton RBtnQuicksandBrightness_25 = new RadioButton();
        internal RadioButton RBtnQuicksandBrightness_50 = new RadioButton();
        internal RadioButton RBtnQuicksandBrightness_75 = new RadioButton();
        internal RadioButton RBtnQuicksandBrightness_100 = new RadioButton();
        internal Label LblSpeed_Quicksand = new Label();
        internal Image img_Dir_Quicksand = new Image();
        internal RadioButton RbtnSpeedSlow_Quicksand = new RadioButton();
        internal RadioButton RbtnSpeedMedium_Quicksand = new RadioButton();
        internal RadioButton RbtnSpeedFast_Quicksand = new RadioButton();
        internal Border mask_Quicksand = new Border();

        // Current
        internal Canvas Canvas_Current = new Canvas();
        internal Label LblColor_Current = new Label();
        internal Label LblSky_Current = new Label();
        internal Label LblStars_Current = new Label();
        /// <summary>
        /// Wired like the starry night block: a sky group, a star group, one group of four color
        /// slots, the R, G and B buttons, two sliders, brightness and speed, each with Current
        /// handlers.
        /// </summary>
        internal RadioButton RbtnSingle_SkyCurrent = new RadioButton();
        internal RadioButton RbtnOff_SkyCurrent = new RadioButton();
        internal RadioButton RbtnSingle_StarsCurrent = new RadioButton();
        internal RadioButton RbtnDouble_StarsCurrent = new RadioButton();
        internal RadioButton RbtnRandom_StarCurrent = new RadioButton();
        /// <summary>
        /// As in the starry night block, the sky slot, the star slot and both double slots share
        /// one group name, so checking any of them clears the other three.
        /// </summary>
        internal RadioButton RbtnSingleColor_StarsCurrent_Sky = new RadioButton();
        internal RadioButton RbtnSingleColor_StarsCurrent_Stars = new RadioButton();
        internal RadioButton RbtnDoubleColor01_StarsCurrent = new RadioButton();
        internal RadioButton RbtnDoubleColor02_StarsCurrent = new RadioButton();
        internal TextBox TbCurrentHue = new TextBox();
        internal NumericUpDown ucColorH_Current = new NumericUpDown();
        internal ColorPicker ucColorPicker_Current = new ColorPicker();
        internal NumericUpDown ucColorR_Current = new NumericUpDown();
        internal NumericUpDown ucColorG_Current = new NumericUpDown();
        internal NumericUpDown ucColorB_Current = new NumericUpDown();
        internal NumericUpDown ucColorS_Current = new NumericUpDown();
        internal NumericUpDown ucColorL_Current = new NumericUpDown();
        internal Button BtnCurrentImglight_r = new Button();
        internal Button BtnCurrentImglight_g = new Button();
        internal Button BtnCurrentImglight_b = new Button();
        internal Label LblSaturation_Current = new Label();
        internal Image imgSlider_saturation_Current = new Image();
        internal Slider slider_Saturation_Current = new Slider();
        internal Label LblBrighness_Current = new Label();
        internal Image imgSlider_Brighness_Current = new Image();
        internal Slider slider_Brighness_Current = new Slider();
        internal Label LblLed_Current = new Label();
        internal Image img_Current = new Image();
        internal RadioButton RBtnCurrentBrightness_0 = new RadioButton();
        internal RadioButton RBtnCurrentBrightness_25 = new RadioButton();
        internal RadioButton RBtnCurrentBrightness_50 = new RadioButton();
        internal RadioButton RBtnCurrentBrightness_75 = new RadioButton();
        internal RadioButton RBtnCurrentBrightness_100 = new RadioButton();
        internal Label LblSpeed_Current = new Label();
        internal Image img_Dir_Current = new Image();
        internal RadioButton RbtnSpeedShort_DURATION_Current = new RadioButton();
        internal RadioButton RbtnSpeedMedium_DURATION_Current = new RadioButton();
        internal RadioButton RbtnSpeedLong_DURATION_Current = new RadioButton();
        internal Border mask_Current = new Border();

        // Rain drop
        internal Canvas Canvas_RainDrop = new Canvas();
        internal Label LblColor_RainDrop = new Label();
        internal Label LblSky_RainDrop = new Label();
        internal Label LblStars_RainDrop = new Label();
        /// <summary>
        /// Same structure as the current block, with its own handlers. The four color-slot buttons
        /// below again form one group.
        /// </summary>
        internal RadioButton RbtnSingle_SkyRainDrop = new RadioButton();
        internal RadioButton RbtnOff_SkyRainDrop = new RadioButton();
        internal RadioButton RbtnSingle_StarsRainDrop = new RadioButton();
        internal RadioButton RbtnDouble_StarsRainDrop = new RadioButton();
        internal RadioButton RbtnRandom_StarRainDrop = new RadioButton();
        internal RadioButton RbtnSingleColor_StarsRainDrop_Sky = new RadioButton();
        internal RadioButton RbtnSingleColor_StarsRainDrop_Stars = new RadioButton();
        internal RadioButton RbtnDoubleColor01_StarsRainDrop = new RadioButton();
        internal RadioButton RbtnDoubleColor02_StarsRainDrop = new RadioButton();
        internal TextBox TbRainDropHue = new TextBox();
        internal NumericUpDown ucColorH_RainDrop = new NumericUpDown();
        internal ColorPicker ucColorPicker_RainDrop = new ColorPicker();
        internal NumericUpDown ucColorR_RainDrop = new NumericUpDown();
        internal NumericUpDown ucColorG_RainDrop = new NumericUpDown();
        internal NumericUpDown ucColorB_RainDrop = new NumericUpDown();
        internal NumericUpDown ucColorS_RainDrop = new NumericUpDown();
        internal NumericUpDown ucColorL_RainDrop = new NumericUpDown();
        internal Button BtnRainDropImglight_r = new Button();
        internal Button BtnRainDropImglight_g = new Button();
        internal Button BtnRainDropImglight_b = new Button();
        internal Label LblSaturation_RainDrop = new Label();
        internal Image imgSlider_saturation_RainDrop = new Image();
        internal Slider slider_Saturation_RainDrop = new Slider();
        internal Label LblBrighness_RainDrop = new Label();
        internal Image imgSlider_Brighness_RainDrop = new Image();
        internal Slider slider_Brighness_RainDrop = new Slider();
        internal Label LblLed_RainDrop = new Label();
        internal Image img_RainDrop = new Image();
        /// <summary>
        /// Like the other nine effects, rain drop has a five-button brightness group with a handler
        /// of its own.
        /// </summary>
        internal RadioButton RBtnRainDropBrightness_0 = new RadioButton();
        internal RadioButton RBtnRainDropBrightness_25 = new RadioButton();
        internal RadioButton RBtnRainDropBrightness_50 = new RadioButton();
        internal RadioButton RBtnRainDropBrightness_75 = new RadioButton();
        internal RadioButton RBtnRainDropBrightness_100 = new RadioButton();
        internal Label LblSpeed_RainDrop = new Label();
        internal Image img_Dir_RainDrop = new Image();
        internal RadioButton RbtnSpeedShort_DURATION_RainDrop = new RadioButton();
        internal RadioButton RbtnSpeedMedium_DURATION_RainDrop = new RadioButton();
        internal RadioButton RbtnSpeedLong_DURATION_RainDrop = new RadioButton();
        internal Border mask_RainDrop = new Border();

        // Custom effect and page buttons
        internal Canvas Canvas_CustomEffect = new Canvas();
        internal TextBlock lblCustomEffect_setting = new TextBlock();
        /// <summary>
        /// btnCustomEffectSetting, BtnDefault and BtnSave all go to OnClick, the handler that the
        /// wave and ripple Add and Delete buttons use too.
        /// </summary>
        internal Button btnCustomEffectSetting = new Button();
        internal Button BtnDefault = new Button();
        internal Button BtnSave = new Button();
        internal Canvas defaultMaskCanvas = new Canvas();
        internal TextBlock tbDefault = new TextBlock();

        /// <summary>
        /// Subscribes each handler once per call and fills the pattern combo boxes, so it has to
        /// run exactly once per Lighting. A second call would make every handler run twice per
        /// event and add the pattern items again. The fields already exist through their
        /// initializers, so it can run right after construction, before the controls are shown.
        /// </summary>
        private void HookLayoutEvents()
        {
            // Subscribing does not replay past events. Nothing set on these controls before this
            // call reaches the handlers; only later changes do.
            cbEffect.SelectionChanged += cbEffect_SelectionChanged;
            ckSync.Checked += OnCheck_CheckBox;
            ckSync.Unchecked += OnCheck_CheckBox;

            // Static
            BtnStaticImglight_r.Click += rgbButton_Click;
            BtnStaticImglight_g.Click += rgbButton_Click;
            BtnStaticImglight_b.Click += rgbButton_Click;
            // Press and release use Preview events, which tunnel and so reach these handlers
            // before the slider's thumb and track process the mouse. ValueChanged also fires when
            // Value is set from code, with no press or release around it.
            slider_S.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown;
            slider_S.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp;
            slider_S.ValueChanged += slider_S_ValueChanged;
            slider_B.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown;
            slider_B.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp;
            slider_B.ValueChanged += slider_B_ValueChanged;
            // The brightness buttons become one radio group. Each switch calls the handler once
            // for the button losing the check and once for the button gaining it.
            HookToggle(StaticBrightness_Checked, RBtnStaticBrightness_0, RBtnStaticBrightness_25, RBtnStaticBrightness_50, RBtnStaticBrightness_75, RBtnStaticBrightness_100);

            // Breathing
            HookToggle(BreathingColorLevel_Checked, RbtnSingle_Breathing, RbtnDouble_Breathing, RbtnRandom_Breathing);
            HookToggle(BreathingDoubleColor_Checked, RbtnDoubleColor01_Breathing, RbtnDoubleColor02_Breathing);
            BtnBreathingImglight_r.Click += rgbButton_Click;
            BtnBreathingImglight_g.Click += rgbButton_Click;
            BtnBreathingImglight_b.Click += rgbButton_Click;
            slider_Saturation_Breathing.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Breathing;
            slider_Saturation_Breathing.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Breathing;
            slider_Saturation_Breathing.ValueChanged += slider_Saturation_Breathing_ValueChanged;
            slider_Brighness_Breathing.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Breathing;
            slider_Brighness_Breathing.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Breathing;
            slider_Brighness_Breathing.ValueChanged += slider_Brighness_Breathing_ValueChanged;
            HookToggle(BreathingBrightness_Checked, RBtnBreathingBrightness_0, RBtnBreathingBrightness_25, RBtnBreathingBrightness_50, RBtnBreathingBrightness_75, RBtnBreathingBrightness_100);
            HookToggle(BreathingDuration_Checked, RbtnSpeedShort_DURATION_Breathing, RbtnSpeedMedium_DURATION_Breathing, RbtnSpeedLong_DURATION_Breathing);

            // Color cycle
            HookToggle(ColorCycleBrightness_Checked, RBtnColorCycleBrightness_0, RBtnColorCycleBrightness_25, RBtnColorCycleBrightness_50, RBtnColorCycleBrightness_75, RBtnColorCycleBrightness_100);
            HookToggle(ColorCycleSpeed_Checked, RbtnSpeedSlow_ColorCycle, RbtnSpeedMedium_ColorCycle, RbtnSpeedFast_ColorCycle);

            // Wave
            HookToggle(WaveColorLevel_Checked, RbtnSingle_Wave, RbtnRandom_Wave);
            // The five items go in before the handler is attached below, so filling the list never
            // reaches cbEffect_SelectionChanged.
            cbColorPattern_Wave.Items.Add(cbColorPattern00_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern01_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern02_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern03_Wave);
            cbColorPattern_Wave.Items.Add(cbColorPattern04_Wave);
            // The pattern combo reuses the main effect handler, so a pattern change and an effect
            // change arrive at the same method and differ only in sender.
            cbColorPattern_Wave.SelectionChanged += cbEffect_SelectionChanged;
            // Unlike the slider hooks above, PreviewMouseDown is not limited to the left button,
            // so right and middle presses on the canvas also reach canvas_MouseDown.
            PatternWaveCanvas.PreviewMouseMove += canvas_MouseMove;
            PatternWaveCanvas.PreviewMouseDown += canvas_MouseDown;
            BtnWaveImglight_r.Click += rgbButton_Click;
            BtnWaveImglight_g.Click += rgbButton_Click;
            BtnWaveImglight_b.Click += rgbButton_Click;
            slider_Saturation_Wave.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Wave;
            slider_Saturation_Wave.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Wave;
            slider_Saturation_Wave.ValueChanged += slider_Saturation_Wave_ValueChanged;
            slider_Brighness_Wave.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Wave;
            slider_Brighness_Wave.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Wave;
            slider_Brighness_Wave.ValueChanged += slider_Brighness_Wave_ValueChanged;
            // One call gives one group name, covering nine direction buttons of which at most one
            // is checked.
            HookToggle(WaveDiraction_Checked, RbtnDiractionUp_Wave, RbtnDiractionDown_Wave, RbtnDiractionLeft_Wave, RbtnDiractionRight_Wave, RbtnDiractionSplit_Wave, RbtnDiractionDl_Wave, RbtnDiractionDr_Wave, RbtnDiractionUr_Wave, RbtnDiractionUl_Wave);
            HookToggle(WaveBrightness_Checked, RBtnWaveBrightness_0, RBtnWaveBrightness_25, RBtnWaveBrightness_50, RBtnWaveBrightness_75, RBtnWaveBrightness_100);
            HookToggle(WaveSpeed_Checked, RbtnSpeedSlow_Wave, RbtnSpeedMedium_Wave, RbtnSpeedFast_Wave);
            HookToggle(WaveWidth_Checked, RbtnWidthNarrow_Wave, RbtnWidthMedium_Wave, RbtnWidthWidth_Wave);
            // Wave Add and Delete both go to OnClick, which tells them apart by sender from the
            // ripple and page buttons.
            BtnAdd_Wave.Click += OnClick;
            BtnDel_Wave.Click += OnClick;

            // Ripple
            HookToggle(RippleColorLevel_Checked, RbtnSingle_Ripple, RbtnRandom_Ripple);
            // Added in the same order as the wave list, so the same SelectedIndex picks the same
            // numbered item in both pattern combos.
            cbColorPattern_Ripple.Items.Add(cbColorPattern00_Ripple);
            cbColorPattern_Ripple.Items.Add(cbColorPattern01_Ripple);
            cbColorPattern_Ripple.Items.Add(cbColorPattern02_Ripple);
            cbColorPattern_Ripple.Items.Add(cbColorPattern03_Ripple);
            cbColorPattern_Ripple.Items.Add(cbColorPattern04_Ripple);
            // The third subscriber to cbEffect_SelectionChanged, after cbEffect and the wave
            // pattern combo.
            cbColorPattern_Ripple.SelectionChanged += cbEffect_SelectionChanged;
            // Same handlers as PatternWaveCanvas. The sender is what tells a ripple canvas event
            // from a wave one.
            PatternRippleCanvas.PreviewMouseMove += canvas_MouseMove;
            PatternRippleCanvas.PreviewMouseDown += canvas_MouseDown;
            BtnRippleImglight_r.Click += rgbButton_Click;
            BtnRippleImglight_g.Click += rgbButton_Click;
            BtnRippleImglight_b.Click += rgbButton_Click;
            slider_Saturation_Ripple.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Ripple;
            slider_Saturation_Ripple.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Ripple;
            slider_Saturation_Ripple.ValueChanged += slider_Saturation_Ripple_ValueChanged;
            slider_Brighness_Ripple.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Ripple;
            slider_Brighness_Ripple.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Ripple;
            slider_Brighness_Ripple.ValueChanged += slider_Brighness_Ripple_ValueChanged;
            HookToggle(RippleBrightness_Checked, RBtnRippleBrightness_0, RBtnRippleBrightness_25, RBtnRippleBrightness_50, RBtnRippleBrightness_75, RBtnRippleBrightness_100);
            HookToggle(RippleSpeed_Checked, RbtnSpeedSlow_Ripple, RbtnSpeedMedium_Ripple, RbtnSpeedFast_Ripple);
            HookToggle(RippleWidth_Checked, RbtnWidthNarrow_Ripple, RbtnWidthMedium_Ripple, RbtnWidthWidth_Ripple);
            BtnAdd_Ripple.Click += OnClick;
            BtnDel_Ripple.Click += OnClick;

            // Reactive
            HookToggle(ReactiveColorLevel_Checked, RbtnSingle_Reactive, RbtnDouble_Reactive, RbtnRandom_Reactive);
            // A separate group for the two reactive double-color slots, so picking one does not
            // clear the Single, Double or Random choice above.
            HookToggle(ReactiveDoubleColor_Checked, RbtnDoubleColor01_Reactive, RbtnDoubleColor02_Reactive);
            BtnReactiveImglight_r.Click += rgbButton_Click;
            BtnReactiveImglight_g.Click += rgbButton_Click;
            BtnReactiveImglight_b.Click += rgbButton_Click;
            slider_Saturation_Reactive.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Reactive;
            slider_Saturation_Reactive.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Reactive;
            slider_Saturation_Reactive.ValueChanged += slider_Saturation_Reactive_ValueChanged;
            slider_Brighness_Reactive.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Reactive;
            slider_Brighness_Reactive.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Reactive;
            slider_Brighness_Reactive.ValueChanged += slider_Brighness_Reactive_ValueChanged;
            HookToggle(ReactiveBrightness_Checked, RBtnReactiveBrightness_0, RBtnReactiveBrightness_25, RBtnReactiveBrightness_50, RBtnReactiveBrightness_75, RBtnReactiveBrightness_100);
            HookToggle(ReactiveDuration_Checked, RbtnSpeedShort_DURATION_Reactive, RbtnSpeedMedium_DURATION_Reactive, RbtnSpeedLong_DURATION_Reactive);

            // Starry night
            HookToggle(StarryNightSky_ColorLevel_Checked, RbtnSingle_SkyStarryNight, RbtnOff_SkyStarryNight);
            HookToggle(StarryNightStars_ColorLevel_Checked, RbtnSingle_StarsStarryNight, RbtnDouble_StarsStarryNight, RbtnRandom_StarStarryNight);
            // One group spans sky and stars. Checking any of these four clears the other three,
            // and the handler runs for both the old and the new button.
            HookToggle(StarsStarryNightDoubleColor_Checked, RbtnSingleColor_StarsStarryNight_Sky, RbtnSingleColor_StarsStarryNight_Stars, RbtnDoubleColor01_StarsStarryNight, RbtnDoubleColor02_StarsStarryNight);
            BtnStarryNightImglight_r.Click += rgbButton_Click;
            BtnStarryNightImglight_g.Click += rgbButton_Click;
            BtnStarryNightImglight_b.Click += rgbButton_Click;
            slider_Saturation_StarryNight.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_StarryNight;
            slider_Saturation_StarryNight.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_StarryNight;
            slider_Saturation_StarryNight.ValueChanged += slider_Saturation_StarryNight_ValueChanged;
            slider_Brighness_StarryNight.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_StarryNight;
            slider_Brighness_StarryNight.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_StarryNight;
            slider_Brighness_StarryNight.ValueChanged += slider_Brighness_StarryNight_ValueChanged;
            HookToggle(StarryNightBrightness_Checked, RBtnStarryNightBrightness_0, RBtnStarryNightBrightness_25, RBtnStarryNightBrightness_50, RBtnStarryNightBrightness_75, RBtnStarryNightBrightness_100);
            HookToggle(StarryNightBrightness_Checked, RbtnSpeedShort_DURATION_StarryNight, RbtnSpeedMedium_DURATION_StarryNight, RbtnSpeedLong_DURATION_StarryNight);

            // Quicksand
            HookToggle(QuicksandColorLevel_Checked, RbtnSingle_Quicksand, RbtnRandom_Quicksand);
            BtnQuicksandImglight_r.Click += rgbButton_Click;
            BtnQuicksandImglight_g.Click += rgbButton_Click;
            BtnQuicksandImglight_b.Click += rgbButton_Click;
            // Checked only. Unlike every button passed to HookToggle, these six do not call
            // QuicksandColorLevel_Checked when they are unchecked, and they get no GroupName from
            // this method.
            RbtnQuicksand_Color1.Checked += QuicksandColorLevel_Checked;
            RbtnQuicksand_Color2.Checked += QuicksandColorLevel_Checked;
            RbtnQuicksand_Color3.Checked += QuicksandColorLevel_Checked;
            RbtnQuicksand_Color4.Checked += QuicksandColorLevel_Checked;
            RbtnQuicksand_Color5.Checked += QuicksandColorLevel_Checked;
            RbtnQuicksand_Color6.Checked += QuicksandColorLevel_Checked;
            slider_Saturation_Quicksand.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Quicksand;
            slider_Saturation_Quicksand.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Quicksand;
            slider_Saturation_Quicksand.ValueChanged += slider_Saturation_Quicksand_ValueChanged;
            slider_Brighness_Quicksand.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Quicksand;
            slider_Brighness_Quicksand.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Quicksand;
            slider_Brighness_Quicksand.ValueChanged += slider_Brighness_Quicksand_ValueChanged;
            // Two directions, one group, with QuicksandDiraction_Checked on both events.
            HookToggle(QuicksandDiraction_Checked, RbtnDiractionUp_Quicksand, RbtnDiractionDown_Quicksand);
            HookToggle(QuicksandBrightness_Checked, RBtnQuicksandBrightness_0, RBtnQuicksandBrightness_25, RBtnQuicksandBrightness_50, RBtnQuicksandBrightness_75, RBtnQuicksandBrightness_100);
            HookToggle(QuicksandSpeed_Checked, RbtnSpeedSlow_Quicksand, RbtnSpeedMedium_Quicksand, RbtnSpeedFast_Quicksand);

            // Current
            HookToggle(CurrentSky_ColorLevel_Checked, RbtnSingle_SkyCurrent, RbtnOff_SkyCurrent);
            HookToggle(CurrentStars_ColorLevel_Checked, RbtnSingle_StarsCurrent, RbtnDouble_StarsCurrent, RbtnRandom_StarCurrent);
            // The sky slot, the star slot and the two double slots share one group name, as in the
            // starry night block.
            HookToggle(StarsCurrentDoubleColor_Checked, RbtnSingleColor_StarsCurrent_Sky, RbtnSingleColor_StarsCurrent_Stars, RbtnDoubleColor01_StarsCurrent, RbtnDoubleColor02_StarsCurrent);
            BtnCurrentImglight_r.Click += rgbButton_Click;
            BtnCurrentImglight_g.Click += rgbButton_Click;
            BtnCurrentImglight_b.Click += rgbButton_Click;
            slider_Saturation_Current.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_Current;
            slider_Saturation_Current.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_Current;
            slider_Saturation_Current.ValueChanged += slider_Saturation_Current_ValueChanged;
            slider_Brighness_Current.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_Current;
            slider_Brighness_Current.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_Current;
            slider_Brighness_Current.ValueChanged += slider_Brighness_Current_ValueChanged;
            HookToggle(CurrentBrightness_Checked, RBtnCurrentBrightness_0, RBtnCurrentBrightness_25, RBtnCurrentBrightness_50, RBtnCurrentBrightness_75, RBtnCurrentBrightness_100);
            HookToggle(CurrentSpeed_Checked, RbtnSpeedShort_DURATION_Current, RbtnSpeedMedium_DURATION_Current, RbtnSpeedLong_DURATION_Current);

            // Rain drop
            HookToggle(RainDropSky_ColorLevel_Checked, RbtnSingle_SkyRainDrop, RbtnOff_SkyRainDrop);
            HookToggle(RainDropStars_ColorLevel_Checked, RbtnSingle_StarsRainDrop, RbtnDouble_StarsRainDrop, RbtnRandom_StarRainDrop);
            // A four-button group across sky and star slots, so only one slot can be checked at a
            // time.
            HookToggle(StarsRainDropDoubleColor_Checked, RbtnSingleColor_StarsRainDrop_Sky, RbtnSingleColor_StarsRainDrop_Stars, RbtnDoubleColor01_StarsRainDrop, RbtnDoubleColor02_StarsRainDrop);
            BtnRainDropImglight_r.Click += rgbButton_Click;
            BtnRainDropImglight_g.Click += rgbButton_Click;
            BtnRainDropImglight_b.Click += rgbButton_Click;
            slider_Saturation_RainDrop.PreviewMouseLeftButtonDown += slider_S_PreviewMouseLeftButtonDown_RainDrop;
            slider_Saturation_RainDrop.PreviewMouseLeftButtonUp += slider_S_PreviewMouseLeftButtonUp_RainDrop;
            slider_Saturation_RainDrop.ValueChanged += slider_Saturation_RainDrop_ValueChanged;
            slider_Brighness_RainDrop.PreviewMouseLeftButtonDown += slider_B_PreviewMouseLeftButtonDown_RainDrop;
            slider_Brighness_RainDrop.PreviewMouseLeftButtonUp += slider_B_PreviewMouseLeftButtonUp_RainDrop;
            slider_Brighness_RainDrop.ValueChanged += slider_Brighness_RainDrop_ValueChanged;
            HookToggle(RainDropBrightness_Checked, RBtnRainDropBrightness_0, RBtnRainDropBrightness_25, RBtnRainDropBrightness_50, RBtnRainDropBrightness_75, RBtnRainDropBrightness_100);
            HookToggle(RainDropSpeed_Checked, RbtnSpeedShort_DURATION_RainDrop, RbtnSpeedMedium_DURATION_RainDrop, RbtnSpeedLong_DURATION_RainDrop);

            // Custom effect and page buttons
            btnCustomEffectSetting.Click += OnClick;
            BtnDefault.Click += OnClick;
            BtnSave.Click += OnClick;
        }

        /// <summary>
        /// Accepts any ToggleButton, so a CheckBox could be passed, but only RadioButtons receive
        /// the group name. Every button, of either kind, gets the handler on both Checked and
        /// Unchecked. The handler is also called when IsChecked is set from code.
        /// </summary>
        private static void HookToggle(RoutedEventHandler handler, params ToggleButton[] buttons)
        {
            // With no buttons passed, params gives an empty array and the loop does nothing.
            // Passing the same button twice subscribes the handler twice, and it then runs twice
            // for each change of that button. The buttons of one call are one radio group.
            string groupName = System.Guid.NewGuid().ToString();
            foreach (ToggleButton button in buttons)
            {
                // ToggleButton has no GroupName, so only the RadioButton case can be grouped;
                // other toggle buttons just get the handler.
                if (button is RadioButton radioButton)
                    radioButton.GroupName = groupName;
                // With both events on one handler, moving the check from button A to button B of a
                // group calls it twice: once with A, now unchecked, and once with B, now checked,
                // as sender. A handler that acts only when the sender's IsChecked is true sees the
                // switch once.
                button.Checked += handler;
                button.Unchecked += handler;
            }
        }
    }
}
