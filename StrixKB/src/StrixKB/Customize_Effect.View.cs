using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

namespace StrixKB
{
    /// <summary>
    /// The start of the page: the view is built in code by InitializeEffectControls.
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        private bool _contentLoaded;

        // Keys of the keyboard picture, [column, row].
        internal CheckBox[,] ckKey = new CheckBox[COL, ROW];
        internal Control loadingCEanimation;

        private ProtocolInfo m_protocolInfo = new ProtocolInfo();
        private KeyMultiColorInfo m_multiColor = new KeyMultiColorInfo();

        // One entry per lvEffect item (group), in the same order.
        private List<int> customEffectIndexList = new List<int>();
        private List<ColorPicker> m_colorPicker = new List<ColorPicker>();
        private Int32[] m_iEffectId = new Int32[EFFECT_SIZE];
        private Int32[] iEffect_Number = new Int32[EFFECT_SIZE];
        private Int32[] iEffect_Group = new Int32[EFFECT_SIZE];
        private Boolean[,,] m_bCheckedKey = new Boolean[EFFECT_SIZE, COL, ROW];
        private Byte[,] m_byteSelectEffectArray = new Byte[COL, ROW];
        private StrixKBKeyCheck[,] CheckArrary = new StrixKBKeyCheck[COL, ROW];
        private Boolean m_bDotSetEffect = true;

        // Wave and Ripple colour bars: stop buttons, preset brushes, stops.
        private List<RadioButton> rbbtnColorBar = new List<RadioButton>();
        private List<RadioButton> rbbtnColorBar_Ripple = new List<RadioButton>();
        private LinearGradientBrush[] linearBrush = CreateLinearBrushes();
        private LinearGradientBrush[] linearBrush_Ripple = CreateLinearBrushes();
        private LineColorPatternBrush[] StructLineBrush = new LineColorPatternBrush[PATTERN_SIZE];
        private Rectangle rect;
        private Int32 iSelectedCombobox;
        private Int32 iSelectedCombobox_Ripple;
        private SelectedNum rbSelected = new SelectedNum();

        // Values a loaded profile hands to OnSelectionChanged.
        private Int32 iSpeed_Wave = 1;
        private Int32 iSpeed_Ripple = 1;
        private Int32 iSpeed_Starrynight = 1;
        private Int32 iSpeed_Quicksand = 1;
        private Int32 iSpeed_Current = 1;
        private Int32 iSpeed_RainDrop = 1;
        private Int32 iWidth = 255;
        private Int32 iStarryswitch_Sky;
        private Int32 iCurrentswitch_Sky;
        private Int32 iRainDropswitch_Sky;

        // Quicksand rows and Starry Night colours as Lighting sets them.
        public int[] iColorSandRow1 = new int[3];
        public int[] iColorSandRow2 = new int[3];
        public int[] iColorSandRow3 = new int[3];
        public int[] iColorSandRow4 = new int[3];
        public int[] iColorSandRow5 = new int[3];
        public int[] iColorSandRow6 = new int[3];
        public int[] iColorStarrySky = new int[3];
        public int[] iColorStarryStar = new int[3];

        public Customize_Effect()
        {
            m_instance = this;
            m_settings = new List<Setting>();
            m_colorR = new List<NumericUpDown>();
            m_colorG = new List<NumericUpDown>();
            m_colorB = new List<NumericUpDown>();
            iCEColorLevel1 = new int[EFFECT_SIZE, COLOR];
            iCEColorLevel2 = new int[EFFECT_SIZE, COLOR];
            iCEBackgroundColor = new int[EFFECT_SIZE, COLOR];
            for (int i = 0; i < COL; i++)
            {
                for (int j = 0; j < ROW; j++)
                {
                    CheckArrary[i, j] = new StrixKBKeyCheck();
                }
            }
            InitializeComponent();
        }

        public static Customize_Effect getInstance()
        {
            if (m_instance == null)
            {
                m_instance = new Customize_Effect();
            }
            return m_instance;
        }

