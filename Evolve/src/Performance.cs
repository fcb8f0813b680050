/*
 * A WPF user control that shows the mouse performance settings and writes them back through the
 * EvolveLibProtocol singleton. When the control becomes visible, it reads a PerformanceInfo and
 * pushes each value into the sliders and radio buttons. That raises the change handlers, which
 * refresh preview images or DPI text and enable Save. BtnSave.IsEnabled serves as the
 * unsaved-changes flag, so it is cleared after each load and each save. Save sends every slider
 * value with SetPerformance and then calls SetProfile and LoadingSettingsinfo. Default only moves
 * the controls to fixed positions, so nothing reaches the device until Save is pressed.
 */
namespace Evolve
{
    using EvolveLib;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Imaging;

    public class Performance : UserControl, IComponentConnector
    {
        /// <summary>
        /// Holds the shared instance; the constructor also writes it, so the most recently
        /// constructed control is the one getInstance returns.
        /// </summary>
        private static Performance m_instance;
        /// <summary>
        /// Chooses which path Save takes: false calls SaveChanged, true calls LoadDefault. Only
        /// LoadDefault sets it, and nothing here resets it to false.
        /// </summary>
        private bool m_bDefault = false;
        internal TextBox TbDPI1LOFF;
        internal Image ImgDPI1_bg;
        internal TextBox TbDPI1;
        internal Label LblDPI11;
        internal Slider SdDPI1;
        internal TextBox TbDPI2LON;
        internal Image ImgDPI2_bg;
        internal TextBox TbDPI2;
        internal Label LblDPI22;
        internal Slider SdDPI2;
        internal TextBox TbAngleSnapping;
        internal Image ImgAngleSnapping;
        internal RadioButton RBtnAngleSnapping_Curve;
        internal RadioButton RBtnAngleSnapping_Straight;
        internal TextBox TbPollingRate;
        internal Image ImgPollingRate;
        internal Image ImgPollingRate_bg;
        internal TextBox TbSpohm;
        internal Slider SdPollingRate;
        internal TextBox TbSpeed;
        internal Image ImgSpeedBg;
        internal Image ImgDeceleration;
        internal Image ImgAcceleration;
        internal Label Lbl2x;
        internal Label Lbl1_2;
        internal Label LblDPIAD;
        internal TextBox TbAcceleration;
        internal Image ImgAcceleration_bg;
        internal Slider SdAcceleration;
        internal TextBox TbDeceleration;
        internal Image ImgDeceleration_bg;
        internal Slider SdDeceleration;
        internal TextBox TbButtonResponse;
        internal Image ImgButtonResponse_bg;
        internal Slider SdButtonResponse;
        internal Button BtnDefault;
        internal Button BtnSave;
        /// <summary>
        /// Guards InitializeComponent so the XAML is loaded only once for this instance.
        /// </summary>
        private bool _contentLoaded;

        /// <summary>
        /// Win32 call that sends a string to an attached debugger; the string is marshaled as ANSI.
        /// </summary>
        [DllImport("kernel32.dll", CharSet=CharSet.Ansi)]
        public static extern void OutputDebugString(string message);

        /// <summary>
        /// Lazily creates the control on first request. Because the constructor also assigns
        /// m_instance, a control created directly by XAML becomes the instance returned here.
        /// </summary>
        public static Performance getInstance()
        {
            if (m_instance == null)
            {
                m_instance = new Performance();
            }
            return m_instance;
        }

        public Performance()
        {
            // Must run first, because it assigns BtnSave and the other element fields through
            // Connect; the lines below would fail on a null field otherwise.
            this.InitializeComponent();
            m_instance = this;
            // Settings are read from the device each time the control is shown, not once at
            // construction.
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(this.Performance_IsVisibleChanged);
            BtnSave.IsEnabled = false;
        }

