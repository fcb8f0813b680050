/*
 * Applies a synchronized lighting effect from an effect index and an RGB color. The effect choice
 * and color are saved to the Lighting section of the profile, and the effect combo box and that
 * mode's color controls are updated. An effect-mode array is then sent to the device through
 * Interface.
 */
using System;
using System.Windows;
using System.Windows.Controls;



namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl
    {

        /// <summary>
        /// Effect index 1, 2 and 3 map to device effects 0, 1 and 2. Any other index is saved and
        /// selected but sends nothing to the device. The INI key and cbEffect hold the 0-based
        /// index (index - 1).
        /// </summary>
        public void SetSyncEffect(int iEffectIndex, int iColorR, int iColorG, int iColorB)
        {
            IniHelper.getInstance().setProfile("Lighting", "Effect", (iEffectIndex - 1).ToString());

            EffectModeData[] arrEMD = null;
            // Five entries are allocated and each is constructed, so no slot is null when the
            // array reaches setEffect; only entry 0 is filled in below.
            arrEMD = new EffectModeData[5];
            for (int i = 0; i < 5; i++)
            {
                arrEMD[i] = new EffectModeData();

            }
            // Convert.ToByte throws OverflowException for a component outside 0 to 255. This
            // happens after the Effect key is saved but before any color key is written.
            arrEMD[0].byteColorR = System.Convert.ToByte(iColorR);
            arrEMD[0].byteColorG = System.Convert.ToByte(iColorG);
            arrEMD[0].byteColorB = System.Convert.ToByte(iColorB);

            IniHelper.getInstance().setProfile("Lighting", "ColorR", iColorR.ToString());
            IniHelper.getInstance().setProfile("Lighting", "ColorG", iColorG.ToString());
            IniHelper.getInstance().setProfile("Lighting", "ColorB", iColorB.ToString());

            //update UI
            cbEffect.SelectedIndex = iEffectIndex - 1;
            if (iEffectIndex == 1)
            {
                ucColorR_Static.bDoNotTriggerTextChange = true;
                ucColorR_Static.setValue(iColorR);
                ucColorG_Static.setValue(iColorG);
                ucColorB_Static.setValue(iColorB);
                ucColorR_Static.bDoNotTriggerTextChange = false;
                // Static mode sets full lightness but leaves iSpeed as constructed, unlike the
                // other two modes, which set it to 0.
                arrEMD[0].byteLightness = 100;
                arrEMD[0].byteSelectedEffect = System.Convert.ToByte(0);
                Interface.getInstance().setEffect(0, arrEMD);
            }
            else if (iEffectIndex == 2)
            {
                ucColorR_Breathing.bDoNotTriggerTextChange = true;
                ucColorR_Breathing.setValue(iColorR);
                ucColorG_Breathing.setValue(iColorG);
                ucColorB_Breathing.setValue(iColorB);
                ucColorR_Breathing.bDoNotTriggerTextChange = false;
                arrEMD[0].byteSelectedEffect = System.Convert.ToByte(1);
                arrEMD[0].iSpeed = 0;
                arrEMD[0].byteLightness = 100;

                Interface.getInstance().setEffect(1, arrEMD);
            }
            else if (iEffectIndex == 3)
            {
                // This mode ignores the passed color. For example, SetSyncEffect(3, 255, 0, 0)
                // first saves ColorR as 255, then overwrites it with 0 here, so the profile always
                // ends with 0, 0, 0.
                arrEMD[0].byteColorR = 0x00;
                arrEMD[0].byteColorG = 0x00;
                arrEMD[0].byteColorB = 0x00;

                IniHelper.getInstance().setProfile("Lighting", "ColorR", "0");
                IniHelper.getInstance().setProfile("Lighting", "ColorG", "0");
                IniHelper.getInstance().setProfile("Lighting", "ColorB", "0");

                arrEMD[0].byteSelectedEffect = System.Convert.ToByte(2);
                arrEMD[0].byteLightness = 100;
                arrEMD[0].iSpeed = 0x00;
                arrEMD[0].byteSingleDouble = 0x00;
                arrEMD[0].byteRandColor = 0x00;

                // No color controls are updated for this mode, unlike effects 1 and 2.
                Interface.getInstance().setEffect(2, arrEMD);

            }

        }
    }
}
