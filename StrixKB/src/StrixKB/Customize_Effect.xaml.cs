/*
 * Declares the constants and per-instance state of the Customize_Effect user control, plus one
 * native debug-output import. Every member here is a constant, an instance field with its starting
 * value, or that import. No method runs, so the initializers below are the only values these
 * fields get until other code writes them. The fields group into per-effect flags, slider
 * mouse-down pairs, group and pattern integers, load flags, key-group toggles, and last-stored RGB
 * values per effect.
 */
#region namespace

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Media.Animation;



#endregion namespace

namespace StrixKB
{
    public partial class Customize_Effect : UserControl
    {
        #region const   

        /// <summary>
        /// COL and ROW are public, so code outside the control can read the grid size; 16 times 8
        /// gives 128 cells.
        /// </summary>
        public const Int32 COL = 16; // Column
        public const Int32 ROW = 8;  // Row
        private const Int32 EFFECT_SIZE = 104;
        private const Int32 PATTERN_SIZE = 7;

        /// <summary>
        /// Five brightness levels spaced evenly in steps of 25, from 0 to 100.
        /// </summary>
        private const int Brightness_0 = 0;
        private const int Brightness_25 = 25;
        private const int Brightness_50 = 50;
        private const int Brightness_75 = 75;
        private const int Brightness_100 = 100;

        private const Int32 COLOR = 3;


        #endregion const
        #region Flag
        /// <summary>
        /// One Boolean per named effect, plus a profile-load flag; all start false.
        /// </summary>
        private Boolean m_bStaticColor = false;
        private Boolean m_bBreathingColor = false;
        private Boolean m_bReactiveColor = false;
        private Boolean m_bStarryNightColor = false;
        private Boolean m_bQuicksandColor = false;
        private Boolean m_bCurrentColor = false;
        private Boolean m_bRainDropColor = false;
        private Boolean m_bLoadProfile = false;

        /// <summary>
        /// Paired S and B mouse-down flags: one unsuffixed pair and one pair each for Breathing,
        /// Wave, Reactive, Ripple, StarryNight, Quicksand, Current and RainDrop, nine pairs and
        /// eighteen flags in all, each starting false.
        /// </summary>
        private Boolean m_sliderS_LMouseDown = false;
        private Boolean m_sliderB_LMouseDown = false;
        private Boolean m_sliderS_LMouseDown_Breathing = false;
        private Boolean m_sliderB_LMouseDown_Breathing = false;
        private Boolean m_sliderS_LMouseDown_Wave = false;
        private Boolean m_sliderB_LMouseDown_Wave = false;
        private Boolean m_sliderS_LMouseDown_Reactive = false;
        private Boolean m_sliderB_LMouseDown_Reactive = false;
        private Boolean m_sliderS_LMouseDown_Ripple = false;
        private Boolean m_sliderB_LMouseDown_Ripple = false;
        private Boolean m_sliderS_LMouseDown_StarryNight = false;
        private Boolean m_sliderB_LMouseDown_StarryNight = false;
        private Boolean m_sliderS_LMouseDown_Quicksand = false;
        private Boolean m_sliderB_LMouseDown_Quicksand = false;
        private Boolean m_sliderS_LMouseDown_Current = false;
        private Boolean m_sliderB_LMouseDown_Current = false;
        private Boolean m_sliderS_LMouseDown_RainDrop = false;
        private Boolean m_sliderB_LMouseDown_RainDrop = false;


        #endregion Flag


        #region internal i...

        /// <summary>
        /// Ten group integers, one per effect name; with no initializer each starts at 0.
        /// </summary>
        private Int32 iStatic_Group;
        private Int32 iBreath_Group;
        private Int32 iColorcycle_Group;
        private Int32 iWave_Group;
        private Int32 iRipple_Group;
        private Int32 iReactive_Group;
        private Int32 iStarrynight_Group;
        private Int32 iQuicksand_Group;
        private Int32 iCurrent_Group;
        private Int32 iRainDrop_Group;

        private Int32 iColorPattern;
        /// <summary>
        /// Starts at -1 rather than the default 0 given to the neighbouring integers, so 0 is not
        /// its starting value.
        /// </summary>
        private Int32 iColorPatternIndex = -1;
        private Int32 iColorPatternRbtnCount; 
        private Int32 iDirection;
        private Int32 iRandom;
        private Int32 iSingleDouble;

        private Int32 iBrightness;

        private Int32 load_i;
        private Int32 load_j;

        private Int32 iPatternCanvasCount_Wave;
        private Int32 iPatternCanvasCount_Ripple;
        private Int32 iKeyCheckCount;

        /// <summary>
        /// Despite the m_b prefix used on the Boolean fields, this holds a byte array; it starts
        /// null until assigned.
        /// </summary>
        private Byte[] m_bLayoutType;
        private Boolean m_bUsingPicker = false;

        #endregion  execlint
        #region Parameter

        /// <summary>
        /// Fields written without an access modifier, here and below, are private by C# default.
        /// </summary>
        Boolean m_bSwitchSkyAndStar = false;
        Boolean m_bSwitchRowColor = false;
        Boolean m_bSwitchStatic = false;
        Boolean m_bDeleteEffect = false;