        /// <summary>
        /// Wired to both Checked and Unchecked of both radio buttons. Each branch runs only when
        /// that button's IsChecked is exactly true. If neither is true, for example during the
        /// Unchecked of one button before the other is Checked, the image stays as it was.
        /// </summary>
        private void AngleSnapping_Checked(object sender, RoutedEventArgs e)
        {
            // Enables Save on any snapping change, including the Unchecked that comes before the
            // new Checked.
            BtnSave.IsEnabled = true;
            BitmapImage image = null;
            if (RBtnAngleSnapping_Curve.IsChecked.GetValueOrDefault() && RBtnAngleSnapping_Curve.IsChecked.HasValue)
            {
                image = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_Evolve/Image/angle_snapping_curve.png"));
                ImgAngleSnapping.Source = image;
            }
            else if (RBtnAngleSnapping_Straight.IsChecked.GetValueOrDefault() && RBtnAngleSnapping_Straight.IsChecked.HasValue)
            {
                image = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_Evolve/Image/angle_snapping_straight.png"));
                ImgAngleSnapping.Source = image;
            }
        }

        public void Acceleration_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            BtnSave.IsEnabled = true;
            // The cast truncates, so the file name uses the whole slider step; for example, a
            // value of 3 loads acceleration_3.png.
            int num = (int)this.SdAcceleration.Value;
            // siteoforigin resolves against the application's launch folder, so the image files
            // must exist there at run time, not as embedded resources.
            BitmapImage image = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_Evolve/Image/acceleration_" + num.ToString() + ".png"));
            this.ImgAcceleration.Source = image;
        }

