/*
 * Puts the lighting page's effect editors back to one default color per profile, leaving alone the
 * effect the caller names. LoadDefaultColorPicker reads the profile index from MainPage's instance
 * and picks one of five color sets: RedSE, Magenta, Blue, Green or Yellow. For each effect index 0
 * through 9 other than the selected one, it writes the same color into several places: the RGB
 * triple into the R, G and B fields, the matching HSL triple into H, S and L, the hue text box,
 * the saturation and brightness sliders, the color wheel and its preview circle. Some effects also
 * get that color copied into m_setting arrays, and some have radio buttons or pattern combo boxes
 * reset. Any exception stops the work and is only logged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Timers;
using System.Windows.Controls.Primitives;

namespace StrixKB
{
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// iSelectedEffect names the effect whose controls must keep their current values. Judged
        /// by the controls each guarded block writes, the indexes map as 0 Static, 1 Breathing, 2
        /// ColorCycle, 3 Wave, 4 Reactive, 5 Ripple, 6 StarryNight, 7 Quicksand, 8 Current and 9
        /// RainDrop. A value outside 0 to 9 matches no guard, so every block of the active profile
        /// runs. A profile index that matches no case resets nothing beyond the two steps before
        /// the switch.
        /// </summary>
        private void LoadDefaultColorPicker(int iSelectedEffect)
        {
            // The whole reset sits in one try. A throw at any statement skips every later block of
            // the active profile. Effects handled before the throw stay reset, and effects after
            // it keep the values they already had; nothing is rolled back.
            try
            {
                // iWaveSelectedPattern becomes 4 for every profile, before the profile is known.
                // This includes Blue and Green, which later set cbColorPattern_Wave to index 0,
                // and RedSE and Yellow, which never touch that combo box. This method itself does
                // not assign the field again.
                iWaveSelectedPattern = 4;
				iWaveSelectedPattern = 4;
                // ProfileInitial runs before the profile switch. Every control and m_setting entry
                // written in the blocks below is therefore written after it, so for those items
                // the writes below are the later ones.
                ProfileInitial();

                // The profile index is read once and compared against ROGProfile members cast to
                // int. There is no default branch, so an index equal to none of the five cases
                // leaves every effect's controls as they were.
                switch (MainPage.getInstance().iProfileIndex)
                {
                    // RedSE resets colors to pure red: RGB 255, 0, 0 with hue 0, saturation 1 and
                    // lightness 0.5. Under the standard HSL conversion, chroma is (1 - |2*0.5 -
                    // 1|) * 1 = 1, and hue 0 falls in the first 60-degree sector, patterned (C, X,
                    // 0). There X = 1 * (1 - |0 mod 2 - 1|) = 0, which gives (1, 0, 0) and, scaled
                    // by 255, the RGB triple written here.
                    case (int)ROGProfile.RedSE:
                        // m_bColorPicker is set to true only in the RedSE case; the other four
                        // profiles leave it at whatever value it already had. It is assigned
                        // before any guard is tested, so it becomes true even if iSelectedEffect
                        // skips some blocks.
                        m_bColorPicker = true;
                        // Each guarded block runs only when the caller's effect is a different
                        // one, so the effect being edited keeps its color while all others are
                        // reset. Index 0 covers the Static controls, which use slider_S and
                        // slider_B rather than effect-suffixed slider names.
                        if (iSelectedEffect != 0)
                        {
                            // Setting IsChecked to true on a WPF RadioButton clears the other
                            // buttons in its group. Checked is raised only when the value actually
                            // changes, so a button that is already checked produces no event here.
                            RBtnStaticBrightness_100.IsChecked = true;
                            // The flag is raised on the R field alone, before any of the six value
                            // fields are written, and lowered as the block's last statement. G, B,
                            // H, S and L get no flag of their own here. If any statement between
                            // raising and lowering throws, control reaches the catch with the flag
                            // still true.
                            ucColorR_Static.bDoNotTriggerTextChange = true;
                            // R, G and B take channel values from 0 to 255, in that order. H takes
                            // hue in degrees, and S and L take fractions of 1. All six describe
                            // one color, so changing one constant without the others leaves the
                            // fields showing two different colors.
                            ucColorR_Static.setValue(255);
                            ucColorG_Static.setValue(0);
                            ucColorB_Static.setValue(0);
                            // Hue 0 and hue 360 name the same red on the wheel; this block uses 0,
                            // consistent with the wheel slider value below.
                            ucColorH_Static.setValue(0);
                            ucColorS_Static.setValue(1);
                            ucColorL_Static.setValue(0.5);
                            // The hue text box receives the hue as text. Convert.ToString on an
                            // int gives plain digits, so 0 becomes "0". It must stay equal to the
                            // number passed to ucColorH_Static.
                            TbStaticHue.Text = Convert.ToString(0);
                            // WPF coerces Slider.Value into the slider's Minimum to Maximum range,
                            // so 1 and 0.5 land as written only if those ranges include them. The
                            // pair mirrors the S and L fields set above.
                            slider_S.Value = 1;
                            slider_B.Value = 0.5;
                            // ColorWheelSlider.Value holds the hue in degrees, the same number as
                            // the H field. CircleRGB.Fill on the next line shows the RGB triple.
                            // Neither value is derived from the other here, so they agree only
                            // because the constants were chosen to match.
                            this.ucColorPicker_Static.ColorWheelSlider.Value = 0;
                            // Color.FromRgb takes three bytes. Convert.ToByte on these int
                            // constants succeeds because each lies within 0 to 255, and a value
                            // outside that range would throw OverflowException. A new
                            // SolidColorBrush is built for every assignment.
                            this.ucColorPicker_Static.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(0)));
                            // GradientSlider is called only in the Static block of each profile.
                            // It runs after the sliders, wheel and circle have their new values,
                            // and while the R field's flag is still raised.
                            GradientSlider();
                            // The flag returns to false only after every value in the block,
                            // including the GradientSlider call, has been written.
                            ucColorR_Static.bDoNotTriggerTextChange = false;
                        }
                        // Index 1 covers Breathing. In the RedSE case only the medium speed button
                        // is reset here; the single-color and brightness buttons that Magenta,
                        // Blue and Green reset are left as they were.
                        if (iSelectedEffect != 1)
                        {
                            RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
                            // Same bracket as in Static: the flag sits on ucColorR_Breathing only,
                            // and it wraps the six field writes plus the text, m_setting, slider
                            // and wheel updates.
                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            ucColorR_Breathing.setValue(255);
                            ucColorG_Breathing.setValue(0);
                            ucColorB_Breathing.setValue(0);
                            ucColorH_Breathing.setValue(0);
                            ucColorS_Breathing.setValue(1);
                            ucColorL_Breathing.setValue(0.5);
                            TbBreathingHue.Text = Convert.ToString(0);
                            // BreathingColor_Single stores the color as three ints in R, G, B
                            // order, the same order as the setValue calls above. Five effects copy
                            // their color into m_setting this way: Breathing, Reactive,
                            // StarryNight, Current and RainDrop. The Static, Wave, Ripple and
                            // Quicksand blocks change only controls.
                            m_setting.BreathingColor_Single[0] = 255;
                            m_setting.BreathingColor_Single[1] = 0;
                            m_setting.BreathingColor_Single[2] = 0;
                            slider_Saturation_Breathing.Value = 1;
                            slider_Brighness_Breathing.Value = 0.5;
                            // The Breathing wheel and circle receive the same hue and RGB triple
                            // as its fields, so all five places showing this effect's color match
                            // after the block.
                            this.ucColorPicker_Breathing.ColorWheelSlider.Value = 0;
                            this.ucColorPicker_Breathing.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(0)));
                            ucColorR_Breathing.bDoNotTriggerTextChange = false;
                        }
                        // Index 2 covers ColorCycle. Its block writes no color, only a brightness
                        // and a speed radio button, and it is identical in all five profiles.
                        if (iSelectedEffect != 2)
                        {
                            RBtnColorCycleBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_ColorCycle.IsChecked = true;
                        }
                        // Index 3 covers Wave. The RedSE case writes only the color and leaves the
                        // Wave radio buttons and cbColorPattern_Wave untouched, unlike the
                        // Magenta, Blue and Green cases.
                        if (iSelectedEffect != 3)
                        {
                            ucColorR_Wave.bDoNotTriggerTextChange = true;
                            ucColorR_Wave.setValue(255);
                            ucColorG_Wave.setValue(0);
                            ucColorB_Wave.setValue(0);
                            ucColorH_Wave.setValue(0);
                            ucColorS_Wave.setValue(1);
                            ucColorL_Wave.setValue(0.5);
                            TbWaveHue.Text = Convert.ToString(0);
                            slider_Saturation_Wave.Value = 1;
                            slider_Brighness_Wave.Value = 0.5;
                            this.ucColorPicker_Wave.ColorWheelSlider.Value = 0;
                            this.ucColorPicker_Wave.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(0)));
                            ucColorR_Wave.bDoNotTriggerTextChange = false;
                        }
                        // Index 4 covers Reactive. RedSE resets no Reactive radio button, only the
                        // color fields, the wheel and ReactiveColor_Single.
                        if (iSelectedEffect != 4)
                        {
                            ucColorR_Reactive.bDoNotTriggerTextChange = true;
                            ucColorR_Reactive.setValue(255);
                            ucColorG_Reactive.setValue(0);
                            ucColorB_Reactive.setValue(0);
                            ucColorH_Reactive.setValue(0);
                            ucColorS_Reactive.setValue(1);
                            ucColorL_Reactive.setValue(0.5);
                            TbReactiveHue.Text = Convert.ToString(0);
                            // ReactiveColor_Single receives the same triple as the fields, at
                            // indexes 0, 1 and 2 for R, G and B.
                            m_setting.ReactiveColor_Single[0] = 255;
                            m_setting.ReactiveColor_Single[1] = 0;
                            m_setting.ReactiveColor_Single[2] = 0;
                            slider_Saturation_Reactive.Value = 1;
                            slider_Brighness_Reactive.Value = 0.5;
                            this.ucColorPicker_Reactive.ColorWheelSlider.Value = 0;
                            this.ucColorPicker_Reactive.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(0)));
                            ucColorR_Reactive.bDoNotTriggerTextChange = false;
                        }
                        // Index 5 covers Ripple. The RedSE block leaves cbColorPattern_Ripple and
                        // the Ripple radio buttons as they were and writes no m_setting entry.
                        if (iSelectedEffect != 5)
                        {
                            ucColorR_Ripple.bDoNotTriggerTextChange = true;
                            ucColorR_Ripple.setValue(255);
                            ucColorG_Ripple.setValue(0);
                            ucColorB_Ripple.setValue(0);
                            ucColorH_Ripple.setValue(0);
                            ucColorS_Ripple.setValue(1);
                            ucColorL_Ripple.setValue(0.5);
                            TbRippleHue.Text = Convert.ToString(0);
                            slider_Saturation_Ripple.Value = 1;
                            slider_Brighness_Ripple.Value = 0.5;
                            this.ucColorPicker_Ripple.ColorWheelSlider.Value = 0;
                            this.ucColorPicker_Ripple.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(0)));
                            ucColorR_Ripple.bDoNotTriggerTextChange = false;
                        }
                        // Index 6 covers StarryNight. RedSE resets no StarryNight radio button
                        // here, while the other four profiles reset its brightness and speed
                        // buttons.
                        if (iSelectedEffect != 6)
                        {
                            ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                            ucColorR_StarryNight.setValue(255);
                            ucColorG_StarryNight.setValue(0);
                            ucColorB_StarryNight.setValue(0);
                            ucColorH_StarryNight.setValue(0);
                            ucColorS_StarryNight.setValue(1);
                            ucColorL_StarryNight.setValue(0.5);
                            TbStarryNightHue.Text = Convert.ToString(0);
                            // Both the sky array and the single-color stars array receive the
                            // profile color. After this block, StarryNight_Sky and
                            // StarryNight_Stars_Single hold the same triple, while the on-screen
                            // fields show that one color.
                            m_setting.StarryNight_Sky[0] = 255;
                            m_setting.StarryNight_Sky[1] = 0;
                            m_setting.StarryNight_Sky[2] = 0;
                            m_setting.StarryNight_Stars_Single[0] = 255;
                            m_setting.StarryNight_Stars_Single[1] = 0;
                            m_setting.StarryNight_Stars_Single[2] = 0;
                            slider_Saturation_StarryNight.Value = 1;
                            slider_Brighness_StarryNight.Value = 0.5;
                            this.ucColorPicker_StarryNight.ColorWheelSlider.Value = 0;
                            this.ucColorPicker_StarryNight.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(0)));
                            ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                        }
                        // Index 7 covers Quicksand. RedSE resets four of its radio buttons (single
                        // color, brightness, speed and direction) along with the color.
                        if (iSelectedEffect != 7)
                        {
                            RbtnSingle_Quicksand.IsChecked = true;
                            RBtnQuicksandBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Quicksand.IsChecked = true;
                            // RedSE checks the Down direction button, whereas Magenta, Blue and
                            // Green check RbtnDiractionUp_Quicksand and Yellow sets neither. After
                            // a reset, the Quicksand direction therefore depends on the profile.
                            RbtnDiractionDown_Quicksand.IsChecked = true;
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            ucColorR_Quicksand.setValue(255);
                            ucColorG_Quicksand.setValue(0);
                            ucColorB_Quicksand.setValue(0);
                            ucColorH_Quicksand.setValue(0);
                            ucColorS_Quicksand.setValue(1);
                            ucColorL_Quicksand.setValue(0.5);
                            TbQuicksandHue.Text = Convert.ToString(0);
                            slider_Saturation_Quicksand.Value = 1;
                            slider_Brighness_Quicksand.Value = 0.5;
                            this.ucColorPicker_Quicksand.ColorWheelSlider.Value = 0;
                            this.ucColorPicker_Quicksand.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(0)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = false;

                        }
                        // Index 8 covers Current. RedSE resets three radio buttons here before the
                        // color.
                        if (iSelectedEffect != 8)
                        {
                            // RbtnOff_SkyCurrent is checked only in the RedSE case; the other
                            // profiles leave the Current sky option as it was.
                            RbtnOff_SkyCurrent.IsChecked = true;
                            RBtnCurrentBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Current.IsChecked = true;
                            ucColorR_Current.bDoNotTriggerTextChange = true;
                            ucColorR_Current.setValue(255);
                            ucColorG_Current.setValue(0);
                            ucColorB_Current.setValue(0);
                            ucColorH_Current.setValue(0);
                            ucColorS_Current.setValue(1);
                            ucColorL_Current.setValue(0.5);
                            TbCurrentHue.Text = Convert.ToString(0);
                            // Current_Sky and Current_Stars_Single both take the profile color in
                            // R, G, B order, just as the StarryNight arrays do.
                            m_setting.Current_Sky[0] = 255;
                            m_setting.Current_Sky[1] = 0;
                            m_setting.Current_Sky[2] = 0;
                            m_setting.Current_Stars_Single[0] = 255;
                            m_setting.Current_Stars_Single[1] = 0;
                            m_setting.Current_Stars_Single[2] = 0;
                            slider_Saturation_Current.Value = 1;
                            slider_Brighness_Current.Value = 0.5;
                            this.ucColorPicker_Current.ColorWheelSlider.Value = 0;
                            this.ucColorPicker_Current.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(0)));
                            ucColorR_Current.bDoNotTriggerTextChange = false;
                        }
                        // Index 9 covers RainDrop, the highest effect index any guard tests.
                        if (iSelectedEffect != 9)
                        {
                            // Like RbtnOff_SkyCurrent, RbtnOff_SkyRainDrop is reset only for
                            // RedSE.
                            RbtnOff_SkyRainDrop.IsChecked = true;
                            RBtnRainDropBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
                            ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                            ucColorR_RainDrop.setValue(255);
                            ucColorG_RainDrop.setValue(0);
                            ucColorB_RainDrop.setValue(0);
                            ucColorH_RainDrop.setValue(0);
                            ucColorS_RainDrop.setValue(1);
                            ucColorL_RainDrop.setValue(0.5);
                            TbRainDropHue.Text = Convert.ToString(0);
                            // RainDrop_Sky and RainDrop_Stars_Single both get 255, 0, 0, so the
                            // sky and stars settings agree after the reset.
                            m_setting.RainDrop_Sky[0] = 255;
                            m_setting.RainDrop_Sky[1] = 0;
                            m_setting.RainDrop_Sky[2] = 0;
                            m_setting.RainDrop_Stars_Single[0] = 255;
                            m_setting.RainDrop_Stars_Single[1] = 0;
                            m_setting.RainDrop_Stars_Single[2] = 0;
                            slider_Saturation_RainDrop.Value = 1;
                            slider_Brighness_RainDrop.Value = 0.5;
                            this.ucColorPicker_RainDrop.ColorWheelSlider.Value = 0;
                            this.ucColorPicker_RainDrop.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(0)));
                            ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                        }
                        // Each case ends in break, since C# does not let a non-empty case section
                        // fall through into the next profile.
                        break;
                    // Magenta resets colors to RGB 255, 0, 255 with hue 300. In the standard
                    // conversion, 300 / 60 = 5 puts the hue in the last sector, patterned (C, 0,
                    // X). With chroma 1, X = 1 * (1 - |5 mod 2 - 1|) = 1, which gives (1, 0, 1),
                    // or 255, 0, 255.
                    case (int)ROGProfile.Magenta:
                        // Unlike RedSE, this case does not set m_bColorPicker, so it keeps
                        // whatever value an earlier call left.
                        if (iSelectedEffect != 0)
                        {
                            RBtnStaticBrightness_100.IsChecked = true;
                            ucColorR_Static.bDoNotTriggerTextChange = true;
                            ucColorR_Static.setValue(255);
                            ucColorG_Static.setValue(0);
                            ucColorB_Static.setValue(255);
                            ucColorH_Static.setValue(300);
                            ucColorS_Static.setValue(1);
                            ucColorL_Static.setValue(0.5);
                            TbStaticHue.Text = Convert.ToString(300);
                            slider_S.Value = 1;
                            slider_B.Value = 0.5;
                            // The wheel's 300 and the hue text's "300" must match ucColorH_Static;
                            // the Fill below carries the RGB form of the same magenta.
                            this.ucColorPicker_Static.ColorWheelSlider.Value = 300;
                            this.ucColorPicker_Static.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(255)));
                            GradientSlider();
                            ucColorR_Static.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 1)
                        {
                            // Magenta, Blue and Green reset the Breathing single-color, brightness
                            // and speed buttons together before the color fields.
                            RbtnSingle_Breathing.IsChecked = true;
                            RBtnBreathingBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            ucColorR_Breathing.setValue(255);
                            ucColorG_Breathing.setValue(0);
                            ucColorB_Breathing.setValue(255);
                            ucColorH_Breathing.setValue(300);
                            ucColorS_Breathing.setValue(1);
                            ucColorL_Breathing.setValue(0.5);
                            TbBreathingHue.Text = Convert.ToString(300);
                            // The breathing color stored in m_setting becomes 255, 0, 255, the
                            // same triple as the R, G and B fields.
                            m_setting.BreathingColor_Single[0] = 255;
                            m_setting.BreathingColor_Single[1] = 0;
                            m_setting.BreathingColor_Single[2] = 255;
                            slider_Saturation_Breathing.Value = 1;
                            slider_Brighness_Breathing.Value = 0.5;
                            this.ucColorPicker_Breathing.ColorWheelSlider.Value = 300;
                            this.ucColorPicker_Breathing.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Breathing.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 2)
                        {
                            RBtnColorCycleBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_ColorCycle.IsChecked = true;
                        }
                        if (iSelectedEffect != 3)
                        {
                            // Magenta puts cbColorPattern_Wave at index 4, while Blue and Green
                            // use index 0 and RedSE and Yellow do not set it. Setting
                            // SelectedIndex raises SelectionChanged only when the index actually
                            // differs.
                            cbColorPattern_Wave.SelectedIndex = 4;
                            RbtnSingle_Wave.IsChecked = true;
                            RBtnWaveBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Wave.IsChecked = true;
                            // Magenta checks RbtnWidthWidth_Wave, whereas Blue and Green check
                            // RbtnWidthMedium_Wave.
                            RbtnWidthWidth_Wave.IsChecked = true;
                            RbtnDiractionUp_Wave.IsChecked = true;
                            ucColorR_Wave.bDoNotTriggerTextChange = true;
                            ucColorR_Wave.setValue(255);
                            ucColorG_Wave.setValue(0);
                            ucColorB_Wave.setValue(255);
                            ucColorH_Wave.setValue(300);
                            ucColorS_Wave.setValue(1);
                            ucColorL_Wave.setValue(0.5);
                            TbWaveHue.Text = Convert.ToString(300);
                            slider_Saturation_Wave.Value = 1;
                            slider_Brighness_Wave.Value = 0.5;
                            this.ucColorPicker_Wave.ColorWheelSlider.Value = 300;
                            this.ucColorPicker_Wave.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Wave.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 4)
                        {
                            // For Reactive, four profiles reset the single-color, brightness and
                            // speed buttons; only RedSE skips them.
                            RbtnSingle_Reactive.IsChecked = true;
                            RBtnReactiveBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Reactive.IsChecked = true;
                            ucColorR_Reactive.bDoNotTriggerTextChange = true;
                            ucColorR_Reactive.setValue(255);
                            ucColorG_Reactive.setValue(0);
                            ucColorB_Reactive.setValue(255);
                            ucColorH_Reactive.setValue(300);
                            ucColorS_Reactive.setValue(1);
                            ucColorL_Reactive.setValue(0.5);
                            TbReactiveHue.Text = Convert.ToString(300);
                            m_setting.ReactiveColor_Single[0] = 255;
                            m_setting.ReactiveColor_Single[1] = 0;
                            m_setting.ReactiveColor_Single[2] = 255;
                            slider_Saturation_Reactive.Value = 1;
                            slider_Brighness_Reactive.Value = 0.5;
                            this.ucColorPicker_Reactive.ColorWheelSlider.Value = 300;
                            this.ucColorPicker_Reactive.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Reactive.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 5)
                        {
                            // Ripple's pattern combo goes to index 4 here, the same index Magenta
                            // uses for Wave. Blue, Green and Yellow set it to 0.
                            cbColorPattern_Ripple.SelectedIndex = 4;
                            RbtnSingle_Ripple.IsChecked = true;
                            RBtnRippleBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Ripple.IsChecked = true;
                            RbtnWidthMedium_Ripple.IsChecked = true;
                            ucColorR_Ripple.bDoNotTriggerTextChange = true;
                            ucColorR_Ripple.setValue(255);
                            ucColorG_Ripple.setValue(0);
                            ucColorB_Ripple.setValue(255);
                            ucColorH_Ripple.setValue(300);
                            ucColorS_Ripple.setValue(1);
                            ucColorL_Ripple.setValue(0.5);
                            TbRippleHue.Text = Convert.ToString(300);
                            slider_Saturation_Ripple.Value = 1;
                            slider_Brighness_Ripple.Value = 0.5;
                            this.ucColorPicker_Ripple.ColorWheelSlider.Value = 300;
                            this.ucColorPicker_Ripple.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Ripple.bDoNotTriggerTextChange = false;
                        }
                        // Magenta, Blue, Green and Yellow all reset the StarryNight brightness and
                        // speed buttons; RedSE does not.
                        if (iSelectedEffect != 6)
                        {
                            RBtnStarryNightBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_StarryNight.IsChecked = true;
                            ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                            ucColorR_StarryNight.setValue(255);
                            ucColorG_StarryNight.setValue(0);
                            ucColorB_StarryNight.setValue(255);
                            ucColorH_StarryNight.setValue(300);
                            ucColorS_StarryNight.setValue(1);
                            ucColorL_StarryNight.setValue(0.5);
                            TbStarryNightHue.Text = Convert.ToString(300);
                            m_setting.StarryNight_Sky[0] = 255;
                            m_setting.StarryNight_Sky[1] = 0;
                            m_setting.StarryNight_Sky[2] = 255;
                            m_setting.StarryNight_Stars_Single[0] = 255;
                            m_setting.StarryNight_Stars_Single[1] = 0;
                            m_setting.StarryNight_Stars_Single[2] = 255;
                            slider_Saturation_StarryNight.Value = 1;
                            slider_Brighness_StarryNight.Value = 0.5;
                            this.ucColorPicker_StarryNight.ColorWheelSlider.Value = 300;
                            this.ucColorPicker_StarryNight.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                        }
                        // Magenta's Quicksand block is the only place in this method that also
                        // paints the six color-row buttons.
                        if (iSelectedEffect != 7)
                        {
                            RbtnSingle_Quicksand.IsChecked = true;
                            RBtnQuicksandBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Quicksand.IsChecked = true;
                            RbtnDiractionUp_Quicksand.IsChecked = true;
                            // Each of the six RbtnQuicksand_Color buttons gets a background built
                            // from the matching m_setting.iColorRowN triple, using indexes 0, 1
                            // and 2 as R, G and B. These rows are only read here, so the buttons
                            // show whatever m_setting already holds. Convert.ToByte throws
                            // OverflowException for a value below 0 or above 255, which jumps to
                            // the catch and skips the rest of this profile's blocks.
                            RbtnQuicksand_Color1.Background= new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.iColorRow1[0]), Convert.ToByte(m_setting.iColorRow1[1]), Convert.ToByte(m_setting.iColorRow1[2]))); ;
                            RbtnQuicksand_Color2.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.iColorRow2[0]), Convert.ToByte(m_setting.iColorRow2[1]), Convert.ToByte(m_setting.iColorRow2[2])));
                            RbtnQuicksand_Color3.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.iColorRow3[0]), Convert.ToByte(m_setting.iColorRow3[1]), Convert.ToByte(m_setting.iColorRow3[2])));
                            RbtnQuicksand_Color4.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.iColorRow4[0]), Convert.ToByte(m_setting.iColorRow4[1]), Convert.ToByte(m_setting.iColorRow4[2])));
                            RbtnQuicksand_Color5.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.iColorRow5[0]), Convert.ToByte(m_setting.iColorRow5[1]), Convert.ToByte(m_setting.iColorRow5[2])));
                            RbtnQuicksand_Color6.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(m_setting.iColorRow6[0]), Convert.ToByte(m_setting.iColorRow6[1]), Convert.ToByte(m_setting.iColorRow6[2])));
                            // After the row buttons, the Quicksand color fields are reset to
                            // magenta in the same pattern as the other effects.
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            ucColorR_Quicksand.setValue(255);
                            ucColorG_Quicksand.setValue(0);
                            ucColorB_Quicksand.setValue(255);
                            ucColorH_Quicksand.setValue(300);
                            ucColorS_Quicksand.setValue(1);
                            ucColorL_Quicksand.setValue(0.5);
                            TbQuicksandHue.Text = Convert.ToString(300);
                            slider_Saturation_Quicksand.Value = 1;
                            slider_Brighness_Quicksand.Value = 0.5;
                            this.ucColorPicker_Quicksand.ColorWheelSlider.Value = 300;
                            this.ucColorPicker_Quicksand.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = false;
                        }
                        // The Current and RainDrop blocks here reset brightness and speed but,
                        // unlike RedSE, leave the sky Off button untouched.
                        if (iSelectedEffect != 8)
                        {
                            RBtnCurrentBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Current.IsChecked = true;
                            ucColorR_Current.bDoNotTriggerTextChange = true;
                            ucColorR_Current.setValue(255);
                            ucColorG_Current.setValue(0);
                            ucColorB_Current.setValue(255);
                            ucColorH_Current.setValue(300);
                            ucColorS_Current.setValue(1);
                            ucColorL_Current.setValue(0.5);
                            TbCurrentHue.Text = Convert.ToString(300);
                            // Sky and stars for Current both become 255, 0, 255.
                            m_setting.Current_Sky[0] = 255;
                            m_setting.Current_Sky[1] = 0;
                            m_setting.Current_Sky[2] = 255;
                            m_setting.Current_Stars_Single[0] = 255;
                            m_setting.Current_Stars_Single[1] = 0;
                            m_setting.Current_Stars_Single[2] = 255;
                            slider_Saturation_Current.Value = 1;
                            slider_Brighness_Current.Value = 0.5;
                            this.ucColorPicker_Current.ColorWheelSlider.Value = 300;
                            this.ucColorPicker_Current.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Current.bDoNotTriggerTextChange = false;
                        }
                        // RainDrop follows the same steps as Current: both the sky and the stars
                        // arrays receive 255, 0, 255.
                        if (iSelectedEffect != 9)
                        {
                            RBtnRainDropBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
                            ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                            ucColorR_RainDrop.setValue(255);
                            ucColorG_RainDrop.setValue(0);
                            ucColorB_RainDrop.setValue(255);
                            ucColorH_RainDrop.setValue(300);
                            ucColorS_RainDrop.setValue(1);
                            ucColorL_RainDrop.setValue(0.5);
                            TbRainDropHue.Text = Convert.ToString(300);
                            m_setting.RainDrop_Sky[0] = 255;
                            m_setting.RainDrop_Sky[1] = 0;
                            m_setting.RainDrop_Sky[2] = 255;
                            m_setting.RainDrop_Stars_Single[0] = 255;
                            m_setting.RainDrop_Stars_Single[1] = 0;
                            m_setting.RainDrop_Stars_Single[2] = 255;
                            slider_Saturation_RainDrop.Value = 1;
                            slider_Brighness_RainDrop.Value = 0.5;
                            this.ucColorPicker_RainDrop.ColorWheelSlider.Value = 300;
                            this.ucColorPicker_RainDrop.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                        }
                        // The Magenta case ends here; control leaves the switch and the method
                        // returns.
                        break;
                    // Blue resets colors to RGB 0, 0, 255 with hue 240. Here 240 / 60 = 4 selects
                    // the sector patterned (X, 0, C), and X = 1 * (1 - |4 mod 2 - 1|) = 0. That
                    // gives (0, 0, 1), or 0, 0, 255.
                    case (int)ROGProfile.Blue:
                        if (iSelectedEffect != 0)
                        {
                            // As in every profile, the Static reset begins with the _100
                            // brightness button and ends with GradientSlider just before the flag
                            // is lowered.
                            RBtnStaticBrightness_100.IsChecked = true;
                            ucColorR_Static.bDoNotTriggerTextChange = true;
                            ucColorR_Static.setValue(0);
                            ucColorG_Static.setValue(0);
                            ucColorB_Static.setValue(255);
                            ucColorH_Static.setValue(240);
                            ucColorS_Static.setValue(1);
                            ucColorL_Static.setValue(0.5);
                            TbStaticHue.Text = Convert.ToString(240);
                            slider_S.Value = 1;
                            slider_B.Value = 0.5;
                            this.ucColorPicker_Static.ColorWheelSlider.Value = 240;
                            this.ucColorPicker_Static.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(0), Convert.ToByte(255)));
                            GradientSlider();
                            ucColorR_Static.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 1)
                        {
                            // Blue resets the same three Breathing buttons as Magenta.
                            RbtnSingle_Breathing.IsChecked = true;
                            RBtnBreathingBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            ucColorR_Breathing.setValue(0);
                            ucColorG_Breathing.setValue(0);
                            ucColorB_Breathing.setValue(255);
                            ucColorH_Breathing.setValue(240);
                            ucColorS_Breathing.setValue(1);
                            ucColorL_Breathing.setValue(0.5);
                            TbBreathingHue.Text = Convert.ToString(240);
                            // BreathingColor_Single becomes 0, 0, 255, matching the fields.
                            m_setting.BreathingColor_Single[0] = 0;
                            m_setting.BreathingColor_Single[1] = 0;
                            m_setting.BreathingColor_Single[2] = 255;
                            slider_Saturation_Breathing.Value = 1;
                            slider_Brighness_Breathing.Value = 0.5;
                            this.ucColorPicker_Breathing.ColorWheelSlider.Value = 240;
                            this.ucColorPicker_Breathing.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Breathing.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 2)
                        {
                            RBtnColorCycleBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_ColorCycle.IsChecked = true;
                        }
                        if (iSelectedEffect != 3)
                        {
                            // Blue sets the Wave pattern combo to index 0 and, two lines below,
                            // the medium width button instead of Magenta's RbtnWidthWidth_Wave.
                            cbColorPattern_Wave.SelectedIndex = 0;
                            RbtnSingle_Wave.IsChecked = true;
                            RBtnWaveBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Wave.IsChecked = true;
                            RbtnWidthMedium_Wave.IsChecked = true;
                            RbtnDiractionUp_Wave.IsChecked = true;
                            ucColorR_Wave.bDoNotTriggerTextChange = true;
                            ucColorR_Wave.setValue(0);
                            ucColorG_Wave.setValue(0);
                            ucColorB_Wave.setValue(255);
                            ucColorH_Wave.setValue(240);
                            ucColorS_Wave.setValue(1);
                            ucColorL_Wave.setValue(0.5);
                            TbWaveHue.Text = Convert.ToString(240);
                            slider_Saturation_Wave.Value = 1;
                            slider_Brighness_Wave.Value = 0.5;
                            this.ucColorPicker_Wave.ColorWheelSlider.Value = 240;
                            this.ucColorPicker_Wave.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Wave.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 4)
                        {
                            // The Reactive buttons and ReactiveColor_Single are reset for Blue
                            // exactly as for Magenta, with blue values.
                            RbtnSingle_Reactive.IsChecked = true;
                            RBtnReactiveBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Reactive.IsChecked = true;
                            ucColorR_Reactive.bDoNotTriggerTextChange = true;
                            ucColorR_Reactive.setValue(0);
                            ucColorG_Reactive.setValue(0);
                            ucColorB_Reactive.setValue(255);
                            ucColorH_Reactive.setValue(240);
                            ucColorS_Reactive.setValue(1);
                            ucColorL_Reactive.setValue(0.5);
                            TbReactiveHue.Text = Convert.ToString(240);
                            m_setting.ReactiveColor_Single[0] = 0;
                            m_setting.ReactiveColor_Single[1] = 0;
                            m_setting.ReactiveColor_Single[2] = 255;
                            slider_Saturation_Reactive.Value = 1;
                            slider_Brighness_Reactive.Value = 0.5;
                            this.ucColorPicker_Reactive.ColorWheelSlider.Value = 240;
                            this.ucColorPicker_Reactive.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Reactive.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 5)
                        {
                            // For Blue, the Ripple pattern goes to index 0 and the width goes to
                            // medium.
                            cbColorPattern_Ripple.SelectedIndex = 0;
                            RbtnSingle_Ripple.IsChecked = true;
                            RBtnRippleBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Ripple.IsChecked = true;
                            RbtnWidthMedium_Ripple.IsChecked = true;
                            ucColorR_Ripple.bDoNotTriggerTextChange = true;
                            ucColorR_Ripple.setValue(0);
                            ucColorG_Ripple.setValue(0);
                            ucColorB_Ripple.setValue(255);
                            ucColorH_Ripple.setValue(240);
                            ucColorS_Ripple.setValue(1);
                            ucColorL_Ripple.setValue(0.5);
                            TbRippleHue.Text = Convert.ToString(240);
                            slider_Saturation_Ripple.Value = 1;
                            slider_Brighness_Ripple.Value = 0.5;
                            this.ucColorPicker_Ripple.ColorWheelSlider.Value = 240;
                            this.ucColorPicker_Ripple.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Ripple.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 6)
                        {
                            // For Blue, StarryNight brightness and speed are reset before its sky
                            // and stars arrays become 0, 0, 255.
                            RBtnStarryNightBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_StarryNight.IsChecked = true;
                            ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                            ucColorR_StarryNight.setValue(0);
                            ucColorG_StarryNight.setValue(0);
                            ucColorB_StarryNight.setValue(255);
                            ucColorH_StarryNight.setValue(240);
                            ucColorS_StarryNight.setValue(1);
                            ucColorL_StarryNight.setValue(0.5);
                            TbStarryNightHue.Text = Convert.ToString(240);
                            m_setting.StarryNight_Sky[0] = 0;
                            m_setting.StarryNight_Sky[1] = 0;
                            m_setting.StarryNight_Sky[2] = 255;
                            m_setting.StarryNight_Stars_Single[0] = 0;
                            m_setting.StarryNight_Stars_Single[1] = 0;
                            m_setting.StarryNight_Stars_Single[2] = 255;
                            slider_Saturation_StarryNight.Value = 1;
                            slider_Brighness_StarryNight.Value = 0.5;
                            this.ucColorPicker_StarryNight.ColorWheelSlider.Value = 240;
                            this.ucColorPicker_StarryNight.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                        }
                        // Blue's Quicksand block checks the Up direction and does not repaint the
                        // color-row buttons; only Magenta does that.
                        if (iSelectedEffect != 7)
                        {
                            RbtnSingle_Quicksand.IsChecked = true;
                            RBtnQuicksandBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Quicksand.IsChecked = true;
                            RbtnDiractionUp_Quicksand.IsChecked = true;
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            ucColorR_Quicksand.setValue(0);
                            ucColorG_Quicksand.setValue(0);
                            ucColorB_Quicksand.setValue(255);
                            ucColorH_Quicksand.setValue(240);
                            ucColorS_Quicksand.setValue(1);
                            ucColorL_Quicksand.setValue(0.5);
                            TbQuicksandHue.Text = Convert.ToString(240);
                            slider_Saturation_Quicksand.Value = 1;
                            slider_Brighness_Quicksand.Value = 0.5;
                            this.ucColorPicker_Quicksand.ColorWheelSlider.Value = 240;
                            this.ucColorPicker_Quicksand.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 8)
                        {
                            // Current for Blue: brightness and speed are reset, the sky button is
                            // left alone, and both arrays become 0, 0, 255.
                            RBtnCurrentBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Current.IsChecked = true;
                            ucColorR_Current.bDoNotTriggerTextChange = true;
                            ucColorR_Current.setValue(0);
                            ucColorG_Current.setValue(0);
                            ucColorB_Current.setValue(255);
                            ucColorH_Current.setValue(240);
                            ucColorS_Current.setValue(1);
                            ucColorL_Current.setValue(0.5);
                            TbCurrentHue.Text = Convert.ToString(240);
                            m_setting.Current_Sky[0] = 0;
                            m_setting.Current_Sky[1] = 0;
                            m_setting.Current_Sky[2] = 255;
                            m_setting.Current_Stars_Single[0] = 0;
                            m_setting.Current_Stars_Single[1] = 0;
                            m_setting.Current_Stars_Single[2] = 255;
                            slider_Saturation_Current.Value = 1;
                            slider_Brighness_Current.Value = 0.5;
                            this.ucColorPicker_Current.ColorWheelSlider.Value = 240;
                            this.ucColorPicker_Current.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_Current.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 9)
                        {
                            // RainDrop for Blue follows the Current block, with its sky and stars
                            // arrays set to 0, 0, 255.
                            RBtnRainDropBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
                            ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                            ucColorR_RainDrop.setValue(0);
                            ucColorG_RainDrop.setValue(0);
                            ucColorB_RainDrop.setValue(255);
                            ucColorH_RainDrop.setValue(240);
                            ucColorS_RainDrop.setValue(1);
                            ucColorL_RainDrop.setValue(0.5);
                            TbRainDropHue.Text = Convert.ToString(240);
                            m_setting.RainDrop_Sky[0] = 0;
                            m_setting.RainDrop_Sky[1] = 0;
                            m_setting.RainDrop_Sky[2] = 255;
                            m_setting.RainDrop_Stars_Single[0] = 0;
                            m_setting.RainDrop_Stars_Single[1] = 0;
                            m_setting.RainDrop_Stars_Single[2] = 255;
                            slider_Saturation_RainDrop.Value = 1;
                            slider_Brighness_RainDrop.Value = 0.5;
                            this.ucColorPicker_RainDrop.ColorWheelSlider.Value = 240;
                            this.ucColorPicker_RainDrop.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(0), Convert.ToByte(255)));
                            ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                        }
                        // The Blue case ends; no other profile's values are written.
                        break;
                    // Green resets colors to RGB 0, 255, 0 with hue 120. Here 120 / 60 = 2 selects
                    // the sector patterned (0, C, X), and X = 1 * (1 - |2 mod 2 - 1|) = 0. That
                    // gives (0, 1, 0), or 0, 255, 0.
                    case (int)ROGProfile.Green:
                        if (iSelectedEffect != 0)
                        {
                            // The Static reset for Green uses hue 120 on the wheel and in the text
                            // box.
                            RBtnStaticBrightness_100.IsChecked = true;
                            ucColorR_Static.bDoNotTriggerTextChange = true;
                            ucColorR_Static.setValue(0);
                            ucColorG_Static.setValue(255);
                            ucColorB_Static.setValue(0);
                            ucColorH_Static.setValue(120);
                            ucColorS_Static.setValue(1);
                            ucColorL_Static.setValue(0.5);
                            TbStaticHue.Text = Convert.ToString(120);
                            slider_S.Value = 1;
                            slider_B.Value = 0.5;
                            this.ucColorPicker_Static.ColorWheelSlider.Value = 120;
                            this.ucColorPicker_Static.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(255), Convert.ToByte(0)));
                            GradientSlider();
                            ucColorR_Static.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 1)
                        {
                            // Green resets the same three Breathing buttons as Magenta and Blue.
                            RbtnSingle_Breathing.IsChecked = true;
                            RBtnBreathingBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            ucColorR_Breathing.setValue(0);
                            ucColorG_Breathing.setValue(255);
                            ucColorB_Breathing.setValue(0);
                            ucColorH_Breathing.setValue(120);
                            ucColorS_Breathing.setValue(1);
                            ucColorL_Breathing.setValue(0.5);
                            TbBreathingHue.Text = Convert.ToString(120);
                            m_setting.BreathingColor_Single[0] = 0;
                            m_setting.BreathingColor_Single[1] = 255;
                            m_setting.BreathingColor_Single[2] = 0;
                            slider_Saturation_Breathing.Value = 1;
                            slider_Brighness_Breathing.Value = 0.5;
                            this.ucColorPicker_Breathing.ColorWheelSlider.Value = 120;
                            this.ucColorPicker_Breathing.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Breathing.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 2)
                        {
                            RBtnColorCycleBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_ColorCycle.IsChecked = true;
                        }
                        // Green's Wave defaults match Blue's: pattern index 0, single color, the
                        // _100 brightness button, medium speed and width, and Up direction.
                        if (iSelectedEffect != 3)
                        {
                            cbColorPattern_Wave.SelectedIndex = 0;
                            RbtnSingle_Wave.IsChecked = true;
                            RBtnWaveBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Wave.IsChecked = true;
                            RbtnWidthMedium_Wave.IsChecked = true;
                            RbtnDiractionUp_Wave.IsChecked = true;
                            ucColorR_Wave.bDoNotTriggerTextChange = true;
                            ucColorR_Wave.setValue(0);
                            ucColorG_Wave.setValue(255);
                            ucColorB_Wave.setValue(0);
                            ucColorH_Wave.setValue(120);
                            ucColorS_Wave.setValue(1);
                            ucColorL_Wave.setValue(0.5);
                            TbWaveHue.Text = Convert.ToString(120);
                            slider_Saturation_Wave.Value = 1;
                            slider_Brighness_Wave.Value = 0.5;
                            this.ucColorPicker_Wave.ColorWheelSlider.Value = 120;
                            this.ucColorPicker_Wave.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Wave.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 4)
                        {
                            // The Reactive buttons are reset, and ReactiveColor_Single becomes 0,
                            // 255, 0.
                            RbtnSingle_Reactive.IsChecked = true;
                            RBtnReactiveBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Reactive.IsChecked = true;
                            ucColorR_Reactive.bDoNotTriggerTextChange = true;
                            ucColorR_Reactive.setValue(0);
                            ucColorG_Reactive.setValue(255);
                            ucColorB_Reactive.setValue(0);
                            ucColorH_Reactive.setValue(120);
                            ucColorS_Reactive.setValue(1);
                            ucColorL_Reactive.setValue(0.5);
                            TbReactiveHue.Text = Convert.ToString(120);
                            m_setting.ReactiveColor_Single[0] = 0;
                            m_setting.ReactiveColor_Single[1] = 255;
                            m_setting.ReactiveColor_Single[2] = 0;
                            slider_Saturation_Reactive.Value = 1;
                            slider_Brighness_Reactive.Value = 0.5;
                            this.ucColorPicker_Reactive.ColorWheelSlider.Value = 120;
                            this.ucColorPicker_Reactive.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Reactive.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 5)
                        {
                            // The Ripple pattern goes to index 0 with the medium width button, as
                            // for Blue.
                            cbColorPattern_Ripple.SelectedIndex = 0;
                            RbtnSingle_Ripple.IsChecked = true;
                            RBtnRippleBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Ripple.IsChecked = true;
                            RbtnWidthMedium_Ripple.IsChecked = true;
                            ucColorR_Ripple.bDoNotTriggerTextChange = true;
                            ucColorR_Ripple.setValue(0);
                            ucColorG_Ripple.setValue(255);
                            ucColorB_Ripple.setValue(0);
                            ucColorH_Ripple.setValue(120);
                            ucColorS_Ripple.setValue(1);
                            ucColorL_Ripple.setValue(0.5);
                            TbRippleHue.Text = Convert.ToString(120);
                            slider_Saturation_Ripple.Value = 1;
                            slider_Brighness_Ripple.Value = 0.5;
                            this.ucColorPicker_Ripple.ColorWheelSlider.Value = 120;
                            this.ucColorPicker_Ripple.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Ripple.bDoNotTriggerTextChange = false;
                        }
                        // StarryNight for Green. In this block the sliders are written before the
                        // m_setting arrays, while the other profiles write the arrays first.
                        if (iSelectedEffect != 6)
                        {
                            RBtnStarryNightBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_StarryNight.IsChecked = true;
                            ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                            ucColorR_StarryNight.setValue(0);
                            ucColorG_StarryNight.setValue(255);
                            ucColorB_StarryNight.setValue(0);
                            ucColorH_StarryNight.setValue(120);
                            ucColorS_StarryNight.setValue(1);
                            ucColorL_StarryNight.setValue(0.5);
                            TbStarryNightHue.Text = Convert.ToString(120);
                            slider_Saturation_StarryNight.Value = 1;
                            slider_Brighness_StarryNight.Value = 0.5;
                            // StarryNight_Sky and StarryNight_Stars_Single both become 0, 255, 0.
                            m_setting.StarryNight_Sky[0] = 0;
                            m_setting.StarryNight_Sky[1] = 255;
                            m_setting.StarryNight_Sky[2] = 0;
                            m_setting.StarryNight_Stars_Single[0] = 0;
                            m_setting.StarryNight_Stars_Single[1] = 255;
                            m_setting.StarryNight_Stars_Single[2] = 0;
                            this.ucColorPicker_StarryNight.ColorWheelSlider.Value = 120;
                            this.ucColorPicker_StarryNight.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 7)
                        {
                            // Quicksand for Green checks single color, _100 brightness, medium
                            // speed and the Up direction.
                            RbtnSingle_Quicksand.IsChecked = true;
                            RBtnQuicksandBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Quicksand.IsChecked = true;
                            RbtnDiractionUp_Quicksand.IsChecked = true;
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            ucColorR_Quicksand.setValue(0);
                            ucColorG_Quicksand.setValue(255);
                            ucColorB_Quicksand.setValue(0);
                            ucColorH_Quicksand.setValue(120);
                            ucColorS_Quicksand.setValue(1);
                            ucColorL_Quicksand.setValue(0.5);
                            TbQuicksandHue.Text = Convert.ToString(120);
                            slider_Saturation_Quicksand.Value = 1;
                            slider_Brighness_Quicksand.Value = 0.5;
                            this.ucColorPicker_Quicksand.ColorWheelSlider.Value = 120;
                            this.ucColorPicker_Quicksand.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 8)
                        {
                            // Current for Green: the sky and stars arrays both become 0, 255, 0,
                            // and the sky Off button is not touched.
                            RBtnCurrentBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Current.IsChecked = true;
                            ucColorR_Current.bDoNotTriggerTextChange = true;
                            ucColorR_Current.setValue(0);
                            ucColorG_Current.setValue(255);
                            ucColorB_Current.setValue(0);
                            ucColorH_Current.setValue(120);
                            ucColorS_Current.setValue(1);
                            ucColorL_Current.setValue(0.5);
                            TbCurrentHue.Text = Convert.ToString(120);
                            m_setting.Current_Sky[0] = 0;
                            m_setting.Current_Sky[1] = 255;
                            m_setting.Current_Sky[2] = 0;
                            m_setting.Current_Stars_Single[0] = 0;
                            m_setting.Current_Stars_Single[1] = 255;
                            m_setting.Current_Stars_Single[2] = 0;
                            slider_Saturation_Current.Value = 1;
                            slider_Brighness_Current.Value = 0.5;
                            this.ucColorPicker_Current.ColorWheelSlider.Value = 120;
                            this.ucColorPicker_Current.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Current.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 9)
                        {
                            // RainDrop for Green follows the Current block, with both arrays set
                            // to 0, 255, 0.
                            RBtnRainDropBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
                            ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                            ucColorR_RainDrop.setValue(0);
                            ucColorG_RainDrop.setValue(255);
                            ucColorB_RainDrop.setValue(0);
                            ucColorH_RainDrop.setValue(120);
                            ucColorS_RainDrop.setValue(1);
                            ucColorL_RainDrop.setValue(0.5);
                            TbRainDropHue.Text = Convert.ToString(120);
                            m_setting.RainDrop_Sky[0] = 0;
                            m_setting.RainDrop_Sky[1] = 255;
                            m_setting.RainDrop_Sky[2] = 0;
                            m_setting.RainDrop_Stars_Single[0] = 0;
                            m_setting.RainDrop_Stars_Single[1] = 255;
                            m_setting.RainDrop_Stars_Single[2] = 0;
                            slider_Saturation_RainDrop.Value = 1;
                            slider_Brighness_RainDrop.Value = 0.5;
                            this.ucColorPicker_RainDrop.ColorWheelSlider.Value = 120;
                            this.ucColorPicker_RainDrop.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(0), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                        }
                        // The Green case ends here.
                        break;
                    // Yellow resets colors to RGB 255, 255, 0 with hue 60. Here 60 / 60 = 1
                    // selects the sector patterned (X, C, 0), and X = 1 * (1 - |1 mod 2 - 1|) = 1.
                    // That gives (1, 1, 0), or 255, 255, 0.
                    case (int)ROGProfile.Yellow:
                        if (iSelectedEffect != 0)
                        {
                            // The Static reset for Yellow follows the same sequence, with hue 60.
                            RBtnStaticBrightness_100.IsChecked = true;
                            ucColorR_Static.bDoNotTriggerTextChange = true;
                            ucColorR_Static.setValue(255);
                            ucColorG_Static.setValue(255);
                            ucColorB_Static.setValue(0);
                            ucColorH_Static.setValue(60);
                            ucColorS_Static.setValue(1);
                            ucColorL_Static.setValue(0.5);
                            TbStaticHue.Text = Convert.ToString(60);
                            slider_S.Value = 1;
                            slider_B.Value = 0.5;
                            this.ucColorPicker_Static.ColorWheelSlider.Value = 60;
                            this.ucColorPicker_Static.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(0)));
                            GradientSlider();
                            ucColorR_Static.bDoNotTriggerTextChange = false;
                        }
                        // Yellow's Breathing block resets no radio buttons, only the color fields,
                        // the wheel and BreathingColor_Single.
                        if (iSelectedEffect != 1)
                        {
                            ucColorR_Breathing.bDoNotTriggerTextChange = true;
                            ucColorR_Breathing.setValue(255);
                            ucColorG_Breathing.setValue(255);
                            ucColorB_Breathing.setValue(0);
                            ucColorH_Breathing.setValue(60);
                            ucColorS_Breathing.setValue(1);
                            ucColorL_Breathing.setValue(0.5);
                            TbBreathingHue.Text = Convert.ToString(60);
                            m_setting.BreathingColor_Single[0] = 255;
                            m_setting.BreathingColor_Single[1] = 255;
                            m_setting.BreathingColor_Single[2] = 0;
                            slider_Saturation_Breathing.Value = 1;
                            slider_Brighness_Breathing.Value = 0.5;
                            this.ucColorPicker_Breathing.ColorWheelSlider.Value = 60;
                            this.ucColorPicker_Breathing.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Breathing.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 2)
                        {
                            RBtnColorCycleBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_ColorCycle.IsChecked = true;
                        }
                        // Yellow leaves cbColorPattern_Wave and every Wave radio button as they
                        // were and resets only the Wave color.
                        if (iSelectedEffect != 3)
                        {
                            ucColorR_Wave.bDoNotTriggerTextChange = true;
                            ucColorR_Wave.setValue(255);
                            ucColorG_Wave.setValue(255);
                            ucColorB_Wave.setValue(0);
                            ucColorH_Wave.setValue(60);
                            ucColorS_Wave.setValue(1);
                            ucColorL_Wave.setValue(0.5);
                            TbWaveHue.Text = Convert.ToString(60);
                            slider_Saturation_Wave.Value = 1;
                            slider_Brighness_Wave.Value = 0.5;
                            this.ucColorPicker_Wave.ColorWheelSlider.Value = 60;
                            this.ucColorPicker_Wave.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Wave.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 4)
                        {
                            // Unlike its Breathing and Wave blocks, Yellow's Reactive block does
                            // reset the single-color, brightness and speed buttons.
                            RbtnSingle_Reactive.IsChecked = true;
                            RBtnReactiveBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Reactive.IsChecked = true;
                            ucColorR_Reactive.bDoNotTriggerTextChange = true;
                            ucColorR_Reactive.setValue(255);
                            ucColorG_Reactive.setValue(255);
                            ucColorB_Reactive.setValue(0);
                            ucColorH_Reactive.setValue(60);
                            ucColorS_Reactive.setValue(1);
                            ucColorL_Reactive.setValue(0.5);
                            TbReactiveHue.Text = Convert.ToString(60);
                            m_setting.ReactiveColor_Single[0] = 255;
                            m_setting.ReactiveColor_Single[1] = 255;
                            m_setting.ReactiveColor_Single[2] = 0;
                            slider_Saturation_Reactive.Value = 1;
                            slider_Brighness_Reactive.Value = 0.5;
                            this.ucColorPicker_Reactive.ColorWheelSlider.Value = 60;
                            this.ucColorPicker_Reactive.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Reactive.bDoNotTriggerTextChange = false;
                        }
                        // Yellow resets the Ripple pattern to index 0 and its radio buttons, even
                        // though it leaves Wave's untouched.
                        if (iSelectedEffect != 5)
                        {
                            cbColorPattern_Ripple.SelectedIndex = 0;
                            RbtnSingle_Ripple.IsChecked = true;
                            RBtnRippleBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_Ripple.IsChecked = true;
                            RbtnWidthMedium_Ripple.IsChecked = true;
                            ucColorR_Ripple.bDoNotTriggerTextChange = true;
                            ucColorR_Ripple.setValue(255);
                            ucColorG_Ripple.setValue(255);
                            ucColorB_Ripple.setValue(0);
                            ucColorH_Ripple.setValue(60);
                            ucColorS_Ripple.setValue(1);
                            ucColorL_Ripple.setValue(0.5);
                            TbRippleHue.Text = Convert.ToString(60);
                            slider_Saturation_Ripple.Value = 1;
                            slider_Brighness_Ripple.Value = 0.5;
                            this.ucColorPicker_Ripple.ColorWheelSlider.Value = 60;
                            this.ucColorPicker_Ripple.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Ripple.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 6)
                        {
                            // For Yellow, the StarryNight brightness and speed buttons are reset,
                            // and both of its arrays become 255, 255, 0.
                            RBtnStarryNightBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_StarryNight.IsChecked = true;
                            ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                            ucColorR_StarryNight.setValue(255);
                            ucColorG_StarryNight.setValue(255);
                            ucColorB_StarryNight.setValue(0);
                            ucColorH_StarryNight.setValue(60);
                            ucColorS_StarryNight.setValue(1);
                            ucColorL_StarryNight.setValue(0.5);
                            TbStarryNightHue.Text = Convert.ToString(60);
                            m_setting.StarryNight_Sky[0] = 255;
                            m_setting.StarryNight_Sky[1] = 255;
                            m_setting.StarryNight_Sky[2] = 0;
                            m_setting.StarryNight_Stars_Single[0] = 255;
                            m_setting.StarryNight_Stars_Single[1] = 255;
                            m_setting.StarryNight_Stars_Single[2] = 0;
                            slider_Saturation_StarryNight.Value = 1;
                            slider_Brighness_StarryNight.Value = 0.5;
                            this.ucColorPicker_StarryNight.ColorWheelSlider.Value = 60;
                            this.ucColorPicker_StarryNight.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                        }
                        // Yellow's Quicksand block resets only the color, with no radio buttons
                        // and no row backgrounds.
                        if (iSelectedEffect != 7)
                        {
                            ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                            ucColorR_Quicksand.setValue(255);
                            ucColorG_Quicksand.setValue(255);
                            ucColorB_Quicksand.setValue(0);
                            ucColorH_Quicksand.setValue(60);
                            ucColorS_Quicksand.setValue(1);
                            ucColorL_Quicksand.setValue(0.5);
                            TbQuicksandHue.Text = Convert.ToString(60);
                            slider_Saturation_Quicksand.Value = 1;
                            slider_Brighness_Quicksand.Value = 0.5;
                            this.ucColorPicker_Quicksand.ColorWheelSlider.Value = 60;
                            this.ucColorPicker_Quicksand.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Quicksand.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 8)
                        {
                            // Current for Yellow resets brightness and speed, and both arrays
                            // become 255, 255, 0.
                            RBtnCurrentBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_Current.IsChecked = true;
                            ucColorR_Current.bDoNotTriggerTextChange = true;
                            ucColorR_Current.setValue(255);
                            ucColorG_Current.setValue(255);
                            ucColorB_Current.setValue(0);
                            ucColorH_Current.setValue(60);
                            ucColorS_Current.setValue(1);
                            ucColorL_Current.setValue(0.5);
                            TbCurrentHue.Text = Convert.ToString(60);
                            m_setting.Current_Sky[0] = 255;
                            m_setting.Current_Sky[1] = 255;
                            m_setting.Current_Sky[2] = 0;
                            m_setting.Current_Stars_Single[0] = 255;
                            m_setting.Current_Stars_Single[1] = 255;
                            m_setting.Current_Stars_Single[2] = 0;
                            slider_Saturation_Current.Value = 1;
                            slider_Brighness_Current.Value = 0.5;
                            this.ucColorPicker_Current.ColorWheelSlider.Value = 60;
                            this.ucColorPicker_Current.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_Current.bDoNotTriggerTextChange = false;
                        }
                        if (iSelectedEffect != 9)
                        {
                            // RainDrop for Yellow is the last block of the last case; its arrays
                            // also become 255, 255, 0.
                            RBtnRainDropBrightness_100.IsChecked = true;
                            RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
                            ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                            ucColorR_RainDrop.setValue(255);
                            ucColorG_RainDrop.setValue(255);
                            ucColorB_RainDrop.setValue(0);
                            ucColorH_RainDrop.setValue(60);
                            ucColorS_RainDrop.setValue(1);
                            ucColorL_RainDrop.setValue(0.5);
                            TbRainDropHue.Text = Convert.ToString(60);
                            m_setting.RainDrop_Sky[0] = 255;
                            m_setting.RainDrop_Sky[1] = 255;
                            m_setting.RainDrop_Sky[2] = 0;
                            m_setting.RainDrop_Stars_Single[0] = 255;
                            m_setting.RainDrop_Stars_Single[1] = 255;
                            m_setting.RainDrop_Stars_Single[2] = 0;
                            slider_Saturation_RainDrop.Value = 1;
                            slider_Brighness_RainDrop.Value = 0.5;
                            this.ucColorPicker_RainDrop.ColorWheelSlider.Value = 60;
                            this.ucColorPicker_RainDrop.CircleRGB.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(255), Convert.ToByte(255), Convert.ToByte(0)));
                            ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                        }
                        // The switch ends after the Yellow case, and no further work follows it
                        // before the method returns.
                        break;
                }
            }
            catch (Exception e)
            {
                // The catch writes the exception message with a fixed prefix through
                // OutputDebugString and returns normally, so the caller sees no failure. Controls
                // already reset stay reset, and an R field flag raised in the failing block
                // remains true.
                OutputDebugString("[Strix][LoadDefaultColorPicker] Exception: " + e.Message.ToString());
            }
        }
    }
}
