using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PRIVALIO
{
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Finishes the view InitializeComponent builds: the effects cbEffect offers, the styles
        /// whose template parts the page paints, the places of the controls, the Static, Breathing
        /// and Wave colour handlers InitializeComponent leaves out, and the first choices.
        /// </summary>
        private void FinishView()
        {
            MainCanvas.Width = 1000;
            MainCanvas.Height = 760;

            // Effects in EFFECT order (cbEffect.SelectedIndex is the effect index), then Off.
            foreach (string effect in EFFECT)
            {
                cbEffect.Items.Add(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, effect));
            }
            cbEffect.Items.Add(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Off"));
            cbEffect.Width = 200;

            ViewLayout.SetStyle(this, "ColorBarSlider", slider_S, slider_B, slider_Saturation_Breathing, slider_Brighness_Breathing, sliderColorBar_Wave, slider_Saturation_Wave, slider_Brighness_Wave);
            ViewLayout.SetStyle(this, "ColorSwatchRadioButton", RbtnSingleColor_Breathing, RbtnDoubleColor01_Breathing, RbtnDoubleColor02_Breathing);
            PatternWaveCanvas.Width = 150;
            PatternWaveCanvas.Height = 20;
            RectWaveComboboxitem.Width = ImgWaveComboboxitem.Width = 100;
            RectWaveComboboxitem.Height = ImgWaveComboboxitem.Height = 12;

            ucColorPicker_Wave.MouseLeftButtonDown += OnMouseLeftButtonDown_Wave;
            ucColorPicker_Wave.PreviewMouseMove += OnPreviewMouseMove_Wave;
            foreach (NumericUpDown box in new NumericUpDown[] { ucColorR_Wave, ucColorG_Wave, ucColorB_Wave })
                box.tbColor.TextChanged += OnTextChanged_Wave;
            MouseEventHandler pickStatic = (sender, e) => PickColor(e, ucColorPicker_Static, slider_S, slider_B, ucColorR_Static, ucColorG_Static, ucColorB_Static);
            ucColorPicker_Static.MouseLeftButtonDown += (sender, e) => pickStatic(sender, e);
            ucColorPicker_Static.PreviewMouseMove += pickStatic;
            MouseEventHandler pickBreathing = (sender, e) => PickColor(e, ucColorPicker_Breathing, slider_Saturation_Breathing, slider_Brighness_Breathing, ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing);
            ucColorPicker_Breathing.MouseLeftButtonDown += (sender, e) => pickBreathing(sender, e);
            ucColorPicker_Breathing.PreviewMouseMove += pickBreathing;
            foreach (NumericUpDown box in new NumericUpDown[] { ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing })
                box.tbColor.TextChanged += OnTextChanged_Breathing;

            ViewLayout.Caption(this);
            ViewLayout.Column(25, 20, lblTitle);
            ViewLayout.Column(25, 60, cbEffect);
            ViewLayout.Column(250, 60, ckSync);
            foreach (Canvas canvas in new Canvas[] { Canvas_Static, Canvas_Breathing, Canvas_ColorCycle, Canvas_Wave, Canvas_CustomEffect })
            {
                ViewLayout.Flow(canvas, 900);
                canvas.Visibility = Visibility.Hidden;
                Canvas.SetLeft(canvas, 25);
                Canvas.SetTop(canvas, 120);
            }
            mask_Breathing.Visibility = Visibility.Hidden;
            mask_Wave.Visibility = Visibility.Hidden;
            ViewLayout.Column(25, 700, BtnDefault);
            ViewLayout.Column(120, 700, BtnSave);
            defaultMaskCanvas.Visibility = Visibility.Hidden;

            ucColorR_Static.setValue(255);
            RBtnStaticBrightness_100.IsChecked = true;
            RbtnSingle_Breathing.IsChecked = true;
            RBtnBreathingBrightness_100.IsChecked = true;
            RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
            RBtnColorCycleBrightness_100.IsChecked = true;
            RbtnSpeedMedium_ColorCycle.IsChecked = true;
            RbtnSingle_Wave.IsChecked = true;
            RBtnWaveBrightness_100.IsChecked = true;
            RbtnSpeedMedium_Wave.IsChecked = true;
            RbtnDiractionLeft_Wave.IsChecked = true;
            cbEffect.SelectedIndex = 0;
        }
    }
}