        /// <summary>
        /// Restores the custom effect saved for the current profile: every group of the INI
        /// "List View" section becomes an entry again (as adding it from lvAddEffect does), its
        /// keys are ticked, and the values stored with its keys in the XML profile are handed to
        /// OnSelectionChanged (the m_bLoad* branches) and LoadSettings.
        /// </summary>
        public void LoadProfile()
        {
            try
            {
                while (lvEffect.Items.Count > 0)
                {
                    clearLvitems();
                }
                m_customEffectInfo = XmlHelper.getInstance().ReadCustomEffectProfile(MainPage.getInstance().iProfileIndex);
                int iCount = LoadValue(IniHelper.getInstance().getCEProfile("Profile", "Group Listview Count"));
                for (int iGroup = 0; iGroup < iCount && m_customEffectInfo.customEffectSettings != null; iGroup++)
                {
                    int iEffect = LoadValue(IniHelper.getInstance().getCEProfile("List View", "Index" + (iGroup + 1)));
                    // The add list puts Wave, Ripple and Reactive (effects 4, 5, 3) at 3, 4, 5.
                    m_bDotSetEffect = true;
                    lvAddEffect.SelectedIndex = iEffect == 4 ? 3 : iEffect == 5 ? 4 : iEffect == 3 ? 5 : iEffect;

                    CustomEffectSettings saved = null;
                    for (int i = 0; i < COL; i++)
                    {
                        for (int j = 0; j < ROW; j++)
                        {
                            CustomEffectSettings key = m_customEffectInfo.customEffectSettings[8 * i + j];
                            // Static groups are told apart by their group number (index + 1).
                            if (key.strIscheck == "1" && LoadValue(key.strEffect) == iEffect && (iEffect != 0 || LoadValue(key.strGroup_Static) == iGroup + 1))
                            {
                                ckKey[i, j].IsChecked = true;
                                if (saved == null)
                                {
                                    saved = key;
                                    load_i = i;
                                    load_j = j;
                                }
                            }
                        }
                    }
                    if (saved == null)
                    {
                        continue;
                    }

                    Setting setting = m_settings[lvEffect.SelectedIndex];
                    int[] level1 = LoadColor(saved.strColorLevel1R, saved.strColorLevel1G, saved.strColorLevel1B);
                    int[] level2 = LoadColor(saved.strColorLevel2R, saved.strColorLevel2G, saved.strColorLevel2B);
                    int[] background = LoadColor(saved.strBackGroundColorR, saved.strBackGroundColorG, saved.strBackGroundColorB);
                    // LoadSettings shows the colour levels from these arrays, which the save wrote.
                    for (int c = 0; c < COLOR; c++)
                    {
                        iCEColorLevel1[lvEffect.SelectedIndex, c] = level1[c];
                        iCEColorLevel2[lvEffect.SelectedIndex, c] = level2[c];
                        iCEBackgroundColor[lvEffect.SelectedIndex, c] = background[c];
                    }
                    iBrightness = LoadValue(saved.strLightness);
                    iRandom = LoadValue(saved.strColor_Random);
                    iSingleDouble = LoadValue(saved.strSingleDouble);
                    iDirection = LoadValue(saved.strDirection);
                    iWidth = LoadValue(saved.strThickness);
                    iSpeed_Wave = iSpeed_Ripple = iSpeed_Starrynight = iSpeed_Quicksand = iSpeed_Current = iSpeed_RainDrop = LoadValue(saved.strSpeed);
                    iStarryswitch_Sky = iCurrentswitch_Sky = iRainDropswitch_Sky = LoadValue(saved.strColor_Sky_ON_OFF);
                    iColorPatternRbtnCount = LoadValue(saved.strPattern_Color_Count);
                    iColorPatternIndex = LoadValue(saved.strColor_Partern_Index);
                    setting.iSpeed = LoadValue(saved.strSpeed);
                    setting.byteSingleDouble = Convert.ToByte(iSingleDouble);
                    setting.iTypeRandom = iRandom;
                    string[,] pattern = { { saved.strPattern01_ColorR, saved.strPattern01_ColorG, saved.strPattern01_ColorB, saved.strPattern01_Color_Proporty },
                        { saved.strPattern02_ColorR, saved.strPattern02_ColorG, saved.strPattern02_ColorB, saved.strPattern02_Color_Proporty },
                        { saved.strPattern03_ColorR, saved.strPattern03_ColorG, saved.strPattern03_ColorB, saved.strPattern03_Color_Proporty },
                        { saved.strPattern04_ColorR, saved.strPattern04_ColorG, saved.strPattern04_ColorB, saved.strPattern04_Color_Proporty },
                        { saved.strPattern05_ColorR, saved.strPattern05_ColorG, saved.strPattern05_ColorB, saved.strPattern05_Color_Proporty },
                        { saved.strPattern06_ColorR, saved.strPattern06_ColorG, saved.strPattern06_ColorB, saved.strPattern06_Color_Proporty },
                        { saved.strPattern07_ColorR, saved.strPattern07_ColorG, saved.strPattern07_ColorB, saved.strPattern07_Color_Proporty } };
                    for (int i = 0; i < PATTERN_SIZE; i++)
                    {
                        for (int c = 0; c < COLOR; c++)
                        {
                            setting.SeparateColor[i, c] = setting.SeparateColor_Ripple[i, c] = LoadValue(pattern[i, c]);
                        }
                        setting.SeparateLocation[i] = setting.SeparateLocation_Ripple[i] = LoadValue(pattern[i, 3]);
                    }

                    switch (iEffect)
                    {
                        case 0:
                            setting.iColor = level1;
                            m_bLoadStatic = true;
                            break;
                        case 1:
                            setting.BreathingColor_Single = setting.BreathingColor_Double01 = level1;
                            setting.BreathingColor_Double02 = level2;
                            m_bLoadBreathing = true;
                            break;
                        case 2:
                            m_bLoadColorCycle = true;
                            break;
                        case 3:
                            setting.ReactiveColor_Single = setting.ReactiveColor_Double01 = level1;
                            setting.ReactiveColor_Double02 = level2;
                            m_bLoadReactive = true;
                            break;
                        case 4:
                            m_bLoadWave = true;
                            break;
                        case 5:
                            m_bLoadRipple = true;
                            break;
                        case 6:
                            setting.StarryNight_Sky = background;
                            setting.StarryNight_Stars_Single = setting.StarryNight_Stars_Double01 = level1;
                            setting.StarryNight_Stars_Double02 = level2;
                            m_bLoadStarrynight = true;
                            break;
                        case 7:
                            setting.iQuicksandColor01 = LoadColor(saved.strColor_sandrow1_ColorR, saved.strColor_sandrow1_ColorG, saved.strColor_sandrow1_ColorB);
                            setting.iQuicksandColor02 = LoadColor(saved.strColor_sandrow2_ColorR, saved.strColor_sandrow2_ColorG, saved.strColor_sandrow2_ColorB);
                            setting.iQuicksandColor03 = LoadColor(saved.strColor_sandrow3_ColorR, saved.strColor_sandrow3_ColorG, saved.strColor_sandrow3_ColorB);
                            setting.iQuicksandColor04 = LoadColor(saved.strColor_sandrow4_ColorR, saved.strColor_sandrow4_ColorG, saved.strColor_sandrow4_ColorB);
                            setting.iQuicksandColor05 = LoadColor(saved.strColor_sandrow5_ColorR, saved.strColor_sandrow5_ColorG, saved.strColor_sandrow5_ColorB);
                            setting.iQuicksandColor06 = LoadColor(saved.strColor_sandrow6_ColorR, saved.strColor_sandrow6_ColorG, saved.strColor_sandrow6_ColorB);
                            m_bLoadQuicksand = true;
                            break;
                        case 8:
                            setting.Current_Sky = background;
                            setting.Current_Stars_Single = setting.Current_Stars_Double01 = level1;
                            setting.Current_Stars_Double02 = level2;
                            m_bLoadCurrent = true;
                            break;
                        case 9:
                            setting.RainDrop_Sky = background;
                            setting.RainDrop_Stars_Single = setting.RainDrop_Stars_Double01 = level1;
                            setting.RainDrop_Stars_Double02 = level2;
                            m_bLoadRainDrop = true;
                            break;
                    }

                    // Selecting the entry again runs the m_bLoad* branch of OnSelectionChanged,
                    // after the defaults that adding it applied.
                    int iSelected = lvEffect.SelectedIndex;
                    lvEffect.SelectedIndex = -1;
                    lvEffect.SelectedIndex = iSelected;
                    m_bLoadStatic = m_bLoadBreathing = m_bLoadColorCycle = m_bLoadReactive = m_bLoadWave = m_bLoadRipple = false;
                    m_bLoadStarrynight = m_bLoadQuicksand = m_bLoadCurrent = m_bLoadRainDrop = false;
                }
                m_bLoadProfile = true;
            }
            catch (Exception ex)
            {
                OutputDebugString("[StrixKB][Customize_Effect][LoadProfile] Exception: " + ex.Message.ToString());
            }
        }

