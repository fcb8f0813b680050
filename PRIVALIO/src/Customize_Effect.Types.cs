/*
 * Declares nested data types and static fields for the Customize_Effect control: default lighting
 * settings, a color entry with a proportion, the effect names, a per-index effect table, radio
 * button index values and a static instance slot.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PRIVALIO
{
    public partial class Customize_Effect : UserControl
    {
        public struct LineColorPatternBrush
        {
            public byte bColorR;
            public byte bColorG;
            public byte bColorB;
            public double dproporty;
        }

        public static string[] EFFECT = { "Static", "Breathing", "Color Cycle", "Wave" };

        private class PRIVALIOKeyCheck
        {
            /// <summary>
            /// Holds 104 entries, each starting at zero.
            /// </summary>
            public int[] iEffect = new int[104];
        }

        private class Setting
        {
            public int iTypeRandom;
            public bool bRandom;
            public int iSpeed = 1;
            /// <summary>
            /// Only byteDirection takes the 0xFF initializer; byteSingleDouble starts at 0.
            /// </summary>
            public byte byteSingleDouble, byteDirection = 0xFF;
            public int[] iColor = { 0xFF, 0x00, 0x00 };
            public int[] iBackground = { 0xFF, 0x00, 0x00 };
            public byte byteBrightness = 100;
            public int[] BreathingColor_Single = { 0x00, 0x00, 0xFF };
            public int[] BreathingColor_Double01 = { 0xFF, 0x00, 0x00 };
            public int[] BreathingColor_Double02 = { 0xFF, 0x00, 0xFF };
            public double[] SeparateLocation = new double[5];
            /// <summary>
            /// Both separation arrays have five rows; this one keeps three values per row, all
            /// starting at 0.
            /// </summary>
            public double[,] SeparateColor = new double[5, 3];
        }

        public class SelectedNum
        {
            public int rb0Selected = 0;
            public int rb1Selected = 1, rb2Selected = 2, rb3Selected = 3, rb4Selected = 4;
            public int rb5Selected = 5, rb6Selected = 6;
        }

        /// <summary>
        /// Static, so every instance shares these five slots, which start null.
        /// </summary>
        static private RadioButton[] rbbtn = new RadioButton[5];

        static private Customize_Effect m_instance = null;
    }
}
