using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PRIVALIO
{
    /// <summary>
    /// The constants, fields and lists the pieces of the page use and no piece declares.
    /// </summary>
    public partial class Customize_Effect : UserControl
    {
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        // Key grid [column, row], effect groups, wave stops, brightness levels.
        const int COL = 16;
        const int ROW = 8;
        const int EFFECT_SIZE = 5;
        const int Count = 5;
        const int Brightness_25 = 25;
        const int Brightness_50 = 50;
        const int Brightness_75 = 75;
        const int Brightness_100 = 100;

        internal CheckBox[,] ckKey = new CheckBox[COL, ROW];
        internal Control loadingCEanimation;

        private ProtocolInfo m_protocolInfo = new ProtocolInfo();
        private ZoneMultiColorInfo m_multiColor = new ZoneMultiColorInfo();
        // COL x ROW key entries, as CEDefault and inifunction_ckKey build them: a dialog that has
        // loaded nothing saves too.
        private CustomEffectInfo m_customEffectInfo = new CustomEffectInfo
        {
            customEffectSettings = Enumerable.Range(0, COL * ROW).Select(i => new CustomEffectSettings()).ToList()
        };

        // One entry per lvEffect item (effect group), in the same order.
        private List<Setting> m_settings = new List<Setting>();
        private List<ColorPicker> m_colorPicker = new List<ColorPicker>();
        private List<NumericUpDown> m_colorR = new List<NumericUpDown>();
        private List<NumericUpDown> m_colorG = new List<NumericUpDown>();
        private List<NumericUpDown> m_colorB = new List<NumericUpDown>();
        private List<int> customEffectIndexList = new List<int>();
        private int[] m_iEffectId = new int[EFFECT_SIZE];
        private int[] iEffect_Number = new int[EFFECT_SIZE];
        private int[] iEffect_Group = new int[EFFECT_SIZE];
        private int[,] iCEColorLevel1 = new int[EFFECT_SIZE, 3];
        private int[,] iCEColorLevel2 = new int[EFFECT_SIZE, 3];
        private int[,] iCEBackgroundColor = new int[EFFECT_SIZE, 3];
        private bool[,,] m_bCheckedKey = new bool[EFFECT_SIZE, COL, ROW];
        private byte[,] m_byteSelectEffectArray = new byte[COL, ROW];
        private PRIVALIOKeyCheck[,] CheckArrary = CreateKeyChecks();

        /// <summary>
        /// The wave stop being edited belongs to the selected effect: its colours go where the save
        /// path reads them.
        /// </summary>
        private Setting m_setting
        {
            get { return m_settings[lvEffect.SelectedIndex]; }
        }

        // Wave colour bar: stop buttons, preset brushes, stops.
        private List<RadioButton> rbbtnColorBar = new List<RadioButton>();
        private LinearGradientBrush[] linearBrush = CreateLinearBrushes();
        private LineColorPatternBrush[] StructLineBrush = new LineColorPatternBrush[Count];
        private Rectangle rect;
        private SelectedNum rbSelected = new SelectedNum();
        private int count;
        private int iSelectedCombobox;
        private int iSelectedRadiobtn;
        private int iLeftBorder;
        private int iRightBorder;
        private int iPatternCanvasCount_Wave;
        private double dColorLenght;
        private double dSelectElement;
        private Point targetPoint;

        // Values a loaded profile hands to OnSelectionChanged.
        private int load_i;
        private int load_j;
        private int iBrightness;
        private int iRandom;
        private int iSingleDouble;
        private int iDirection;
        private int iWidth;
        private int iSpeed_Breath;
        private int iSpeed_ColorCycle;
        private int iSpeed_Wave;
        private int iRandom_Wave;
        private int iColorPatternIndex;
        private int iColorPatternRbtnCount;
        private int iStatic_Group;
        private int iBreath_Group;
        private int iColorcycle_Group;
        private int iWave_Group;
        private int iSameIndex;
        private int iKeyCheckCount;

        // Page state.
        private bool m_bDotSetEffect = true;
        private bool m_bDeleteEffect;
        private bool m_bDelFlag;
        private bool m_bFlag;
        private bool m_bMoveFlag;
        private bool m_bMultiSaveflag;
        private bool m_bGamePresetflag;
        private bool m_bLoadProfile;
        private bool m_bLoadProfile_or_Not;
        private bool m_bLoadStatic;
        private bool m_bLoadBreathing;
        private bool m_bLoadColorCycle;
        private bool m_bLoadWave;
        private bool m_bStaticColor;
        private bool m_bBreathingColor;
        private bool m_bUsingPicker;
        private bool m_bckAllflag;
        private bool m_bckZone1flag;
        private bool m_bckZone2flag;
        private bool m_bckZone3flag;
        private bool m_bckZone4flag;
        private bool m_bckZone5flag;
        private bool m_bckAllChecked;
        private bool m_bckZone1Checked;
        private bool m_bckZone2Checked;
        private bool m_bckZone3Checked;
        private bool m_bckZone4Checked;
        private bool m_bckZone5Checked;
        private bool m_sliderS_LMouseDown;
        private bool m_sliderB_LMouseDown;
        private bool m_sliderS_LMouseDown_Breathing;
        private bool m_sliderB_LMouseDown_Breathing;
        private bool m_sliderS_LMouseDown_Wave;
        private bool m_sliderB_LMouseDown_Wave;
        private int m_iLastColorR_Static;
        private int m_iLastColorG_Static;
        private int m_iLastColorB_Static;
        private int m_iLastColorR_Breathing;
        private int m_iLastColorG_Breathing;
        private int m_iLastColorB_Breathing;
        private int m_iLastColorR_Wave;
        private int m_iLastColorG_Wave;
        private int m_iLastColorB_Wave;

        private static PRIVALIOKeyCheck[,] CreateKeyChecks()
        {
            PRIVALIOKeyCheck[,] keyChecks = new PRIVALIOKeyCheck[COL, ROW];
            for (int i = 0; i < COL; i++)
            {
                for (int j = 0; j < ROW; j++)
                {
                    keyChecks[i, j] = new PRIVALIOKeyCheck();
                }
            }
            return keyChecks;
        }

        internal static LinearGradientBrush[] CreateLinearBrushes()
        {
            LinearGradientBrush[] brushes = new LinearGradientBrush[5];
            for (int i = 0; i < brushes.Length; i++)
            {
                brushes[i] = new LinearGradientBrush { StartPoint = new Point(0, 0.5), EndPoint = new Point(1, 0.5) };
            }
            return brushes;
        }
    }
}
