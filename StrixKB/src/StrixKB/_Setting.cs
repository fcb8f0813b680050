using System;

namespace StrixKB
{
    /// <summary>
    /// Settings of the older lighting design, read by Lighting.xaml.cs (Load_config, UI_config,
    /// ColorPicker_load_*): modes, options and the last colours of each effect.
    /// </summary>
    public static class _Setting
    {
        public static int KB_MODE;
        public static int KB_Mode_Ripple;
        public static int KB_CoverRGB;
        public static int KB_PatternID, KB_PatternID_Ripple;
        public static int KB_Direction, KB_Direction_Quicksand;
        public static int KB_Width, KB_Width_Ripple;
        public static int KB_Double, KB_Double_onBreathing, KB_Double_onReactive;
        public static int KB_Random, KB_Random_onWave, KB_Random_onRipple, KB_Random_onReactive, KB_Random_onStarryNight,
            KB_Random_onQuicksand, KB_Random_onCurrent, KB_Random_onRainDrop;
        public static int KB_Slider_B, KB_Slider_B_Breathing, KB_Slider_B_ColorCycle, KB_Slider_B_Wave, KB_Slider_B_Ripple,
            KB_Slider_B_Reactive, KB_Slider_B_StarryNight, KB_Slider_B_Quicksand, KB_Slider_B_Current, KB_Slider_B_RainDrop;
        public static int KB_Speed, KB_Speed_Breathing, KB_Speed_ColorCycle, KB_Speed_Ripple, KB_Speed_Reactive,
            KB_Speed_StarryNight, KB_Speed_Quicksand, KB_Speed_Current, KB_Speed_RainDrop;
        public static int Last_Static_R, Last_Static_G, Last_Static_B;
        public static int Last_HSL_R_Static, Last_HSL_G_Static, Last_HSL_B_Static;
        public static int Last_HSL_R_Breathing, Last_HSL_G_Breathing, Last_HSL_B_Breathing;
        public static int Last_HSL_R_ColorCycle, Last_HSL_G_ColorCycle, Last_HSL_B_ColorCycle;
        public static int Last_HSL_R_Wave, Last_HSL_G_Wave, Last_HSL_B_Wave;
        public static int Last_HSL_R_Ripple, Last_HSL_G_Ripple, Last_HSL_B_Ripple;
        public static int Last_HSL_R_Reactive, Last_HSL_G_Reactive, Last_HSL_B_Reactive;
        public static int Last_HSL_R_StarryNight, Last_HSL_G_StarryNight, Last_HSL_B_StarryNight;
        public static int Last_HSL_R_Quicksand, Last_HSL_G_Quicksand, Last_HSL_B_Quicksand;
        public static int Last_HSL_R_Current, Last_HSL_G_Current, Last_HSL_B_Current;
        public static int Last_HSL_R_RainDrop, Last_HSL_G_RainDrop, Last_HSL_B_RainDrop;
    }

    /// <summary>
    /// The stored mode (KB_MODE), numbered as the keyboard's effect codes.
    /// </summary>
    public enum Mode
    {
        StaticMode = 0,
        BreathingMode = 1,
        RippleMode = 5,
        StarryNightMode = 6,
        QuicksandMode = 7,
        CurrentMode = 8,
        RainDropMode = 9
    }

    /// <summary>
    /// KB_Mode_Ripple: Ripple (1) locks the Ripple colour controls; 0 leaves them free.
    /// </summary>
    public enum Mode_Ripple
    {
        Ripple = 1
    }

    public static class cPolarCoordinates
    {
        /// <summary>
        /// Hue in degrees (0-359), saturation and lightness in percent (0-100).
        /// </summary>
        public static void RGBtoHSL(int R, int G, int B, out int H, out int S, out int L)
        {
            double r = R / 255.0, g = G / 255.0, b = B / 255.0;
            double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            double delta = max - min, l = (max + min) / 2, h = 0, s = 0;
            if (delta > 0)
            {
                s = delta / (1 - Math.Abs(2 * l - 1));
                if (max == r)
                    h = 60 * (((g - b) / delta + 6) % 6);
                else if (max == g)
                    h = 60 * ((b - r) / delta + 2);
                else
                    h = 60 * ((r - g) / delta + 4);
            }
            H = (int)Math.Round(h) % 360;
            S = (int)Math.Round(s * 100);
            L = (int)Math.Round(l * 100);
        }
    }
}