        /// <summary>
        /// Serves both Default and Save; the sender tells them apart.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            if (sender == this.BtnDefault)
            {
                // Only moves the controls; the device is not written until Save. Save is enabled
                // explicitly because setting a slider to its current value raises no ValueChanged.
                this.LoadUIDefault();
                this.BtnSave.IsEnabled = true;
            }
            else if (sender == this.BtnSave)
            {
                // With m_bDefault false, the current control values are sent. Once LoadDefault has
                // run, every later Save sends its fixed values again instead.
                if (!this.m_bDefault)
                {
                    this.SaveChanged();
                    this.BtnSave.IsEnabled = false;
                }
                else
                {
                    this.LoadDefault();
                    this.BtnSave.IsEnabled = false;
                }
            }
        }

        public void ButtonResponse_ValueChange(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // BtnSave is connected last (id 0x25). A ValueChanged raised while the XAML is still
            // loading would find it null, and this check avoids that.
            if (this.BtnSave != null)
            {
                this.BtnSave.IsEnabled = true;
            }
            int num = (int)this.SdButtonResponse.Value;
        }

        public void Deceleration_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.BtnSave.IsEnabled = true;
            int num = (int)this.SdDeceleration.Value;
            BitmapImage image = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_Evolve/Image/deceleration_" + num.ToString() + ".png"));
            this.ImgDeceleration.Source = image;
        }

        public void DPI_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Same null guard as in ButtonResponse_ValueChange, since BtnSave may not be connected
            // yet during load.
            if (this.BtnSave != null)
            {
                this.BtnSave.IsEnabled = true;
            }
            if (sender == this.SdDPI1)
            {
                // The slider holds a step index, not the DPI value: DPI = index × 50 + 50. For
                // example, index 31 shows 1600 and index 0 shows 50.
                int num = ((((int)this.SdDPI1.Value) * 50) + 50);
                this.TbDPI1.Text = num.ToString();
            }
            else if (sender == this.SdDPI2)
            {
                // Same mapping for the second stage; for example, index 7 shows 400.
                int num2 = ((((int)this.SdDPI2.Value) * 50) + 50);
                this.TbDPI2.Text = num2.ToString();
            }
        }

        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent()
        {
            if (!this._contentLoaded)
            {
                this._contentLoaded = true;
                Uri resourceLocator = new Uri("/Evolve;component/performance.xaml", UriKind.Relative);
                Application.LoadComponent(this, resourceLocator);
            }
        }

        [DebuggerNonUserCode, GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            // Each id matches an element in the XAML in document order and stores it in its field.
            // Sliders, radio buttons and buttons also get their event handlers attached here.
            switch (connectionId)
            {
                case 1:
                    this.TbDPI1LOFF = (TextBox)target;
                    return;

                case 2:
                    this.ImgDPI1_bg = (Image)target;
                    return;

                case 3:
                    this.TbDPI1 = (TextBox)target;
                    return;

                case 4:
                    this.LblDPI11 = (Label)target;
                    return;

                case 5:
                    this.SdDPI1 = (Slider)target;
                    this.SdDPI1.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.DPI_ValueChanged);
                    return;

                case 6:
                    this.TbDPI2LON = (TextBox)target;
                    return;

                case 7:
                    this.ImgDPI2_bg = (Image)target;
                    return;

                case 8:
                    this.TbDPI2 = (TextBox)target;
                    return;

                case 9:
                    this.LblDPI22 = (Label)target;
                    return;

                case 10:
                    this.SdDPI2 = (Slider)target;
                    this.SdDPI2.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.DPI_ValueChanged);
                    return;

                case 11:
                    this.TbAngleSnapping = (TextBox)target;
                    return;

                case 12:
                    this.ImgAngleSnapping = (Image)target;
                    return;

                // Both radio buttons share one handler for Checked and Unchecked, so a single
                // switch in selection raises it twice.
                case 13:
                    this.RBtnAngleSnapping_Curve = (RadioButton)target;
                    this.RBtnAngleSnapping_Curve.Checked += new RoutedEventHandler(this.AngleSnapping_Checked);
                    this.RBtnAngleSnapping_Curve.Unchecked += new RoutedEventHandler(this.AngleSnapping_Checked);
                    return;

                case 14:
                    this.RBtnAngleSnapping_Straight = (RadioButton)target;
                    this.RBtnAngleSnapping_Straight.Checked += new RoutedEventHandler(this.AngleSnapping_Checked);
                    this.RBtnAngleSnapping_Straight.Unchecked += new RoutedEventHandler(this.AngleSnapping_Checked);
                    return;

                case 15:
                    this.TbPollingRate = (TextBox)target;
                    return;

                case 0x10:
                    this.ImgPollingRate = (Image)target;
                    return;

                case 0x11:
                    this.ImgPollingRate_bg = (Image)target;
                    return;

                case 0x12:
                    this.TbSpohm = (TextBox)target;
                    return;

                case 0x13:
                    this.SdPollingRate = (Slider)target;
                    this.SdPollingRate.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.PollingRate_ValueChanged);
                    return;

                case 20:
                    this.TbSpeed = (TextBox)target;
                    return;

                case 0x15:
                    this.ImgSpeedBg = (Image)target;
                    return;

                case 0x16:
                    this.ImgDeceleration = (Image)target;
                    return;

                case 0x17:
                    this.ImgAcceleration = (Image)target;
                    return;

                case 0x18:
                    this.Lbl2x = (Label)target;
                    return;

                case 0x19:
                    this.Lbl1_2 = (Label)target;
                    return;

                case 0x1a:
                    this.LblDPIAD = (Label)target;
                    return;

                case 0x1b:
                    this.TbAcceleration = (TextBox)target;
                    return;

                case 0x1c:
                    this.ImgAcceleration_bg = (Image)target;
                    return;

                case 0x1d:
                    this.SdAcceleration = (Slider)target;
                    this.SdAcceleration.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.Acceleration_ValueChanged);
                    return;

                case 30:
                    this.TbDeceleration = (TextBox)target;
                    return;

                case 0x1f:
                    this.ImgDeceleration_bg = (Image)target;
                    return;

                case 0x20:
                    this.SdDeceleration = (Slider)target;
                    this.SdDeceleration.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.Deceleration_ValueChanged);
                    return;

                case 0x21:
                    this.TbButtonResponse = (TextBox)target;
                    return;

                case 0x22:
                    this.ImgButtonResponse_bg = (Image)target;
                    return;

                case 0x23:
                    this.SdButtonResponse = (Slider)target;
                    this.SdButtonResponse.ValueChanged += new RoutedPropertyChangedEventHandler<double>(this.ButtonResponse_ValueChange);
                    return;

                case 0x24:
                    this.BtnDefault = (Button)target;
                    this.BtnDefault.Click += new RoutedEventHandler(this.Button_Click);
                    return;

                case 0x25:
                    this.BtnSave = (Button)target;
                    this.BtnSave.Click += new RoutedEventHandler(this.Button_Click);
                    return;
            }
            // Reached only for an id outside the cases above; it marks the content as loaded.
            this._contentLoaded = true;
        }

        /// <summary>
        /// Looks up each caption by its English key in the current MainPage.LANGUAGE_CODE. Call it
        /// after InitializeComponent, since every field it writes must already be connected.
        /// </summary>
        public void LoadMultiLanguages()
        {
            this.TbDPI1LOFF.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "DPI (LED OFF)");
            this.TbDPI2LON.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "DPI (LED ON)");
            this.LblDPI11.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "DPI");
            this.LblDPI22.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "DPI");
            this.LblDPIAD.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "DPI");
            this.TbAngleSnapping.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "ANGLE SNAPPING");
            this.TbPollingRate.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "POLLING RATE");
            this.TbSpeed.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "ACCELERATION / DECELERATION");
            this.TbButtonResponse.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "BUTTON RESPONSE");
            this.TbAcceleration.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "Acceleration");
            this.TbDeceleration.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "Deceleration");
            this.BtnDefault.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "DEFAULT");
            this.BtnSave.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "SAVE");
            this.TbSpohm.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "Speed of hand movement");
        }

        /// <summary>
        /// Setting each slider raises its ValueChanged handler, so the DPI text and preview images
        /// update as a side effect. Save is also enabled, and the caller must disable it
        /// afterwards. A slider coerces a device value outside its Minimum–Maximum range into that
        /// range.
        /// </summary>
        public void LoadPerformanceSettings()
        {
            this.m_performanceInfo = EvolveLibProtocol.getInstance().GetPerformanceInfo();
            this.SdDPI1.Value = (double)this.m_performanceInfo.iDPI1;
            this.SdDPI2.Value = (double)this.m_performanceInfo.iDPI2;
            // iSnap 0 selects curve and 1 selects straight. Any other value leaves both radio
            // buttons as they were.
            if (this.m_performanceInfo.iSnap == 0)
            {
                this.RBtnAngleSnapping_Curve.IsChecked = true;
            }
            if (this.m_performanceInfo.iSnap == 1)
            {
                this.RBtnAngleSnapping_Straight.IsChecked = true;
            }
            this.SdPollingRate.Value = (double)this.m_performanceInfo.iPollingRate;
            this.SdAcceleration.Value = (double)this.m_performanceInfo.iAcceleration;
            this.SdDeceleration.Value = (double)this.m_performanceInfo.iDeceleration;
            this.SdButtonResponse.Value = (double)this.m_performanceInfo.iButtonResponse;
        }

        /// <summary>
        /// Slider positions are step indexes: 31 shows DPI 1600 and 7 shows DPI 400 through the
        /// mapping in DPI_ValueChanged. Setting the curve button fires AngleSnapping_Checked only
        /// if it was not already checked.
        /// </summary>
        private void LoadUIDefault()
        {
            this.SdDPI1.Value = 31.0;
            this.SdDPI2.Value = 7.0;
            this.SdPollingRate.Value = 2.0;
            this.SdButtonResponse.Value = 2.0;
            this.RBtnAngleSnapping_Curve.IsChecked = true;
            this.SdAcceleration.Value = 0.0;
            this.SdDeceleration.Value = 0.0;
        }

        /// <summary>
        /// Writes fixed values straight to the device without reading the sliders, except for
        /// polling rate, which takes the current slider value. It then commits with SetProfile and
        /// LoadingSettingsinfo and sets m_bDefault, so later Saves come back here.
        /// </summary>
        private void LoadDefault()
        {
            // The second argument selects the DPI stage (0 or 1), matching the two SdDPI sliders
            // in SaveChanged.
            EvolveLibProtocol.getInstance().SetPerformance(0x10, 0, Convert.ToInt32(15), 0);
            EvolveLibProtocol.getInstance().SetPerformance(0x10, 1, Convert.ToInt32(3), 0);
            EvolveLibProtocol.getInstance().SetPerformance(0x12, 0, Convert.ToInt32(this.SdPollingRate.Value), 2);
            EvolveLibProtocol.getInstance().SetPerformance(20, 0, 2, 0);
            EvolveLibProtocol.getInstance().SetPerformance(0x11, 0, 0, 0);
            EvolveLibProtocol.getInstance().SetPerformance(0x13, 0, 0, 0);
            EvolveLibProtocol.getInstance().SetPerformance(0x13, 0, 0, 0);
            EvolveLibProtocol.getInstance().SetProfile();
            EvolveLibProtocol.getInstance().LoadingSettingsinfo();
            this.m_bDefault = true;
        }

        public void PollingRate_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            this.BtnSave.IsEnabled = true;
            // The cast truncates the slider value to pick the image file, as in the acceleration
            // handler.
            int num = (int)this.SdPollingRate.Value;
            BitmapImage image = new BitmapImage(new Uri("pack://siteoforigin:,,,/Resource_Evolve/Image/polling_rate_" + num.ToString() + ".png"));
            this.ImgPollingRate.Source = image;
        }

        /// <summary>
        /// Sends each setting under the same command codes LoadDefault uses. Convert.ToInt32 rounds
        /// to the nearest integer, with ties going to the even value, whereas the image handlers
        /// truncate. A fractional slider value can therefore save one step higher than the image it
        /// shows.
        /// </summary>
        private void SaveChanged()
        {
            // Stage 0 takes the first DPI slider's index, not the displayed DPI; for example,
            // index 31 is sent as 31, not 1600.
            EvolveLibProtocol.getInstance().SetPerformance(0x10, 0, Convert.ToInt32(this.SdDPI1.Value), 0);
            EvolveLibProtocol.getInstance().SetPerformance(0x10, 1, Convert.ToInt32(this.SdDPI2.Value), 0);
            EvolveLibProtocol.getInstance().SetPerformance(0x12, 0, Convert.ToInt32(this.SdPollingRate.Value), 0);
            EvolveLibProtocol.getInstance().SetPerformance(20, 0, Convert.ToInt32(this.SdButtonResponse.Value), 0);
            // Only a radio button whose IsChecked is exactly true sends a value. If neither is
            // checked, snapping is not written at all.
            if (this.RBtnAngleSnapping_Curve.IsChecked.GetValueOrDefault() && this.RBtnAngleSnapping_Curve.IsChecked.HasValue)
            {
                EvolveLibProtocol.getInstance().SetPerformance(0x11, 0, 0, 0);
            }
            if (this.RBtnAngleSnapping_Straight.IsChecked.GetValueOrDefault() && this.RBtnAngleSnapping_Straight.IsChecked.HasValue)
            {
                EvolveLibProtocol.getInstance().SetPerformance(0x11, 0, 1, 0);
            }
            // Acceleration and deceleration share one command, as its third and fourth arguments.
            EvolveLibProtocol.getInstance().SetPerformance(0x13, 0, Convert.ToInt32(this.SdAcceleration.Value), Convert.ToInt32(this.SdDeceleration.Value));
            // Called after all SetPerformance calls, so the profile is written once with every
            // value in place.
            EvolveLibProtocol.getInstance().SetProfile();
            EvolveLibProtocol.getInstance().LoadingSettingsinfo();
        }

        private void Performance_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // NewValue is true when the control becomes visible; hiding it does nothing.
                if ((bool)e.NewValue)
                {
                    LoadPerformanceSettings();
                    // Disabled after loading, because loading the sliders raised handlers that
                    // enabled Save even though nothing was changed by the user.
                    BtnSave.IsEnabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Last PerformanceInfo read from the device; LoadPerformanceSettings replaces it on each
        /// load.
        /// </summary>
        private PerformanceInfo m_performanceInfo = null;
    }
}
