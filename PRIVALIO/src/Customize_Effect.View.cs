using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace PRIVALIO
{
    public partial class Customize_Effect : UserControl
    {
        /// <summary>
        /// Finishes the view InitializeComponent builds: the keys of the keyboard picture, the
        /// effects that can be added, the "..." button of each effect row, the save animation,
        /// the places of the controls and the handlers InitializeComponent leaves out.
        /// </summary>
        private void FinishView()
        {
            MainCanvas.Width = 1000;
            MainCanvas.Height = 760;

            // Keys [column, row]; SetKeyCoordinates_Row* and ShowKeyPad place and show them. A
            // tick is recorded for the selected effect as the zone boxes' are.
            for (int i = 0; i < COL; i++)
            {
                for (int j = 0; j < ROW; j++)
                {
                    ckKey[i, j] = new CheckBox { Width = 14, Height = 17, Visibility = Visibility.Hidden };
                    ckKey[i, j].Checked += OnCheck;
                    ckKey[i, j].Unchecked += OnCheck;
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

            for (int i = 0; i < EFFECT.Length; i++)
            {
                lvAddEffect.Items.Add(new ListViewItem { Content = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, EFFECT[i]) });
            }
            lvAddEffect.Visibility = Visibility.Hidden;
            lvEffect.PreviewMouseLeftButtonDown += OnMouseLeftButtonDown_ListView;
            lvEffect.Width = lvAddEffect.Width = 190;
            lvEffect.Height = lvAddEffect.Height = 300;
            FrameworkElementFactory row = new FrameworkElementFactory(typeof(DockPanel));
            FrameworkElementFactory dots = new FrameworkElementFactory(typeof(Button));
            dots.SetValue(DockPanel.DockProperty, Dock.Right);
            dots.SetValue(ContentControl.ContentProperty, "...");
            dots.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnClick_Dots));
            FrameworkElementFactory name = new FrameworkElementFactory(typeof(TextBlock));
            name.SetBinding(TextBlock.TextProperty, new Binding());
            row.AppendChild(dots);
            row.AppendChild(name);
            Style rowStyle = new Style(typeof(ListViewItem));
            rowStyle.Setters.Add(new Setter(ContentControl.ContentTemplateProperty, new DataTemplate { VisualTree = row }));
            rowStyle.Setters.Add(new Setter(HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
            lvEffect.ItemContainerStyle = rowStyle;

            loadingCEanimation = new ProgressBar { IsIndeterminate = true, Width = 200, Height = 10, Visibility = Visibility.Hidden };
            MainCanvas.Children.Add(loadingCEanimation);
            Canvas.SetLeft(loadingCEanimation, 400);
            Canvas.SetTop(loadingCEanimation, 710);

            ViewLayout.SetStyle(this, "ColorBarSlider", slider_S, slider_B, slider_Saturation_Breathing, slider_Brighness_Breathing, sliderColorBar_Wave, slider_Saturation_Wave, slider_Brighness_Wave);
            ViewLayout.SetStyle(this, "ColorSwatchRadioButton", RbtnSingleColor_Breathing, RbtnDoubleColor01_Breathing, RbtnDoubleColor02_Breathing);
            PatternWaveCanvas.Width = 150;
            PatternWaveCanvas.Height = 20;
            RectWaveComboboxitem.Width = ImgWaveComboboxitem.Width = 100;
            RectWaveComboboxitem.Height = ImgWaveComboboxitem.Height = 12;

            ucColorPicker_Static.MouseLeftButtonDown += OnMouseLeftButtonDown_Static;
            ucColorPicker_Static.PreviewMouseMove += OnPreviewMouseMove_Static;
            ucColorPicker_Breathing.MouseLeftButtonDown += OnMouseLeftButtonDown_Breathing;
            ucColorPicker_Breathing.PreviewMouseMove += OnPreviewMouseMove_Breathing;
            ucColorPicker_Wave.MouseLeftButtonDown += OnMouseLeftButtonDown_Wave;
            ucColorPicker_Wave.PreviewMouseMove += OnPreviewMouseMove_Wave;
            foreach (NumericUpDown box in new NumericUpDown[] { ucColorR_Static, ucColorG_Static, ucColorB_Static })
                box.tbColor.TextChanged += OnTextChanged_Static;
            foreach (NumericUpDown box in new NumericUpDown[] { ucColorR_Breathing, ucColorG_Breathing, ucColorB_Breathing })
                box.tbColor.TextChanged += OnTextChanged_Breathing;
            foreach (NumericUpDown box in new NumericUpDown[] { ucColorR_Wave, ucColorG_Wave, ucColorB_Wave })
                box.tbColor.TextChanged += OnTextChanged_Wave;

            ViewLayout.Caption(this);
            ViewLayout.Column(25, 80, lblCustomEffectSettings, lblGamingPresets, ckAll, ckZone1, ckZone2, ckZone3, ckZone4, ckZone5, lblEffect);
            ViewLayout.Column(25, 330, btnAdd);
            ViewLayout.Column(90, 330, btnDelete);
            ViewLayout.Column(25, 364, lvEffect);
            ViewLayout.Column(25, 364, lvAddEffect);
            ViewLayout.Column(25, 700, btnBack);
            ViewLayout.Column(120, 700, btnSave);
            foreach (Canvas canvas in new Canvas[] { Canvas_Static, Canvas_Breathing, Canvas_ColorCycle, Canvas_Wave })
            {
                ViewLayout.Flow(canvas, 700);
                canvas.Visibility = Visibility.Hidden;
                Canvas.SetLeft(canvas, 250);
                Canvas.SetTop(canvas, 300);
            }
            mask_Breathing.Visibility = Visibility.Hidden;
            mask_Wave.Visibility = Visibility.Hidden;
        }
    }
}
