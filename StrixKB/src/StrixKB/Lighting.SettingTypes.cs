/*
 * Holds the shared data for the Lighting control: the ordered effect names, nested classes whose
 * field initializers give default distances, colors and seven-slot stop arrays, a
 * color-and-proportion struct, and static stop-button lists. Nothing here runs logic; each new
 * instance of a nested class starts from exactly these initializer values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Animation;

namespace StrixKB
{
    public partial class Lighting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Position in this array is the only index each name has here, so inserting Rain Drop
        /// before Custom Effect keeps Custom Effect last, at index 10 of 11 entries.
        /// </summary>
        public static new string[] EFFECT = new string[] { "Static", "Breathing", "Color Cycle", "Wave", "Reactive", "Ripple", "Starry Night", "Quicksand", "Current", 
#region 20200907 add Rain drop
            "Rain Drop", 
#endregion
            "Custom Effect" };
        /// <summary>
        /// Starts null, and nothing in this file assigns it.
        /// </summary>
        static Lighting m_instance = null;

        /// <summary>
        /// Within each pattern the distances are evenly spaced: pattern 3 steps by 41 (0, 41, 82,
        /// 123), pattern 4 by 21.8 (0, 21.8, ... 6 × 21.8 = 130.8) and pattern 2 by 55 (10, 65,
        /// 120).
        /// </summary>
        public class defaultSetting
        {
            public double[] drbpattern1Distance = { 20, 100 };
            public double drb1pattern3Distance = 0;
            public double drb2pattern1Distance = 100;
            public double drb1pattern2Distance = 10;
            public double drb2pattern2Distance = 65;
            public double drb3pattern2Distance = 120;
            public double drb2pattern3Distance = 41;
            public double drb3pattern3Distance = 82;
            public double drb4pattern3Distance = 123;
            public double drb2pattern4Distance = 21.8;
            public double drb3pattern4Distance = 43.6;
            public double drb4pattern4Distance = 65.4;
            public double drb5pattern4Distance = 87.2;
            public double drb6pattern4Distance = 109;
            public double drb7pattern4Distance = 130.8;
            public double drb1pattern4Distance = 0;
        }
        /// <summary>
        /// Each color is an int triple whose components stay in 0–255; iSpeed defaults to 1 while
        /// the random and direction flags start at 0.
        /// </summary>
        public class setting
        {
            public int iSpeed = 1;
            public int iTypeRandom = 0;
            public int iDirection = 0;
            public int[] BreathingColor_Single = { 0, 0x00, 0xff };
            public int[] BreathingColor_Double01 = { 0xff, 0x00, 0x00 };
            public int[] BreathingColor_Double02 = { 0xff, 0x00, 0xff };
            public int[] ReactiveColor_Single = { 0, 0x00, 0xff };
            public int[] ReactiveColor_Double01 = { 0xff, 0x00, 0x00 };
            public int[] ReactiveColor_Double02 = { 0xff, 0x00, 0xff };

            public int[] StarryNight_Sky = { 0xf4, 0x00, 0xc0 };
            public int[] StarryNight_Stars_Single = { 0xf4, 0x00, 0xc0 };
            public int[] StarryNight_Stars_Double01 = { 0xff, 0x00, 0x00 };
            public int[] StarryNight_Stars_Double02 = { 0xff, 0x00, 0xff };
            public int[] QuicksandColor01 = { 0xff, 0x00, 0x10 };
            public int[] QuicksandColor02 = { 0xe8, 0x00, 0xff };
            public int[] QuicksandColor03 = { 0x00, 0x02, 0xff };
            public int[] QuicksandColor04 = { 0x00, 0xff, 0xf9 };
            public int[] QuicksandColor05 = { 0x00, 0xff, 0x08 };
            public int[] QuicksandColor06 = { 0xe9, 0xff, 0x00 };
            public int[] Current_Sky = { 0xf4, 0x00, 0xc0 };
            public int[] Current_Stars_Single = { 0xf4, 0x00, 0xc0 };
            public int[] Current_Stars_Double01 = { 0xff, 0x00, 0x00 };
            public int[] Current_Stars_Double02 = { 0xff, 0x00, 0xff };

            #region 20200907 add RainDrop
            /// <summary>
            /// These defaults repeat the Starry Night and Current values entry for entry.
            /// </summary>
            public int[] RainDrop_Sky = { 0xf4, 0x00, 0xc0 };
            public int[] RainDrop_Stars_Single = { 0xf4, 0x00, 0xc0 };
            public int[] RainDrop_Stars_Double01 = { 0xff, 0x00, 0x00 };
            public int[] RainDrop_Stars_Double02 = { 0xff, 0x00, 0xff };
            #endregion

            /// <summary>
            /// Seven stop positions and a 7×3 color table, all zero until filled; row i of the
            /// color table pairs with entry i of the location array.
            /// </summary>
            public double[] SeparateLocation = new double[7];
            public double[,] SeparateColor = new double[7, 3];
            
            public double[] SeparateLocation_Ripple = new double[7];
            public double[,] SeparateColor_Ripple = new double[7, 3];
            /// <summary>
            /// The six row colors match QuicksandColor01 to QuicksandColor06 value for value, but
            /// they are separate arrays, so changing one set leaves the other as it was.
            /// </summary>
            public int[] iColorRow1 = new int[] { 0xff, 0x00, 0x10 };
            public int[] iColorRow2 = new int[] { 0xe8, 0x00, 0xff };
            public int[] iColorRow3 = new int[] { 0x00, 0x02, 0xff };
            public int[] iColorRow4 = new int[] { 0x00, 0xff, 0xf9 };
            public int[] iColorRow5 = new int[] { 0x00, 0xff, 0x08 };
            public int[] iColorRow6 = new int[] { 0xe9, 0xff, 0x00 };
        }

        /// <summary>
        /// Each field's default equals its own suffix, rb0Selected = 0 through rb6Selected = 6,
        /// covering the same seven slots as the stop arrays.
        /// </summary>
        public class SelectedNum
        {
            public int rb0Selected = 0;
            public int rb1Selected = 1;
            public int rb2Selected = 2;
            public int rb3Selected = 3;
            public int rb4Selected = 4;
            public int rb5Selected = 5;
            public int rb6Selected = 6;
        }

        /// <summary>
        /// One color stop, with byte components limited to 0–255 plus a double proportion; being a
        /// struct, it is copied whenever it is assigned.
        /// </summary>
        public struct LineColorPatternBrush
        {
            public byte bColorR;
            public byte bColorG;
            public byte bColorB;
            public double dproporty;
        }

        /// <summary>
        /// Static, so one list of (at most seven) stop buttons is shared by every Lighting
        /// instance; each list is empty until filled.
        /// </summary>
        static System.Collections.Generic.List<System.Windows.Controls.RadioButton> rbbtnColorBar = new System.Collections.Generic.List<System.Windows.Controls.RadioButton>();
        /// <summary>
        /// The Ripple counterpart of the list above, kept apart so the two effects' stop buttons
        /// never mix.
        /// </summary>
        static System.Collections.Generic.List<System.Windows.Controls.RadioButton> rbbtnColorBar_Ripple = new System.Collections.Generic.List<System.Windows.Controls.RadioButton>();
    }
}
