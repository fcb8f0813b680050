using System.Management;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using WinForms = System.Windows.Forms;
using SPATHALib;

namespace Spatha
{
    public partial class Lighting : UserControl, System.Windows.Markup.IComponentConnector
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
            case 1:
                this.CvLighting = ((System.Windows.Controls.Canvas)(target));
                return;
            case 2:
                this.TbSync = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 3:
                this.CkSync = ((System.Windows.Controls.CheckBox)(target));

                this.CkSync.Checked += new System.Windows.RoutedEventHandler(this.Sync_Checked);

                this.CkSync.Unchecked += new System.Windows.RoutedEventHandler(this.Sync_Checked);

                return;
            case 4:
                this.TbBrightness = ((System.Windows.Controls.TextBlock)(target));
                return;

            case 5:
                this.TbBrightness_wireless = ((System.Windows.Controls.TextBlock)(target));
                return;

            case 6:
                this.cbEffect = ((System.Windows.Controls.ComboBox)(target));

                this.cbEffect.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.cbEffect_SelectionChanged);

                return;
            case 7:
                this.logolight = ((System.Windows.Controls.Canvas)(target));
                return;
            case 8:
                this.aaa = ((System.Windows.Controls.Image)(target));
                return;
            case 9:
                this.rect_temp = ((System.Windows.Shapes.Rectangle)(target));
                return;
            case 10:
                this.CvStatic = ((System.Windows.Controls.Canvas)(target));
                return;
            case 11:
                this.color = ((System.Windows.Controls.TextBlock)(target));
                return;

            case 12:
                this.RBtnStaticBrightness_Wire_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wire_100.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                this.RBtnStaticBrightness_Wire_100.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                return;
            case 13:
                this.RBtnStaticBrightness_Wire_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wire_75.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                this.RBtnStaticBrightness_Wire_75.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                return;
            case 14:
                this.RBtnStaticBrightness_Wire_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wire_50.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                this.RBtnStaticBrightness_Wire_50.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                return;
            case 15:
                this.RBtnStaticBrightness_Wire_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wire_25.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                this.RBtnStaticBrightness_Wire_25.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                return;
            case 16:
                this.RBtnStaticBrightness_Wire_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wire_0.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                this.RBtnStaticBrightness_Wire_0.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wire_Checked);

                return;
            case 17:
                this.RBtnStaticBrightness_Wireless_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wireless_100.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                this.RBtnStaticBrightness_Wireless_100.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                return;
            case 18:
                this.RBtnStaticBrightness_Wireless_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wireless_75.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                this.RBtnStaticBrightness_Wireless_75.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                return;
            case 19:
                this.RBtnStaticBrightness_Wireless_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wireless_50.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                this.RBtnStaticBrightness_Wireless_50.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                return;
            case 20:
                this.RBtnStaticBrightness_Wireless_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wireless_25.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                this.RBtnStaticBrightness_Wireless_25.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                return;
            case 21:
                this.RBtnStaticBrightness_Wireless_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnStaticBrightness_Wireless_0.Checked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                this.RBtnStaticBrightness_Wireless_0.Unchecked += new System.Windows.RoutedEventHandler(this.StaticBrightness_Wireless_Checked);

                return;
            case 22:
                this.TbStaticHue = ((System.Windows.Controls.TextBox)(target));
                return;
            case 23:
                this.UcStaticColorPicker = ((global::Spatha.ColorPicker)(target));
                return;
            case 24:
                this.SpStaticColorNumUpDown_ = ((System.Windows.Controls.StackPanel)(target));
                return;
            case 25:
                this.UcStaticColorR = ((global::Spatha.NumericUpDown)(target));
                return;
            case 26:
                this.UcStaticColorG = ((global::Spatha.NumericUpDown)(target));
                return;
            case 27:
                this.UcStaticColorB = ((global::Spatha.NumericUpDown)(target));
                return;
            case 28:
                this.ucColorH_Static = ((global::Spatha.NumericUpDown)(target));
                return;
            case 29:
                this.ucColorS_Static = ((global::Spatha.NumericUpDown)(target));
                return;
            case 30:
                this.ucColorL_Static = ((global::Spatha.NumericUpDown)(target));
                return;
            case 31:
                this.S1_color = ((System.Windows.Controls.Label)(target));
                return;
            case 32:
                this.BtnStaticRed = ((System.Windows.Controls.Button)(target));

                this.BtnStaticRed.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 33:
                this.BtnStaticGreen = ((System.Windows.Controls.Button)(target));

                this.BtnStaticGreen.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 34:
                this.BtnStaticBlue = ((System.Windows.Controls.Button)(target));

                this.BtnStaticBlue.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 35:
                this.LblSaturation_Static = ((System.Windows.Controls.Label)(target));
                return;
            case 36:
                this.imgSlider_saturation_Static = ((System.Windows.Controls.Image)(target));
                return;
            case 37:
                this.slider_S = ((System.Windows.Controls.Slider)(target));

                this.slider_S.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.slider_S_PreviewMouseLeftButtonDown);

                this.slider_S.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.slider_S_PreviewMouseLeftButtonUp);

                this.slider_S.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.slider_S_ValueChanged);

                return;
            case 38:
                this.LblBrightness_Static = ((System.Windows.Controls.Label)(target));
                return;
            case 39:
                this.imgSlider_Brighness_Static = ((System.Windows.Controls.Image)(target));
                return;
            case 40:
                this.slider_B = ((System.Windows.Controls.Slider)(target));

                this.slider_B.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.slider_B_PreviewMouseLeftButtonDown);

                this.slider_B.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.slider_B_PreviewMouseLeftButtonUp);

                this.slider_B.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.slider_B_ValueChanged);

                return;
            case 41:
                this.CvBreathing = ((System.Windows.Controls.Canvas)(target));
                return;
            case 42:
                this.color2 = ((System.Windows.Controls.TextBlock)(target));
                return;

            case 43:
                this.RBtnBreathingBrightness_Wire_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wire_100.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                this.RBtnBreathingBrightness_Wire_100.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                return;
            case 44:
                this.RBtnBreathingBrightness_Wire_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wire_75.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                this.RBtnBreathingBrightness_Wire_75.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                return;
            case 45:
                this.RBtnBreathingBrightness_Wire_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wire_50.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                this.RBtnBreathingBrightness_Wire_50.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                return;
            case 46:
                this.RBtnBreathingBrightness_Wire_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wire_25.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                this.RBtnBreathingBrightness_Wire_25.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                return;
            case 47:
                this.RBtnBreathingBrightness_Wire_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wire_0.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                this.RBtnBreathingBrightness_Wire_0.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wire_Checked);

                return;
            case 48:
                this.RBtnBreathingBrightness_Wireless_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wireless_100.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                this.RBtnBreathingBrightness_Wireless_100.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                return;
            case 49:
                this.RBtnBreathingBrightness_Wireless_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wireless_75.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                this.RBtnBreathingBrightness_Wireless_75.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                return;
            case 50:
                this.RBtnBreathingBrightness_Wireless_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wireless_50.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                this.RBtnBreathingBrightness_Wireless_50.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                return;
            case 51:
                this.RBtnBreathingBrightness_Wireless_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wireless_25.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                this.RBtnBreathingBrightness_Wireless_25.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                return;
            case 52:
                this.RBtnBreathingBrightness_Wireless_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnBreathingBrightness_Wireless_0.Checked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                this.RBtnBreathingBrightness_Wireless_0.Unchecked += new System.Windows.RoutedEventHandler(this.BreathingBrightness_Wireless_Checked);

                return;
            case 53:
                this.TbBreathingHue = ((System.Windows.Controls.TextBox)(target));
                return;
            case 54:
                this.UcBreathingColorPicker = ((global::Spatha.ColorPicker)(target));
                return;
            case 55:
                this.SpBreathingColorNumUpDown = ((System.Windows.Controls.StackPanel)(target));
                return;
            case 56:
                this.UcBreathingColorR = ((global::Spatha.NumericUpDown)(target));
                return;
            case 57:
                this.UcBreathingColorG = ((global::Spatha.NumericUpDown)(target));
                return;
            case 58:
                this.UcBreathingColorB = ((global::Spatha.NumericUpDown)(target));
                return;
            case 59:
                this.ucColorH_Breathing = ((global::Spatha.NumericUpDown)(target));
                return;
            case 60:
                this.ucColorS_Breathing = ((global::Spatha.NumericUpDown)(target));
                return;
            case 61:
                this.ucColorL_Breathing = ((global::Spatha.NumericUpDown)(target));
                return;
            case 62:
                this.c1 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 63:
                this.RBtn_B1 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtn_B1.Checked += new System.Windows.RoutedEventHandler(this.Breathing_Select);

                this.RBtn_B1.Unchecked += new System.Windows.RoutedEventHandler(this.Breathing_Select);

                return;
            case 64:
                this.c2 = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 65:
                this.RBtn_B2 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtn_B2.Checked += new System.Windows.RoutedEventHandler(this.Breathing_Select);

                this.RBtn_B2.Unchecked += new System.Windows.RoutedEventHandler(this.Breathing_Select);

                return;
            case 66:
                this.B1 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 67:
                this.B2 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 68:
                this.BtnBreathingRed = ((System.Windows.Controls.Button)(target));

                this.BtnBreathingRed.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 69:
                this.BtnBreathingGreen = ((System.Windows.Controls.Button)(target));

                this.BtnBreathingGreen.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 70:
                this.BtnBreathingBlue = ((System.Windows.Controls.Button)(target));

                this.BtnBreathingBlue.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 71:
                this.LblSaturation_Breathing = ((System.Windows.Controls.Label)(target));
                return;
            case 72:
                this.imgSlider_saturation_Breathing = ((System.Windows.Controls.Image)(target));
                return;
            case 73:
                this.slider_S_Breathing = ((System.Windows.Controls.Slider)(target));

                this.slider_S_Breathing.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.slider_S_PreviewMouseLeftButtonDown_Breathing);

                this.slider_S_Breathing.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.slider_S_PreviewMouseLeftButtonUp_Breathing);

                this.slider_S_Breathing.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.slider_S_ValueChanged_Breathing);

                return;
            case 74:
                this.LblBrightness_Breathing = ((System.Windows.Controls.Label)(target));
                return;
            case 75:
                this.imgSlider_Brighness_Breathing = ((System.Windows.Controls.Image)(target));
                return;
            case 76:
                this.slider_B_Breathing = ((System.Windows.Controls.Slider)(target));

                this.slider_B_Breathing.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.slider_B_PreviewMouseLeftButtonDown_Breathing);

                this.slider_B_Breathing.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.slider_B_PreviewMouseLeftButtonUp_Breathing);

                this.slider_B_Breathing.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.slider_B_ValueChanged_Breathing);

                return;
            case 77:
                this.CvColorCycle = ((System.Windows.Controls.Canvas)(target));
                return;
            case 78:
                this.customize_color = ((System.Windows.Controls.TextBlock)(target));
                return;

            case 79:
                this.RBtnColorCycleBrightness_Wire_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wire_100.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                this.RBtnColorCycleBrightness_Wire_100.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                return;
            case 80:
                this.RBtnColorCycleBrightness_Wire_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wire_75.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                this.RBtnColorCycleBrightness_Wire_75.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                return;
            case 81:
                this.RBtnColorCycleBrightness_Wire_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wire_50.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                this.RBtnColorCycleBrightness_Wire_50.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                return;
            case 82:
                this.RBtnColorCycleBrightness_Wire_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wire_25.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                this.RBtnColorCycleBrightness_Wire_25.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                return;
            case 83:
                this.RBtnColorCycleBrightness_Wire_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wire_0.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                this.RBtnColorCycleBrightness_Wire_0.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wire_Checked);

                return;
            case 84:
                this.RBtnColorCycleBrightness_Wireless_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wireless_100.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                this.RBtnColorCycleBrightness_Wireless_100.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                return;
            case 85:
                this.RBtnColorCycleBrightness_Wireless_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wireless_75.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                this.RBtnColorCycleBrightness_Wireless_75.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                return;
            case 86:
                this.RBtnColorCycleBrightness_Wireless_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wireless_50.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                this.RBtnColorCycleBrightness_Wireless_50.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                return;
            case 87:
                this.RBtnColorCycleBrightness_Wireless_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wireless_25.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                this.RBtnColorCycleBrightness_Wireless_25.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                return;
            case 88:
                this.RBtnColorCycleBrightness_Wireless_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnColorCycleBrightness_Wireless_0.Checked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                this.RBtnColorCycleBrightness_Wireless_0.Unchecked += new System.Windows.RoutedEventHandler(this.ColorCycleBrightness_Wireless_Checked);

                return;
            case 89:
                this.Sdcolor = ((System.Windows.Controls.Slider)(target));

                this.Sdcolor.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.Sdcolor_ValueChanged);

                return;
            case 90:
                this.color_Copy = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 91:
                this.CustomMode = ((System.Windows.Controls.Canvas)(target));
                return;
            case 92:
                this.UcColorCycleColorPicker = ((global::Spatha.ColorPicker)(target));
                return;
            case 93:
                this.SpColorCycleColorNumUpDown = ((System.Windows.Controls.StackPanel)(target));
                return;
            case 94:
                this.UcColorCycleColorR = ((global::Spatha.NumericUpDown)(target));
                return;
            case 95:
                this.UcColorCycleColorG = ((global::Spatha.NumericUpDown)(target));
                return;
            case 96:
                this.UcColorCycleColorB = ((global::Spatha.NumericUpDown)(target));
                return;
            case 97:
                this.BtnColorCycleRed = ((System.Windows.Controls.Button)(target));

                this.BtnColorCycleRed.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 98:
                this.BtnColorCycleGreen = ((System.Windows.Controls.Button)(target));

                this.BtnColorCycleGreen.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 99:
                this.BtnColorCycleBlue = ((System.Windows.Controls.Button)(target));

                this.BtnColorCycleBlue.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 100:
                this.C1_color = ((System.Windows.Controls.RadioButton)(target));

                this.C1_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C1_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 101:
                this.C2_color = ((System.Windows.Controls.RadioButton)(target));

                this.C2_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C2_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 102:
                this.C3_color = ((System.Windows.Controls.RadioButton)(target));

                this.C3_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C3_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 103:
                this.C4_color = ((System.Windows.Controls.RadioButton)(target));

                this.C4_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C4_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 104:
                this.C5_color = ((System.Windows.Controls.RadioButton)(target));

                this.C5_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C5_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 105:
                this.C6_color = ((System.Windows.Controls.RadioButton)(target));

                this.C6_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C6_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 106:
                this.C7_color = ((System.Windows.Controls.RadioButton)(target));

                this.C7_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C7_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 107:
                this.C8_color = ((System.Windows.Controls.RadioButton)(target));

                this.C8_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C8_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 108:
                this.C9_color = ((System.Windows.Controls.RadioButton)(target));

                this.C9_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C9_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 109:
                this.C10_color = ((System.Windows.Controls.RadioButton)(target));

                this.C10_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C10_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 110:
                this.C11_color = ((System.Windows.Controls.RadioButton)(target));

                this.C11_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C11_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 111:
                this.C12_color = ((System.Windows.Controls.RadioButton)(target));

                this.C12_color.Checked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                this.C12_color.Unchecked += new System.Windows.RoutedEventHandler(this.ColorMode_Select);

                return;
            case 112:
                this.C1 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 113:
                this.C2 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 114:
                this.C3 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 115:
                this.C4 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 116:
                this.C5 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 117:
                this.C6 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 118:
                this.C7 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 119:
                this.C8 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 120:
                this.C9 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 121:
                this.C10 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 122:
                this.C11 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 123:
                this.C12 = ((System.Windows.Controls.Canvas)(target));
                return;
            case 124:
                this.rect = ((System.Windows.Shapes.Rectangle)(target));
                return;
            case 125:
                this.CvRandom = ((System.Windows.Controls.Canvas)(target));
                return;

            case 126:
                this.RBtnRandomBrightness_Wire_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wire_100.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                this.RBtnRandomBrightness_Wire_100.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                return;
            case 127:
                this.RBtnRandomBrightness_Wire_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wire_75.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                this.RBtnRandomBrightness_Wire_75.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                return;
            case 128:
                this.RBtnRandomBrightness_Wire_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wire_50.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                this.RBtnRandomBrightness_Wire_50.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                return;
            case 129:
                this.RBtnRandomBrightness_Wire_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wire_25.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                this.RBtnRandomBrightness_Wire_25.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                return;
            case 130:
                this.RBtnRandomBrightness_Wire_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wire_0.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                this.RBtnRandomBrightness_Wire_0.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wire_Checked);

                return;
            case 131:
                this.RBtnRandomBrightness_Wireless_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wireless_100.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                this.RBtnRandomBrightness_Wireless_100.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                return;
            case 132:
                this.RBtnRandomBrightness_Wireless_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wireless_75.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                this.RBtnRandomBrightness_Wireless_75.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                return;
            case 133:
                this.RBtnRandomBrightness_Wireless_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wireless_50.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                this.RBtnRandomBrightness_Wireless_50.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                return;
            case 134:
                this.RBtnRandomBrightness_Wireless_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wireless_25.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                this.RBtnRandomBrightness_Wireless_25.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                return;
            case 135:
                this.RBtnRandomBrightness_Wireless_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnRandomBrightness_Wireless_0.Checked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                this.RBtnRandomBrightness_Wireless_0.Unchecked += new System.Windows.RoutedEventHandler(this.RandomBrightness_Wireless_Checked);

                return;
            case 136:
                this.TbRandomHue = ((System.Windows.Controls.TextBox)(target));
                return;
            case 137:
                this.UcRandomColorPicker = ((global::Spatha.ColorPicker)(target));
                return;
            case 138:
                this.SpRandomColorNumUpDown_ = ((System.Windows.Controls.StackPanel)(target));
                return;
            case 139:
                this.UcRandomColorR = ((global::Spatha.NumericUpDown)(target));
                return;
            case 140:
                this.UcRandomColorG = ((global::Spatha.NumericUpDown)(target));
                return;
            case 141:
                this.UcRandomColorB = ((global::Spatha.NumericUpDown)(target));
                return;
            case 142:
                this.ucColorH_Random = ((global::Spatha.NumericUpDown)(target));
                return;
            case 143:
                this.ucColorS_Random = ((global::Spatha.NumericUpDown)(target));
                return;
            case 144:
                this.ucColorL_Random = ((global::Spatha.NumericUpDown)(target));
                return;
            case 145:
                this.BtnRandomRed = ((System.Windows.Controls.Button)(target));
                return;
            case 146:
                this.BtnRandomGreen = ((System.Windows.Controls.Button)(target));
                return;
            case 147:
                this.BtnRandomBlue = ((System.Windows.Controls.Button)(target));
                return;
            case 148:
                this.LblSaturation_Random = ((System.Windows.Controls.Label)(target));
                return;
            case 149:
                this.imgSlider_saturation_Random = ((System.Windows.Controls.Image)(target));
                return;
            case 150:
                this.slider_S_Random = ((System.Windows.Controls.Slider)(target));

                this.slider_S_Random.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.slider_S_PreviewMouseLeftButtonDown);

                this.slider_S_Random.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.slider_S_PreviewMouseLeftButtonUp);

                this.slider_S_Random.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.slider_S_ValueChanged);

                return;
            case 151:
                this.LblBrightness_Random = ((System.Windows.Controls.Label)(target));
                return;
            case 152:
                this.imgSlider_Brighness_Random = ((System.Windows.Controls.Image)(target));
                return;
            case 153:
                this.slider_B_Random = ((System.Windows.Controls.Slider)(target));

                this.slider_B_Random.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.slider_B_PreviewMouseLeftButtonDown);

                this.slider_B_Random.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.slider_B_PreviewMouseLeftButtonUp);

                this.slider_B_Random.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.slider_B_ValueChanged);

                return;
            case 154:
                this.mask_ColorCycle = ((System.Windows.Controls.Border)(target));
                return;
            case 155:
                this.CvPower = ((System.Windows.Controls.Canvas)(target));
                return;
            case 156:
                this.power = ((System.Windows.Controls.TextBlock)(target));
                return;

            case 157:
                this.RBtnPowerBrightness_Wire_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wire_100.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                this.RBtnPowerBrightness_Wire_100.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                return;
            case 158:
                this.RBtnPowerBrightness_Wire_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wire_75.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                this.RBtnPowerBrightness_Wire_75.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                return;
            case 159:
                this.RBtnPowerBrightness_Wire_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wire_50.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                this.RBtnPowerBrightness_Wire_50.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                return;
            case 160:
                this.RBtnPowerBrightness_Wire_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wire_25.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                this.RBtnPowerBrightness_Wire_25.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                return;
            case 161:
                this.RBtnPowerBrightness_Wire_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wire_0.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                this.RBtnPowerBrightness_Wire_0.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wire_Checked);

                return;
            case 162:
                this.RBtnPowerBrightness_Wireless_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wireless_100.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                this.RBtnPowerBrightness_Wireless_100.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                return;
            case 163:
                this.RBtnPowerBrightness_Wireless_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wireless_75.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                this.RBtnPowerBrightness_Wireless_75.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                return;
            case 164:
                this.RBtnPowerBrightness_Wireless_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wireless_50.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                this.RBtnPowerBrightness_Wireless_50.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                return;
            case 165:
                this.RBtnPowerBrightness_Wireless_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wireless_25.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                this.RBtnPowerBrightness_Wireless_25.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                return;
            case 166:
                this.RBtnPowerBrightness_Wireless_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnPowerBrightness_Wireless_0.Checked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                this.RBtnPowerBrightness_Wireless_0.Unchecked += new System.Windows.RoutedEventHandler(this.PowerBrightness_Wireless_Checked);

                return;
            case 167:
                this.CvReactive = ((System.Windows.Controls.Canvas)(target));
                return;
            case 168:
                this.color3 = ((System.Windows.Controls.TextBlock)(target));
                return;

            case 169:
                this.RBtnReactiveBrightness_Wire_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wire_100.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                this.RBtnReactiveBrightness_Wire_100.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                return;
            case 170:
                this.RBtnReactiveBrightness_Wire_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wire_75.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                this.RBtnReactiveBrightness_Wire_75.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                return;
            case 171:
                this.RBtnReactiveBrightness_Wire_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wire_50.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                this.RBtnReactiveBrightness_Wire_50.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                return;
            case 172:
                this.RBtnReactiveBrightness_Wire_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wire_25.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                this.RBtnReactiveBrightness_Wire_25.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                return;
            case 173:
                this.RBtnReactiveBrightness_Wire_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wire_0.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                this.RBtnReactiveBrightness_Wire_0.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wire_Checked);

                return;
            case 174:
                this.RBtnReactiveBrightness_Wireless_100 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wireless_100.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                this.RBtnReactiveBrightness_Wireless_100.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                return;
            case 175:
                this.RBtnReactiveBrightness_Wireless_75 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wireless_75.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                this.RBtnReactiveBrightness_Wireless_75.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                return;
            case 176:
                this.RBtnReactiveBrightness_Wireless_50 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wireless_50.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                this.RBtnReactiveBrightness_Wireless_50.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                return;
            case 177:
                this.RBtnReactiveBrightness_Wireless_25 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wireless_25.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                this.RBtnReactiveBrightness_Wireless_25.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                return;
            case 178:
                this.RBtnReactiveBrightness_Wireless_0 = ((System.Windows.Controls.RadioButton)(target));

                this.RBtnReactiveBrightness_Wireless_0.Checked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                this.RBtnReactiveBrightness_Wireless_0.Unchecked += new System.Windows.RoutedEventHandler(this.ReactiveBrightness_Wireless_Checked);

                return;
            case 179:
                this.TbReactiveHue = ((System.Windows.Controls.TextBox)(target));
                return;
            case 180:
                this.UcReactiveColorPicker = ((global::Spatha.ColorPicker)(target));
                return;
            case 181:
                this.SpReactiveColorNumUpDown = ((System.Windows.Controls.StackPanel)(target));
                return;
            case 182:
                this.UcReactiveColorR = ((global::Spatha.NumericUpDown)(target));
                return;
            case 183:
                this.UcReactiveColorG = ((global::Spatha.NumericUpDown)(target));
                return;
            case 184:
                this.UcReactiveColorB = ((global::Spatha.NumericUpDown)(target));
                return;
            case 185:
                this.ucColorH_Reactive = ((global::Spatha.NumericUpDown)(target));
                return;
            case 186:
                this.ucColorS_Reactive = ((global::Spatha.NumericUpDown)(target));
                return;
            case 187:
                this.ucColorL_Reactive = ((global::Spatha.NumericUpDown)(target));
                return;
            case 188:
                this.R1_color = ((System.Windows.Controls.Label)(target));
                return;
            case 189:
                this.BtnReactiveRed = ((System.Windows.Controls.Button)(target));

                this.BtnReactiveRed.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 190:
                this.BtnReactiveGreen = ((System.Windows.Controls.Button)(target));

                this.BtnReactiveGreen.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 191:
                this.BtnReactiveBlue = ((System.Windows.Controls.Button)(target));

                this.BtnReactiveBlue.Click += new System.Windows.RoutedEventHandler(this.ColorButton_Click);

                return;
            case 192:
                this.LblSaturation_Reactive = ((System.Windows.Controls.Label)(target));
                return;
            case 193:
                this.imgSlider_saturation_Reactive = ((System.Windows.Controls.Image)(target));
                return;
            case 194:
                this.slider_S_Reactive = ((System.Windows.Controls.Slider)(target));

                this.slider_S_Reactive.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.slider_S_PreviewMouseLeftButtonDown_Reactive);

                this.slider_S_Reactive.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.slider_S_PreviewMouseLeftButtonUp_Reactive);

                this.slider_S_Reactive.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.slider_S_ValueChanged_Reactive);

                return;
            case 195:
                this.LblBrightness_Reactive = ((System.Windows.Controls.Label)(target));
                return;
            case 196:
                this.imgSlider_Brighness_Reactive = ((System.Windows.Controls.Image)(target));
                return;
            case 197:
                this.slider_B_Reactive = ((System.Windows.Controls.Slider)(target));

                this.slider_B_Reactive.PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.slider_B_PreviewMouseLeftButtonDown_Reactive);

                this.slider_B_Reactive.PreviewMouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.slider_B_PreviewMouseLeftButtonUp_Reactive);

                this.slider_B_Reactive.ValueChanged += new System.Windows.RoutedPropertyChangedEventHandler<double>(this.slider_B_ValueChanged_Reactive);

                return;
            case 198:
                this.CkLogoArea = ((System.Windows.Controls.CheckBox)(target));

                this.CkLogoArea.Checked += new System.Windows.RoutedEventHandler(this.AreaEffect_Checked);

                this.CkLogoArea.Unchecked += new System.Windows.RoutedEventHandler(this.AreaEffect_Checked);

                return;
            case 199:
                this.CkWheelArea = ((System.Windows.Controls.CheckBox)(target));

                this.CkWheelArea.Checked += new System.Windows.RoutedEventHandler(this.AreaEffect_Checked);

                this.CkWheelArea.Unchecked += new System.Windows.RoutedEventHandler(this.AreaEffect_Checked);

                return;
            case 200:
                this.CkBaseArea = ((System.Windows.Controls.CheckBox)(target));

                this.CkBaseArea.Checked += new System.Windows.RoutedEventHandler(this.AreaEffect_Checked);

                this.CkBaseArea.Unchecked += new System.Windows.RoutedEventHandler(this.AreaEffect_Checked);

                return;
            case 201:
                this.BtnDefault = ((System.Windows.Controls.Button)(target));

                this.BtnDefault.Click += new System.Windows.RoutedEventHandler(this.Button_Click);

                return;
            case 202:
                this.BtnSave = ((System.Windows.Controls.Button)(target));

                this.BtnSave.Click += new System.Windows.RoutedEventHandler(this.Button_Click);

                return;
            }
            this._contentLoaded = true;
        }
    }
}
