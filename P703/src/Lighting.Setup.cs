namespace P703
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Shapes;

    /// <summary>
    /// The Lighting page's own core: construction, the shared instance, the state the handlers
    /// keep, the Save/Default buttons, and the finishing of the code-built view (placing,
    /// effect list, slider track template, the number box and picker handlers).
    /// </summary>
    public partial class Lighting : UserControl, IComponentConnector
    {
        private static Lighting m_instance = null;
        private EffectInfo m_effectInfo = null;
        private Rectangle rect;
        public bool m_bColorPicker = true;

        bool m_bUsingStaticColorPicker = false;
        bool m_bUsingBreathingColorPicker = false;
        bool m_bUsingCometColorPicker = false;
        bool m_bUsingReactiveColorPicker = false;
        bool m_bUsingBattery_ModeColorPicker = false;

        bool m_sliderS_LMouseDown = false;
        bool m_sliderB_LMouseDown = false;
        bool m_sliderS_LMouseDown_Breathing = false;
        bool m_sliderB_LMouseDown_Breathing = false;
        bool m_sliderS_LMouseDown_Comet = false;
        bool m_sliderB_LMouseDown_Comet = false;
        bool m_sliderS_LMouseDown_Reactive = false;
        bool m_sliderB_LMouseDown_Reactive = false;
        bool m_sliderS_LMouseDown_Battery_Mode = false;
        bool m_sliderB_LMouseDown_Battery_Mode = false;

        int m_iLastStaticColorR = 0, m_iLastStaticColorG = 0, m_iLastStaticColorB = 0;
        int m_iLastBreathingColorR = 0, m_iLastBreathingColorG = 0, m_iLastBreathingColorB = 0;
        int m_iLastCometColorR = 0, m_iLastCometColorG = 0, m_iLastCometColorB = 0;
        int m_iLastReactiveColorR = 0, m_iLastReactiveColorG = 0, m_iLastReactiveColorB = 0;
        int m_iLastBattery_ModeColorR = 0, m_iLastBattery_ModeColorG = 0, m_iLastBattery_ModeColorB = 0;

        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        /// <summary>
        /// Track of the saturation and brightness sliders: the rectangle "RectSlider" that
        /// GradientSlider paints, under the slider's thumb.
        /// </summary>
        private static readonly ControlTemplate m_sliderTemplate = (ControlTemplate)XamlReader.Parse(
            "<ControlTemplate TargetType='Slider' xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'>" +
            "<Grid><Rectangle x:Name='RectSlider' Height='8' RadiusX='4' RadiusY='4' Fill='#3C3C3C' />" +
            "<Track x:Name='PART_Track'><Track.Thumb><Thumb Width='10' /></Track.Thumb></Track></Grid></ControlTemplate>");

        public Lighting()
        {
            m_instance = this;
            InitializeComponent();
            FinishView();
        }

        public static Lighting getInstance()
        {
            return m_instance;
        }

        /// <summary>
        /// Save sends the current effect to the mouse; Default restores the profile's default
        /// page and effect on the mouse.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (sender as Button == BtnSave)
                {
                    SetEffect();
                }
                else if (sender as Button == BtnDefault)
                {
                    LoadDefaultUI();
                    LoadDefault();
                }
                BtnSave.IsEnabled = false;
            }
            catch (Exception ex)
            {
                OutputDebugString("[Lighting][Button_Click] Exception: " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// The view is built in code (InitializeComponent); no markup is loaded, so there is
        /// nothing to connect.
        /// </summary>
        void IComponentConnector.Connect(int connectionId, object target)
        {
        }

        private void FinishView()
        {
            Width = 720;
            Height = 480;
            foreach (string strEffect in new[] { "Static", "Breathing", "Color cycle", "Reactive", "Wave", "Comet", "Battery mode" })
            {
                LvEffect.Items.Add(new ListViewItem { Content = strEffect });
            }
            TbEffects.Text = "Effect";
            TbSync.Text = "Sync";
            TbBrightness.Text = "Brightness";
            CkSync.Content = "All areas";
            CkLogoArea.Content = "Logo";
            CkWheelArea.Content = "Wheel";
            CkBaseArea.Content = "Base";
            BtnDefault.Content = "Default";
            BtnSave.Content = "Save";
            Place(TbEffects, 10, 10);
            Place(LvEffect, 10, 35);
            Place(TbSync, 10, 230);
            Place(CkSync, 10, 250);
            Place(CkLogoArea, 10, 280);
            Place(CkWheelArea, 10, 300);
            Place(CkBaseArea, 10, 320);
            Place(BtnDefault, 10, 420);
            Place(BtnSave, 90, 420);
            Place(TbBrightness, 170, 10);
            LvEffect.Width = 140;
            BtnDefault.Width = 70;
            BtnSave.Width = 70;

            foreach (Canvas canvas in new[] { CvStatic, CvBreathing, CvColorCycle, CvWave, CvComet, CvReactive, CvBattery_Mode })
            {
                canvas.Visibility = Visibility.Collapsed;
                Place(canvas, 170, 35);
                PlaceEffectControls(canvas);
            }

            WireColorControls(ucColorPicker_Static, StaticColorPicker_MouseLeftButtonDown, StaticColorPicker_PreviewMouseMove,
                StaticColorNumUpDown_TextChanged, ucColorR_Static, ucColorG_Static, ucColorB_Static);
            WireColorControls(ucColorPicker_Breathing, BreathingColorPicker_MouseLeftButtonDown, BreathingColorPicker_PreviewMouseMove,
                BreathingColorNumUpDown_TextChanged, ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing);
            WireColorControls(ucColorPicker_Comet, CometColorPicker_MouseLeftButtonDown, CometColorPicker_PreviewMouseMove,
                CometColorNumUpDown_TextChanged, ucColorR_Comet, ucColorG_Comet, ucColorB_Comet);
            WireColorControls(ucColorPicker_Reactive, ReactiveColorPicker_MouseLeftButtonDown, ReactiveColorPicker_PreviewMouseMove,
                ReactiveColorNumUpDown_TextChanged, ucColorR_Reactive, ucColorG_Reactive, ucColorB_Reactive);
            WireColorControls(ucColorPicker_Battery_Mode, Battery_ModeColorPicker_MouseLeftButtonDown, Battery_ModeColorPicker_PreviewMouseMove,
                Battery_ModeColorNumUpDown_TextChanged, ucColorR_Battery_Mode, ucColorG_Battery_Mode, ucColorB_Battery_Mode);
            CkLogoArea.IsChecked = true;
        }

        private static void WireColorControls(ColorPicker picker, System.Windows.Input.MouseButtonEventHandler mouseDown,
            System.Windows.Input.MouseEventHandler mouseMove, TextChangedEventHandler textChanged, params NumericUpDown[] boxes)
        {
            picker.MouseLeftButtonDown += mouseDown;
            picker.PreviewMouseMove += mouseMove;
            foreach (NumericUpDown box in boxes)
            {
                box.tbColor.TextChanged += textChanged;
            }
        }

        /// <summary>
        /// Every effect canvas holds the same kinds of controls in the same order (brightness
        /// radios, hue box, picker, saturation and brightness sliders, R/G/B/S/L boxes, preset
        /// buttons, and for Wave and Comet the direction panel); they are laid out by kind.
        /// </summary>
        private static void PlaceEffectControls(Canvas canvas)
        {
            string[] strRadios = { "100%", "75%", "50%", "25%", "0%", "Random", "Color" };
            string[] strLabels = { "Hue", "Saturation", "Brightness" };
            string[] strButtons = { "Red", "Green", "Blue" };
            int iRadio = 0, iLabel = 0, iBox = 0, iSlider = 0, iButton = 0;
            foreach (UIElement child in canvas.Children)
            {
                if (child is RadioButton radio)
                {
                    radio.Content = strRadios[iRadio];
                    Place(radio, iRadio < 5 ? iRadio * 60 : (iRadio - 5) * 80, iRadio < 5 ? 0 : 25);
                    iRadio++;
                }
                else if (child is ColorPicker)
                {
                    Place(child, 0, 55);
                }
                else if (child is TextBox hue)
                {
                    hue.Width = 40;
                    Place(hue, 250, 55);
                }
                else if (child is Label label)
                {
                    label.Content = strLabels[iLabel];
                    Place(label, 170, 52 + iLabel * 50);
                    iLabel++;
                }
                else if (child is Slider slider)
                {
                    slider.Minimum = 0;
                    slider.Maximum = 1;
                    // Saturation 1 and lightness 0.5, the full colour of the wheel's hue.
                    slider.Value = iSlider == 0 ? 1 : 0.5;
                    slider.Width = 200;
                    slider.Template = m_sliderTemplate;
                    // GradientSlider looks up the track at once, also on a hidden effect's canvas.
                    slider.ApplyTemplate();
                    Place(slider, 170, 127 + iSlider * 50);
                    iSlider++;
                }
                else if (child is NumericUpDown box)
                {
                    box.Width = 55;
                    box.Height = 24;
                    Place(box, iBox == 0 ? 300 : (iBox - 1) * 60, iBox == 0 ? 55 : 215);
                    iBox++;
                }
                else if (child is Button button)
                {
                    button.Content = strButtons[iButton];
                    button.Width = 55;
                    Place(button, iButton * 60, 250);
                    iButton++;
                }
                else if (child is StackPanel direction)
                {
                    ((RadioButton)direction.Children[0]).Content = "Counterclockwise";
                    ((RadioButton)direction.Children[1]).Content = "Clockwise";
                    Place(direction, 0, 285);
                }
            }
        }

        private static void Place(UIElement element, double dLeft, double dTop)
        {
            Canvas.SetLeft(element, dLeft);
            Canvas.SetTop(element, dTop);
        }
    }
}