        // Fields the profile leaves blank ("") read as 0.
        private static int LoadValue(string value)
        {
            int result;
            int.TryParse(value, out result);
            return result;
        }

        private static int[] LoadColor(string r, string g, string b)
        {
            return new int[] { LoadValue(r), LoadValue(g), LoadValue(b) };
        }

        private static LinearGradientBrush[] CreateLinearBrushes()
        {
            LinearGradientBrush[] brushes = new LinearGradientBrush[5];
            for (int i = 0; i < brushes.Length; i++)
            {
                brushes[i] = new LinearGradientBrush { StartPoint = new Point(0, 0.5), EndPoint = new Point(1, 0.5) };
            }
            return brushes;
        }

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Resources.MergedDictionaries.Add((ResourceDictionary)Application.LoadComponent(new Uri("/StrixKB;component/src/StrixKB/Customize_Effect.Resources.xaml", UriKind.Relative)));
            InitializeEffectControls();
            PlaceEffectControls();
        }

        /// <summary>
        /// Places the controls InitializeEffectControls created: MainCanvas is the Content, each
        /// effect has its own canvas, shown by ShowEffect. Also hooks the colour picker, text box
        /// and list handlers that InitializeEffectControls leaves out.
        /// </summary>
        private void PlaceEffectControls()
        {
            Content = MainCanvas;
            MainCanvas.Width = 1080;
            MainCanvas.Height = 520;

            // Keyboard picture and its keys; SetKeyCoordinates_Row* place and show the keys.
            Place(MainCanvas, 400, 80, imgClaymore100p, imgClaymore80p, imgClaymore100p_105, imgStrixKB_small, imgStrixKB100p_105, Imgline_02);
            for (int i = 0; i < COL; i++)
            {
                for (int j = 0; j < ROW; j++)
                {
                    ckKey[i, j] = CreateCheckBox(OnCheck);
                    ckKey[i, j].Visibility = Visibility.Hidden;
                    MainCanvas.Children.Add(ckKey[i, j]);
                }
            }
            SetKeyCoordinates_Row1();
            SetKeyCoordinates_Row2();
            SetKeyCoordinates_Row3();
            SetKeyCoordinates_Row4();
            SetKeyCoordinates_Row5();
            SetKeyCoordinates_Row6();
            ShowKeyPad();

            StackPanel presets = new StackPanel();
            Place(presets, lblCustomEffectSettings, lblGamingPresets, ckAll, ckWASD, ckQWER, ckNumbers, ckFnKeys, ckArrowKeys);
            Place(MainCanvas, 25, 80, presets);
            Place(MainCanvas, 25, 320, Row(lblEffect, btnAdd, btnDelete));
            Place(MainCanvas, 25, 364, lvEffect, lvAddEffect);
            Place(MainCanvas, 900, 20, Row(btnBack, btnSave));
            btnAdd.Content = "+";
            btnDelete.Content = "-";
            btnBack.Content = "<";
            btnSave.Content = "Save";
            lvEffect.Width = lvAddEffect.Width = 190;
            lvEffect.Height = lvAddEffect.Height = 150;
            lvAddEffect.Visibility = Visibility.Hidden;
            lvEffect.PreviewMouseLeftButtonDown += OnMouseLeftButtonDown_ListView;
            for (int i = 0; i < EFFECT.Length; i++)
            {
                lvAddEffect.Items.Add(new ListViewItem { Content = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, EFFECT[i]) });
            }
            // Each entry of the effect list carries the "..." button that opens lvAddEffect to
            // replace the entry.
            FrameworkElementFactory entry = new FrameworkElementFactory(typeof(DockPanel));
            FrameworkElementFactory dots = new FrameworkElementFactory(typeof(Button));
            dots.SetValue(DockPanel.DockProperty, Dock.Right);
            dots.SetValue(ContentControl.ContentProperty, "...");
            dots.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnClick_Dots));
            FrameworkElementFactory name = new FrameworkElementFactory(typeof(TextBlock));
            name.SetBinding(TextBlock.TextProperty, new Binding());
            entry.AppendChild(dots);
            entry.AppendChild(name);
            Style entryStyle = new Style(typeof(ListViewItem));
            entryStyle.Setters.Add(new Setter(ContentControl.ContentTemplateProperty, new DataTemplate { VisualTree = entry }));
            entryStyle.Setters.Add(new Setter(HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
            lvEffect.ItemContainerStyle = entryStyle;

            Place(ucColorUpDown_Static, ucColorR_Static, ucColorG_Static, ucColorB_Static);
            Place(Canvas_Static, EffectPanel(lblColor_Static, LblLed_Static, img_Brighness_Static, Row(RBtnStaticBrightness_0, RBtnStaticBrightness_25, RBtnStaticBrightness_50, RBtnStaticBrightness_75, RBtnStaticBrightness_100), LblSaturation_Static, imgSlider_saturation_Static, slider_S, LblBrightness_Static, imgSlider_Brighness_Static, slider_B, TbStaticHue, ucColorH_Static, LblHue_Static, ucColorS_Static, ucColorL_Static, ucColorPicker_Static, ucColorUpDown_Static, BtnStaticImglight_r, BtnStaticImglight_g, BtnStaticImglight_b));
            Place(Canvas_Breathing, EffectPanel(lblColor_Breathing, Row(RbtnSingle_Breathing, RbtnDouble_Breathing, RbtnRandom_Breathing), Row(RbtnSingleColor_Breathing, RbtnDoubleColor01_Breathing, RbtnDoubleColor02_Breathing), TbBreathingHue, ucColorH_Breathing, LblHue_Breathing, ucColorPicker_Breathing, ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing, ucColorS_Breathing, ucColorL_Breathing, BtnBreathingImglight_r, BtnBreathingImglight_g, BtnBreathingImglight_b, LblSaturation_Breathing, imgSlider_saturation_Breathing, slider_Saturation_Breathing, LblBrighness_Breathing, imgSlider_Brighness_Breathing, slider_Brighness_Breathing, LblLed_Breathing, img_Brighness_Breathing, Row(RBtnBreathingBrightness_0, RBtnBreathingBrightness_25, RBtnBreathingBrightness_50, RBtnBreathingBrightness_75, RBtnBreathingBrightness_100), LblDuration_Breathing, img_Dir_Breathing_, Row(RbtnSpeedShort_DURATION_Breathing, RbtnSpeedMedium_DURATION_Breathing, RbtnSpeedLong_DURATION_Breathing), mask_Breathing));
            Place(ucColorUpDown_ColorCycle, ucColorR_ColorCycle, ucColorG_ColorCycle, ucColorB_ColorCycle);
            Place(Canvas_ColorCycle, EffectPanel(ucColorPicker_ColorCycle, ucColorUpDown_ColorCycle, imgColorCycle, LblLed_ColorCycle, img_Brighness_ColorCycle, Row(RBtnColorCycleBrightness_0, RBtnColorCycleBrightness_25, RBtnColorCycleBrightness_50, RBtnColorCycleBrightness_75, RBtnColorCycleBrightness_100), lblSpeed_ColorCycle, img_Dir_ColorCycle, Row(rbSpeed_Slow_ColorCycle, rbSpeed_Normal_ColorCycle, rbSpeed_Fast_ColorCycle)));
            Place(Canvas_Wave, EffectPanel(LblColor_Wave, Row(RbtnSingle_Wave, RbtnRandom_Wave), LblPattern_Wave, cbColorPattern_Wave, RectWaveComboboxitem, ImgWaveComboboxitem, sliderColorBar_Wave, PatternWaveCanvas, TbWaveHue, ucColorH_Wave, LblHue_Wave, ucColorPicker_Wave, ucColorR_Wave, ucColorG_Wave, ucColorB_Wave, ucColorS_Wave, ucColorL_Wave, imgLightingColorMask_Wave, BtnWaveImglight_r, BtnWaveImglight_g, BtnWaveImglight_b, lblSaturation_Wave, imgSlider_saturation_Wave, slider_Saturation_Wave, lblBrightness_Wave, imgSlider_Brighness_Wave, slider_Brighness_Wave, lblDirection_Wave, Row(RbtnDiractionUp_Wave, RbtnDiractionDown_Wave, RbtnDiractionLeft_Wave, RbtnDiractionRight_Wave, RbtnDiractionSplit_Wave, RbtnDiractionDl_Wave, RbtnDiractionDr_Wave, RbtnDiractionUr_Wave, RbtnDiractionUl_Wave), lblLed_Wave, img_Wave_Breathing, Row(RBtnWaveBrightness_0, RBtnWaveBrightness_25, RBtnWaveBrightness_50, RBtnWaveBrightness_75, RBtnWaveBrightness_100), lblSpeed_Wave, img_Dir_Wave, Row(RbtnSpeedSlow_Wave, RbtnSpeedMedium_Wave, RbtnSpeedFast_Wave), lblWidth_Wave, img_Dir_Width, Row(RbtnWidthNarrow_Wave, RbtnWidthMedium_Wave, RbtnWidthWidth_Wave), BtnAdd_Wave, BtnDel_Wave, mask_Wave));
            Place(Canvas_Ripple, EffectPanel(LblColor_Ripple, Row(RbtnSingle_Ripple, RbtnRandom_Ripple), LblPattern_Ripple, cbColorPattern_Ripple, RectRippleComboboxitem, ImgRippleComboboxitem, RectCombox_Mask, sliderColorBar_Ripple, sliderColorBar_Ripple_Mask, PatternRippleCanvas, PatternRippleCanvas_Mask, TbRippleHue, ucColorH_Ripple, LblHue_Ripple, ucColorPicker_Ripple, ucColorR_Ripple, ucColorG_Ripple, ucColorB_Ripple, ucColorS_Ripple, ucColorL_Ripple, imgLightingColorMask_Ripple, BtnRippleImglight_r, BtnRippleImglight_g, BtnRippleImglight_b, lblSaturation_Ripple, imgSlider_saturation_Ripple, slider_Saturation_Ripple, LblBrightness_Ripple, imgSlider_Brighness_Ripple, slider_Brighness_Ripple, LblLed_Ripple, img_Ripple_Breathing, Row(RBtnRippleBrightness_0, RBtnRippleBrightness_25, RBtnRippleBrightness_50, RBtnRippleBrightness_75, RBtnRippleBrightness_100), lblSpeed_Ripple, img_Dir_Ripple, Row(RbtnSpeedSlow_Ripple, RbtnSpeedMedium_Ripple, RbtnSpeedFast_Ripple), lblWidth_Ripple, img_Dir_Width_Ripple, Row(RbtnWidthNarrow_Ripple, RbtnWidthMedium_Ripple, RbtnWidthWidth_Ripple), BtnAdd_Ripple, BtnDel_Ripple, mask_Ripple));
            Place(Canvas_Reactive, EffectPanel(lblColor_Reactive, Row(RbtnSingle_Reactive, RbtnDouble_Reactive, RbtnRandom_Reactive), Row(RbtnSingleColor_Reactive, RbtnDoubleColor01_Reactive, RbtnDoubleColor02_Reactive), TbReactiveHue, ucColorH_Reactive, LblHue_Reactive, ucColorPicker_Reactive, ucColorR_Reactive, ucColorG_Reactive, ucColorB_Reactive, ucColorS_Reactive, ucColorL_Reactive, BtnReactiveImglight_r, BtnReactiveImglight_g, BtnReactiveImglight_b, LblSaturation_Reactive, imgSlider_saturation_Reactive, slider_Saturation_Reactive, LblBrighness_Reactive, imgSlider_Brighness_Reactive, slider_Brighness_Reactive, LblLed_Reactive, img_Brighness_Reactive, Row(RBtnReactiveBrightness_0, RBtnReactiveBrightness_25, RBtnReactiveBrightness_50, RBtnReactiveBrightness_75, RBtnReactiveBrightness_100), LblDuration_Reactive, img_Dir_Reactive, Row(RbtnSpeedShort_DURATION_Reactive, RbtnSpeedMedium_DURATION_Reactive, RbtnSpeedLong_DURATION_Reactive), mask_Reactive));
            Place(Canvas_StarryNight, EffectPanel(LblColor_StarryNight, LblSky_StarryNight, LblStars_StarryNight, Row(RbtnSingle_SkyStarryNight, RbtnOff_SkyStarryNight), Row(RbtnSingle_StarsStarryNight, RbtnDouble_StarsStarryNight, RbtnRandom_StarStarryNight), Row(RbtnSingleColor_StarsStarryNight_Sky, RbtnSingleColor_StarsStarryNight_Stars, RbtnDoubleColor01_StarsStarryNight, RbtnDoubleColor02_StarsStarryNight), TbStarryNightHue, ucColorH_StarryNight, ucColorPicker_StarryNight, ucColorR_StarryNight, ucColorG_StarryNight, ucColorB_StarryNight, ucColorS_StarryNight, ucColorL_StarryNight, BtnStarryNightImglight_r, BtnStarryNightImglight_g, BtnStarryNightImglight_b, LblSaturation_StarryNight, imgSlider_saturation_StarryNight, slider_Saturation_StarryNight, LblBrighness_StarryNight, imgSlider_Brighness_StarryNight, slider_Brighness_StarryNight, LblLed_StarryNight, img_StarryNight_Breathing, Row(RBtnStarryNightBrightness_0, RBtnStarryNightBrightness_25, RBtnStarryNightBrightness_50, RBtnStarryNightBrightness_75, RBtnStarryNightBrightness_100), LblSpeed_StarryNight, img_Dir_StarryNight, Row(RbtnSpeedShort_DURATION_StarryNight, RbtnSpeedMedium_DURATION_StarryNight, RbtnSpeedLong_DURATION_StarryNight), mask_StarryNight));
            Place(Canvas_Quicksand, EffectPanel(LblColor_Quicksand, Row(RbtnSingle_Quicksand, RbtnRandom_Quicksand), TbQuicksandHue, ucColorH_Quicksand, ucColorPicker_Quicksand, ucColorR_Quicksand, ucColorG_Quicksand, ucColorB_Quicksand, ucColorS_Quicksand, ucColorL_Quicksand, BtnQuicksandImglight_r, BtnQuicksandImglight_g, BtnQuicksandImglight_b, Row(RbtnQuicksand_Color1, RbtnQuicksand_Color2, RbtnQuicksand_Color3, RbtnQuicksand_Color4, RbtnQuicksand_Color5, RbtnQuicksand_Color6), LblSaturation_Quicksand, imgSlider_saturation_Quicksand, slider_Saturation_Quicksand, LblBrighness_Quicksand, imgSlider_Brighness_Quicksand, slider_Brighness_Quicksand, LblDirection_Quicksand, Row(RbtnDiractionUp_Quicksand, RbtnDiractionDown_Quicksand), LblLed_Quicksand, img_Ripple_Quicksand, Row(RBtnQuicksandBrightness_0, RBtnQuicksandBrightness_25, RBtnQuicksandBrightness_50, RBtnQuicksandBrightness_75, RBtnQuicksandBrightness_100), LblSpeed_Quicksand, img_Dir_Quicksand, Row(RbtnSpeedSlow_Quicksand, RbtnSpeedMedium_Quicksand, RbtnSpeedFast_Quicksand), mask_Quicksand));
            Place(Canvas_Current, EffectPanel(LblColor_Current, LblSky_Current, LblStars_Current, Row(RbtnSingle_SkyCurrent, RbtnOff_SkyCurrent), Row(RbtnSingle_StarsCurrent, RbtnDouble_StarsCurrent, RbtnRandom_StarCurrent), Row(RbtnSingleColor_StarsCurrent_Sky, RbtnSingleColor_StarsCurrent_Stars, RbtnDoubleColor01_StarsCurrent, RbtnDoubleColor02_StarsCurrent), TbCurrentHue, ucColorH_Current, ucColorPicker_Current, ucColorR_Current, ucColorG_Current, ucColorB_Current, ucColorS_Current, ucColorL_Current, BtnCurrentImglight_r, BtnCurrentImglight_g, BtnCurrentImglight_b, LblSaturation_Current, imgSlider_saturation_Current, slider_Saturation_Current, LblBrighness_Current, imgSlider_Brighness_Current, slider_Brighness_Current, LblLed_Current, img_Current, Row(RBtnCurrentBrightness_0, RBtnCurrentBrightness_25, RBtnCurrentBrightness_50, RBtnCurrentBrightness_75, RBtnCurrentBrightness_100), LblSpeed_Current, img_Dir_Current, Row(RbtnSpeedShort_DURATION_Current, RbtnSpeedMedium_DURATION_Current, RbtnSpeedLong_DURATION_Current), mask_Current));
            Place(Canvas_RainDrop, EffectPanel(LblColor_RainDrop, LblSky_RainDrop, LblStars_RainDrop, Row(RbtnSingle_SkyRainDrop, RbtnOff_SkyRainDrop), Row(RbtnSingle_StarsRainDrop, RbtnDouble_StarsRainDrop, RbtnRandom_StarRainDrop), Row(RbtnSingleColor_StarsRainDrop_Sky, RbtnSingleColor_StarsRainDrop_Stars, RbtnDoubleColor01_StarsRainDrop, RbtnDoubleColor02_StarsRainDrop), TbRainDropHue, ucColorH_RainDrop, ucColorPicker_RainDrop, ucColorR_RainDrop, ucColorG_RainDrop, ucColorB_RainDrop, ucColorS_RainDrop, ucColorL_RainDrop, BtnRainDropImglight_r, BtnRainDropImglight_g, BtnRainDropImglight_b, LblSaturation_RainDrop, imgSlider_saturation_RainDrop, slider_Saturation_RainDrop, LblBrighness_RainDrop, imgSlider_Brighness_RainDrop, slider_Brighness_RainDrop, LblLed_RainDrop, img_RainDrop, Row(RBtnRainDropBrightness_0, RBtnRainDropBrightness_25, RBtnRainDropBrightness_50, RBtnRainDropBrightness_75, RBtnRainDropBrightness_100), LblSpeed_RainDrop, img_Dir_RainDrop, Row(RbtnSpeedShort_DURATION_RainDrop, RbtnSpeedMedium_DURATION_RainDrop, RbtnSpeedLong_DURATION_RainDrop), mask_RainDrop));
            foreach (Canvas canvas in new Canvas[] { Canvas_Static, Canvas_Breathing, Canvas_ColorCycle, Canvas_Wave, Canvas_Ripple, Canvas_Reactive, Canvas_StarryNight, Canvas_Quicksand, Canvas_Current, Canvas_RainDrop })
            {
                canvas.Visibility = Visibility.Hidden;
                Place(MainCanvas, 250, 290, canvas);
            }

            PatternWaveCanvas.Width = PatternRippleCanvas.Width = sliderColorBar_Wave.Width = sliderColorBar_Ripple.Width = 200;
            PatternWaveCanvas.Height = PatternRippleCanvas.Height = 20;
            RectWaveComboboxitem.Width = RectRippleComboboxitem.Width = ImgWaveComboboxitem.Width = ImgRippleComboboxitem.Width = 100;
            RectWaveComboboxitem.Height = RectRippleComboboxitem.Height = ImgWaveComboboxitem.Height = ImgRippleComboboxitem.Height = 12;
            foreach (Slider slider in new Slider[] { slider_S, slider_B, slider_Saturation_Breathing, slider_Brighness_Breathing, sliderColorBar_Wave, slider_Saturation_Wave, slider_Brighness_Wave,
                sliderColorBar_Ripple, slider_Saturation_Ripple, slider_Brighness_Ripple, slider_Saturation_Reactive, slider_Brighness_Reactive, slider_Saturation_StarryNight, slider_Brighness_StarryNight,
                slider_Saturation_Quicksand, slider_Brighness_Quicksand, slider_Saturation_Current, slider_Brighness_Current, slider_Saturation_RainDrop, slider_Brighness_RainDrop })
            {
                slider.Style = (Style)FindResource("ColorBarSlider");
                slider.ApplyTemplate();
            }
            foreach (RadioButton swatch in new RadioButton[] { RbtnSingleColor_Breathing, RbtnDoubleColor01_Breathing, RbtnDoubleColor02_Breathing, RbtnSingleColor_Reactive, RbtnDoubleColor01_Reactive, RbtnDoubleColor02_Reactive,
                RbtnSingleColor_StarsStarryNight_Sky, RbtnSingleColor_StarsStarryNight_Stars, RbtnDoubleColor01_StarsStarryNight, RbtnDoubleColor02_StarsStarryNight,
                RbtnQuicksand_Color1, RbtnQuicksand_Color2, RbtnQuicksand_Color3, RbtnQuicksand_Color4, RbtnQuicksand_Color5, RbtnQuicksand_Color6,
                RbtnSingleColor_StarsCurrent_Sky, RbtnSingleColor_StarsCurrent_Stars, RbtnDoubleColor01_StarsCurrent, RbtnDoubleColor02_StarsCurrent,
                RbtnSingleColor_StarsRainDrop_Sky, RbtnSingleColor_StarsRainDrop_Stars, RbtnDoubleColor01_StarsRainDrop, RbtnDoubleColor02_StarsRainDrop })
            {
                swatch.Style = (Style)FindResource("ColorSwatchRadioButton");
                swatch.ApplyTemplate();
            }

            HookColorHandlers(ucColorPicker_Static, OnMouseLeftButtonDown_Static, OnPreviewMouseMove_Static, OnTextChanged_Static, ucColorR_Static, ucColorG_Static, ucColorB_Static);
            HookColorHandlers(ucColorPicker_Breathing, OnMouseLeftButtonDown_Breathing, OnPreviewMouseMove_Breathing, OnTextChanged_Breathing, ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing);
            HookColorHandlers(ucColorPicker_Wave, OnMouseLeftButtonDown_Wave, OnPreviewMouseMove_Wave, OnTextChanged_Wave, ucColorR_Wave, ucColorG_Wave, ucColorB_Wave);
            HookColorHandlers(ucColorPicker_Ripple, OnMouseLeftButtonDown_Ripple, OnPreviewMouseMove_Ripple, OnTextChanged_Ripple, ucColorR_Ripple, ucColorG_Ripple, ucColorB_Ripple);
            HookColorHandlers(ucColorPicker_Reactive, OnMouseLeftButtonDown_Reactive, OnPreviewMouseMove_Reactive, OnTextChanged_Reactive, ucColorR_Reactive, ucColorG_Reactive, ucColorB_Reactive);
            HookColorHandlers(ucColorPicker_StarryNight, OnMouseLeftButtonDown_StarryNight, OnPreviewMouseMove_StarryNight, OnTextChanged_StarryNight, ucColorR_StarryNight, ucColorG_StarryNight, ucColorB_StarryNight);
            HookColorHandlers(ucColorPicker_Quicksand, OnMouseLeftButtonDown_Quicksand, OnPreviewMouseMove_Quicksand, OnTextChanged_Quicksand, ucColorR_Quicksand, ucColorG_Quicksand, ucColorB_Quicksand);
            HookColorHandlers(ucColorPicker_Current, OnMouseLeftButtonDown_Current, OnPreviewMouseMove_Current, OnTextChanged_Current, ucColorR_Current, ucColorG_Current, ucColorB_Current);
            HookColorHandlers(ucColorPicker_RainDrop, OnMouseLeftButtonDown_RainDrop, OnPreviewMouseMove_RainDrop, OnTextChanged_RainDrop, ucColorR_RainDrop, ucColorG_RainDrop, ucColorB_RainDrop);

            loadingCEanimation = new ProgressBar { IsIndeterminate = true, Width = 200, Height = 10, Visibility = Visibility.Hidden };
            Place(MainCanvas, 650, 30, loadingCEanimation);
        }

        private static void HookColorHandlers(ColorPicker picker, MouseButtonEventHandler mouseDown, MouseEventHandler mouseMove, TextChangedEventHandler textChanged, params NumericUpDown[] boxes)
        {
            picker.MouseLeftButtonDown += mouseDown;
            picker.PreviewMouseMove += mouseMove;
            foreach (NumericUpDown box in boxes)
            {
                box.tbColor.TextChanged += textChanged;
            }
        }

        private static void Place(Panel panel, params UIElement[] elements)
        {
            foreach (UIElement element in elements)
            {
                panel.Children.Add(element);
            }
        }

        private static void Place(Canvas canvas, double left, double top, params UIElement[] elements)
        {
            foreach (UIElement element in elements)
            {
                Canvas.SetLeft(element, left);
                Canvas.SetTop(element, top);
                canvas.Children.Add(element);
            }
        }

        // Controls in one Row are one radio button group (WPF groups them by parent).
        private static StackPanel Row(params UIElement[] elements)
        {
            StackPanel row = new StackPanel { Orientation = Orientation.Horizontal };
            Place(row, elements);
            return row;
        }

        private static WrapPanel EffectPanel(params UIElement[] elements)
        {
            WrapPanel panel = new WrapPanel { Width = 800 };
            Place(panel, elements);
            return panel;
        }

        void IComponentConnector.Connect(int connectionId, object target)
        {
            _contentLoaded = true;
        }
    }
}
