using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Microsoft.Win32;
using StrixKB;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Customize_Effect.xaml
    /// </summary>    
    public partial class Customize_Effect : UserControl, IComponentConnector, IStyleConnector
    {
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        void IStyleConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((Button)target).Click += new RoutedEventHandler(OnClick_Dots);
                    return;
                default:
                    return;
            }
        }

        public static string[] EFFECT = new string[] {
            "Static", "Breathing", "Color Cycle", "Wave", "Ripple", "Reactive", "Starry Night", "Quicksand", "Current", "Rain Drop" };

        private class Setting
        {
            public int iSpeed = 1;

            public byte byteDirection = 255;

            public int[] iColor = new int[] { 255, 0, 0 };

            public int[] iBackground = new int[] { 255, 0, 0 };

            public byte byteBrightness = 100;

            public byte byteWidth = 255;

            public int[] iColorRow1 = new int[] { 255, 0, 16 };

            public int[] iColorRow2 = new int[] { 232, 0, 255 };

            public int[] iColorRow3 = new int[] { 0, 2, 255 };

            public int[] iColorRow4 = new int[] { 0, 255, 249 };

            public int[] iColorRow5 = new int[] { 0, 255, 8 };

            public int[] iColorRow6 = new int[] { 233, 255, 0 };

            public int[] BreathingColor_Single = new int[] { 0, 0, 255 };

            public int[] BreathingColor_Double01 = new int[] { 255, 0, 0 };

            public int[] BreathingColor_Double02 = new int[] { 255, 0, 255 };

            public int iTypeRandom;

            public bool bRandom;

            public byte byteSingleDouble;

            public int[] ReactiveColor_Single = new int[] { 0, 0, 255 };

            public int[] ReactiveColor_Double01 = new int[] { 255, 0, 0 };

            public int[] ReactiveColor_Double02 = new int[] { 255, 0, 255 };

            public int[] StarryNight_Sky = new int[] { 244, 0, 192 };

            public int[] StarryNight_Stars_Single = new int[] { 244, 0, 192 };

            public int[] StarryNight_Stars_Double01 = new int[] { 255, 0, 0 };

            public int[] StarryNight_Stars_Double02 = new int[] { 255, 0, 255 };

            public int[] iQuicksandColor01 = new int[] { 255, 0, 16 };

            public int[] iQuicksandColor02 = new int[] { 232, 0, 255 };

            public int[] iQuicksandColor03 = new int[] { 0, 2, 255 };

            public int[] iQuicksandColor04 = new int[] { 0, 255, 249 };

            public int[] iQuicksandColor05 = new int[] { 0, 255, 8 };

            public int[] iQuicksandColor06 = new int[] { 233, 255, 0 };

            public int[] Current_Sky = new int[] { 244, 0, 192 };

            public int[] Current_Stars_Single = new int[] { 244, 0, 192 };

            public int[] Current_Stars_Double01 = new int[] { 255, 0, 0 };

            public int[] Current_Stars_Double02 = new int[] { 255, 0, 255 };

            public int[] RainDrop_Sky = new int[] { 244, 0, 192 };

            public int[] RainDrop_Stars_Single = new int[] { 244, 0, 192 };

            public int[] RainDrop_Stars_Double01 = new int[] { 255, 0, 0 };

            public int[] RainDrop_Stars_Double02 = new int[] { 255, 0, 255 };

            public int iType1_ColorOrPattern;

            public int iType2_ColorOrRandom;

            public int iType3_SkyOnOrSkyOff;

            public int iType4_StarOnOrRandom;

            public double[] SeparateLocation = new double[7];

            public double[,] SeparateColor = new double[7, 3];

            public double[] SeparateLocation_Ripple = new double[7];

            public double[,] SeparateColor_Ripple = new double[7, 3];
        }

        public struct LineColorPatternBrush
        {
            public byte bColorR;

            public byte bColorG;

            public byte bColorB;

            public double dproporty;
        }

        private class StrixKBKeyCheck
        {
            public int[] iEffect = new int[104];
        }

        public class SelectedNum
        {
            public int rb0Selected;
            public int rb1Selected = 1;
            public int rb2Selected = 2;
            public int rb3Selected = 3;
            public int rb4Selected = 4;
            public int rb5Selected = 5;
            public int rb6Selected = 6;
        }

        private static RadioButton[] rbbtn = new RadioButton[7];
        private static RadioButton[] rbbtnRipple = new RadioButton[7];

        private static Customize_Effect m_instance = null;
    }
}
