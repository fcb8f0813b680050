/*
 * Fills the lighting page's controls from three byte arrays: one device lighting record each for
 * the logo, the scroll wheel and the side buttons. LoadEffectSettings stores the arrays in the
 * Logo, Scroll and Side fields, copies the logo's colours into the Last* fields, selects the
 * logo's effect in cbEffect and then calls LoadEffectSettings_Logo. LoadEffectSettings_Wheel and
 * LoadEffectSettings_Base read Scroll and Side with the same byte layout: byte 1 is the effect,
 * bytes 4 and 5 are wired and wireless brightness, 6–8 the static colour, 9–14 two breathing
 * colours, 15–50 twelve colour-cycle colours and 51–53 the reactive colour. Both choose their case
 * from cbEffect.SelectedIndex, so cbEffect must be set before they run, and both end with
 * GradientSlider.
 */
using System;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Interop;
using SPATHALib;
using HS_SPATHA_API_Wrapper;

namespace Spatha
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Copies the scroll-wheel record in Scroll into the panel for the effect chosen in
        /// cbEffect. It sets the wired and wireless brightness radio buttons and the colour
        /// swatches, and for some effects it also passes a colour to SetHSLParamsFromRGB or the
        /// whole array to LoadColorCycleData. The array must hold at least 54 bytes, because
        /// indexes up to 53 are read. A shorter array raises IndexOutOfRangeException part way
        /// through, and any controls already set keep their new values.
        /// </summary>
        private void LoadEffectSettings_Wheel()
        {
            // Every exception inside, including an index past the end of a short array, becomes
            // one debug-output line in the catch below and is not rethrown, so callers cannot tell
            // a failed load from a good one.
            try
            {
                // A null Scroll returns before any control or GradientSlider is touched, so the
                // page keeps what it showed before. LoadEffectSettings can leave null here because
                // it stores that argument without checking it.
                if (Scroll == null)
                    return;

                // static
                switch (cbEffect.SelectedIndex)
                {
                    // The case comes from the combo box, not from Scroll[1], so the wheel's bytes
                    // fill the panel of the effect shown in cbEffect even when the wheel's own
                    // effect byte differs. The labels compare the index with enum values cast to
                    // int, which works only while the combo's items are in LIGHTING_EFFECT order.
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_STATIC:
                        // Byte 4 is the wired brightness as one of five LIGHTING_BRIGHTNESS
                        // levels, and the matching static radio button is checked. A value equal
                        // to none of the five checks nothing, so the button checked before stays
                        // checked.
                        if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnStaticBrightness_Wire_0.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnStaticBrightness_Wire_25.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnStaticBrightness_Wire_50.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnStaticBrightness_Wire_75.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnStaticBrightness_Wire_100.IsChecked = true;

                        // Byte 5 is the wireless brightness and goes to its own Wireless button
                        // group, independent of byte 4, so the wired and wireless rows can show
                        // different levels.
                        if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnStaticBrightness_Wireless_0.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnStaticBrightness_Wireless_25.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnStaticBrightness_Wireless_50.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnStaticBrightness_Wireless_75.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnStaticBrightness_Wireless_100.IsChecked = true;

                        // Bytes 6, 7 and 8 are the red, green and blue of the static colour, and
                        // alpha is fixed at 0xFF so the swatch is opaque. For example, bytes 255,
                        // 128, 0 paint the swatch #FFFF8000.
                        S1_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[6],
                            Scroll[7],
                            Scroll[8]
                        ));

                        // The same static colour goes to SetHSLParamsFromRGB as three ints.
                        // Converting a byte gives a value from 0 to 255, so each argument stays in
                        // byte range.
                        SetHSLParamsFromRGB(Convert.ToInt32(Scroll[6]), Convert.ToInt32(Scroll[7]), Convert.ToInt32(Scroll[8]));
                        break;

                    // breathing
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_BREATHING:
                        // Breathing reads the same brightness bytes 4 and 5 as static but checks
                        // the breathing panel's own radio buttons.
                        if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnBreathingBrightness_Wire_0.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnBreathingBrightness_Wire_25.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnBreathingBrightness_Wire_50.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnBreathingBrightness_Wire_75.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnBreathingBrightness_Wire_100.IsChecked = true;

                        if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnBreathingBrightness_Wireless_0.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnBreathingBrightness_Wireless_25.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnBreathingBrightness_Wireless_50.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnBreathingBrightness_Wireless_75.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnBreathingBrightness_Wireless_100.IsChecked = true;

                        // RBtn_B1 is made the checked breathing swatch, and its colour is the one
                        // passed to SetHSLParamsFromRGB below.
                        RBtn_B1.IsChecked = true;

                        // Bytes 9–11 are the first breathing colour.
                        RBtn_B1.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[9],
                            Scroll[10],
                            Scroll[11]
                        ));

                        // Bytes 12–14 are the second breathing colour. It is painted on RBtn_B2
                        // but is not sent to SetHSLParamsFromRGB, nor to the breathing colour
                        // controls further down, which take only bytes 9–11.
                        RBtn_B2.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[12],
                            Scroll[13],
                            Scroll[14]
                        ));

                        // SetHSLParamsFromRGB receives the first breathing colour, the same one
                        // painted on the checked RBtn_B1.
                        SetHSLParamsFromRGB(Convert.ToInt32(Scroll[9]), Convert.ToInt32(Scroll[10]), Convert.ToInt32(Scroll[11]));
                        break;

                    // colorcycling
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_COLOR_CYCLE:
                    // Both effect values fill the colour-cycle panel. LoadEffectSettings itself
                    // maps AUTO_SWITCH_LIGHT_SETTING_2 in the logo record to the colour-cycle item
                    // of cbEffect.
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_AUTO_SWITCH_LIGHT_SETTING_2:
                        // The colour-cycle brightness groups follow the same rule as the others:
                        // byte 4 is wired, and a level outside the five leaves the group
                        // unchanged.
                        if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnColorCycleBrightness_Wire_0.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnColorCycleBrightness_Wire_25.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnColorCycleBrightness_Wire_50.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnColorCycleBrightness_Wire_75.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnColorCycleBrightness_Wire_100.IsChecked = true;

                        if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnColorCycleBrightness_Wireless_0.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnColorCycleBrightness_Wireless_25.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnColorCycleBrightness_Wireless_50.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnColorCycleBrightness_Wireless_75.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnColorCycleBrightness_Wireless_100.IsChecked = true;

                        // C1_color is checked as the selected cycle swatch before the twelve
                        // swatches are painted. The first cycle colour, bytes 15–17, is also the
                        // one that reaches the colour-cycle controls below.
                        C1_color.IsChecked = true;

                        // The twelve cycle colours sit in consecutive three-byte RGB groups
                        // starting at byte 15. Colour n (1 to 12) uses bytes 15 + 3(n−1) through
                        // 17 + 3(n−1); for n = 5 that is bytes 27, 28 and 29, and C12 ends at byte
                        // 50.
                        C1_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[15],
                            Scroll[16],
                            Scroll[17]
                        ));

                        C2_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[18],
                            Scroll[19],
                            Scroll[20]
                        ));

                        C3_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[21],
                            Scroll[22],
                            Scroll[23]
                        ));

                        C4_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[24],
                            Scroll[25],
                            Scroll[26]
                        ));

                        C5_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[27],
                            Scroll[28],
                            Scroll[29]
                        ));

                        C6_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[30],
                            Scroll[31],
                            Scroll[32]
                        ));

                        C7_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[33],
                            Scroll[34],
                            Scroll[35]
                        ));

                        C8_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[36],
                            Scroll[37],
                            Scroll[38]
                        ));

                        C9_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[39],
                            Scroll[40],
                            Scroll[41]
                        ));

                        C10_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[42],
                            Scroll[43],
                            Scroll[44]
                        ));

                        C11_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[45],
                            Scroll[46],
                            Scroll[47]
                        ));

                        C12_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[48],
                            Scroll[49],
                            Scroll[50]
                        ));

                        // LoadColorCycleData receives the whole Scroll array, not a slice of the
                        // colour bytes, and it runs after all twelve swatches have been painted.
                        LoadColorCycleData(Scroll);
                        break;

                    // reactive
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_REACTIVE:
                        // Reactive shows the two brightness levels and one colour from bytes
                        // 51–53. This branch makes no SetHSLParamsFromRGB call.
                        if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnReactiveBrightness_Wire_0.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnReactiveBrightness_Wire_25.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnReactiveBrightness_Wire_50.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnReactiveBrightness_Wire_75.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnReactiveBrightness_Wire_100.IsChecked = true;

                        if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnReactiveBrightness_Wireless_0.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnReactiveBrightness_Wireless_25.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnReactiveBrightness_Wireless_50.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnReactiveBrightness_Wireless_75.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnReactiveBrightness_Wireless_100.IsChecked = true;

                        // Bytes 51–53 are the reactive colour, the last bytes read from the
                        // record.
                        R1_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Scroll[51],
                            Scroll[52],
                            Scroll[53]
                        ));

                        break;

                    // random
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_RANDOM:
                        // Random sets only the wired and wireless brightness buttons, and no
                        // colour bytes are read in this case.
                        if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnRandomBrightness_Wire_0.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnRandomBrightness_Wire_25.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnRandomBrightness_Wire_50.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnRandomBrightness_Wire_75.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnRandomBrightness_Wire_100.IsChecked = true;

                        if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnRandomBrightness_Wireless_0.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnRandomBrightness_Wireless_25.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnRandomBrightness_Wireless_50.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnRandomBrightness_Wireless_75.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnRandomBrightness_Wireless_100.IsChecked = true;

                        break;

                    // power
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_POWER:
                        // Power, like random, sets only the two brightness groups.
                        if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnPowerBrightness_Wire_0.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnPowerBrightness_Wire_25.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnPowerBrightness_Wire_50.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnPowerBrightness_Wire_75.IsChecked = true;
                        else if (Scroll[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnPowerBrightness_Wire_100.IsChecked = true;

                        if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnPowerBrightness_Wireless_0.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnPowerBrightness_Wireless_25.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnPowerBrightness_Wireless_50.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnPowerBrightness_Wireless_75.IsChecked = true;
                        else if (Scroll[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnPowerBrightness_Wireless_100.IsChecked = true;

                        break;

                    // off
                    default:
                        // Any other index, including −1, which LoadEffectSettings leaves when the
                        // logo's effect byte matched no listed effect, lands here and changes no
                        // panel. The colour-control block and GradientSlider below still run.
                        break;

                }

                // The colour controls are refreshed only when at least one of bytes 6–17 (static
                // colour, both breathing colours, first cycle colour) is non-zero, or when this
                // array's own byte 1, not cbEffect, is random or power. Bytes 51–53 are not
                // tested: a reactive record with bytes 6–17 all zero and colour 255, 0, 0 skips
                // the block, so the reactive controls keep their previous values.
                if (Scroll[6] != 0 || Scroll[7] != 0 || Scroll[8] != 0 ||
                    Scroll[9] != 0 || Scroll[10] != 0 || Scroll[11] != 0 ||
                    Scroll[12] != 0 || Scroll[13] != 0 || Scroll[14] != 0 ||
                    Scroll[15] != 0 || Scroll[16] != 0 || Scroll[17] != 0 ||
                    Scroll[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_RANDOM ||
                    Scroll[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_POWER)
                {
                    // bDoNotTriggerTextChange is raised on the R control only, held across all
                    // three setValue calls and lowered straight after. The G and B controls' flags
                    // are not set here.
                    UcStaticColorR.bDoNotTriggerTextChange = true;
                    // Each byte is cast to int, so setValue gets 0 to 255.
                    UcStaticColorR.setValue((int)Scroll[6]);
                    UcStaticColorG.setValue((int)Scroll[7]);
                    UcStaticColorB.setValue((int)Scroll[8]);
                    UcStaticColorR.bDoNotTriggerTextChange = false;

                    // Only the first breathing colour, bytes 9–11, feeds these controls.
                    UcBreathingColorR.bDoNotTriggerTextChange = true;
                    UcBreathingColorR.setValue((int)Scroll[9]);
                    UcBreathingColorG.setValue((int)Scroll[10]);
                    UcBreathingColorB.setValue((int)Scroll[11]);
                    UcBreathingColorR.bDoNotTriggerTextChange = false;

                    // The colour-cycle controls get bytes 15–17, the same colour painted on
                    // C1_color, which the switch checks for that effect.
                    UcColorCycleColorR.bDoNotTriggerTextChange = true;
                    UcColorCycleColorR.setValue((int)Scroll[15]);
                    UcColorCycleColorG.setValue((int)Scroll[16]);
                    UcColorCycleColorB.setValue((int)Scroll[17]);
                    UcColorCycleColorR.bDoNotTriggerTextChange = false;

                    // The reactive controls take bytes 51–53, although those bytes play no part in
                    // the condition that guards this block.
                    UcReactiveColorR.bDoNotTriggerTextChange = true;
                    UcReactiveColorR.setValue((int)Scroll[51]);
                    UcReactiveColorG.setValue((int)Scroll[52]);
                    UcReactiveColorB.setValue((int)Scroll[53]);
                    UcReactiveColorR.bDoNotTriggerTextChange = false;
                }

                // GradientSlider runs after every pass that completes, whichever case ran and
                // whether or not the colour block ran. Only the null return or an exception skips
                // it.
                GradientSlider();
            }
            catch (Exception e)
            {
                // The tag names this method, so its failures can be told apart in debug output
                // from those of the Base and LoadEffectSettings methods. Only e.Message is
                // written, with no stack trace.
                OutputDebugString("[Spatha][Lighting][LoadEffectSettings_Wheel] Exception: " + e.Message.ToString());
            }
        }


        /// <summary>
        /// Does the same as LoadEffectSettings_Wheel, but reads the side-button record in Side.
        /// Both methods write to the same panels, radio buttons, colour controls and HSL
        /// parameters, so whichever runs later decides what those controls show for the selected
        /// effect.
        /// </summary>
        private void LoadEffectSettings_Base()
        {
            // Any exception, such as an array shorter than 54 bytes, jumps to the catch below and
            // leaves the controls partly updated.
            try
            {
                // A null Side returns early and skips GradientSlider as well.
                if (Side == null)
                    return;

                // static
                switch (cbEffect.SelectedIndex)
                {
                    // The case is again chosen from cbEffect.SelectedIndex. Side[1] is read only
                    // in the colour-control condition further down.
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_STATIC:
                        // Byte 4 of Side is the wired level. A value outside the five
                        // LIGHTING_BRIGHTNESS levels leaves the static wired buttons as they were.
                        if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnStaticBrightness_Wire_0.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnStaticBrightness_Wire_25.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnStaticBrightness_Wire_50.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnStaticBrightness_Wire_75.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnStaticBrightness_Wire_100.IsChecked = true;

                        // Byte 5 of Side drives the wireless static buttons on its own,
                        // independent of byte 4.
                        if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnStaticBrightness_Wireless_0.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnStaticBrightness_Wireless_25.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnStaticBrightness_Wireless_50.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnStaticBrightness_Wireless_75.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnStaticBrightness_Wireless_100.IsChecked = true;

                        // The side record's static colour is bytes 6–8, painted opaque.
                        S1_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[6],
                            Side[7],
                            Side[8]
                        ));

                        // This call overwrites whatever SetHSLParamsFromRGB was last given,
                        // including a colour set from Scroll if the wheel loader ran first.
                        SetHSLParamsFromRGB(Convert.ToInt32(Side[6]), Convert.ToInt32(Side[7]), Convert.ToInt32(Side[8]));
                        break;

                    // breathing
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_BREATHING:
                        if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnBreathingBrightness_Wire_0.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnBreathingBrightness_Wire_25.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnBreathingBrightness_Wire_50.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnBreathingBrightness_Wire_75.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnBreathingBrightness_Wire_100.IsChecked = true;

                        if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnBreathingBrightness_Wireless_0.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnBreathingBrightness_Wireless_25.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnBreathingBrightness_Wireless_50.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnBreathingBrightness_Wireless_75.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnBreathingBrightness_Wireless_100.IsChecked = true;

                        // As in the wheel loader, RBtn_B1 is checked, and its colour (Side bytes
                        // 9–11), not RBtn_B2's, goes to SetHSLParamsFromRGB.
                        RBtn_B1.IsChecked = true;

                        RBtn_B1.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[9],
                            Side[10],
                            Side[11]
                        ));

                        RBtn_B2.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[12],
                            Side[13],
                            Side[14]
                        ));

                        SetHSLParamsFromRGB(Convert.ToInt32(Side[9]), Convert.ToInt32(Side[10]), Convert.ToInt32(Side[11]));
                        break;

                    // colorcycling
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_COLOR_CYCLE:
                    // The same shared colour-cycle case: either effect value fills the cycle panel
                    // from Side.
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_AUTO_SWITCH_LIGHT_SETTING_2:
                        if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnColorCycleBrightness_Wire_0.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnColorCycleBrightness_Wire_25.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnColorCycleBrightness_Wire_50.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnColorCycleBrightness_Wire_75.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnColorCycleBrightness_Wire_100.IsChecked = true;

                        if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnColorCycleBrightness_Wireless_0.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnColorCycleBrightness_Wireless_25.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnColorCycleBrightness_Wireless_50.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnColorCycleBrightness_Wireless_75.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnColorCycleBrightness_Wireless_100.IsChecked = true;

                        // C1_color is checked before the twelve swatches are painted from Side.
                        C1_color.IsChecked = true;

                        // Side colour n uses bytes 15 + 3(n−1) through 17 + 3(n−1), so C1 reads
                        // 15–17 and C12 reads 48–50.
                        C1_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[15],
                            Side[16],
                            Side[17]
                        ));

                        C2_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[18],
                            Side[19],
                            Side[20]
                        ));

                        C3_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[21],
                            Side[22],
                            Side[23]
                        ));

                        C4_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[24],
                            Side[25],
                            Side[26]
                        ));

                        C5_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[27],
                            Side[28],
                            Side[29]
                        ));

                        C6_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[30],
                            Side[31],
                            Side[32]
                        ));

                        C7_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[33],
                            Side[34],
                            Side[35]
                        ));

                        C8_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[36],
                            Side[37],
                            Side[38]
                        ));

                        C9_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[39],
                            Side[40],
                            Side[41]
                        ));

                        C10_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[42],
                            Side[43],
                            Side[44]
                        ));

                        C11_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[45],
                            Side[46],
                            Side[47]
                        ));

                        C12_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[48],
                            Side[49],
                            Side[50]
                        ));

                        // LoadColorCycleData receives the Side array after the swatches are
                        // painted.
                        LoadColorCycleData(Side);
                        break;

                    // reactive
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_REACTIVE:
                        if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnReactiveBrightness_Wire_0.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnReactiveBrightness_Wire_25.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnReactiveBrightness_Wire_50.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnReactiveBrightness_Wire_75.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnReactiveBrightness_Wire_100.IsChecked = true;

                        if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnReactiveBrightness_Wireless_0.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnReactiveBrightness_Wireless_25.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnReactiveBrightness_Wireless_50.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnReactiveBrightness_Wireless_75.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnReactiveBrightness_Wireless_100.IsChecked = true;

                        // The reactive swatch takes Side bytes 51–53.
                        R1_color.Background = new SolidColorBrush(Color.FromArgb(
                            0xFF,
                            Side[51],
                            Side[52],
                            Side[53]
                        ));

                        break;

                    // random
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_RANDOM:
                        // Random reads only the brightness bytes 4 and 5 from Side.
                        if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnRandomBrightness_Wire_0.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnRandomBrightness_Wire_25.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnRandomBrightness_Wire_50.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnRandomBrightness_Wire_75.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnRandomBrightness_Wire_100.IsChecked = true;

                        if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnRandomBrightness_Wireless_0.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnRandomBrightness_Wireless_25.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnRandomBrightness_Wireless_50.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnRandomBrightness_Wireless_75.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnRandomBrightness_Wireless_100.IsChecked = true;

                        break;

                    // power
                    case (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_POWER:
                        // Power reads only the brightness bytes 4 and 5 from Side.
                        if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnPowerBrightness_Wire_0.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnPowerBrightness_Wire_25.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnPowerBrightness_Wire_50.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnPowerBrightness_Wire_75.IsChecked = true;
                        else if (Side[4] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnPowerBrightness_Wire_100.IsChecked = true;

                        if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_0)
                            RBtnPowerBrightness_Wireless_0.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_25)
                            RBtnPowerBrightness_Wireless_25.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_50)
                            RBtnPowerBrightness_Wireless_50.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_75)
                            RBtnPowerBrightness_Wireless_75.IsChecked = true;
                        else if (Side[5] == (int)LIGHTING_BRIGHTNESS.LIGHTING_BRIGHTNESS_100)
                            RBtnPowerBrightness_Wireless_100.IsChecked = true;

                        break;

                    // off
                    default:
                        // Any unmatched index, including −1, changes no panel. The colour block
                        // and GradientSlider still run.
                        break;
                }

                // Same test as in the wheel loader, applied to Side. For example, with Side[1]
                // equal to the power value and every colour byte zero, the block still runs and
                // sets every listed colour control to 0.
                if (Side[6] != 0 || Side[7] != 0 || Side[8] != 0 ||
                    Side[9] != 0 || Side[10] != 0 || Side[11] != 0 ||
                    Side[12] != 0 || Side[13] != 0 || Side[14] != 0 ||
                    Side[15] != 0 || Side[16] != 0 || Side[17] != 0 ||
                    Side[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_RANDOM ||
                    Side[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_POWER)
                {
                    // As before, only the R control's bDoNotTriggerTextChange is raised around the
                    // three setValue calls.
                    UcStaticColorR.bDoNotTriggerTextChange = true;
                    UcStaticColorR.setValue((int)Side[6]);
                    UcStaticColorG.setValue((int)Side[7]);
                    UcStaticColorB.setValue((int)Side[8]);
                    UcStaticColorR.bDoNotTriggerTextChange = false;

                    UcBreathingColorR.bDoNotTriggerTextChange = true;
                    UcBreathingColorR.setValue((int)Side[9]);
                    UcBreathingColorG.setValue((int)Side[10]);
                    UcBreathingColorB.setValue((int)Side[11]);
                    UcBreathingColorR.bDoNotTriggerTextChange = false;

                    UcColorCycleColorR.bDoNotTriggerTextChange = true;
                    UcColorCycleColorR.setValue((int)Side[15]);
                    UcColorCycleColorG.setValue((int)Side[16]);
                    UcColorCycleColorB.setValue((int)Side[17]);
                    UcColorCycleColorR.bDoNotTriggerTextChange = false;

                    UcReactiveColorR.bDoNotTriggerTextChange = true;
                    UcReactiveColorR.setValue((int)Side[51]);
                    UcReactiveColorG.setValue((int)Side[52]);
                    UcReactiveColorB.setValue((int)Side[53]);
                    UcReactiveColorR.bDoNotTriggerTextChange = false;
                }

                // GradientSlider is reached on every completed pass, as in the wheel loader.
                GradientSlider();
            }
            catch (Exception e)
            {
                // Logged with this method's tag and the exception message only.
                OutputDebugString("[Spatha][Lighting][LoadEffectSettings_Base] Exception: " + e.Message.ToString());
            }
        }


        /// <summary>
        /// Public entry point. It stores the three records, caches the logo's colours, selects the
        /// logo's effect in cbEffect, loads the logo controls and then disables BtnSave. The logo
        /// array must be non-null and at least 54 bytes long, because it is indexed directly. The
        /// wheel and side arrays are only stored here and may be null, which their loaders check.
        /// </summary>
        public void LoadEffectSettings(
            byte[] byteLightingInfo_Logo, 
            byte[] byteLightingInfo_ScrollWheel, 
            byte[] byteLightingInfo_SideButton
        )
        {
            // Any failure, such as a null or short logo array, skips the rest of the sequence,
            // including disabling BtnSave, and is only logged.
            try
            {
                // The arrays are stored by reference, not copied, so the caller and this control
                // share them: later changes made through either side are seen by the other.
                Logo = byteLightingInfo_Logo;
                Scroll = byteLightingInfo_ScrollWheel;
                Side = byteLightingInfo_SideButton;

                // The Last* fields take the logo's static colour (bytes 6–8), both breathing
                // colours (9–14) and reactive colour (51–53). The twelve cycle colours are not
                // cached.
                LastStaticColor_R = Logo[6];
                LastStaticColor_G = Logo[7];
                LastStaticColor_B = Logo[8];
                LastBreathingColor1_R = Logo[9];
                LastBreathingColor1_G = Logo[10];
                LastBreathingColor1_B = Logo[11];
                LastBreathingColor2_R = Logo[12];
                LastBreathingColor2_G = Logo[13];
                LastBreathingColor2_B = Logo[14];
                LastReactiveColor_R = Logo[51];
                LastReactiveColor_G = Logo[52];
                LastReactiveColor_B = Logo[53];

                // Clearing the selection first makes the assignment below a real change even when
                // the new index equals the old one, so WPF raises SelectionChanged for it. Setting
                // −1 is itself a change if an item was selected. If byte 1 matches no listed
                // effect, the index stays at −1.
                cbEffect.SelectedIndex = -1;
                // Each known effect value is used directly as the combo index, which holds only
                // while the combo's items are in LIGHTING_EFFECT order.
                // AUTO_SWITCH_LIGHT_SETTING_2 is the only value remapped: it selects the
                // colour-cycle item.
                if (Logo[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_STATIC)
                    cbEffect.SelectedIndex = (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_STATIC;
                else if (Logo[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_BREATHING)
                    cbEffect.SelectedIndex = (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_BREATHING;
                else if (Logo[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_COLOR_CYCLE)
                    cbEffect.SelectedIndex = (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_COLOR_CYCLE;
                else if (Logo[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_RANDOM)
                    cbEffect.SelectedIndex = (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_RANDOM;
                else if (Logo[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_REACTIVE)
                    cbEffect.SelectedIndex = (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_REACTIVE;
                else if (Logo[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_POWER)
                    cbEffect.SelectedIndex = (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_POWER;
                else if (Logo[1] == (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_AUTO_SWITCH_LIGHT_SETTING_2)
                    cbEffect.SelectedIndex = (int)LIGHTING_EFFECT.LOGO_LIGHT_EFFECT_COLOR_CYCLE;

                // LoadEffectSettings_Logo runs only after cbEffect and the Last* fields are set.
                // The wheel and side loaders are not called from this method.
                LoadEffectSettings_Logo();

                // BtnSave is disabled only after the load gets this far. An exception above leaves
                // the button in whatever state it had.
                BtnSave.IsEnabled = false;
            }
            catch (Exception e)
            {
                // Logged with this method's tag, and nothing is rethrown to the caller.
                OutputDebugString("[Spatha][Lighting][LoadEffectSettings] Exception: " + e.Message.ToString());
            }
        }
    }
}
