using System;
using System.Windows;
using System.Windows.Controls;

namespace Spatha
{
    public partial class Lighting : UserControl
    {
        #region Variables
        /// <summary>
        /// Lighting info of the three zones in the 0x20 packet layout (see LoadEffectSettings_Logo);
        /// LoadEffectSettings replaces them with the arrays read from the device.
        /// </summary>
        private byte[] Logo = new byte[64];
        private byte[] Scroll = new byte[64];
        private byte[] Side = new byte[64];
        private string strDevicePath;
        private byte Brightness_Wire = 0x04;
        private byte Brightness_Wireless = 0x02;
        byte LastStaticColor_R = new byte();
        byte LastStaticColor_G = new byte();
        byte LastStaticColor_B = new byte();
        byte LastBreathingColor1_R = new byte();
        byte LastBreathingColor1_G = new byte();
        byte LastBreathingColor1_B = new byte();
        byte LastBreathingColor2_R = new byte();
        byte LastBreathingColor2_G = new byte();
        byte LastBreathingColor2_B = new byte();
        /// <summary>Last breathing and colour-cycle RGB that passed the triangle check; they start as pure red.</summary>
        int m_iLastBreathingColorR = 255;
        int m_iLastBreathingColorG = 0;
        int m_iLastBreathingColorB = 0;
        int m_iLasColorCycleColorR = 255;
        int m_iLasColorCycleColorG = 0;
        int m_iLasColorCycleColorB = 0;
        private bool m_bUsingStaticColorPicker = false;
        private bool m_bUsingBreathingColorPicker = false;
        bool m_sliderS_LMouseDown = false;
        bool m_sliderB_LMouseDown = false;
        bool m_sliderS_LMouseDown_Breathing = false;
        bool m_sliderB_LMouseDown_Breathing = false;
        #endregion

        public Lighting()
        {
            InitializeComponent();

            // The pickers' and colour boxes' handlers are not in the view's Connect.
            UcStaticColorPicker.MouseLeftButtonDown += StaticColorPicker_MouseLeftButtonDown;
            UcStaticColorPicker.PreviewMouseMove += StaticColorPicker_PreviewMouseMove;
            UcBreathingColorPicker.MouseLeftButtonDown += BreathingColorPicker_MouseLeftButtonDown;
            UcBreathingColorPicker.PreviewMouseMove += BreathingColorPicker_PreviewMouseMove;
            UcColorCycleColorPicker.MouseLeftButtonDown += ColorCycleColorPicker_MouseLeftButtonDown;
            UcColorCycleColorPicker.PreviewMouseMove += ColorCycleColorPicker_PreviewMouseMove;
            UcReactiveColorPicker.MouseLeftButtonDown += ReactiveColorPicker_MouseLeftButtonDown;
            UcReactiveColorPicker.PreviewMouseMove += ReactiveColorPicker_PreviewMouseMove;
            foreach (NumericUpDown uc in new[] { UcBreathingColorR, UcBreathingColorG, UcBreathingColorB })
                uc.tbColor.TextChanged += BreathingColorNumUpDown_TextChanged;
            foreach (NumericUpDown uc in new[] { UcColorCycleColorR, UcColorCycleColorG, UcColorCycleColorB })
                uc.tbColor.TextChanged += ColorCycleColorNumUpDown_TextChanged;
            foreach (NumericUpDown uc in new[] { UcReactiveColorR, UcReactiveColorG, UcReactiveColorB })
                uc.tbColor.TextChanged += ReactiveColorNumUpDown_TextChanged;
        }

        /// <summary>
        /// SAVE sends the page's settings to the mouse (seteffecttest); DEFAULT puts the profile's
        /// default lighting on the page, which SAVE then sends.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((Button)sender == BtnSave)
                {
                    seteffecttest();
                    BtnSave.IsEnabled = false;
                }
                else if ((Button)sender == BtnDefault)
                {
                    LoadDefaultUI();
                    LoadDefault();
                    BtnSave.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[Spatha][Lighting][Button_Click] Exception: " + ex.Message.ToString());
            }
        }
    }
}
