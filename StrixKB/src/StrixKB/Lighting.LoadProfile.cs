/*
 * Restores the Lighting control's on-screen state from the saved profile read through IniHelper.
 * LoadProfile first clears the effect combo box and resets the color picker. It then reads the
 * shared Lighting values (speed, lightness, color generation, direction, width and effect),
 * selects the stored effect and branches on the index the combo box reports. Most effect branches
 * read their own INI section, push colors into their R/G/B controls, m_setting and swatch brushes,
 * recompute HSL and the gradient slider, and check the radio buttons whose stored numbers match.
 * Several branches write fixed colors back into the INI keys of the color mode not in use, and
 * m_bLoadProfile is set only once the whole switch has finished.
 */
using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl
    {
        // ** LOAD PROFILE INTERNAL METHODS

        public void LoadProfile()
        {
            // Resetting the selection first makes the later assignment of the stored effect index
            // a real change for any stored index other than -1. WPF therefore raises
            // SelectionChanged for it even when the profile's effect equals the one already shown.
            // Until that assignment the combo box has no item selected.
            cbEffect.SelectedIndex = -1;

            // m_bColorPicker is raised before LoadDefaultColorPicker runs, so that call sees it
            // set. Nothing later in this method lowers it again.
            m_bColorPicker = true;
            // The argument is read back from cbEffect, which was just cleared, so
            // LoadDefaultColorPicker receives the -1 set above rather than an effect index.
            LoadDefaultColorPicker(cbEffect.SelectedIndex);

            EffectModeData[] PatternData = new EffectModeData[5];
            int loadLoopy;
            for (loadLoopy = 0; loadLoopy < 5; loadLoopy++)
                PatternData[loadLoopy] = new EffectModeData();

            // From INI File

            int speedForReload = Convert.ToInt32(IniHelper.getInstance().getProfile("Lighting", "Speed"));
            // All ten effect branches compare lightness only against 0, 25, 50, 75 and 100. A
            // stored value such as 30 leaves every brightness button of that effect as it was.
            // Speed, read just above, has no shared scale: each effect that uses it tests its own
            // set of numbers. Every value here goes through Convert.ToInt32, so a stored entry
            // that does not parse as an integer throws and ends the load at that read.
            int lightnessForReload = Convert.ToInt32(IniHelper.getInstance().getProfile("Lighting", "Lightness"));
            // RandColor equal to 1 checks the random-color button in Breathing, Wave, Reactive,
            // Ripple, StarryNight, Quicksand, Current and RainDrop, and then no stored color is
            // pushed into that effect's R/G/B controls. Static and ColorCycle do not look at it.
            int colorGenenrationForReload = Convert.ToInt32(IniHelper.getInstance().getProfile("Lighting", "RandColor"));
            // Direction is used only by Wave, which recognises 0 to 8, and by Quicksand, which
            // recognises only 6 and 2. The other effects ignore it.
            int directionForReload = Convert.ToInt32(IniHelper.getInstance().getProfile("Lighting", "Direction"));
            // Width is used only by Wave and Ripple, both mapping 0, 1 and 2 to their Narrow,
            // Medium and Width buttons.
            int widthForReload = Convert.ToInt32(IniHelper.getInstance().getProfile("Lighting", "Width"));
            // The switch below branches on cbEffect.SelectedIndex as read back from the combo box,
            // not on the converted INI value, so the branch taken is whatever index the control
            // holds after this assignment. An index outside 0 to 9 matches no case, and nothing
            // beyond the shared values is loaded before m_bLoadProfile is set.
            cbEffect.SelectedIndex = Convert.ToInt32(IniHelper.getInstance().getProfile("Lighting", "Effect"));

            // Switch Statement

            switch (cbEffect.SelectedIndex)
            {
                // ldAIStatic
                case 0:

                    // Color INI

                    int colorRForReload = Convert.ToInt32(IniHelper.getInstance().getProfile("Static", "colorR"));
                    // Static reads one RGB triple with no mode choice. The speed, direction, width
                    // and RandColor values read above play no part in this branch.
                    int colorGForReload = Convert.ToInt32(IniHelper.getInstance().getProfile("Static", "colorG"));
                    int colorBForReload = Convert.ToInt32(IniHelper.getInstance().getProfile("Static", "colorB"));

                    // Color Controls

                    ucColorR_Static.bDoNotTriggerTextChange = true;
                    // The three controls' bDoNotTriggerTextChange flags are raised before setValue
                    // and stay raised through the HSL and gradient updates. They are lowered only
                    // after GradientSlider returns. If a conversion in between throws, the method
                    // leaves with them still raised.
                    ucColorG_Static.bDoNotTriggerTextChange = true;
                    ucColorB_Static.bDoNotTriggerTextChange = true;
                    // The integers go to setValue as read; this method does not clamp them to
                    // 0–255.
                    ucColorR_Static.setValue(colorRForReload);
                    ucColorG_Static.setValue(colorGForReload);
                    ucColorB_Static.setValue(colorBForReload);

                    // HSL From RGB

                    SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_Static.tbColor.Text), Convert.ToInt32(ucColorG_Static.tbColor.Text), Convert.ToInt32(ucColorB_Static.tbColor.Text));
                    // The SetHSLParamsFromRGB call just above takes its values from the text
                    // boxes' current text, not from the integers read from the INI file. Only the
                    // Static branch also passes the values, as doubles from getValue, to its own
                    // picker's RGBtoHSL; a stored 255, 0, 0 arrives there as 255.0, 0.0, 0.0.
                    ucColorPicker_Static.RGBtoHSL((double)ucColorR_Static.getValue(), (double)ucColorG_Static.getValue(), (double)ucColorB_Static.getValue());
                    // Called with no arguments, GradientSlider follows the HSL step here and in
                    // every other branch that loads a color, with the text-change flags still
                    // raised.
                    GradientSlider();

                    // Color Controls Text Change Enabled

                    ucColorR_Static.bDoNotTriggerTextChange = false;
                    // The flags come down only after every value for this effect has been pushed,
                    // so the pushes above are exactly the edits they cover.
                    ucColorG_Static.bDoNotTriggerTextChange = false;
                    ucColorB_Static.bDoNotTriggerTextChange = false;

                    // Check Buttons

                    if (lightnessForReload == 0) RBtnStaticBrightness_0.IsChecked = true;
                    // At most one brightness button is checked, because the five tests are
                    // mutually exclusive. For example, 75 checks RBtnStaticBrightness_75, while 60
                    // checks none and leaves the buttons as they were.
                    if (lightnessForReload == 25) RBtnStaticBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnStaticBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnStaticBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnStaticBrightness_100.IsChecked = true;


                    break;
                // ldAIBreathing
                case 1:

                    // Color INI

                    int singleForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "Single"));
                    // All three color sets (single, double 1 and double 2) are read before the
                    // mode is known. A stored entry that fails to convert therefore stops the load
                    // even when its mode is not the one in use.
                    int colorRForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "colorR"));
                    int colorGForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "colorG"));
                    int colorBForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "colorB"));
                    int color01RForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "Color_Double01_R"));
                    int color01GForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "Color_Double01_G"));
                    int color01BForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "Color_Double01_B"));
                    int color02RForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "Color_Double02_R"));
                    int color02GForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "Color_Double02_G"));
                    int color02BForReload_Breathing = Convert.ToInt32(IniHelper.getInstance().getProfile("Breathing", "Color_Double02_B"));

                    // Color Controls

                    ucColorR_Breathing.bDoNotTriggerTextChange = true;
                    // The flags are raised before the mode branches. They cover both the setValue
                    // calls and the direct text writes below, and they are lowered after
                    // GradientSlider.
                    ucColorG_Breathing.bDoNotTriggerTextChange = true;
                    ucColorB_Breathing.bDoNotTriggerTextChange = true;

                    // CtrlBox

                    if (colorGenenrationForReload == 1)
                    {
                        // In random mode nothing is pushed into the R/G/B controls and no INI key
                        // is rewritten, so the HSL step below reads whatever text the Breathing
                        // boxes already held.
                        RbtnRandom_Breathing.IsChecked = true;
                    }

                    // Single
                    else if (singleForReload_Breathing == 1)
                    {
                        // Single mode is reached only when RandColor is not 1 and Single is 1. The
                        // stored single color then goes to the controls, to m_setting and to the
                        // preview rectangle.
                        RbtnSingle_Breathing.IsChecked = true;
                        ucColorR_Breathing.setValue(colorRForReload_Breathing);
                        ucColorG_Breathing.setValue(colorGForReload_Breathing);
                        ucColorB_Breathing.setValue(colorBForReload_Breathing);
                        // m_setting.BreathingColor_Single is indexed 0, 1, 2 for R, G, B, the same
                        // channel order used by every m_setting color array in this method.
                        m_setting.BreathingColor_Single[0] = colorRForReload_Breathing;
                        m_setting.BreathingColor_Single[1] = colorGForReload_Breathing;
                        m_setting.BreathingColor_Single[2] = colorBForReload_Breathing;
                        // Convert.ToByte throws OverflowException for anything outside 0–255. A
                        // stored colorR of 300 stops the load here, after setValue and
                        // m_setting.BreathingColor_Single have already received it.
                        RecSingleColor_Breathing.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(colorRForReload_Breathing), Convert.ToByte(colorGForReload_Breathing), Convert.ToByte(colorBForReload_Breathing)));
                        // Loading in single mode replaces the saved double colors in the profile
                        // with fixed values: 0, 0, 255 for color 1 and 227, 170, 0 for color 2.
                        // The double colors read above are not kept anywhere by this branch.
                        IniHelper.getInstance().setProfile("Breathing", "Color_Double01_R", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Breathing", "Color_Double01_G", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Breathing", "Color_Double01_B", Convert.ToString(255));
                        IniHelper.getInstance().setProfile("Breathing", "Color_Double02_R", Convert.ToString(227));
                        IniHelper.getInstance().setProfile("Breathing", "Color_Double02_G", Convert.ToString(170));
                        IniHelper.getInstance().setProfile("Breathing", "Color_Double02_B", Convert.ToString(0));
                    }

                    // Double
                    else
                    {
                        // Double mode is the fallback. Any RandColor other than 1 together with
                        // any Single other than 1, such as 0 or 2, lands here. Color 1 is checked
                        // as the active swatch, so it is the one shown in the R/G/B controls.
                        RbtnDouble_Breathing.IsChecked = true;
                        RbtnDoubleColor01_Breathing.IsChecked = true;
                        ucColorR_Breathing.setValue(color01RForReload_Breathing);
                        ucColorG_Breathing.setValue(color01GForReload_Breathing);
                        ucColorB_Breathing.setValue(color01BForReload_Breathing);
                        // Besides setValue, the text boxes are written directly with color 1, so
                        // the HSL step below reads color 1 whatever text setValue leaves behind.
                        ucColorR_Breathing.tbColor.Text = Convert.ToString(color01RForReload_Breathing);
                        ucColorG_Breathing.tbColor.Text = Convert.ToString(color01GForReload_Breathing);
                        ucColorB_Breathing.tbColor.Text = Convert.ToString(color01BForReload_Breathing);
                        m_setting.BreathingColor_Double01[0] = color01RForReload_Breathing;
                        m_setting.BreathingColor_Double01[1] = color01GForReload_Breathing;
                        m_setting.BreathingColor_Double01[2] = color01BForReload_Breathing;
                        // In this method color 2 never reaches the R/G/B controls. It is kept only
                        // in m_setting.BreathingColor_Double02 and on the second swatch's
                        // background.
                        m_setting.BreathingColor_Double02[0] = color02RForReload_Breathing;
                        m_setting.BreathingColor_Double02[1] = color02GForReload_Breathing;
                        m_setting.BreathingColor_Double02[2] = color02BForReload_Breathing;
                        // Both swatch brushes go through Convert.ToByte, so an out-of-range
                        // channel in either color throws here, after both m_setting arrays are
                        // filled.
                        RbtnDoubleColor01_Breathing.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color01RForReload_Breathing), Convert.ToByte(color01GForReload_Breathing), Convert.ToByte(color01BForReload_Breathing)));
                        RbtnDoubleColor02_Breathing.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color02RForReload_Breathing), Convert.ToByte(color02GForReload_Breathing), Convert.ToByte(color02BForReload_Breathing)));
                        // This mirrors the single branch: loading in double mode resets the single
                        // color keys in the profile to 0, 0, 255.
                        IniHelper.getInstance().setProfile("Breathing", "colorR", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Breathing", "colorG", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Breathing", "colorB", Convert.ToString(255));
                    }

                    // HSL From RGB

                    SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_Breathing.tbColor.Text), Convert.ToInt32(ucColorG_Breathing.tbColor.Text), Convert.ToInt32(ucColorB_Breathing.tbColor.Text));

                    // In Breathing the HSL and gradient updates run for all three modes, including
                    // random, where they work from the boxes' earlier text.
                    GradientSlider();

                    // Color Controls Text Change Enabled

                    ucColorR_Breathing.bDoNotTriggerTextChange = false;
                    ucColorG_Breathing.bDoNotTriggerTextChange = false;
                    ucColorB_Breathing.bDoNotTriggerTextChange = false;

                    // Check Buttons

                    if (lightnessForReload == 0) RBtnBreathingBrightness_0.IsChecked = true;
                    if (lightnessForReload == 25) RBtnBreathingBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnBreathingBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnBreathingBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnBreathingBrightness_100.IsChecked = true;
                    // Breathing speed uses 2, 1 and 0 for the Long, Medium and Short duration
                    // buttons. Any other stored speed, for example 4, leaves these buttons
                    // unchanged.
                    if (speedForReload == 2) RbtnSpeedLong_DURATION_Breathing.IsChecked = true;
                    if (speedForReload == 1) RbtnSpeedMedium_DURATION_Breathing.IsChecked = true;
                    if (speedForReload == 0) RbtnSpeedShort_DURATION_Breathing.IsChecked = true;

                    break;

                // ldAIColorCycle
                case 2:

                    // Check Buttons

                    if (lightnessForReload == 0) RBtnColorCycleBrightness_0.IsChecked = true;
                    // ColorCycle loads no colors and never touches the text-change flags; only
                    // brightness and speed are restored.
                    if (lightnessForReload == 25) RBtnColorCycleBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnColorCycleBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnColorCycleBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnColorCycleBrightness_100.IsChecked = true;
                    // ColorCycle speed uses 4, 2 and 0 for slow, medium and fast. Odd values such
                    // as 1 or 3 check nothing.
                    if (speedForReload == 4) RbtnSpeedSlow_ColorCycle.IsChecked = true;
                    if (speedForReload == 2) RbtnSpeedMedium_ColorCycle.IsChecked = true;
                    if (speedForReload == 0) RbtnSpeedFast_ColorCycle.IsChecked = true;

                    break;
                // ldAIWave
                case 3:

                    // The pattern count and index go into fields rather than locals. They are
                    // passed, together with the effect index, to ColorPattern_LoadProfile after
                    // the color controls are updated. Wave and Ripple read the same
                    // SeparateLocation and Wave&Ripple keys, so both effects load identical
                    // pattern data.
                    iLoadProfile_PatternCount = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateCount"));
                    iLoadProfile_PatternIndex = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "PatternIndex"));

                    // Location Data

                    m_setting.SeparateLocation[0] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation1"));
                    // The location keys are numbered from 1 while the array is indexed from 0:
                    // SeparateLocation1 lands in SeparateLocation[0] and SeparateLocation7 in
                    // SeparateLocation[6].
                    m_setting.SeparateLocation[1] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation2"));
                    m_setting.SeparateLocation[2] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation3"));
                    m_setting.SeparateLocation[3] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation4"));
                    m_setting.SeparateLocation[4] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation5"));
                    m_setting.SeparateLocation[5] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation6"));
                    m_setting.SeparateLocation[6] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation7"));

                    // SeparateColor is filled as seven rows of R, G, B. ColorNN_X goes to row NN
                    // minus 1 and to column 0, 1 or 2 for R, G or B, so Color03_G lands in [2, 1].
                    // All seven rows are loaded into m_setting whatever color mode is chosen
                    // below.
                    m_setting.SeparateColor[0, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color01_R"));
                    m_setting.SeparateColor[0, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color01_G"));
                    m_setting.SeparateColor[0, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color01_B"));
                    m_setting.SeparateColor[1, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color02_R"));
                    m_setting.SeparateColor[1, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color02_G"));
                    m_setting.SeparateColor[1, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color02_B"));
                    m_setting.SeparateColor[2, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color03_R"));
                    m_setting.SeparateColor[2, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color03_G"));
                    m_setting.SeparateColor[2, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color03_B"));
                    m_setting.SeparateColor[3, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color04_R"));
                    m_setting.SeparateColor[3, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color04_G"));
                    m_setting.SeparateColor[3, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color04_B"));
                    m_setting.SeparateColor[4, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color05_R"));
                    m_setting.SeparateColor[4, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color05_G"));
                    m_setting.SeparateColor[4, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color05_B"));
                    m_setting.SeparateColor[5, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color06_R"));
                    m_setting.SeparateColor[5, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color06_G"));
                    m_setting.SeparateColor[5, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color06_B"));
                    m_setting.SeparateColor[6, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color07_R"));
                    m_setting.SeparateColor[6, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color07_G"));
                    m_setting.SeparateColor[6, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color07_B"));

                    // Color Controls

                    ucColorR_Wave.bDoNotTriggerTextChange = true;
                    // Only the Wave R/G/B controls have their flags raised. The flags stay raised
                    // through the single-color branch and are lowered before
                    // ColorPattern_LoadProfile is called.
                    ucColorG_Wave.bDoNotTriggerTextChange = true;
                    ucColorB_Wave.bDoNotTriggerTextChange = true;

                    // Unlike Breathing, Wave tests RandColor for 1 and for 0 explicitly. Any other
                    // value checks neither button and skips the HSL and gradient updates, leaving
                    // the controls as they were.
                    if (colorGenenrationForReload == 1)
                    {
                        RbtnRandom_Wave.IsChecked = true;
                    }
                    else if (colorGenenrationForReload == 0)
                    {
                        RbtnSingle_Wave.IsChecked = true;
                        // Single mode shows only the first pattern color, row 0 of SeparateColor,
                        // in the R/G/B controls. The other six rows stay only in m_setting.
                        ucColorR_Wave.setValue(Convert.ToInt32(m_setting.SeparateColor[0, 0]));
                        ucColorG_Wave.setValue(Convert.ToInt32(m_setting.SeparateColor[0, 1]));
                        ucColorB_Wave.setValue(Convert.ToInt32(m_setting.SeparateColor[0, 2]));

                        // Here the HSL and gradient updates sit inside the single branch, so
                        // random mode does not call them at all.
                        SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_Wave.tbColor.Text), Convert.ToInt32(ucColorG_Wave.tbColor.Text), Convert.ToInt32(ucColorB_Wave.tbColor.Text));
                        GradientSlider();
                    }

                    // Color Controls Text Change Enabled

                    ucColorR_Wave.bDoNotTriggerTextChange = false;
                    // The flags come down before ColorPattern_LoadProfile runs with effect 3 and
                    // the count and index read at the top of this case, so that call runs with
                    // them lowered.
                    ucColorG_Wave.bDoNotTriggerTextChange = false;
                    ucColorB_Wave.bDoNotTriggerTextChange = false;

                    // Check Buttons

                    ColorPattern_LoadProfile(cbEffect.SelectedIndex, iLoadProfile_PatternCount, iLoadProfile_PatternIndex);

                    if (lightnessForReload == 0) RBtnWaveBrightness_0.IsChecked = true;
                    if (lightnessForReload == 25) RBtnWaveBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnWaveBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnWaveBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnWaveBrightness_100.IsChecked = true;
                    // Wave speed uses 14, 9 and 4 for slow, medium and fast; a stored 10 checks
                    // none of them.
                    if (speedForReload == 14) RbtnSpeedSlow_Wave.IsChecked = true;
                    if (speedForReload == 9) RbtnSpeedMedium_Wave.IsChecked = true;
                    if (speedForReload == 4) RbtnSpeedFast_Wave.IsChecked = true;
                    // Wave maps direction 0 to Left, 1 to Dr, 2 to Down, 3 to Dl, 4 to Right, 5 to
                    // Ul, 6 to Up, 7 to Ur and 8 to Split. Any value outside 0–8 checks no
                    // direction button.
                    if (directionForReload == 6) RbtnDiractionUp_Wave.IsChecked = true;
                    if (directionForReload == 2) RbtnDiractionDown_Wave.IsChecked = true;
                    if (directionForReload == 0) RbtnDiractionLeft_Wave.IsChecked = true;
                    if (directionForReload == 4) RbtnDiractionRight_Wave.IsChecked = true;
                    if (directionForReload == 3) RbtnDiractionDl_Wave.IsChecked = true;
                    if (directionForReload == 1) RbtnDiractionDr_Wave.IsChecked = true;
                    if (directionForReload == 7) RbtnDiractionUr_Wave.IsChecked = true;
                    if (directionForReload == 5) RbtnDiractionUl_Wave.IsChecked = true;
                    if (directionForReload == 8) RbtnDiractionSplit_Wave.IsChecked = true;
                    // Width 0 checks RbtnWidthNarrow_Wave, 1 checks RbtnWidthMedium_Wave and 2
                    // checks RbtnWidthWidth_Wave; other values check nothing.
                    if (widthForReload == 0) RbtnWidthNarrow_Wave.IsChecked = true;
                    if (widthForReload == 1) RbtnWidthMedium_Wave.IsChecked = true;
                    if (widthForReload == 2) RbtnWidthWidth_Wave.IsChecked = true;

                    break;
                // ldAIReactive
                case 4:

                    // Color INI

                    int singleForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "Single"));
                    // Reactive follows the same three-mode layout as Breathing, with its own INI
                    // section, controls and m_setting arrays. All three color sets are read before
                    // the mode is chosen, so a bad entry in any of them stops the load.
                    int colorRForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "colorR"));
                    int colorGForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "colorG"));
                    int colorBForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "colorB"));
                    int color01RForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "Color_Double01_R"));
                    int color01GForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "Color_Double01_G"));
                    int color01BForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "Color_Double01_B"));
                    int color02RForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "Color_Double02_R"));
                    int color02GForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "Color_Double02_G"));
                    int color02BForReload_Reactive = Convert.ToInt32(IniHelper.getInstance().getProfile("Reactive", "Color_Double02_B"));

                    // Color Controls

                    ucColorR_Reactive.bDoNotTriggerTextChange = true;
                    // The Reactive flags stay raised until after GradientSlider, covering both
                    // setValue and the direct text writes of the double branch.
                    ucColorG_Reactive.bDoNotTriggerTextChange = true;
                    ucColorB_Reactive.bDoNotTriggerTextChange = true;

                    // CtrlBox

                    if (colorGenenrationForReload == 1)
                    {
                        // Random mode leaves the Reactive controls and the profile keys untouched.
                        // The HSL step below then reads the Reactive boxes' existing text.
                        RbtnRandom_Reactive.IsChecked = true;
                    }
                    else if (singleForReload_Reactive == 1)
                    {
                        // Single mode needs RandColor other than 1 and Single equal to 1. The
                        // single color goes to the controls, m_setting.ReactiveColor_Single and
                        // the preview rectangle.
                        RbtnSingle_Reactive.IsChecked = true;
                        ucColorR_Reactive.setValue(colorRForReload_Reactive);
                        ucColorG_Reactive.setValue(colorGForReload_Reactive);
                        ucColorB_Reactive.setValue(colorBForReload_Reactive);
                        m_setting.ReactiveColor_Single[0] = colorRForReload_Reactive;
                        m_setting.ReactiveColor_Single[1] = colorGForReload_Reactive;
                        m_setting.ReactiveColor_Single[2] = colorBForReload_Reactive;
                        // A channel outside 0–255 throws OverflowException in Convert.ToByte here.
                        // For example, a colorB of -1 stops the load after the controls and
                        // m_setting.ReactiveColor_Single have already been updated.
                        RecSingleColor_Reactive.Fill = new SolidColorBrush(Color.FromRgb(Convert.ToByte(colorRForReload_Reactive), Convert.ToByte(colorGForReload_Reactive), Convert.ToByte(colorBForReload_Reactive)));
                        // The same fixed defaults as Breathing overwrite the double-color keys: 0,
                        // 0, 255 for color 1 and 227, 170, 0 for color 2.
                        IniHelper.getInstance().setProfile("Reactive", "Color_Double01_R", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Reactive", "Color_Double01_G", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Reactive", "Color_Double01_B", Convert.ToString(255));
                        IniHelper.getInstance().setProfile("Reactive", "Color_Double02_R", Convert.ToString(227));
                        IniHelper.getInstance().setProfile("Reactive", "Color_Double02_G", Convert.ToString(170));
                        IniHelper.getInstance().setProfile("Reactive", "Color_Double02_B", Convert.ToString(0));
                    }
                    else
                    {
                        // Double mode is the fallback for any RandColor other than 1 with Single
                        // other than 1. Color 1 is checked and shown, while color 2 is kept in
                        // m_setting.ReactiveColor_Double02 and on its swatch.
                        RbtnDouble_Reactive.IsChecked = true;
                        RbtnDoubleColor01_Reactive.IsChecked = true;
                        ucColorR_Reactive.setValue(color01RForReload_Reactive);
                        ucColorG_Reactive.setValue(color01GForReload_Reactive);
                        ucColorB_Reactive.setValue(color01BForReload_Reactive);
                        // The explicit text writes make the HSL step below use color 1.
                        ucColorR_Reactive.tbColor.Text = Convert.ToString(color01RForReload_Reactive);
                        ucColorG_Reactive.tbColor.Text = Convert.ToString(color01GForReload_Reactive);
                        ucColorB_Reactive.tbColor.Text = Convert.ToString(color01BForReload_Reactive);
                        m_setting.ReactiveColor_Double01[0] = color01RForReload_Reactive;
                        m_setting.ReactiveColor_Double01[1] = color01GForReload_Reactive;
                        m_setting.ReactiveColor_Double01[2] = color01BForReload_Reactive;
                        m_setting.ReactiveColor_Double02[0] = color02RForReload_Reactive;
                        m_setting.ReactiveColor_Double02[1] = color02GForReload_Reactive;
                        m_setting.ReactiveColor_Double02[2] = color02BForReload_Reactive;
                        RbtnDoubleColor01_Reactive.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color01RForReload_Reactive), Convert.ToByte(color01GForReload_Reactive), Convert.ToByte(color01BForReload_Reactive)));
                        RbtnDoubleColor02_Reactive.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color02RForReload_Reactive), Convert.ToByte(color02GForReload_Reactive), Convert.ToByte(color02BForReload_Reactive)));
                        // Loading in double mode resets the single color keys to 0, 0, 255.
                        IniHelper.getInstance().setProfile("Reactive", "colorR", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Reactive", "colorG", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Reactive", "colorB", Convert.ToString(255));
                    }

                    // HSL From RGB

                    SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_Reactive.tbColor.Text), Convert.ToInt32(ucColorG_Reactive.tbColor.Text), Convert.ToInt32(ucColorB_Reactive.tbColor.Text));

                    GradientSlider();

                    // Color Controls Text Change Enabled

                    ucColorR_Reactive.bDoNotTriggerTextChange = false;
                    ucColorG_Reactive.bDoNotTriggerTextChange = false;
                    ucColorB_Reactive.bDoNotTriggerTextChange = false;

                    // Check Buttons

                    if (lightnessForReload == 0) RBtnReactiveBrightness_0.IsChecked = true;
                    if (lightnessForReload == 25) RBtnReactiveBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnReactiveBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnReactiveBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnReactiveBrightness_100.IsChecked = true;
                    // Reactive uses the same 2, 1, 0 duration codes as Breathing for Long, Medium
                    // and Short.
                    if (speedForReload == 2) RbtnSpeedLong_DURATION_Reactive.IsChecked = true;
                    if (speedForReload == 1) RbtnSpeedMedium_DURATION_Reactive.IsChecked = true;
                    if (speedForReload == 0) RbtnSpeedShort_DURATION_Reactive.IsChecked = true;

                    break;
                // ldAIRipple
                case 5:

                    // Ripple reloads the same SeparateLocation and Wave&Ripple entries as Wave
                    // into the same fields and m_setting arrays, so loading either effect leaves
                    // identical pattern data behind.
                    iLoadProfile_PatternCount = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateCount"));
                    iLoadProfile_PatternIndex = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "PatternIndex"));

                    // Location Data

                    m_setting.SeparateLocation[0] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation1"));
                    m_setting.SeparateLocation[1] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation2"));
                    m_setting.SeparateLocation[2] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation3"));
                    m_setting.SeparateLocation[3] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation4"));
                    m_setting.SeparateLocation[4] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation5"));
                    m_setting.SeparateLocation[5] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation6"));
                    m_setting.SeparateLocation[6] = Convert.ToInt32(IniHelper.getInstance().getProfile("SeparateLocation", "SeparateLocation7"));

                    m_setting.SeparateColor[0, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color01_R"));
                    m_setting.SeparateColor[0, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color01_G"));
                    m_setting.SeparateColor[0, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color01_B"));
                    m_setting.SeparateColor[1, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color02_R"));
                    m_setting.SeparateColor[1, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color02_G"));
                    m_setting.SeparateColor[1, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color02_B"));
                    m_setting.SeparateColor[2, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color03_R"));
                    m_setting.SeparateColor[2, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color03_G"));
                    m_setting.SeparateColor[2, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color03_B"));
                    m_setting.SeparateColor[3, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color04_R"));
                    m_setting.SeparateColor[3, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color04_G"));
                    m_setting.SeparateColor[3, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color04_B"));
                    m_setting.SeparateColor[4, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color05_R"));
                    m_setting.SeparateColor[4, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color05_G"));
                    m_setting.SeparateColor[4, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color05_B"));
                    m_setting.SeparateColor[5, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color06_R"));
                    m_setting.SeparateColor[5, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color06_G"));
                    m_setting.SeparateColor[5, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color06_B"));
                    m_setting.SeparateColor[6, 0] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color07_R"));
                    m_setting.SeparateColor[6, 1] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color07_G"));
                    m_setting.SeparateColor[6, 2] = Convert.ToInt32(IniHelper.getInstance().getProfile("Wave&Ripple", "Color07_B"));

                    // Color Controls

                    ucColorR_Ripple.bDoNotTriggerTextChange = true;
                    // Only the Ripple controls have their flags raised. The flags cover the
                    // single-color push and its HSL and gradient updates.
                    ucColorG_Ripple.bDoNotTriggerTextChange = true;
                    ucColorB_Ripple.bDoNotTriggerTextChange = true;

                    // RandColor 1 gives random and 0 gives single with the first pattern color.
                    // Any other value checks neither button and skips the HSL and gradient step.
                    if (colorGenenrationForReload == 1)
                    {
                        RbtnRandom_Ripple.IsChecked = true;
                    }
                    else if (colorGenenrationForReload == 0)
                    {
                        RbtnSingle_Ripple.IsChecked = true;

                        // Only row 0 of SeparateColor is pushed into the controls; rows 1 to 6
                        // stay in m_setting.
                        ucColorR_Ripple.setValue(Convert.ToInt32(m_setting.SeparateColor[0, 0]));
                        ucColorG_Ripple.setValue(Convert.ToInt32(m_setting.SeparateColor[0, 1]));
                        ucColorB_Ripple.setValue(Convert.ToInt32(m_setting.SeparateColor[0, 2]));

                        SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_Ripple.tbColor.Text), Convert.ToInt32(ucColorG_Ripple.tbColor.Text), Convert.ToInt32(ucColorB_Ripple.tbColor.Text));

                        GradientSlider();
                    }

                    // As in Wave, the flags are lowered before ColorPattern_LoadProfile, which
                    // here receives effect 5 with the count and index read at the top of this
                    // case.
                    ucColorR_Ripple.bDoNotTriggerTextChange = false;
                    ucColorG_Ripple.bDoNotTriggerTextChange = false;
                    ucColorB_Ripple.bDoNotTriggerTextChange = false;

                    ColorPattern_LoadProfile(cbEffect.SelectedIndex, iLoadProfile_PatternCount, iLoadProfile_PatternIndex);

                    // Check Buttons

                    if (lightnessForReload == 0) RBtnRippleBrightness_0.IsChecked = true;
                    if (lightnessForReload == 25) RBtnRippleBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnRippleBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnRippleBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnRippleBrightness_100.IsChecked = true;

                    // Ripple speed uses 2, 1 and 0 for slow, medium and fast. These differ from
                    // Wave's 14, 9 and 4 even though both effects share pattern data.
                    if (speedForReload == 2) RbtnSpeedSlow_Ripple.IsChecked = true;
                    if (speedForReload == 1) RbtnSpeedMedium_Ripple.IsChecked = true;
                    if (speedForReload == 0) RbtnSpeedFast_Ripple.IsChecked = true;
                    // Width uses the same 0, 1, 2 codes as Wave for the Narrow, Medium and Width
                    // buttons.
                    if (widthForReload == 0) RbtnWidthNarrow_Ripple.IsChecked = true;
                    if (widthForReload == 1) RbtnWidthMedium_Ripple.IsChecked = true;
                    if (widthForReload == 2) RbtnWidthWidth_Ripple.IsChecked = true;

                    break;
                // ldAIStarryNight
                case 6:

                    // Color INI

                    int OffForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "Off"));
                    // StarryNight has two independent choices. Off decides the sky, which is
                    // either off or a single background color. RandColor and Single decide the
                    // stars, which are random, single or double. All fourteen values are read
                    // before either choice is made.
                    int bgColorRForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "BackgroundR"));
                    int bgColorGForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "BackgroundG"));
                    int bgColorBForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "BackgroundB"));
                    int singleForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "Single"));
                    int colorRForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "colorR"));
                    int colorGForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "colorG"));
                    int colorBForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "colorB"));
                    int color01RForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "Color_Double01_R"));
                    int color01GForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "Color_Double01_G"));
                    int color01BForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "Color_Double01_B"));
                    int color02RForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "Color_Double02_R"));
                    int color02GForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "Color_Double02_G"));
                    int color02BForReload_StarryNight = Convert.ToInt32(IniHelper.getInstance().getProfile("StarryNight", "Color_Double02_B"));

                    // Color Controls

                    ucColorR_StarryNight.bDoNotTriggerTextChange = true;
                    // The StarryNight flags cover only the star color pushes; the sky color never
                    // goes through these controls.
                    ucColorG_StarryNight.bDoNotTriggerTextChange = true;
                    ucColorB_StarryNight.bDoNotTriggerTextChange = true;

                    // CtrlBox

                    if (OffForReload_StarryNight == 1)
                    {
                        // Off equal to 1 turns the sky off and leaves m_setting.StarryNight_Sky
                        // and the sky swatch unchanged. Any other value, not just 0, selects a
                        // single sky color.
                        RbtnOff_SkyStarryNight.IsChecked = true;
                    }
                    else
                    {
                        RbtnSingle_SkyStarryNight.IsChecked = true;
                        m_setting.StarryNight_Sky[0] = bgColorRForReload_StarryNight;
                        m_setting.StarryNight_Sky[1] = bgColorGForReload_StarryNight;
                        m_setting.StarryNight_Sky[2] = bgColorBForReload_StarryNight;
                        // The sky color reaches only m_setting and the swatch background, never
                        // the R/G/B controls. A background channel outside 0–255 throws in
                        // Convert.ToByte here.
                        RbtnSingleColor_StarsStarryNight_Sky.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(bgColorRForReload_StarryNight), Convert.ToByte(bgColorGForReload_StarryNight), Convert.ToByte(bgColorBForReload_StarryNight)));
                    }

                    // Single

                    if (colorGenenrationForReload == 1)
                    {
                        // The sky decision above does not affect this one: random stars can pair
                        // with either sky mode. In random mode the HSL step reads the boxes'
                        // existing text.
                        RbtnRandom_StarStarryNight.IsChecked = true;
                    }
                    else if (singleForReload_StarryNight == 1)
                    {
                        // Single stars need RandColor other than 1 and Single equal to 1. The star
                        // color goes to the controls, m_setting.StarryNight_Stars_Single and the
                        // single swatch.
                        RbtnSingleColor_StarsStarryNight_Stars.IsChecked = true;
                        ucColorR_StarryNight.setValue(colorRForReload_StarryNight);
                        ucColorG_StarryNight.setValue(colorGForReload_StarryNight);
                        ucColorB_StarryNight.setValue(colorBForReload_StarryNight);
                        m_setting.StarryNight_Stars_Single[0] = colorRForReload_StarryNight;
                        m_setting.StarryNight_Stars_Single[1] = colorGForReload_StarryNight;
                        m_setting.StarryNight_Stars_Single[2] = colorBForReload_StarryNight;
                        RbtnSingleColor_StarsStarryNight_Stars.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(colorRForReload_StarryNight), Convert.ToByte(colorGForReload_StarryNight), Convert.ToByte(colorBForReload_StarryNight)));
                        // The double-color keys are reset to 227, 0, 170 for color 1 and 227, 170,
                        // 0 for color 2. Color 1 here differs from the Breathing and Reactive
                        // defaults.
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double01_R", Convert.ToString(227));
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double01_G", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double01_B", Convert.ToString(170));
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double02_R", Convert.ToString(227));
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double02_G", Convert.ToString(170));
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double02_B", Convert.ToString(0));
                    }
                    else
                    {
                        // Double stars are the fallback. Color 1 is checked and shown in the
                        // controls, and color 2 is kept only in
                        // m_setting.StarryNight_Stars_Double02 and on its swatch.
                        RbtnDouble_StarsStarryNight.IsChecked = true;
                        RbtnDoubleColor01_StarsStarryNight.IsChecked = true;
                        ucColorR_StarryNight.setValue(color01RForReload_StarryNight);
                        ucColorG_StarryNight.setValue(color01GForReload_StarryNight);
                        ucColorB_StarryNight.setValue(color01BForReload_StarryNight);
                        // The direct text writes make the HSL step below read color 1.
                        ucColorR_StarryNight.tbColor.Text = Convert.ToString(color01RForReload_StarryNight);
                        ucColorG_StarryNight.tbColor.Text = Convert.ToString(color01GForReload_StarryNight);
                        ucColorB_StarryNight.tbColor.Text = Convert.ToString(color01BForReload_StarryNight);
                        m_setting.StarryNight_Stars_Double01[0] = color01RForReload_StarryNight;
                        m_setting.StarryNight_Stars_Double01[1] = color01GForReload_StarryNight;
                        m_setting.StarryNight_Stars_Double01[2] = color01BForReload_StarryNight;
                        m_setting.StarryNight_Stars_Double02[0] = color02RForReload_StarryNight;
                        m_setting.StarryNight_Stars_Double02[1] = color02GForReload_StarryNight;
                        m_setting.StarryNight_Stars_Double02[2] = color02BForReload_StarryNight;
                        RbtnDoubleColor01_StarsStarryNight.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color01RForReload_StarryNight), Convert.ToByte(color01GForReload_StarryNight), Convert.ToByte(color01BForReload_StarryNight)));
                        RbtnDoubleColor02_StarsStarryNight.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color02RForReload_StarryNight), Convert.ToByte(color02GForReload_StarryNight), Convert.ToByte(color02BForReload_StarryNight)));
                        // Loading double stars resets the single star keys to 0, 0, 255.
                        IniHelper.getInstance().setProfile("StarryNight", "colorR", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("StarryNight", "colorG", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("StarryNight", "colorB", Convert.ToString(255));
                    }

                    // HSL From RGB

                    SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_StarryNight.tbColor.Text), Convert.ToInt32(ucColorG_StarryNight.tbColor.Text), Convert.ToInt32(ucColorB_StarryNight.tbColor.Text));

                    GradientSlider();

                    // Color Controls Text Change Enabled

                    ucColorR_StarryNight.bDoNotTriggerTextChange = false;
                    ucColorG_StarryNight.bDoNotTriggerTextChange = false;
                    ucColorB_StarryNight.bDoNotTriggerTextChange = false;

                    // Check Buttons

                    if (lightnessForReload == 0) RBtnStarryNightBrightness_0.IsChecked = true;
                    if (lightnessForReload == 25) RBtnStarryNightBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnStarryNightBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnStarryNightBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnStarryNightBrightness_100.IsChecked = true;
                    // StarryNight durations 2, 1 and 0 map to Long, Medium and Short; other values
                    // check nothing.
                    if (speedForReload == 2) RbtnSpeedLong_DURATION_StarryNight.IsChecked = true;
                    if (speedForReload == 1) RbtnSpeedMedium_DURATION_StarryNight.IsChecked = true;
                    if (speedForReload == 0) RbtnSpeedShort_DURATION_StarryNight.IsChecked = true;

                    break;
                // ldAIQuicksand
                case 7:

                    // Color INI

                    int color01RForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "iQuicksandColor01_R"));
                    // The first color's keys are named iQuicksandColor01_R, _G and _B, while
                    // colors 2 to 6 use QuicksandColor0N_R, _G and _B. Whatever saves the profile
                    // must use the same spellings for these reads to find them.
                    int color01GForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "iQuicksandColor01_G"));
                    int color01BForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "iQuicksandColor01_B"));
                    int color02RForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor02_R"));
                    int color02GForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor02_G"));
                    int color02BForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor02_B"));
                    int color03RForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor03_R"));
                    int color03GForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor03_G"));
                    int color03BForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor03_B"));
                    int color04RForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor04_R"));
                    int color04GForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor04_G"));
                    int color04BForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor04_B"));
                    int color05RForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor05_R"));
                    int color05GForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor05_G"));
                    int color05BForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor05_B"));
                    int color06RForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor06_R"));
                    int color06GForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor06_G"));
                    int color06BForReload_Quicksand = Convert.ToInt32(IniHelper.getInstance().getProfile("Quicksand", "QuicksandColor06_B"));

                    // Color Controls

                    ucColorR_Quicksand.bDoNotTriggerTextChange = true;
                    // The Quicksand flags cover the color 1 push and the HSL and gradient updates.
                    ucColorG_Quicksand.bDoNotTriggerTextChange = true;
                    ucColorB_Quicksand.bDoNotTriggerTextChange = true;

                    // CtrlBox

                    if (colorGenenrationForReload == 1)
                    {
                        // Random mode leaves all six colors out of m_setting, the swatches and the
                        // controls.
                        RbtnRandom_Quicksand.IsChecked = true;
                    }
                    else
                    {
                        // Quicksand has no Single flag, so any RandColor other than 1, not just 0,
                        // lands here. Only color 1 is shown in the R/G/B controls, while colors 2
                        // to 6 go to m_setting and their swatches. Unlike the two-color effects,
                        // this branch writes nothing back to the profile.
                        RbtnSingle_Quicksand.IsChecked = true;
                        ucColorR_Quicksand.setValue(color01RForReload_Quicksand);
                        ucColorG_Quicksand.setValue(color01GForReload_Quicksand);
                        ucColorB_Quicksand.setValue(color01BForReload_Quicksand);
                        m_setting.QuicksandColor01[0] = color01RForReload_Quicksand;
                        m_setting.QuicksandColor01[1] = color01GForReload_Quicksand;
                        m_setting.QuicksandColor01[2] = color01BForReload_Quicksand;
                        m_setting.QuicksandColor02[0] = color02RForReload_Quicksand;
                        m_setting.QuicksandColor02[1] = color02GForReload_Quicksand;
                        m_setting.QuicksandColor02[2] = color02BForReload_Quicksand;
                        m_setting.QuicksandColor03[0] = color03RForReload_Quicksand;
                        m_setting.QuicksandColor03[1] = color03GForReload_Quicksand;
                        m_setting.QuicksandColor03[2] = color03BForReload_Quicksand;
                        m_setting.QuicksandColor04[0] = color04RForReload_Quicksand;
                        m_setting.QuicksandColor04[1] = color04GForReload_Quicksand;
                        m_setting.QuicksandColor04[2] = color04BForReload_Quicksand;
                        m_setting.QuicksandColor05[0] = color05RForReload_Quicksand;
                        m_setting.QuicksandColor05[1] = color05GForReload_Quicksand;
                        m_setting.QuicksandColor05[2] = color05BForReload_Quicksand;
                        m_setting.QuicksandColor06[0] = color06RForReload_Quicksand;
                        m_setting.QuicksandColor06[1] = color06GForReload_Quicksand;
                        m_setting.QuicksandColor06[2] = color06BForReload_Quicksand;
                        // Each swatch brush goes through Convert.ToByte, so a stored channel
                        // outside 0–255 throws after all six m_setting arrays have already been
                        // filled.
                        RbtnQuicksand_Color1.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color01RForReload_Quicksand), Convert.ToByte(color01GForReload_Quicksand), Convert.ToByte(color01BForReload_Quicksand)));
                        RbtnQuicksand_Color2.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color02RForReload_Quicksand), Convert.ToByte(color02GForReload_Quicksand), Convert.ToByte(color02BForReload_Quicksand)));
                        RbtnQuicksand_Color3.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color03RForReload_Quicksand), Convert.ToByte(color03GForReload_Quicksand), Convert.ToByte(color03BForReload_Quicksand)));
                        RbtnQuicksand_Color4.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color04RForReload_Quicksand), Convert.ToByte(color04GForReload_Quicksand), Convert.ToByte(color04BForReload_Quicksand)));
                        RbtnQuicksand_Color5.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color05RForReload_Quicksand), Convert.ToByte(color05GForReload_Quicksand), Convert.ToByte(color05BForReload_Quicksand)));
                        RbtnQuicksand_Color6.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color06RForReload_Quicksand), Convert.ToByte(color06GForReload_Quicksand), Convert.ToByte(color06BForReload_Quicksand)));
                    }

                    // HSL From RGB

                    SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_Quicksand.tbColor.Text), Convert.ToInt32(ucColorG_Quicksand.tbColor.Text), Convert.ToInt32(ucColorB_Quicksand.tbColor.Text));

                    GradientSlider();

                    // Color Controls Text Change Enabled

                    ucColorR_Quicksand.bDoNotTriggerTextChange = false;
                    ucColorG_Quicksand.bDoNotTriggerTextChange = false;
                    ucColorB_Quicksand.bDoNotTriggerTextChange = false;

                    // Check Buttons

                    if (lightnessForReload == 0) RBtnQuicksandBrightness_0.IsChecked = true;
                    if (lightnessForReload == 25) RBtnQuicksandBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnQuicksandBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnQuicksandBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnQuicksandBrightness_100.IsChecked = true;
                    // Quicksand speed uses 4, 3 and 1 for slow, medium and fast; a stored 2 checks
                    // nothing.
                    if (speedForReload == 4) RbtnSpeedSlow_Quicksand.IsChecked = true;
                    if (speedForReload == 3) RbtnSpeedMedium_Quicksand.IsChecked = true;
                    if (speedForReload == 1) RbtnSpeedFast_Quicksand.IsChecked = true;
                    // Only directions 6 and 2 are recognised. These are the same codes Wave uses
                    // for its Up and Down buttons.
                    if (directionForReload == 6) RbtnDiractionUp_Quicksand.IsChecked = true;
                    if (directionForReload == 2) RbtnDiractionDown_Quicksand.IsChecked = true;

                    break;

                // ldAICurrent
                case 8:

                    // Color INI

                    int OffForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "Off"));
                    // Current mirrors StarryNight: a sky choice driven by Off and a star choice
                    // driven by RandColor and Single, all read from the Current section before
                    // either is made.
                    int bgColorRForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "BackgroundR"));
                    int bgColorGForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "BackgroundG"));
                    int bgColorBForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "BackgroundB"));
                    int singleForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "Single"));
                    int colorRForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "colorR"));
                    int colorGForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "colorG"));
                    int colorBForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "colorB"));
                    int color01RForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "Color_Double01_R"));
                    int color01GForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "Color_Double01_G"));
                    int color01BForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "Color_Double01_B"));
                    int color02RForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "Color_Double02_R"));
                    int color02GForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "Color_Double02_G"));
                    int color02BForReload_Current = Convert.ToInt32(IniHelper.getInstance().getProfile("Current", "Color_Double02_B"));

                    // Color Controls

                    ucColorR_Current.bDoNotTriggerTextChange = true;
                    // The Current flags cover the star color pushes only; the sky color goes to
                    // m_setting and its swatch.
                    ucColorG_Current.bDoNotTriggerTextChange = true;
                    ucColorB_Current.bDoNotTriggerTextChange = true;

                    // CtrlBox

                    if (OffForReload_Current == 1)
                    {
                        // Off equal to 1 leaves m_setting.Current_Sky and its swatch untouched;
                        // any other value loads the background color.
                        RbtnOff_SkyCurrent.IsChecked = true;
                    }
                    else
                    {
                        RbtnSingle_SkyCurrent.IsChecked = true;
                        m_setting.Current_Sky[0] = bgColorRForReload_Current;
                        m_setting.Current_Sky[1] = bgColorGForReload_Current;
                        m_setting.Current_Sky[2] = bgColorBForReload_Current;
                        // Background channels go through Convert.ToByte, so any value outside
                        // 0–255 throws here after m_setting.Current_Sky is set.
                        RbtnSingleColor_StarsCurrent_Sky.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(bgColorRForReload_Current), Convert.ToByte(bgColorGForReload_Current), Convert.ToByte(bgColorBForReload_Current)));
                    }

                    // Single

                    if (colorGenenrationForReload == 1)
                    {
                        // Random stars push nothing into the Current controls, and the HSL step
                        // reads their existing text.
                        RbtnRandom_StarCurrent.IsChecked = true;
                    }
                    else if (singleForReload_Current == 1)
                    {
                        // Single stars need RandColor other than 1 and Single equal to 1.
                        RbtnSingleColor_StarsCurrent_Stars.IsChecked = true;
                        ucColorR_Current.setValue(colorRForReload_Current);
                        ucColorG_Current.setValue(colorGForReload_Current);
                        ucColorB_Current.setValue(colorBForReload_Current);
                        m_setting.Current_Stars_Single[0] = colorRForReload_Current;
                        m_setting.Current_Stars_Single[1] = colorGForReload_Current;
                        m_setting.Current_Stars_Single[2] = colorBForReload_Current;
                        RbtnSingleColor_StarsCurrent_Stars.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(colorRForReload_Current), Convert.ToByte(colorGForReload_Current), Convert.ToByte(colorBForReload_Current)));
                        // The same double-color defaults as StarryNight are written: 227, 0, 170
                        // and 227, 170, 0.
                        IniHelper.getInstance().setProfile("Current", "Color_Double01_R", Convert.ToString(227));
                        IniHelper.getInstance().setProfile("Current", "Color_Double01_G", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Current", "Color_Double01_B", Convert.ToString(170));
                        IniHelper.getInstance().setProfile("Current", "Color_Double02_R", Convert.ToString(227));
                        IniHelper.getInstance().setProfile("Current", "Color_Double02_G", Convert.ToString(170));
                        IniHelper.getInstance().setProfile("Current", "Color_Double02_B", Convert.ToString(0));
                    }
                    else
                    {
                        // Double stars are the fallback. Color 1 is shown, and color 2 lives only
                        // in m_setting.Current_Stars_Double02 and on its swatch.
                        RbtnDouble_StarsCurrent.IsChecked = true;
                        RbtnDoubleColor01_StarsCurrent.IsChecked = true;
                        ucColorR_Current.setValue(color01RForReload_Current);
                        ucColorG_Current.setValue(color01GForReload_Current);
                        ucColorB_Current.setValue(color01BForReload_Current);
                        // Writing the text directly makes the HSL step read color 1.
                        ucColorR_Current.tbColor.Text = Convert.ToString(color01RForReload_Current);
                        ucColorG_Current.tbColor.Text = Convert.ToString(color01GForReload_Current);
                        ucColorB_Current.tbColor.Text = Convert.ToString(color01BForReload_Current);
                        m_setting.Current_Stars_Double01[0] = color01RForReload_Current;
                        m_setting.Current_Stars_Double01[1] = color01GForReload_Current;
                        m_setting.Current_Stars_Double01[2] = color01BForReload_Current;
                        m_setting.Current_Stars_Double02[0] = color02RForReload_Current;
                        m_setting.Current_Stars_Double02[1] = color02GForReload_Current;
                        m_setting.Current_Stars_Double02[2] = color02BForReload_Current;
                        RbtnDoubleColor01_StarsCurrent.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color01RForReload_Current), Convert.ToByte(color01GForReload_Current), Convert.ToByte(color01BForReload_Current)));
                        RbtnDoubleColor02_StarsCurrent.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color02RForReload_Current), Convert.ToByte(color02GForReload_Current), Convert.ToByte(color02BForReload_Current)));
                        // Loading double stars resets the single star keys to 0, 0, 255.
                        IniHelper.getInstance().setProfile("Current", "colorR", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Current", "colorG", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("Current", "colorB", Convert.ToString(255));
                    }

                    // HSL From RGB

                    SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_Current.tbColor.Text), Convert.ToInt32(ucColorG_Current.tbColor.Text), Convert.ToInt32(ucColorB_Current.tbColor.Text));

                    GradientSlider();

                    // Color Controls Text Change Enabled

                    ucColorR_Current.bDoNotTriggerTextChange = false;
                    ucColorG_Current.bDoNotTriggerTextChange = false;
                    ucColorB_Current.bDoNotTriggerTextChange = false;

                    // Check Buttons

                    if (lightnessForReload == 0) RBtnCurrentBrightness_0.IsChecked = true;
                    if (lightnessForReload == 25) RBtnCurrentBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnCurrentBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnCurrentBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnCurrentBrightness_100.IsChecked = true;
                    // Current uses 7, 4 and 1 for Long, Medium and Short; a stored 2 checks
                    // nothing.
                    if (speedForReload == 7) RbtnSpeedLong_DURATION_Current.IsChecked = true;
                    if (speedForReload == 4) RbtnSpeedMedium_DURATION_Current.IsChecked = true;
                    if (speedForReload == 1) RbtnSpeedShort_DURATION_Current.IsChecked = true;

                    break;

                // ldAIRainDrop
                case 9:

                    // Color INI

                    int OffForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "Off"));
                    // RainDrop has the same sky-and-stars layout as StarryNight and Current, read
                    // from the RainDrop section before either choice.
                    int bgColorRForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "BackgroundR"));
                    int bgColorGForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "BackgroundG"));
                    int bgColorBForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "BackgroundB"));
                    int singleForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "Single"));
                    int colorRForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "colorR"));
                    int colorGForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "colorG"));
                    int colorBForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "colorB"));
                    int color01RForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "Color_Double01_R"));
                    int color01GForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "Color_Double01_G"));
                    int color01BForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "Color_Double01_B"));
                    int color02RForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "Color_Double02_R"));
                    int color02GForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "Color_Double02_G"));
                    int color02BForReload_RainDrop = Convert.ToInt32(IniHelper.getInstance().getProfile("RainDrop", "Color_Double02_B"));

                    // Color Controls

                    ucColorR_RainDrop.bDoNotTriggerTextChange = true;
                    // The RainDrop flags cover the star color pushes, HSL step and gradient
                    // update.
                    ucColorG_RainDrop.bDoNotTriggerTextChange = true;
                    ucColorB_RainDrop.bDoNotTriggerTextChange = true;

                    // CtrlBox
                    if (OffForReload_RainDrop == 1)
                    {
                        // Off equal to 1 leaves m_setting.RainDrop_Sky and the sky swatch
                        // unchanged.
                        RbtnOff_SkyRainDrop.IsChecked = true;
                    }
                    else
                    {
                        RbtnSingle_SkyRainDrop.IsChecked = true;
                        m_setting.RainDrop_Sky[0] = bgColorRForReload_RainDrop;
                        m_setting.RainDrop_Sky[1] = bgColorGForReload_RainDrop;
                        m_setting.RainDrop_Sky[2] = bgColorBForReload_RainDrop;
                        // A background channel outside 0–255 throws in Convert.ToByte here.
                        RbtnSingleColor_StarsRainDrop_Sky.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(bgColorRForReload_RainDrop), Convert.ToByte(bgColorGForReload_RainDrop), Convert.ToByte(bgColorBForReload_RainDrop)));
                    }

                    // Single

                    if (colorGenenrationForReload == 1)
                    {
                        // Random stars push nothing into the RainDrop controls.
                        RbtnRandom_StarRainDrop.IsChecked = true;
                    }
                    else if (singleForReload_RainDrop == 1)
                    {
                        // Single stars need RandColor other than 1 and Single equal to 1.
                        RbtnSingleColor_StarsRainDrop_Stars.IsChecked = true;
                        ucColorR_RainDrop.setValue(colorRForReload_RainDrop);
                        ucColorG_RainDrop.setValue(colorGForReload_RainDrop);
                        ucColorB_RainDrop.setValue(colorBForReload_RainDrop);
                        m_setting.RainDrop_Stars_Single[0] = colorRForReload_RainDrop;
                        m_setting.RainDrop_Stars_Single[1] = colorGForReload_RainDrop;
                        m_setting.RainDrop_Stars_Single[2] = colorBForReload_RainDrop;
                        RbtnSingleColor_StarsRainDrop_Stars.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(colorRForReload_RainDrop), Convert.ToByte(colorGForReload_RainDrop), Convert.ToByte(colorBForReload_RainDrop)));
                        // The double-color keys are reset to 227, 0, 170 and 227, 170, 0, as in
                        // StarryNight and Current.
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double01_R", Convert.ToString(227));
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double01_G", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double01_B", Convert.ToString(170));
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double02_R", Convert.ToString(227));
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double02_G", Convert.ToString(170));
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double02_B", Convert.ToString(0));
                    }
                    else
                    {
                        // Double stars are the fallback: color 1 is shown and color 2 is kept in
                        // m_setting and on its swatch.
                        RbtnDouble_StarsRainDrop.IsChecked = true;
                        RbtnDoubleColor01_StarsRainDrop.IsChecked = true;
                        ucColorR_RainDrop.setValue(color01RForReload_RainDrop);
                        ucColorG_RainDrop.setValue(color01GForReload_RainDrop);
                        ucColorB_RainDrop.setValue(color01BForReload_RainDrop);
                        // The direct text writes make the HSL step below read color 1.
                        ucColorR_RainDrop.tbColor.Text = Convert.ToString(color01RForReload_RainDrop);
                        ucColorG_RainDrop.tbColor.Text = Convert.ToString(color01GForReload_RainDrop);
                        ucColorB_RainDrop.tbColor.Text = Convert.ToString(color01BForReload_RainDrop);
                        m_setting.RainDrop_Stars_Double01[0] = color01RForReload_RainDrop;
                        m_setting.RainDrop_Stars_Double01[1] = color01GForReload_RainDrop;
                        m_setting.RainDrop_Stars_Double01[2] = color01BForReload_RainDrop;
                        m_setting.RainDrop_Stars_Double02[0] = color02RForReload_RainDrop;
                        m_setting.RainDrop_Stars_Double02[1] = color02GForReload_RainDrop;
                        m_setting.RainDrop_Stars_Double02[2] = color02BForReload_RainDrop;
                        RbtnDoubleColor01_StarsRainDrop.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color01RForReload_RainDrop), Convert.ToByte(color01GForReload_RainDrop), Convert.ToByte(color01BForReload_RainDrop)));
                        RbtnDoubleColor02_StarsRainDrop.Background = new SolidColorBrush(Color.FromRgb(Convert.ToByte(color02RForReload_RainDrop), Convert.ToByte(color02GForReload_RainDrop), Convert.ToByte(color02BForReload_RainDrop)));
                        // Loading double stars resets the single star keys to 0, 0, 255.
                        IniHelper.getInstance().setProfile("RainDrop", "colorR", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("RainDrop", "colorG", Convert.ToString(0));
                        IniHelper.getInstance().setProfile("RainDrop", "colorB", Convert.ToString(255));
                    }

                    // HSL From RGB

                    SetHSLParamsFromRGB(Convert.ToInt32(ucColorR_RainDrop.tbColor.Text), Convert.ToInt32(ucColorG_RainDrop.tbColor.Text), Convert.ToInt32(ucColorB_RainDrop.tbColor.Text));

                    GradientSlider();

                    // Color Controls Text Change Enabled

                    ucColorR_RainDrop.bDoNotTriggerTextChange = false;
                    ucColorG_RainDrop.bDoNotTriggerTextChange = false;
                    ucColorB_RainDrop.bDoNotTriggerTextChange = false;

                    // Check Buttons

                    if (lightnessForReload == 0) RBtnRainDropBrightness_0.IsChecked = true;
                    if (lightnessForReload == 25) RBtnRainDropBrightness_25.IsChecked = true;
                    if (lightnessForReload == 50) RBtnRainDropBrightness_50.IsChecked = true;
                    if (lightnessForReload == 75) RBtnRainDropBrightness_75.IsChecked = true;
                    if (lightnessForReload == 100) RBtnRainDropBrightness_100.IsChecked = true;
                    // RainDrop uses 11, 8 and 5 for Long, Medium and Short; other values check
                    // nothing.
                    if (speedForReload == 11) RbtnSpeedLong_DURATION_RainDrop.IsChecked = true;
                    if (speedForReload == 8) RbtnSpeedMedium_DURATION_RainDrop.IsChecked = true;
                    if (speedForReload == 5) RbtnSpeedShort_DURATION_RainDrop.IsChecked = true;

                    break;
            }

            // m_bLoadProfile is set only after the switch finishes, including when no case
            // matched. If any conversion above throws, it keeps its previous value.
            m_bLoadProfile = true;
        }
    }
}