        private Boolean m_bLoadStatic = false;
        private Boolean m_bLoadBreathing = false;
        private Boolean m_bLoadColorCycle = false;
        private Boolean m_bLoadWave = false;
        private Boolean m_bLoadRipple = false;
        private Boolean m_bLoadReactive = false;
        private Boolean m_bLoadStarrynight = false;
        private Boolean m_bLoadQuicksand = false;
        private Boolean m_bLoadCurrent = false;
        private Boolean m_bLoadRainDrop = false;
        private Boolean m_bLoadWave_Pattern = false;
        private Boolean m_bLoadRipple_Random = false;

        /// <summary>
        /// Flags for multi-save, the key groups (all, WASD, QWER, numbers, Fn keys, arrow keys) and
        /// a game preset; all start false.
        /// </summary>
        private Boolean m_bMultiSaveflag = false;
        private Boolean m_bckAllflag = false;
        private Boolean m_bckWASDflag = false;
        private Boolean m_bckQWERflag = false;
        private Boolean m_bckNumbersflag = false;
        private Boolean m_bckFnKeysflag = false;
        private Boolean m_bckArrowKeysflag = false;
        private Boolean m_bGamePresetflag = false;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private Int32 iSameIndex = 0;
        #endregion

        /// <summary>
        /// A second set of key-group Booleans with a Checked suffix, parallel to the flag set
        /// above; all start false.
        /// </summary>
        Boolean m_bckAllChecked = false;
        Boolean m_bckQWERChecked = false;
        Boolean m_bckWASDChecked = false;
        Boolean m_bckNumbersChecked = false;
        Boolean m_bckFnKeysChecked = false;
        Boolean m_bckArrowKeysChecked = false;
        
        Point targetPoint;
        /// <summary>
        /// These doubles start as NaN, which compares unequal to every value including itself, so a
        /// test for "not yet set" needs Double.IsNaN rather than ==.
        /// </summary>
        Double dColorLenght = Double.NaN;
        Double dSelectElement = Double.NaN;
        Double dCurrent_pCanvas = Double.NaN;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        Int32 count = 0;
        Double dTarget = Double.NaN;

        /// <summary>
        /// Border positions, selected radio-button indexes and three move and delete flags, all
        /// starting at 0 or false.
        /// </summary>
        Int32 iLeftBorder = 0;
        Int32 iRightBorder = 0;
        Int32 iSelectedRadiobtn = 0;
        Int32 iSelectedRadiobtn_Ripple = 0;
        Boolean m_bFlag = false;
        Boolean m_bMoveFlag = false;
        Boolean m_bDelFlag = false;

        // Custom struct for new custom effect format
        CustomEffectInfo m_customEffectInfo = new CustomEffectInfo();

        #region Effect LAST stored color

        /// <summary>
        /// Each effect keeps its last R, G and B as separate integers starting at -1, a value
        /// outside the 0 to 255 range of a color channel, so a stored channel can be told apart
        /// from the starting value.
        /// </summary>
        private Int32 m_iLastColorR_Static = -1;
        private Int32 m_iLastColorG_Static = -1;
        private Int32 m_iLastColorB_Static = -1;
        //
        private Int32 m_iLastColorR_Breathing = -1;
        private Int32 m_iLastColorG_Breathing = -1;
        private Int32 m_iLastColorB_Breathing = -1;
        //
        private Int32 m_iLastColorR_Wave = -1;
        private Int32 m_iLastColorG_Wave = -1;
        private Int32 m_iLastColorB_Wave = -1;
        //
        private Int32 m_iLastColorR_Ripple = -1;
        private Int32 m_iLastColorG_Ripple = -1;
        private Int32 m_iLastColorB_Ripple = -1;
        //
        private Int32 m_iLastColorR_Reactive = -1;
        private Int32 m_iLastColorG_Reactive = -1;
        private Int32 m_iLastColorB_Reactive = -1;
        //
        private Int32 m_iLastColorR_StarryNight = -1;
        private Int32 m_iLastColorG_StarryNight = -1;
        private Int32 m_iLastColorB_StarryNight = -1;
        //
        private Int32 m_iLastColorR_Quicksand = -1;
        private Int32 m_iLastColorG_Quicksand = -1;
        private Int32 m_iLastColorB_Quicksand = -1;
        //
        private Int32 m_iLastColorR_Current = -1;
        private Int32 m_iLastColorG_Current = -1;
        private Int32 m_iLastColorB_Current = -1;
        //
        private Int32 m_iLastColorR_RainDrop = -1;
        private Int32 m_iLastColorG_RainDrop = -1;
        private Int32 m_iLastColorB_RainDrop = -1;


        #endregion

        /// <summary>
        /// Binds to the Windows kernel32 OutputDebugString, which sends the string to an attached
        /// debugger; with no CharSet given the string is marshalled as ANSI and the runtime
        /// resolves the matching A entry point. Being public and static, it can be called without a
        /// control instance.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString")]
        public static extern void OutputDebugString(String message);
    }
}
