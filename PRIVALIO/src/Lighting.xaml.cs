/*
 * Builds a lighting effect from this page's controls and sends it on, while saving the same
 * settings to the profile. The effect is found by testing whether the selected combobox text
 * contains the localized name of each effect, taken from MultiLang for MainPage's current language
 * code. The effects are tested in a fixed order, and the first branch that matches fills the first
 * of five EffectModeData records, writes profile keys through IniHelper, and calls
 * Interface.setEffect with an effect code. Wave also depends on shared state: the child count of
 * PatternWaveCanvas, m_setting's separate arrays and iSelectedCombobox.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;

namespace PRIVALIO
{
    /// <summary>
    /// Lighting.xaml 的交互逻辑
    /// </summary>
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Fills only effectModeMsg[0] and sends all five records. The combobox index is always
        /// saved. If no effect name matches, nothing is sent and no other key is written.
        /// </summary>
        public void SaveEffect()
        {

            // Written before any branch runs, so the index is saved even for Off or when no effect
            // name matches.
            IniHelper.getInstance().setProfile("Lighting", "Effect", cbEffect.SelectedIndex.ToString());
            EffectModeData[] effectModeMsg = null;
            // Five records are sent for every effect, but this method only ever sets values in the
            // first one.
            effectModeMsg = new EffectModeData[5];


            for (int i = 0; i < 5; i++)
            {
                // Each slot is constructed so that setEffect never receives a null element.
                // Records 1 to 4 keep the EffectModeData defaults.
                effectModeMsg[i] = new EffectModeData();

            }

            // The match uses Contains on localized text, so if one effect's translated name
            // contained another's, the branch tested earlier would win. Static reads SelectedItem,
            // while the later branches read SelectedValue.
            if (cbEffect.SelectedItem.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
            {
                // The brightness tests are independent ifs. If none of the buttons is checked,
                // byteLightness keeps the value the constructor gave it. The five levels map
                // straight to 0, 25, 50, 75 and 100.
                if (RBtnStaticBrightness_0.IsChecked == true) { effectModeMsg[0].byteLightness = 0; }
                if (RBtnStaticBrightness_25.IsChecked == true) { effectModeMsg[0].byteLightness = 25; }
                if (RBtnStaticBrightness_50.IsChecked == true) { effectModeMsg[0].byteLightness = 50; }
                if (RBtnStaticBrightness_75.IsChecked == true) { effectModeMsg[0].byteLightness = 75; }
                if (RBtnStaticBrightness_100.IsChecked == true) { effectModeMsg[0].byteLightness = 100; }
                // Static has no speed or direction. It sends 255 for both, and those same 255
                // values are written to the Lighting Speed and Direction keys below.
                effectModeMsg[0].byteSpeed = 255;
                effectModeMsg[0].byteDirection = 255;
                // Convert.ToByte throws if a slider value is outside 0 to 255, and this happens
                // before any Static key is saved.
                effectModeMsg[0].byteColorR = Convert.ToByte(ucColorR_Static.getValue());
                effectModeMsg[0].byteColorG = Convert.ToByte(ucColorG_Static.getValue());
                effectModeMsg[0].byteColorB = Convert.ToByte(ucColorB_Static.getValue());

                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeMsg[0].byteSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeMsg[0].byteLightness.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeMsg[0].byteDirection.ToString());
                // The Static color keys are written from the sliders' own values, not from the
                // packed bytes.
                IniHelper.getInstance().setProfile("Static", "ColorR", ucColorR_Static.getValue().ToString());
                IniHelper.getInstance().setProfile("Static", "ColorG", ucColorG_Static.getValue().ToString());
                IniHelper.getInstance().setProfile("Static", "ColorB", ucColorB_Static.getValue().ToString());

                OutputDebugString("[PRIVALIO][Lighting][OnClick] Static");
               
                // Effect code 0 is stored in the record and also passed to setEffect. The return
                // keeps the later Contains tests from running.
                effectModeMsg[0].byteSelectedEffect = Convert.ToByte( 0 );

                Interface.getInstance().setEffect(0, effectModeMsg);
                return;
            }

            
            if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
            {
                // Breathing duration maps short, medium and long to iSpeed values 0, 1 and 2. The
                // Lighting Speed key is saved from iSpeed, not byteSpeed.
                if (RbtnSpeedShort_DURATION_Breathing.IsChecked == true) { effectModeMsg[0].iSpeed = 0; }
                if (RbtnSpeedMedium_DURATION_Breathing.IsChecked == true) { effectModeMsg[0].iSpeed = 1; }
                if (RbtnSpeedLong_DURATION_Breathing.IsChecked == true) { effectModeMsg[0].iSpeed = 2; }
                if (RBtnBreathingBrightness_0.IsChecked == true) { effectModeMsg[0].byteLightness = 0; }
                if (RBtnBreathingBrightness_25.IsChecked == true) { effectModeMsg[0].byteLightness = 25; }
                if (RBtnBreathingBrightness_50.IsChecked == true) { effectModeMsg[0].byteLightness = 50; }
                if (RBtnBreathingBrightness_75.IsChecked == true) { effectModeMsg[0].byteLightness = 75; }
                if (RBtnBreathingBrightness_100.IsChecked == true) { effectModeMsg[0].byteLightness = 100; }
                // Breathing sends no direction, so it uses 255, the same as Static.
                effectModeMsg[0].byteDirection = 255;
                // Single mode takes its one color from m_setting.BreathingColor_Single and sends a
                // black background. The profile flag Single is "1" only in this mode.
                if (RbtnSingle_Breathing.IsChecked == true)
                {
                    effectModeMsg[0].byteRandColor = 0;
                    effectModeMsg[0].byteSingleDouble = 0;
                    effectModeMsg[0].byteColorR = Convert.ToByte(m_setting.BreathingColor_Single[0]);
                    effectModeMsg[0].byteColorG = Convert.ToByte(m_setting.BreathingColor_Single[1]);
                    effectModeMsg[0].byteColorB = Convert.ToByte(m_setting.BreathingColor_Single[2]);
                    effectModeMsg[0].byteBackgroundR = Convert.ToByte(0);
                    effectModeMsg[0].byteBackgroundG = Convert.ToByte(0);
                    effectModeMsg[0].byteBackgroundB = Convert.ToByte(0);

                    IniHelper.getInstance().setProfile("Breathing", "colorR", effectModeMsg[0].byteColorR.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "colorG", effectModeMsg[0].byteColorG.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "colorB", effectModeMsg[0].byteColorB.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Single", "1");
                }
                // Double mode puts the first color in the Color bytes and the second in the
                // Background bytes. Each color's three components are saved under its own Double01
                // or Double02 key.
                if (RbtnDouble_Breathing.IsChecked == true)
                {
                    effectModeMsg[0].byteRandColor = 0;
                    effectModeMsg[0].byteSingleDouble = 1;
                    effectModeMsg[0].byteColorR = Convert.ToByte(m_setting.BreathingColor_Double01[0]);
                    effectModeMsg[0].byteColorG = Convert.ToByte(m_setting.BreathingColor_Double01[1]);
                    effectModeMsg[0].byteColorB = Convert.ToByte(m_setting.BreathingColor_Double01[2]);
                    effectModeMsg[0].byteBackgroundR = Convert.ToByte(m_setting.BreathingColor_Double02[0]);
                    effectModeMsg[0].byteBackgroundG = Convert.ToByte(m_setting.BreathingColor_Double02[1]);
                    effectModeMsg[0].byteBackgroundB = Convert.ToByte(m_setting.BreathingColor_Double02[2]);

                    IniHelper.getInstance().setProfile("Breathing", "Color_Double01_R", effectModeMsg[0].byteColorR.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double01_G", effectModeMsg[0].byteColorG.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double01_B", effectModeMsg[0].byteColorB.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double02_R", effectModeMsg[0].byteBackgroundR.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double02_G", effectModeMsg[0].byteBackgroundG.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double02_B", effectModeMsg[0].byteBackgroundB.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Single", "0");
                }
                if (RbtnRandom_Breathing.IsChecked == true)
                {
                    // Random sets byteRandColor to 1 and zeroes both colors. byteSingleDouble is
                    // not set here, so it keeps the constructor value. Single is saved as "0", the
                    // same as in Double mode.
                    effectModeMsg[0].byteRandColor = 1;
                    effectModeMsg[0].byteColorR = Convert.ToByte("0");
                    effectModeMsg[0].byteColorG = Convert.ToByte("0");
                    effectModeMsg[0].byteColorB = Convert.ToByte("0");
                    effectModeMsg[0].byteBackgroundR = Convert.ToByte("0");
                    effectModeMsg[0].byteBackgroundG = Convert.ToByte("0");
                    effectModeMsg[0].byteBackgroundB = Convert.ToByte("0");

                    IniHelper.getInstance().setProfile("Breathing", "Single", "0");
                }
                // These keys are written whichever color mode ran. If none of the three color
                // buttons was checked, RandColor saves the constructor default.
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeMsg[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeMsg[0].byteLightness.ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", effectModeMsg[0].byteRandColor.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeMsg[0].byteDirection.ToString());

                  // Code 1 is both the record's byteSelectedEffect and the setEffect argument.
                  effectModeMsg[0].byteSelectedEffect = Convert.ToByte(1);

                Interface.getInstance().setEffect(1, effectModeMsg);
                return;
            }
            if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
            {
                // Slow, medium and fast set iSpeed to 4, 2 and 0. The Speed key below is written
                // from iSpeed.
                if (RbtnSpeedSlow_ColorCycle.IsChecked == true) { effectModeMsg[0].iSpeed = 4; }
                if (RbtnSpeedMedium_ColorCycle.IsChecked == true) { effectModeMsg[0].iSpeed = 2; }
                if (RbtnSpeedFast_ColorCycle.IsChecked == true) { effectModeMsg[0].iSpeed = 0; }
                if (RBtnColorCycleBrightness_0.IsChecked == true) { effectModeMsg[0].byteLightness = 0; }
                if (RBtnColorCycleBrightness_25.IsChecked == true) { effectModeMsg[0].byteLightness = 25; }
                if (RBtnColorCycleBrightness_50.IsChecked == true) { effectModeMsg[0].byteLightness = 50; }
                if (RBtnColorCycleBrightness_75.IsChecked == true) { effectModeMsg[0].byteLightness = 75; }
                if (RBtnColorCycleBrightness_100.IsChecked == true) { effectModeMsg[0].byteLightness = 100; }
                // Color Cycle sends no color or background. Every color byte is zeroed and the
                // direction is 255.
                effectModeMsg[0].byteRandColor = 0;
                effectModeMsg[0].byteSingleDouble = 0;
                effectModeMsg[0].byteDirection = 255;
                effectModeMsg[0].byteColorR = 0;
                effectModeMsg[0].byteColorG = 0;
                effectModeMsg[0].byteColorB = 0;
                effectModeMsg[0].byteBackgroundR = 0;
                effectModeMsg[0].byteBackgroundG = 0;
                effectModeMsg[0].byteBackgroundB = 0;

                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeMsg[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeMsg[0].byteLightness.ToString());
                // The profile gets the literals "0" for RandColor and Direction, although the
                // record sent carries direction 255.
                IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
                IniHelper.getInstance().setProfile("Lighting", "Direction", "0");

                 // Code 2 is used for Color Cycle in both places.
                 effectModeMsg[0].byteSelectedEffect = Convert.ToByte(2);

                Interface.getInstance().setEffect(2, effectModeMsg);
                return;
            }
            if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
            {
                // Wave speeds are slow 14, medium 9 and fast 4 in iSpeed. The direction is 4 for
                // left, 0 for right and 8 for split. It stays at the constructor default if no
                // direction is checked.
                if (RbtnSpeedSlow_Wave.IsChecked == true) { effectModeMsg[0].iSpeed = 14; }
                if (RbtnSpeedMedium_Wave.IsChecked == true) { effectModeMsg[0].iSpeed = 9; }
                if (RbtnSpeedFast_Wave.IsChecked == true) { effectModeMsg[0].iSpeed = 4; }
                if (RBtnWaveBrightness_0.IsChecked == true) { effectModeMsg[0].byteLightness = 0; }
                if (RBtnWaveBrightness_25.IsChecked == true) { effectModeMsg[0].byteLightness = 25; }
                if (RBtnWaveBrightness_50.IsChecked == true) { effectModeMsg[0].byteLightness = 50; }
                if (RBtnWaveBrightness_75.IsChecked == true) { effectModeMsg[0].byteLightness = 75; }
                if (RBtnWaveBrightness_100.IsChecked == true) { effectModeMsg[0].byteLightness = 100; }
                if (RbtnDiractionLeft_Wave.IsChecked == true) { effectModeMsg[0].byteDirection = 4; }
                if (RbtnDiractionRight_Wave.IsChecked == true) { effectModeMsg[0].byteDirection = 0; }
                if (RbtnDiractionSplit_Wave.IsChecked == true) { effectModeMsg[0].byteDirection = 8; }


                // This call comes before the canvas child count and m_setting's SeparateLocation
                // and SeparateColor arrays are read below.
                waveColorPatternData();

                // Wave uses code 4 here and in the setEffect call. Code 3 is never used by this
                // method.
                effectModeMsg[0].byteSelectedEffect = Convert.ToByte(4);
                // The number of color stops is the number of children on PatternWaveCanvas.
                // Convert.ToByte throws if that count is above 255.
                effectModeMsg[0].byteSeparateCount = Convert.ToByte(PatternWaveCanvas.Children.Count);
                if (RbtnSingle_Wave.IsChecked == true)
                {
                    effectModeMsg[0].byteRandColor = 0;
                    effectModeMsg[0].byteSingleDouble = 0;
                    // All five locations and a 5 by 3 color table are copied whatever the stop
                    // count is. Row n is stop n and columns 0, 1 and 2 are R, G and B.
                    effectModeMsg[0].byteSeparateLocation[0] = Convert.ToByte(m_setting.SeparateLocation[0]);
                    effectModeMsg[0].byteSeparateLocation[1] = Convert.ToByte(m_setting.SeparateLocation[1]);
                    effectModeMsg[0].byteSeparateLocation[2] = Convert.ToByte(m_setting.SeparateLocation[2]);
                    effectModeMsg[0].byteSeparateLocation[3] = Convert.ToByte(m_setting.SeparateLocation[3]);
                    effectModeMsg[0].byteSeparateLocation[4] = Convert.ToByte(m_setting.SeparateLocation[4]);
                    effectModeMsg[0].byteSeparateColor[0, 0] = Convert.ToByte(m_setting.SeparateColor[0, 0]);
                    effectModeMsg[0].byteSeparateColor[0, 1] = Convert.ToByte(m_setting.SeparateColor[0, 1]);
                    effectModeMsg[0].byteSeparateColor[0, 2] = Convert.ToByte(m_setting.SeparateColor[0, 2]);
                    effectModeMsg[0].byteSeparateColor[1, 0] = Convert.ToByte(m_setting.SeparateColor[1, 0]);
                    effectModeMsg[0].byteSeparateColor[1, 1] = Convert.ToByte(m_setting.SeparateColor[1, 1]);
                    effectModeMsg[0].byteSeparateColor[1, 2] = Convert.ToByte(m_setting.SeparateColor[1, 2]);
                    effectModeMsg[0].byteSeparateColor[2, 0] = Convert.ToByte(m_setting.SeparateColor[2, 0]);
                    effectModeMsg[0].byteSeparateColor[2, 1] = Convert.ToByte(m_setting.SeparateColor[2, 1]);
                    effectModeMsg[0].byteSeparateColor[2, 2] = Convert.ToByte(m_setting.SeparateColor[2, 2]);
                    effectModeMsg[0].byteSeparateColor[3, 0] = Convert.ToByte(m_setting.SeparateColor[3, 0]);
                    effectModeMsg[0].byteSeparateColor[3, 1] = Convert.ToByte(m_setting.SeparateColor[3, 1]);
                    effectModeMsg[0].byteSeparateColor[3, 2] = Convert.ToByte(m_setting.SeparateColor[3, 2]);
                    effectModeMsg[0].byteSeparateColor[4, 0] = Convert.ToByte(m_setting.SeparateColor[4, 0]);
                    effectModeMsg[0].byteSeparateColor[4, 1] = Convert.ToByte(m_setting.SeparateColor[4, 1]);
                    effectModeMsg[0].byteSeparateColor[4, 2] = Convert.ToByte(m_setting.SeparateColor[4, 2]);
                    // The chained assignment forces the last used stop to 100 both in the record
                    // sent and in m_setting, so the SeparateLocation keys saved below also end at
                    // 100. For example, with 3 children, index 2 becomes 100. With 0 children the
                    // index is -1 and the array access throws.
                    m_setting.SeparateLocation[PatternWaveCanvas.Children.Count - 1] = effectModeMsg[0].byteSeparateLocation[PatternWaveCanvas.Children.Count - 1] = 100;

                    // Wave with a single color sends a black background.
                    effectModeMsg[0].byteBackgroundR = 0;
                    effectModeMsg[0].byteBackgroundG = 0;
                    effectModeMsg[0].byteBackgroundB = 0;

                }
                else if (RbtnRandom_Wave.IsChecked == true)
                {
                    // Random sets only the flag. The record's locations and colors keep their
                    // constructor values, while the profile below still saves m_setting's arrays.
                    effectModeMsg[0].byteRandColor = 1;

                }


                // These keys are written for both Single and Random. If neither button is checked,
                // RandColor saves the default.
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeMsg[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeMsg[0].byteLightness.ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", effectModeMsg[0].byteRandColor.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeMsg[0].byteDirection.ToString());
                // iSelectedCombobox is saved as PatternIndex, and byteSeparateCount, the canvas
                // child count, is saved as SeparateCount.
                IniHelper.getInstance().setProfile("SeparateLocation", "PatternIndex", iSelectedCombobox.ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateCount", effectModeMsg[0].byteSeparateCount.ToString());
                // SeparateLocation1 to SeparateLocation5 map to m_setting.SeparateLocation indexes
                // 0 to 4. After a Single save, these include the value forced to 100.
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation1", m_setting.SeparateLocation[0].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation2", m_setting.SeparateLocation[1].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation3", m_setting.SeparateLocation[2].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation4", m_setting.SeparateLocation[3].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation5", m_setting.SeparateLocation[4].ToString());
                // Color01 to Color05 map to rows 0 to 4 of m_setting.SeparateColor, with the
                // suffixes R, G and B for columns 0, 1 and 2.
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color01_R", m_setting.SeparateColor[0, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color01_G", m_setting.SeparateColor[0, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color01_B", m_setting.SeparateColor[0, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color02_R", m_setting.SeparateColor[1, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color02_G", m_setting.SeparateColor[1, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color02_B", m_setting.SeparateColor[1, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color03_R", m_setting.SeparateColor[2, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color03_G", m_setting.SeparateColor[2, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color03_B", m_setting.SeparateColor[2, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color04_R", m_setting.SeparateColor[3, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color04_G", m_setting.SeparateColor[3, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color04_B", m_setting.SeparateColor[3, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color05_R", m_setting.SeparateColor[4, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color05_G", m_setting.SeparateColor[4, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color05_B", m_setting.SeparateColor[4, 2].ToString());
                // The profile is written before sending, so the saved Wave settings do not depend
                // on what setEffect does.
                Interface.getInstance().setEffect(4, effectModeMsg);
                return;
            }
            if (cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Off")))

            {
                // Off marks the record as 254 but passes 255 to setEffect. No profile key is
                // written for Off other than the combobox index saved at the start.
                effectModeMsg[0].byteSelectedEffect = 254;

                // This is the last branch. If the selected text matches none of the five effect
                // names, the method ends without calling setEffect.
                Interface.getInstance().setEffect(255, effectModeMsg);
            }
        }
    }
}
