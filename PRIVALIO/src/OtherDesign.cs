using System;
using System.Windows;

namespace PRIVALIO
{
    /// <summary>
    /// A key colour: red, green and blue.
    /// </summary>
    public class ColorKB
    {
        public byte R;
        public byte G;
        public byte B;
    }

    public static class colormanage_key
    {
        /// <summary>
        /// The colour of a hue (degrees) at the given saturation and lightness (0 to 100).
        /// </summary>
        public static ColorKB GetHueColor(int hue, int saturation = 100, int lightness = 50)
        {
            double dS = saturation / 100.0;
            double dL = lightness / 100.0;
            double dChroma = (1 - Math.Abs(2 * dL - 1)) * dS;
            double dH = ((hue % 360) + 360) % 360 / 60.0;
            double dX = dChroma * (1 - Math.Abs(dH % 2 - 1));
            double[] rgb = dH < 1 ? new[] { dChroma, dX, 0 } : dH < 2 ? new[] { dX, dChroma, 0 } : dH < 3 ? new[] { 0, dChroma, dX }
                : dH < 4 ? new[] { 0, dX, dChroma } : dH < 5 ? new[] { dX, 0, dChroma } : new[] { dChroma, 0, dX };
            double dM = dL - dChroma / 2;
            return new ColorKB
            {
                R = (byte)Math.Round((rgb[0] + dM) * 255),
                G = (byte)Math.Round((rgb[1] + dM) * 255),
                B = (byte)Math.Round((rgb[2] + dM) * 255)
            };
        }
    }

    public static class Application_Globals
    {
        /// <summary>
        /// The effect index the keyboard is synced to, or 254 when sync is off.
        /// </summary>
        public static int Profile_light = 254;
    }

    /// <summary>
    /// The keyboard as the effects apply themselves to it.
    /// </summary>
    public class adapter
    {
        private static adapter m_instance = new adapter();

        public static adapter Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Sends one effect to the whole keyboard. Without records, one record carries the effect
        /// code, lightness and speed, with no colour.
        /// </summary>
        public bool ApplyModeAll(int iEffect, EffectModeData[] effectModeData, int iLightness, int iSpeed)
        {
            if (effectModeData == null)
            {
                effectModeData = new EffectModeData[5];
                for (int i = 0; i < effectModeData.Length; i++)
                {
                    effectModeData[i] = new EffectModeData();
                }
                effectModeData[0].byteSelectedEffect = Convert.ToByte(iEffect);
                effectModeData[0].byteLightness = Convert.ToByte(iLightness);
                effectModeData[0].byteSpeed = Convert.ToByte(iSpeed);
            }
            return Interface.getInstance().setEffect(iEffect, effectModeData);
        }
    }

    public interface IEffectInterface
    {
        void ApplyMode(adapter device);
    }

    /// <summary>
    /// An effect of the Lighting page. It keeps the backup data it was given; applying it saves
    /// and sends the effect as the page holds it.
    /// </summary>
    public class LightingEffect : IEffectInterface
    {
        public byte[] byteBackup;

        public bool SetBackupInfo(ref byte[] bData, uint bDatalength)
        {
            byteBackup = new byte[bDatalength];
            Array.Copy(bData, byteBackup, bDatalength);
            return true;
        }

        /// <summary>
        /// Applies the restored settings to the keyboard.
        /// </summary>
        public void SetBackupInfo()
        {
            ApplyMode(adapter.Instance);
        }

        public void ApplyMode(adapter device)
        {
            Lighting.Instance.SaveEffect();
        }
    }

    public class StaticEffect : LightingEffect
    {
    }

    public class BreathingEffect : LightingEffect
    {
    }

    public class ColorCyclingEffect : LightingEffect
    {
    }

    public class WaveEffect : LightingEffect
    {
    }

    public class BasicEffect
    {
        public LightingEffect[] all_mode = { new StaticEffect(), new BreathingEffect(), new ColorCyclingEffect(), new WaveEffect() };
    }

    /// <summary>
    /// The custom effect: the dialog that holds the Customize_Effect page, and the effect the
    /// Lighting page syncs.
    /// </summary>
    public class CustomEffect : Window, IEffectInterface
    {
        public byte[] byteBackup;

        public CustomEffect()
        {
            Title = "Custom Effect";
            Width = 1100;
            Height = 800;
            Customize_Effect page = new Customize_Effect();
            Content = page;
            // A custom effect saved before (inifunction_ckKey marks it) is loaded into the page
            // when the dialog opens.
            Loaded += delegate
            {
                if (IniHelper.getInstance().getCEProfile("Profile", "Customize Effect") == "1")
                {
                    page.LoadProfile();
                }
            };
        }

        public bool SetBackupInfo(ref byte[] bData, uint bDatalength)
        {
            byteBackup = new byte[bDatalength];
            Array.Copy(bData, byteBackup, bDatalength);
            return true;
        }

        public void ApplyMode(adapter device)
        {
            Lighting.Instance.SaveEffect();
        }
    }
}
