/*
 * Persists the lighting effect chosen in the cbEffect combo box and sends it to the keyboard
 * through Interface.getInstance().setEffect. SaveEffect first stores the combo index. It then
 * picks the first effect whose localized name, fetched from MultiLang for MainPage's current
 * language code, appears in the selected entry's text. That branch reads the effect's radio
 * buttons and the colour arrays held in m_setting into slot 0 of a five-element EffectModeData
 * array. It writes the matching keys through IniHelper and ends with one setEffect call carrying
 * the effect number. In every branch the profile writes come before setEffect, so a failing device
 * call still leaves the profile updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace StrixKB
{
    /// <summary>
    /// Interaction logic for Lighting.xaml
    /// </summary>
    public partial class Lighting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Reads WPF control properties directly, so it must run on the thread that owns these
        /// controls; WPF throws InvalidOperationException when they are read from another thread.
        /// The result depends only on the text of the selected combo entry, the checked radio
        /// buttons and the values held in m_setting at the moment of the call.
        /// </summary>
        public void SaveEffect()
        {
            // The selected index is saved before any branch is chosen, so the Effect key is
            // updated even when the text matches no branch and the method returns early. With
            // nothing selected, -1 is written here, and then the SelectedItem.ToString() call
            // below throws NullReferenceException. The same local is reused in the Wave and Ripple
            // branches to hold the last separator slot.
            int index = this.cbEffect.SelectedIndex;
            IniHelper.getInstance().setProfile("Lighting", "Effect", index.ToString());
            // Only element 0 is ever filled in. Elements 1 to 4 stay exactly as EffectModeData's
            // constructor leaves them and are still passed to setEffect. Every field a branch does
            // not assign also keeps its constructor value, so those defaults decide, for example,
            // the brightness when no brightness button is checked.
            EffectModeData[] effectModeData = new EffectModeData[5];
            // Each slot gets its own constructed instance. If EffectModeData is a class, new
            // EffectModeData[5] alone would hold five nulls and the field writes on element 0
            // would throw.
            for (int index1 = 0; index1 < 5; ++index1)
                effectModeData[index1] = new EffectModeData();
            // Branches are tried from top to bottom, and the first localized name found anywhere
            // in the item's text wins. An item whose text contains two effect names therefore goes
            // to the earlier branch, and reordering the chain changes the result. string.Contains
            // is an ordinal, case-sensitive test. Only this test reads SelectedItem; every later
            // test reads SelectedValue, and the two can differ once the combo box sets
            // SelectedValuePath.
            if (this.cbEffect.SelectedItem.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Static")))
            {
                // Only a checked button matches: null (indeterminate) and false leave the field
                // unchanged. If no brightness button is checked, byteLightness keeps the default from
                // EffectModeData's constructor.
                if (this.RBtnStaticBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnStaticBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnStaticBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnStaticBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnStaticBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                // Static has no speed, direction or width, so all three are sent as byte.MaxValue
                // (255). The same 255 is written to the profile's Speed, Direction and Width keys
                // just below.
                effectModeData[0].byteSpeed = byte.MaxValue;
                effectModeData[0].byteDirection = byte.MaxValue;
                effectModeData[0].byteWidth = byte.MaxValue;
                // The three colour values come straight from the ucColor*_Static controls.
                // Convert.ToByte throws OverflowException for anything outside 0 to 255. If
                // getValue returns a floating-point value, it is rounded to the nearest whole
                // number with halves going to even, e.g. 127.5 gives 128 and 126.5 gives 126.
                effectModeData[0].byteColorR = Convert.ToByte(this.ucColorR_Static.getValue());
                effectModeData[0].byteColorG = Convert.ToByte(this.ucColorG_Static.getValue());
                effectModeData[0].byteColorB = Convert.ToByte(this.ucColorB_Static.getValue());
                // Every branch writes the shared Lighting section with the same five keys, so it
                // only ever holds the most recently saved effect's values. Here Speed comes from
                // byteSpeed, which is 255, whereas every other branch writes iSpeed.
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].byteSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeData[0].byteLightness.ToString());
                // Static has no random-colour mode, so RandColor is stored as the literal 0, and
                // byteRandColor on the packet is left at its constructor value.
                IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
                IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeData[0].byteDirection.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Width", effectModeData[0].byteWidth.ToString());
                // These Static keys store getValue()'s own ToString text rather than the byte
                // produced by Convert.ToByte above.
                IniHelper.getInstance().setProfile("Static", "ColorR", this.ucColorR_Static.getValue().ToString());
                IniHelper.getInstance().setProfile("Static", "ColorG", this.ucColorG_Static.getValue().ToString());
                IniHelper.getInstance().setProfile("Static", "ColorB", this.ucColorB_Static.getValue().ToString());
                Lighting.OutputDebugString("[StrixKB][Lighting][OnClick] Static");
                // In every branch except Off, byteSelectedEffect and the first setEffect argument
                // carry the same effect number; for Static both are 0.
                effectModeData[0].byteSelectedEffect = Convert.ToByte(0);
                Interface.getInstance().setEffect((byte)0, effectModeData);
            }
            else if (this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Breathing")))
            {
                // Breathing duration maps Short, Medium and Long to iSpeed 0, 1 and 2. The checks
                // are independent ifs, so if several buttons were checked the last one in the
                // sequence would win. With none checked, iSpeed keeps its constructor value.
                if (this.RbtnSpeedShort_DURATION_Breathing.IsChecked == true)
                    effectModeData[0].iSpeed = 0;
                if (this.RbtnSpeedMedium_DURATION_Breathing.IsChecked == true)
                    effectModeData[0].iSpeed = 1;
                if (this.RbtnSpeedLong_DURATION_Breathing.IsChecked == true)
                    effectModeData[0].iSpeed = 2;
                if (this.RBtnBreathingBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnBreathingBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnBreathingBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnBreathingBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnBreathingBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                // Breathing takes neither direction nor width. Both are sent as 255, and that is
                // also the value that reaches the profile's Direction and Width keys.
                effectModeData[0].byteDirection = byte.MaxValue;
                effectModeData[0].byteWidth = byte.MaxValue;
                // Single, Double and Random are separate ifs rather than an else chain, so each
                // checked button's block runs in turn and a later block overwrites what an earlier
                // one set. With none checked, neither the colours nor byteRandColor and
                // byteSingleDouble are assigned in this branch.
                if (this.RbtnSingle_Breathing.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    effectModeData[0].byteSingleDouble = (byte)0;
                    // In Single mode the one colour comes from m_setting.BreathingColor_Single,
                    // with elements 0, 1 and 2 going to red, green and blue, and all three
                    // background slots are zeroed.
                    effectModeData[0].byteColorR = Convert.ToByte(this.m_setting.BreathingColor_Single[0]);
                    effectModeData[0].byteColorG = Convert.ToByte(this.m_setting.BreathingColor_Single[1]);
                    effectModeData[0].byteColorB = Convert.ToByte(this.m_setting.BreathingColor_Single[2]);
                    effectModeData[0].byteBackgroundR = Convert.ToByte(0);
                    effectModeData[0].byteBackgroundG = Convert.ToByte(0);
                    effectModeData[0].byteBackgroundB = Convert.ToByte(0);
                    // Only Single mode writes the lowercase colorR, colorG and colorB keys, while
                    // Double uses the Color_Double keys. The profile therefore keeps the last
                    // values saved for each mode side by side. Single is stored as 1 here and as 0
                    // in both other modes.
                    IniHelper.getInstance().setProfile("Breathing", "colorR", effectModeData[0].byteColorR.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "colorG", effectModeData[0].byteColorG.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "colorB", effectModeData[0].byteColorB.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Single", "1");
                }
                if (this.RbtnDouble_Breathing.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    // Double mode sends byteSingleDouble 1. The first colour goes in the byteColor
                    // fields, and the second, from m_setting.BreathingColor_Double02, goes in the
                    // byteBackground fields, which carry the second colour in this mode.
                    effectModeData[0].byteSingleDouble = (byte)1;
                    effectModeData[0].byteColorR = Convert.ToByte(this.m_setting.BreathingColor_Double01[0]);
                    effectModeData[0].byteColorG = Convert.ToByte(this.m_setting.BreathingColor_Double01[1]);
                    effectModeData[0].byteColorB = Convert.ToByte(this.m_setting.BreathingColor_Double01[2]);
                    effectModeData[0].byteBackgroundR = Convert.ToByte(this.m_setting.BreathingColor_Double02[0]);
                    effectModeData[0].byteBackgroundG = Convert.ToByte(this.m_setting.BreathingColor_Double02[1]);
                    effectModeData[0].byteBackgroundB = Convert.ToByte(this.m_setting.BreathingColor_Double02[2]);
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double01_R", effectModeData[0].byteColorR.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double01_G", effectModeData[0].byteColorG.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double01_B", effectModeData[0].byteColorB.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double02_R", effectModeData[0].byteBackgroundR.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double02_G", effectModeData[0].byteBackgroundG.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Color_Double02_B", effectModeData[0].byteBackgroundB.ToString());
                    IniHelper.getInstance().setProfile("Breathing", "Single", "0");
                }
                // Random mode sets byteRandColor to 1 and zeroes both colours. It leaves
                // byteSingleDouble unassigned, so the constructor value is sent. It saves no
                // colour keys, so the last Single or Double colours stay in the profile.
                if (this.RbtnRandom_Breathing.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)1;
                    // Convert.ToByte("0") parses the text and yields 0, the same value the (byte)0
                    // casts produce elsewhere.
                    effectModeData[0].byteColorR = Convert.ToByte("0");
                    effectModeData[0].byteColorG = Convert.ToByte("0");
                    effectModeData[0].byteColorB = Convert.ToByte("0");
                    effectModeData[0].byteBackgroundR = Convert.ToByte("0");
                    effectModeData[0].byteBackgroundG = Convert.ToByte("0");
                    effectModeData[0].byteBackgroundB = Convert.ToByte("0");
                    IniHelper.getInstance().setProfile("Breathing", "Single", "0");
                }
                // Breathing casts to int before calling ToString. For a byte this gives the same
                // decimal text, e.g. 75 becomes "75" either way, so readers of these keys see no
                // difference between the two forms.
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", ((int)effectModeData[0].byteLightness).ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", ((int)effectModeData[0].byteRandColor).ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", ((int)effectModeData[0].byteDirection).ToString());
                IniHelper.getInstance().setProfile("Lighting", "Width", ((int)effectModeData[0].byteWidth).ToString());
                // Breathing is effect 1 in both byteSelectedEffect and the setEffect argument.
                effectModeData[0].byteSelectedEffect = Convert.ToByte(1);
                Interface.getInstance().setEffect((byte)1, effectModeData);
            }
            else if (this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Color Cycle")))
            {
                // In Color Cycle, Slow, Medium and Fast all write iSpeed, which is also what the
                // saved Speed key is read from.
                if (this.RbtnSpeedSlow_ColorCycle.IsChecked == true)
                    effectModeData[0].iSpeed = 4;
                // Slow maps to 4, Medium to 2 and Fast to 0, so a larger number goes with the
                // slower label.
                if (this.RbtnSpeedMedium_ColorCycle.IsChecked == true)
                    effectModeData[0].iSpeed = 2;
                if (this.RbtnSpeedFast_ColorCycle.IsChecked == true)
                    effectModeData[0].iSpeed = 0;
                if (this.RBtnColorCycleBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnColorCycleBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnColorCycleBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnColorCycleBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnColorCycleBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                // Color Cycle takes no user colours. The random flag, the single/double flag and
                // both colour triples are zeroed, and direction and width are sent as 255.
                effectModeData[0].byteRandColor = (byte)0;
                effectModeData[0].byteSingleDouble = (byte)0;
                effectModeData[0].byteDirection = byte.MaxValue;
                effectModeData[0].byteWidth = byte.MaxValue;
                effectModeData[0].byteColorR = (byte)0;
                effectModeData[0].byteColorG = (byte)0;
                effectModeData[0].byteColorB = (byte)0;
                effectModeData[0].byteBackgroundR = (byte)0;
                effectModeData[0].byteBackgroundG = (byte)0;
                effectModeData[0].byteBackgroundB = (byte)0;
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeData[0].byteLightness.ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", "0");
                // The profile's Direction and Width receive the literal 0 here while the packet
                // carries 255 for both, so the stored values and the sent values differ. RandColor
                // is likewise stored as the literal 0.
                IniHelper.getInstance().setProfile("Lighting", "Direction", "0");
                IniHelper.getInstance().setProfile("Lighting", "Width", "0");
                // Color Cycle is effect 2.
                effectModeData[0].byteSelectedEffect = Convert.ToByte(2);
                Interface.getInstance().setEffect((byte)2, effectModeData);
            }
            else if (this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Wave")))
            {
                // Wave speed maps Slow to 14, Medium to 9 and Fast to 4.
                if (this.RbtnSpeedSlow_Wave.IsChecked == true)
                    effectModeData[0].iSpeed = 14;
                if (this.RbtnSpeedMedium_Wave.IsChecked == true)
                    effectModeData[0].iSpeed = 9;
                if (this.RbtnSpeedFast_Wave.IsChecked == true)
                    effectModeData[0].iSpeed = 4;
                if (this.RBtnWaveBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnWaveBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnWaveBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnWaveBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnWaveBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                // Nine direction buttons map to codes 0 to 8: Right 0, Dr 1, Down 2, Dl 3, Left 4,
                // Ul 5, Up 6, Ur 7 and Split 8. With none checked, byteDirection keeps its
                // constructor value.
                if (this.RbtnDiractionUp_Wave.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)6;
                if (this.RbtnDiractionDown_Wave.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)2;
                if (this.RbtnDiractionLeft_Wave.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)4;
                if (this.RbtnDiractionRight_Wave.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)0;
                if (this.RbtnDiractionSplit_Wave.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)8;
                if (this.RbtnDiractionDl_Wave.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)3;
                if (this.RbtnDiractionDr_Wave.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)1;
                if (this.RbtnDiractionUr_Wave.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)7;
                if (this.RbtnDiractionUl_Wave.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)5;
                // Width maps Narrow to 0, Medium to 1 and Width to 2, the same codes the Ripple
                // branch uses.
                if (this.RbtnWidthNarrow_Wave.IsChecked == true)
                    effectModeData[0].byteWidth = (byte)0;
                if (this.RbtnWidthMedium_Wave.IsChecked == true)
                    effectModeData[0].byteWidth = (byte)1;
                if (this.RbtnWidthWidth_Wave.IsChecked == true)
                    effectModeData[0].byteWidth = (byte)2;
                // waveColorPatternData runs before PatternWaveCanvas.Children.Count and the
                // m_setting separator arrays are read below. Anything it changes in them is what
                // gets sent and saved, so moving this call further down would change the packet.
                this.waveColorPatternData();
                // byteRandColor is set here from the Random and Single buttons and set again
                // inside the Single/else block below, and the later assignments agree with these.
                // The final value is 1 for Random, 0 for Single, and the constructor value when
                // neither is checked.
                if (this.RbtnRandom_Wave.IsChecked == true)
                    effectModeData[0].byteRandColor = (byte)1;
                if (this.RbtnSingle_Wave.IsChecked == true)
                    effectModeData[0].byteRandColor = (byte)0;
                // Wave is effect 4, while Reactive, tested after it, is 3, so the numbers do not
                // follow the order of the branches.
                effectModeData[0].byteSelectedEffect = Convert.ToByte(4);
                // The separator count is the number of children on PatternWaveCanvas, and
                // Convert.ToByte(int) throws OverflowException above 255. The same count drives
                // the last-slot index below and is saved as SeparateCount.
                effectModeData[0].byteSeparateCount = Convert.ToByte(this.PatternWaveCanvas.Children.Count);
                // In Single mode all seven separator locations and all seven RGB colours are
                // copied from m_setting whatever the count. Slots beyond the count still carry the
                // stored values.
                if (this.RbtnSingle_Wave.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    effectModeData[0].byteSingleDouble = (byte)0;
                    // SeparateLocation is a double array, so each Convert.ToByte rounds to the
                    // nearest integer with halves going to even (32.5 gives 32, 33.5 gives 34). It
                    // throws OverflowException for values outside 0 to 255.
                    effectModeData[0].byteSeparateLocation[0] = Convert.ToByte(this.m_setting.SeparateLocation[0]);
                    effectModeData[0].byteSeparateLocation[1] = Convert.ToByte(this.m_setting.SeparateLocation[1]);
                    effectModeData[0].byteSeparateLocation[2] = Convert.ToByte(this.m_setting.SeparateLocation[2]);
                    effectModeData[0].byteSeparateLocation[3] = Convert.ToByte(this.m_setting.SeparateLocation[3]);
                    effectModeData[0].byteSeparateLocation[4] = Convert.ToByte(this.m_setting.SeparateLocation[4]);
                    effectModeData[0].byteSeparateLocation[5] = Convert.ToByte(this.m_setting.SeparateLocation[5]);
                    effectModeData[0].byteSeparateLocation[6] = Convert.ToByte(this.m_setting.SeparateLocation[6]);
                    // Row i of SeparateColor is the colour of separator i, and columns 0, 1 and 2
                    // are red, green and blue. This matches the Color0N_R/G/B keys written later
                    // from the same cells.
                    effectModeData[0].byteSeparateColor[0, 0] = Convert.ToByte(this.m_setting.SeparateColor[0, 0]);
                    effectModeData[0].byteSeparateColor[0, 1] = Convert.ToByte(this.m_setting.SeparateColor[0, 1]);
                    effectModeData[0].byteSeparateColor[0, 2] = Convert.ToByte(this.m_setting.SeparateColor[0, 2]);
                    effectModeData[0].byteSeparateColor[1, 0] = Convert.ToByte(this.m_setting.SeparateColor[1, 0]);
                    effectModeData[0].byteSeparateColor[1, 1] = Convert.ToByte(this.m_setting.SeparateColor[1, 1]);
                    effectModeData[0].byteSeparateColor[1, 2] = Convert.ToByte(this.m_setting.SeparateColor[1, 2]);
                    effectModeData[0].byteSeparateColor[2, 0] = Convert.ToByte(this.m_setting.SeparateColor[2, 0]);
                    effectModeData[0].byteSeparateColor[2, 1] = Convert.ToByte(this.m_setting.SeparateColor[2, 1]);
                    effectModeData[0].byteSeparateColor[2, 2] = Convert.ToByte(this.m_setting.SeparateColor[2, 2]);
                    effectModeData[0].byteSeparateColor[3, 0] = Convert.ToByte(this.m_setting.SeparateColor[3, 0]);
                    effectModeData[0].byteSeparateColor[3, 1] = Convert.ToByte(this.m_setting.SeparateColor[3, 1]);
                    effectModeData[0].byteSeparateColor[3, 2] = Convert.ToByte(this.m_setting.SeparateColor[3, 2]);
                    effectModeData[0].byteSeparateColor[4, 0] = Convert.ToByte(this.m_setting.SeparateColor[4, 0]);
                    effectModeData[0].byteSeparateColor[4, 1] = Convert.ToByte(this.m_setting.SeparateColor[4, 1]);
                    effectModeData[0].byteSeparateColor[4, 2] = Convert.ToByte(this.m_setting.SeparateColor[4, 2]);
                    effectModeData[0].byteSeparateColor[5, 0] = Convert.ToByte(this.m_setting.SeparateColor[5, 0]);
                    effectModeData[0].byteSeparateColor[5, 1] = Convert.ToByte(this.m_setting.SeparateColor[5, 1]);
                    effectModeData[0].byteSeparateColor[5, 2] = Convert.ToByte(this.m_setting.SeparateColor[5, 2]);
                    effectModeData[0].byteSeparateColor[6, 0] = Convert.ToByte(this.m_setting.SeparateColor[6, 0]);
                    effectModeData[0].byteSeparateColor[6, 1] = Convert.ToByte(this.m_setting.SeparateColor[6, 1]);
                    effectModeData[0].byteSeparateColor[6, 2] = Convert.ToByte(this.m_setting.SeparateColor[6, 2]);
                    // The last used slot, Children.Count - 1, is set to 100 both in the packet and
                    // in the array returned by m_setting.SeparateLocation. With 4 children the
                    // index is 3: byteSeparateLocation[3] becomes 100 while slots 4 to 6 keep
                    // their copied values. An empty canvas gives index -1, and the double array
                    // write throws IndexOutOfRangeException, so at least one child must exist.
                    double[] separateLocation = this.m_setting.SeparateLocation;
                    index = this.PatternWaveCanvas.Children.Count - 1;
                    effectModeData[0].byteSeparateLocation[index] = (byte)100;
                    separateLocation[index] = 100;
                    // The background triple is zeroed in Single mode. In Random mode it is not
                    // assigned and keeps its constructor value.
                    effectModeData[0].byteBackgroundR = (byte)0;
                    effectModeData[0].byteBackgroundG = (byte)0;
                    effectModeData[0].byteBackgroundB = (byte)0;
                }
                else
                {
                    // Outside Single mode only the random flag is set again. No separator
                    // locations or colours are copied into the packet, so they keep their
                    // constructor values.
                    if (this.RbtnRandom_Wave.IsChecked == true)
                        effectModeData[0].byteRandColor = (byte)1;
                }
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeData[0].byteLightness.ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", effectModeData[0].byteRandColor.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeData[0].byteDirection.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Width", effectModeData[0].byteWidth.ToString());
                // Unlike Ripple, Wave saves the pattern index, count, locations and colours in
                // every mode, including Random. The locations are read from
                // m_setting.SeparateLocation after the 100 was written above. Being doubles, they
                // are formatted with the current culture's decimal separator.
                IniHelper.getInstance().setProfile("SeparateLocation", "PatternIndex", this.iSelectedCombobox.ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateCount", effectModeData[0].byteSeparateCount.ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation1", this.m_setting.SeparateLocation[0].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation2", this.m_setting.SeparateLocation[1].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation3", this.m_setting.SeparateLocation[2].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation4", this.m_setting.SeparateLocation[3].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation5", this.m_setting.SeparateLocation[4].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation6", this.m_setting.SeparateLocation[5].ToString());
                IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation7", this.m_setting.SeparateLocation[6].ToString());
                // The SeparateLocation and Wave&Ripple sections are shared with the Ripple branch,
                // which writes the same keys from its _Ripple arrays. Saving either effect
                // replaces the pattern stored by the other.
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color01_R", this.m_setting.SeparateColor[0, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color01_G", this.m_setting.SeparateColor[0, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color01_B", this.m_setting.SeparateColor[0, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color02_R", this.m_setting.SeparateColor[1, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color02_G", this.m_setting.SeparateColor[1, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color02_B", this.m_setting.SeparateColor[1, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color03_R", this.m_setting.SeparateColor[2, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color03_G", this.m_setting.SeparateColor[2, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color03_B", this.m_setting.SeparateColor[2, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color04_R", this.m_setting.SeparateColor[3, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color04_G", this.m_setting.SeparateColor[3, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color04_B", this.m_setting.SeparateColor[3, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color05_R", this.m_setting.SeparateColor[4, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color05_G", this.m_setting.SeparateColor[4, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color05_B", this.m_setting.SeparateColor[4, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color06_R", this.m_setting.SeparateColor[5, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color06_G", this.m_setting.SeparateColor[5, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color06_B", this.m_setting.SeparateColor[5, 2].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color07_R", this.m_setting.SeparateColor[6, 0].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color07_G", this.m_setting.SeparateColor[6, 1].ToString());
                IniHelper.getInstance().setProfile("Wave&Ripple", "Color07_B", this.m_setting.SeparateColor[6, 2].ToString());
                // Both byteSelectedEffect and this argument are 4, set before the Single/else
                // split, so every Wave mode sends the same effect number.
                Interface.getInstance().setEffect((byte)4, effectModeData);
            }
            else if (this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Reactive")))
            {
                // Reactive duration maps Short, Medium and Long to iSpeed 0, 1 and 2, the same
                // codes Breathing uses.
                if (this.RbtnSpeedShort_DURATION_Reactive.IsChecked == true)
                    effectModeData[0].iSpeed = 0;
                if (this.RbtnSpeedMedium_DURATION_Reactive.IsChecked == true)
                    effectModeData[0].iSpeed = 1;
                if (this.RbtnSpeedLong_DURATION_Reactive.IsChecked == true)
                    effectModeData[0].iSpeed = 2;
                if (this.RBtnReactiveBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnReactiveBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnReactiveBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnReactiveBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnReactiveBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                effectModeData[0].byteDirection = byte.MaxValue;
                effectModeData[0].byteWidth = byte.MaxValue;
                // Reactive's colour handling mirrors Breathing's. It uses independent Single,
                // Double and Random ifs, takes colours from m_setting's ReactiveColor arrays,
                // carries the second Double colour in the byteBackground fields and saves keys
                // under the Reactive section.
                if (this.RbtnSingle_Reactive.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    effectModeData[0].byteSingleDouble = (byte)0;
                    effectModeData[0].byteColorR = Convert.ToByte(this.m_setting.ReactiveColor_Single[0]);
                    effectModeData[0].byteColorG = Convert.ToByte(this.m_setting.ReactiveColor_Single[1]);
                    effectModeData[0].byteColorB = Convert.ToByte(this.m_setting.ReactiveColor_Single[2]);
                    effectModeData[0].byteBackgroundR = Convert.ToByte(0);
                    effectModeData[0].byteBackgroundG = Convert.ToByte(0);
                    effectModeData[0].byteBackgroundB = Convert.ToByte(0);
                    IniHelper.getInstance().setProfile("Reactive", "colorR", effectModeData[0].byteColorR.ToString());
                    IniHelper.getInstance().setProfile("Reactive", "colorG", effectModeData[0].byteColorG.ToString());
                    IniHelper.getInstance().setProfile("Reactive", "colorB", effectModeData[0].byteColorB.ToString());
                    IniHelper.getInstance().setProfile("Reactive", "Single", "1");
                }
                if (this.RbtnDouble_Reactive.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    effectModeData[0].byteSingleDouble = (byte)1;
                    effectModeData[0].byteColorR = Convert.ToByte(this.m_setting.ReactiveColor_Double01[0]);
                    effectModeData[0].byteColorG = Convert.ToByte(this.m_setting.ReactiveColor_Double01[1]);
                    effectModeData[0].byteColorB = Convert.ToByte(this.m_setting.ReactiveColor_Double01[2]);
                    effectModeData[0].byteBackgroundR = Convert.ToByte(this.m_setting.ReactiveColor_Double02[0]);
                    effectModeData[0].byteBackgroundG = Convert.ToByte(this.m_setting.ReactiveColor_Double02[1]);
                    effectModeData[0].byteBackgroundB = Convert.ToByte(this.m_setting.ReactiveColor_Double02[2]);
                    IniHelper.getInstance().setProfile("Reactive", "Color_Double01_R", effectModeData[0].byteColorR.ToString());
                    IniHelper.getInstance().setProfile("Reactive", "Color_Double01_G", effectModeData[0].byteColorG.ToString());
                    IniHelper.getInstance().setProfile("Reactive", "Color_Double01_B", effectModeData[0].byteColorB.ToString());
                    IniHelper.getInstance().setProfile("Reactive", "Color_Double02_R", effectModeData[0].byteBackgroundR.ToString());
                    IniHelper.getInstance().setProfile("Reactive", "Color_Double02_G", effectModeData[0].byteBackgroundG.ToString());
                    IniHelper.getInstance().setProfile("Reactive", "Color_Double02_B", effectModeData[0].byteBackgroundB.ToString());
                    IniHelper.getInstance().setProfile("Reactive", "Single", "0");
                }
                // Random leaves the last Single or Double colours in the Reactive section
                // untouched and only stores Single as 0, the same as Double. On reload the Single
                // key alone cannot tell Double from Random; the Lighting RandColor key written
                // below does.
                if (this.RbtnRandom_Reactive.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)1;
                    effectModeData[0].byteColorR = Convert.ToByte(0);
                    effectModeData[0].byteColorG = Convert.ToByte(0);
                    effectModeData[0].byteColorB = Convert.ToByte(0);
                    effectModeData[0].byteBackgroundR = Convert.ToByte(0);
                    effectModeData[0].byteBackgroundG = Convert.ToByte(0);
                    effectModeData[0].byteBackgroundB = Convert.ToByte(0);
                    IniHelper.getInstance().setProfile("Reactive", "Single", "0");
                }
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", ((int)effectModeData[0].byteLightness).ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", ((int)effectModeData[0].byteRandColor).ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", ((int)effectModeData[0].byteDirection).ToString());
                IniHelper.getInstance().setProfile("Lighting", "Width", ((int)effectModeData[0].byteWidth).ToString());
                // Reactive is effect 3.
                effectModeData[0].byteSelectedEffect = Convert.ToByte(3);
                Interface.getInstance().setEffect((byte)3, effectModeData);
            }
            else if (this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Ripple")))
            {
                // Ripple reads brightness before speed and width, unlike the other branches. This
                // has no effect on the result because each assignment touches a different field.
                if (this.RBtnRippleBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnRippleBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnRippleBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnRippleBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnRippleBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                // Ripple speed maps Slow to 2, Medium to 1 and Fast to 0.
                if (this.RbtnSpeedSlow_Ripple.IsChecked == true)
                    effectModeData[0].iSpeed = 2;
                if (this.RbtnSpeedMedium_Ripple.IsChecked == true)
                    effectModeData[0].iSpeed = 1;
                if (this.RbtnSpeedFast_Ripple.IsChecked == true)
                    effectModeData[0].iSpeed = 0;
                if (this.RbtnWidthNarrow_Ripple.IsChecked == true)
                    effectModeData[0].byteWidth = (byte)0;
                if (this.RbtnWidthMedium_Ripple.IsChecked == true)
                    effectModeData[0].byteWidth = (byte)1;
                if (this.RbtnWidthWidth_Ripple.IsChecked == true)
                    effectModeData[0].byteWidth = (byte)2;
                // RippleColorPatternData is called before PatternRippleCanvas.Children.Count and
                // m_setting's Ripple separator arrays are read. Anything it changes there is what
                // the packet and the profile receive.
                this.RippleColorPatternData();
                effectModeData[0].byteDirection = byte.MaxValue;
                // The separator count is taken from PatternRippleCanvas, not the Wave canvas, and
                // Convert.ToByte(int) throws OverflowException above 255.
                effectModeData[0].byteSeparateCount = Convert.ToByte(this.PatternRippleCanvas.Children.Count);
                effectModeData[0].byteSelectedEffect = Convert.ToByte(5);
                // In Random mode Ripple writes only the five Lighting keys and saves no pattern
                // index, separator locations or colours. The packet's locations, colours and
                // byteExt1 keep their constructor values.
                if (this.RbtnRandom_Ripple.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)1;
                    IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                    IniHelper.getInstance().setProfile("Lighting", "Lightness", ((int)effectModeData[0].byteLightness).ToString());
                    IniHelper.getInstance().setProfile("Lighting", "RandColor", ((int)effectModeData[0].byteRandColor).ToString());
                    IniHelper.getInstance().setProfile("Lighting", "Direction", ((int)effectModeData[0].byteDirection).ToString());
                    IniHelper.getInstance().setProfile("Lighting", "Width", ((int)effectModeData[0].byteWidth).ToString());
                }
                else
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    effectModeData[0].byteSingleDouble = (byte)0;
                    // Non-random Ripple copies all seven locations from SeparateLocation_Ripple, a
                    // double array. Each value is rounded to the nearest integer with halves going
                    // to even and must lie within 0 to 255.
                    effectModeData[0].byteSeparateLocation[0] = Convert.ToByte(this.m_setting.SeparateLocation_Ripple[0]);
                    effectModeData[0].byteSeparateLocation[1] = Convert.ToByte(this.m_setting.SeparateLocation_Ripple[1]);
                    effectModeData[0].byteSeparateLocation[2] = Convert.ToByte(this.m_setting.SeparateLocation_Ripple[2]);
                    effectModeData[0].byteSeparateLocation[3] = Convert.ToByte(this.m_setting.SeparateLocation_Ripple[3]);
                    effectModeData[0].byteSeparateLocation[4] = Convert.ToByte(this.m_setting.SeparateLocation_Ripple[4]);
                    effectModeData[0].byteSeparateLocation[5] = Convert.ToByte(this.m_setting.SeparateLocation_Ripple[5]);
                    effectModeData[0].byteSeparateLocation[6] = Convert.ToByte(this.m_setting.SeparateLocation_Ripple[6]);
                    // Row i of SeparateColor_Ripple is separator i's colour, with columns 0, 1 and
                    // 2 being red, green and blue, the same layout the Wave branch uses for
                    // SeparateColor.
                    effectModeData[0].byteSeparateColor[0, 0] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[0, 0]);
                    effectModeData[0].byteSeparateColor[0, 1] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[0, 1]);
                    effectModeData[0].byteSeparateColor[0, 2] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[0, 2]);
                    effectModeData[0].byteSeparateColor[1, 0] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[1, 0]);
                    effectModeData[0].byteSeparateColor[1, 1] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[1, 1]);
                    effectModeData[0].byteSeparateColor[1, 2] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[1, 2]);
                    effectModeData[0].byteSeparateColor[2, 0] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[2, 0]);
                    effectModeData[0].byteSeparateColor[2, 1] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[2, 1]);
                    effectModeData[0].byteSeparateColor[2, 2] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[2, 2]);
                    effectModeData[0].byteSeparateColor[3, 0] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[3, 0]);
                    effectModeData[0].byteSeparateColor[3, 1] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[3, 1]);
                    effectModeData[0].byteSeparateColor[3, 2] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[3, 2]);
                    effectModeData[0].byteSeparateColor[4, 0] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[4, 0]);
                    effectModeData[0].byteSeparateColor[4, 1] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[4, 1]);
                    effectModeData[0].byteSeparateColor[4, 2] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[4, 2]);
                    effectModeData[0].byteSeparateColor[5, 0] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[5, 0]);
                    effectModeData[0].byteSeparateColor[5, 1] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[5, 1]);
                    effectModeData[0].byteSeparateColor[5, 2] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[5, 2]);
                    effectModeData[0].byteSeparateColor[6, 0] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[6, 0]);
                    effectModeData[0].byteSeparateColor[6, 1] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[6, 1]);
                    effectModeData[0].byteSeparateColor[6, 2] = Convert.ToByte(this.m_setting.SeparateColor_Ripple[6, 2]);
                    // As in Wave, the last slot, PatternRippleCanvas.Children.Count - 1, is set to
                    // 100 in the packet and in the array from m_setting.SeparateLocation_Ripple.
                    // With 7 children that is slot 6, the last location. With an empty canvas the
                    // index is -1 and the write throws.
                    double[] separateLocationRipple = this.m_setting.SeparateLocation_Ripple;
                    index = this.PatternRippleCanvas.Children.Count - 1;
                    effectModeData[0].byteSeparateLocation[index] = (byte)100;
                    separateLocationRipple[index] = 100;
                    effectModeData[0].byteBackgroundR = (byte)0;
                    effectModeData[0].byteBackgroundG = (byte)0;
                    effectModeData[0].byteBackgroundB = (byte)0;
                    // For Ripple, the pattern and colours are written to the profile only in
                    // non-random mode.
                    IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                    IniHelper.getInstance().setProfile("Lighting", "Lightness", ((int)effectModeData[0].byteLightness).ToString());
                    IniHelper.getInstance().setProfile("Lighting", "RandColor", ((int)effectModeData[0].byteRandColor).ToString());
                    IniHelper.getInstance().setProfile("Lighting", "Direction", ((int)effectModeData[0].byteDirection).ToString());
                    IniHelper.getInstance().setProfile("Lighting", "Width", ((int)effectModeData[0].byteWidth).ToString());
                    // Ripple saves its pattern under the same PatternIndex, SeparateCount and
                    // SeparateLocation1 to 7 keys as Wave, using the same iSelectedCombobox field.
                    // The section therefore holds whichever of the two effects was saved last.
                    IniHelper.getInstance().setProfile("SeparateLocation", "PatternIndex", this.iSelectedCombobox.ToString());
                    IniHelper.getInstance().setProfile("SeparateLocation", "SeparateCount", ((int)effectModeData[0].byteSeparateCount).ToString());
                    IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation1", this.m_setting.SeparateLocation_Ripple[0].ToString());
                    IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation2", this.m_setting.SeparateLocation_Ripple[1].ToString());
                    IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation3", this.m_setting.SeparateLocation_Ripple[2].ToString());
                    IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation4", this.m_setting.SeparateLocation_Ripple[3].ToString());
                    IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation5", this.m_setting.SeparateLocation_Ripple[4].ToString());
                    IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation6", this.m_setting.SeparateLocation_Ripple[5].ToString());
                    IniHelper.getInstance().setProfile("SeparateLocation", "SeparateLocation7", this.m_setting.SeparateLocation_Ripple[6].ToString());
                    // The Ripple colours also go into the shared Wave&Ripple section, replacing
                    // any Wave colours stored there.
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color01_R", this.m_setting.SeparateColor_Ripple[0, 0].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color01_G", this.m_setting.SeparateColor_Ripple[0, 1].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color01_B", this.m_setting.SeparateColor_Ripple[0, 2].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color02_R", this.m_setting.SeparateColor_Ripple[1, 0].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color02_G", this.m_setting.SeparateColor_Ripple[1, 1].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color02_B", this.m_setting.SeparateColor_Ripple[1, 2].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color03_R", this.m_setting.SeparateColor_Ripple[2, 0].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color03_G", this.m_setting.SeparateColor_Ripple[2, 1].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color03_B", this.m_setting.SeparateColor_Ripple[2, 2].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color04_R", this.m_setting.SeparateColor_Ripple[3, 0].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color04_G", this.m_setting.SeparateColor_Ripple[3, 1].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color04_B", this.m_setting.SeparateColor_Ripple[3, 2].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color05_R", this.m_setting.SeparateColor_Ripple[4, 0].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color05_G", this.m_setting.SeparateColor_Ripple[4, 1].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color05_B", this.m_setting.SeparateColor_Ripple[4, 2].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color06_R", this.m_setting.SeparateColor_Ripple[5, 0].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color06_G", this.m_setting.SeparateColor_Ripple[5, 1].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color06_B", this.m_setting.SeparateColor_Ripple[5, 2].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color07_R", this.m_setting.SeparateColor_Ripple[6, 0].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color07_G", this.m_setting.SeparateColor_Ripple[6, 1].ToString());
                    IniHelper.getInstance().setProfile("Wave&Ripple", "Color07_B", this.m_setting.SeparateColor_Ripple[6, 2].ToString());
                    // byteExt1 is set to 255 only in non-random Ripple; every other path leaves it
                    // at its constructor value.
                    effectModeData[0].byteExt1 = byte.MaxValue;
                }
                // Ripple sends effect 5 in both random and non-random modes, and
                // byteSelectedEffect was already set to 5 before the mode split.
                Interface.getInstance().setEffect((byte)5, effectModeData);
            }
            else if (this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Starry Night")))
            {
                // Starry Night duration maps Short, Medium and Long to 0, 1 and 2.
                if (this.RbtnSpeedShort_DURATION_StarryNight.IsChecked == true)
                    effectModeData[0].iSpeed = 0;
                if (this.RbtnSpeedMedium_DURATION_StarryNight.IsChecked == true)
                    effectModeData[0].iSpeed = 1;
                if (this.RbtnSpeedLong_DURATION_StarryNight.IsChecked == true)
                    effectModeData[0].iSpeed = 2;
                if (this.RBtnStarryNightBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnStarryNightBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnStarryNightBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnStarryNightBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnStarryNightBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                // byteRandColor starts from m_setting.iTypeRandom and is overwritten by whichever
                // stars button is checked below. Only when none is checked does the iTypeRandom
                // value reach the device and the RandColor key. Convert.ToByte throws
                // OverflowException if it lies outside 0 to 255.
                effectModeData[0].byteRandColor = Convert.ToByte(this.m_setting.iTypeRandom);
                effectModeData[0].byteDirection = byte.MaxValue;
                effectModeData[0].byteWidth = byte.MaxValue;
                // When the Single sky button is checked, the background is the StarryNight_Sky
                // colour and Off is saved as 0; otherwise the background is black and Off is saved
                // as 1. The background keys are written only in the first case, so a turned-off
                // sky keeps its last colour in the profile.
                if (this.RbtnSingle_SkyStarryNight.IsChecked == true)
                {
                    effectModeData[0].byteBackgroundR = Convert.ToByte(this.m_setting.StarryNight_Sky[0]);
                    effectModeData[0].byteBackgroundG = Convert.ToByte(this.m_setting.StarryNight_Sky[1]);
                    effectModeData[0].byteBackgroundB = Convert.ToByte(this.m_setting.StarryNight_Sky[2]);
                    IniHelper.getInstance().setProfile("StarryNight", "BackgroundR", effectModeData[0].byteBackgroundR.ToString());
                    IniHelper.getInstance().setProfile("StarryNight", "BackgroundG", effectModeData[0].byteBackgroundG.ToString());
                    IniHelper.getInstance().setProfile("StarryNight", "BackgroundB", effectModeData[0].byteBackgroundB.ToString());
                    IniHelper.getInstance().setProfile("StarryNight", "Off", "0");
                }
                else
                {
                    effectModeData[0].byteBackgroundR = (byte)0;
                    effectModeData[0].byteBackgroundG = (byte)0;
                    effectModeData[0].byteBackgroundB = (byte)0;
                    IniHelper.getInstance().setProfile("StarryNight", "Off", "1");
                }
                // The stars buttons form an else-if chain, so at most one block runs, and Single
                // takes precedence over Double and Random even if several were checked. Star
                // colours travel in byteColorLevel1 and byteColorLevel2 rather than in the
                // byteColor fields used by Breathing and Reactive.
                if (this.RbtnSingle_StarsStarryNight.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    effectModeData[0].byteSingleDouble = (byte)0;
                    // Single stars put one colour in byteColorLevel1 and zero the second level.
                    // The colour is saved under ColorR/G/B with Single set to 1.
                    effectModeData[0].byteColorLevel1[0] = Convert.ToByte(this.m_setting.StarryNight_Stars_Single[0]);
                    effectModeData[0].byteColorLevel1[1] = Convert.ToByte(this.m_setting.StarryNight_Stars_Single[1]);
                    effectModeData[0].byteColorLevel1[2] = Convert.ToByte(this.m_setting.StarryNight_Stars_Single[2]);
                    effectModeData[0].byteColorLevel2[0] = (byte)0;
                    effectModeData[0].byteColorLevel2[1] = (byte)0;
                    effectModeData[0].byteColorLevel2[2] = (byte)0;
                    IniHelper.getInstance().setProfile("StarryNight", "ColorR", effectModeData[0].byteColorLevel1[0].ToString());
                    IniHelper.getInstance().setProfile("StarryNight", "ColorG", effectModeData[0].byteColorLevel1[1].ToString());
                    IniHelper.getInstance().setProfile("StarryNight", "ColorB", effectModeData[0].byteColorLevel1[2].ToString());
                    IniHelper.getInstance().setProfile("StarryNight", "Single", "1");
                }
                else
                {
                    if (this.RbtnDouble_StarsStarryNight.IsChecked == true)
                    {
                        effectModeData[0].byteRandColor = (byte)0;
                        effectModeData[0].byteSingleDouble = (byte)1;
                        // Double stars put the first colour in byteColorLevel1 and the second in
                        // byteColorLevel2, and set byteSingleDouble to 1. Both triples are saved
                        // under the Color_Double keys.
                        effectModeData[0].byteColorLevel1[0] = Convert.ToByte(this.m_setting.StarryNight_Stars_Double01[0]);
                        effectModeData[0].byteColorLevel1[1] = Convert.ToByte(this.m_setting.StarryNight_Stars_Double01[1]);
                        effectModeData[0].byteColorLevel1[2] = Convert.ToByte(this.m_setting.StarryNight_Stars_Double01[2]);
                        effectModeData[0].byteColorLevel2[0] = Convert.ToByte(this.m_setting.StarryNight_Stars_Double02[0]);
                        effectModeData[0].byteColorLevel2[1] = Convert.ToByte(this.m_setting.StarryNight_Stars_Double02[1]);
                        effectModeData[0].byteColorLevel2[2] = Convert.ToByte(this.m_setting.StarryNight_Stars_Double02[2]);
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double01_R", effectModeData[0].byteColorLevel1[0].ToString());
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double01_G", effectModeData[0].byteColorLevel1[1].ToString());
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double01_B", effectModeData[0].byteColorLevel1[2].ToString());
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double02_R", effectModeData[0].byteColorLevel2[0].ToString());
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double02_G", effectModeData[0].byteColorLevel2[1].ToString());
                        IniHelper.getInstance().setProfile("StarryNight", "Color_Double02_B", effectModeData[0].byteColorLevel2[2].ToString());
                        IniHelper.getInstance().setProfile("StarryNight", "Single", "0");
                    }
                    else
                    {
                        // Random stars set the flag to 1 and zero both levels. byteSingleDouble is
                        // not assigned and keeps its constructor value, and the Single key is
                        // saved as 0, the same as in Double mode.
                        if (this.RbtnRandom_StarStarryNight.IsChecked == true)
                        {
                            effectModeData[0].byteRandColor = (byte)1;
                            effectModeData[0].byteColorLevel1[0] = (byte)0;
                            effectModeData[0].byteColorLevel1[1] = (byte)0;
                            effectModeData[0].byteColorLevel1[2] = (byte)0;
                            effectModeData[0].byteColorLevel2[0] = (byte)0;
                            effectModeData[0].byteColorLevel2[1] = (byte)0;
                            effectModeData[0].byteColorLevel2[2] = (byte)0;
                            IniHelper.getInstance().setProfile("StarryNight", "Single", "0");
                        }
                    }
                }
                // These Lighting keys are written after the stars chain, so RandColor records the
                // flag as finally decided: 1 for Random, 0 for Single or Double, and the
                // iTypeRandom value otherwise.
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeData[0].byteLightness.ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", effectModeData[0].byteRandColor.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeData[0].byteDirection.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Width", effectModeData[0].byteWidth.ToString());
                // Starry Night is effect 6.
                effectModeData[0].byteSelectedEffect = Convert.ToByte(6);
                Interface.getInstance().setEffect((byte)6, effectModeData);
            }
            else if (this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Quicksand")))
            {
                // Quicksand speed maps Slow to 4, Medium to 3 and Fast to 1.
                if (this.RbtnSpeedSlow_Quicksand.IsChecked == true)
                    effectModeData[0].iSpeed = 4;
                if (this.RbtnSpeedMedium_Quicksand.IsChecked == true)
                    effectModeData[0].iSpeed = 3;
                if (this.RbtnSpeedFast_Quicksand.IsChecked == true)
                    effectModeData[0].iSpeed = 1;
                if (this.RBtnQuicksandBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnQuicksandBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnQuicksandBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnQuicksandBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnQuicksandBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                // As in Starry Night, iTypeRandom supplies byteRandColor unless the Single or
                // Random block below overwrites it. byteSingleDouble is always 0 for Quicksand.
                effectModeData[0].byteRandColor = Convert.ToByte(this.m_setting.iTypeRandom);
                effectModeData[0].byteSingleDouble = (byte)0;
                // Only Up (6) and Down (2) are offered, using the same codes as Wave. With neither
                // checked, byteDirection keeps its constructor value; width is always 255.
                if (this.RbtnDiractionUp_Quicksand.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)6;
                if (this.RbtnDiractionDown_Quicksand.IsChecked == true)
                    effectModeData[0].byteDirection = (byte)2;
                effectModeData[0].byteWidth = byte.MaxValue;
                // Single mode copies six separate colours, QuicksandColor01 to 06, into the Row1
                // to Row6 fields, with element 0 red, 1 green and 2 blue. Single and Random are
                // independent ifs, so with both checked Random's zeros win.
                if (this.RbtnSingle_Quicksand.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    effectModeData[0].byteColorR_Row1 = Convert.ToByte(this.m_setting.QuicksandColor01[0]);
                    effectModeData[0].byteColorG_Row1 = Convert.ToByte(this.m_setting.QuicksandColor01[1]);
                    effectModeData[0].byteColorB_Row1 = Convert.ToByte(this.m_setting.QuicksandColor01[2]);
                    effectModeData[0].byteColorR_Row2 = Convert.ToByte(this.m_setting.QuicksandColor02[0]);
                    effectModeData[0].byteColorG_Row2 = Convert.ToByte(this.m_setting.QuicksandColor02[1]);
                    effectModeData[0].byteColorB_Row2 = Convert.ToByte(this.m_setting.QuicksandColor02[2]);
                    effectModeData[0].byteColorR_Row3 = Convert.ToByte(this.m_setting.QuicksandColor03[0]);
                    effectModeData[0].byteColorG_Row3 = Convert.ToByte(this.m_setting.QuicksandColor03[1]);
                    effectModeData[0].byteColorB_Row3 = Convert.ToByte(this.m_setting.QuicksandColor03[2]);
                    effectModeData[0].byteColorR_Row4 = Convert.ToByte(this.m_setting.QuicksandColor04[0]);
                    effectModeData[0].byteColorG_Row4 = Convert.ToByte(this.m_setting.QuicksandColor04[1]);
                    effectModeData[0].byteColorB_Row4 = Convert.ToByte(this.m_setting.QuicksandColor04[2]);
                    effectModeData[0].byteColorR_Row5 = Convert.ToByte(this.m_setting.QuicksandColor05[0]);
                    effectModeData[0].byteColorG_Row5 = Convert.ToByte(this.m_setting.QuicksandColor05[1]);
                    effectModeData[0].byteColorB_Row5 = Convert.ToByte(this.m_setting.QuicksandColor05[2]);
                    effectModeData[0].byteColorR_Row6 = Convert.ToByte(this.m_setting.QuicksandColor06[0]);
                    effectModeData[0].byteColorG_Row6 = Convert.ToByte(this.m_setting.QuicksandColor06[1]);
                    effectModeData[0].byteColorB_Row6 = Convert.ToByte(this.m_setting.QuicksandColor06[2]);
                }
                // Random mode zeroes all six row colours on the packet only; the profile colours
                // written below still come from m_setting.
                if (this.RbtnRandom_Quicksand.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)1;
                    effectModeData[0].byteColorR_Row1 = (byte)0;
                    effectModeData[0].byteColorG_Row1 = (byte)0;
                    effectModeData[0].byteColorB_Row1 = (byte)0;
                    effectModeData[0].byteColorR_Row2 = (byte)0;
                    effectModeData[0].byteColorG_Row2 = (byte)0;
                    effectModeData[0].byteColorB_Row2 = (byte)0;
                    effectModeData[0].byteColorR_Row3 = (byte)0;
                    effectModeData[0].byteColorG_Row3 = (byte)0;
                    effectModeData[0].byteColorB_Row3 = (byte)0;
                    effectModeData[0].byteColorR_Row4 = (byte)0;
                    effectModeData[0].byteColorG_Row4 = (byte)0;
                    effectModeData[0].byteColorB_Row4 = (byte)0;
                    effectModeData[0].byteColorR_Row5 = (byte)0;
                    effectModeData[0].byteColorG_Row5 = (byte)0;
                    effectModeData[0].byteColorB_Row5 = (byte)0;
                    effectModeData[0].byteColorR_Row6 = (byte)0;
                    effectModeData[0].byteColorG_Row6 = (byte)0;
                    effectModeData[0].byteColorB_Row6 = (byte)0;
                }
                // The six Quicksand colours are saved in every mode, taken from m_setting rather
                // than from the packet. Random mode therefore keeps the chosen colours in the
                // profile.
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeData[0].byteLightness.ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", effectModeData[0].byteRandColor.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeData[0].byteDirection.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Width", effectModeData[0].byteWidth.ToString());
                // The first colour's keys are spelled iQuicksandColor01_R/G/B, while the other
                // five have no leading i. Code that reads the profile back must use these exact
                // names.
                IniHelper.getInstance().setProfile("Quicksand", "iQuicksandColor01_R", this.m_setting.QuicksandColor01[0].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "iQuicksandColor01_G", this.m_setting.QuicksandColor01[1].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "iQuicksandColor01_B", this.m_setting.QuicksandColor01[2].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor02_R", this.m_setting.QuicksandColor02[0].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor02_G", this.m_setting.QuicksandColor02[1].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor02_B", this.m_setting.QuicksandColor02[2].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor03_R", this.m_setting.QuicksandColor03[0].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor03_G", this.m_setting.QuicksandColor03[1].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor03_B", this.m_setting.QuicksandColor03[2].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor04_R", this.m_setting.QuicksandColor04[0].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor04_G", this.m_setting.QuicksandColor04[1].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor04_B", this.m_setting.QuicksandColor04[2].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor05_R", this.m_setting.QuicksandColor05[0].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor05_G", this.m_setting.QuicksandColor05[1].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor05_B", this.m_setting.QuicksandColor05[2].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor06_R", this.m_setting.QuicksandColor06[0].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor06_G", this.m_setting.QuicksandColor06[1].ToString());
                IniHelper.getInstance().setProfile("Quicksand", "QuicksandColor06_B", this.m_setting.QuicksandColor06[2].ToString());
                // Quicksand is effect 7.
                effectModeData[0].byteSelectedEffect = Convert.ToByte(7);
                Interface.getInstance().setEffect((byte)7, effectModeData);
            }
            else if (this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Current")))
            {
                // Current duration maps Short, Medium and Long to 1, 4 and 7.
                if (this.RbtnSpeedShort_DURATION_Current.IsChecked == true)
                    effectModeData[0].iSpeed = 1;
                if (this.RbtnSpeedMedium_DURATION_Current.IsChecked == true)
                    effectModeData[0].iSpeed = 4;
                if (this.RbtnSpeedLong_DURATION_Current.IsChecked == true)
                    effectModeData[0].iSpeed = 7;
                if (this.RBtnCurrentBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnCurrentBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnCurrentBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnCurrentBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnCurrentBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                // Current has the same structure as Starry Night, using its own m_setting arrays
                // (Current_Sky and Current_Stars_*) and its own Current profile section.
                // iTypeRandom seeds the random flag, the sky button chooses between a background
                // colour and Off, and the stars else-if chain fills byteColorLevel1 and 2.
                effectModeData[0].byteRandColor = Convert.ToByte(this.m_setting.iTypeRandom);
                effectModeData[0].byteDirection = byte.MaxValue;
                effectModeData[0].byteWidth = byte.MaxValue;
                // The Current background keys are written only while the Single sky button is
                // checked. Otherwise Off is saved as 1 and the stored background colour is left as
                // it was.
                if (this.RbtnSingle_SkyCurrent.IsChecked == true)
                {
                    effectModeData[0].byteBackgroundR = Convert.ToByte(this.m_setting.Current_Sky[0]);
                    effectModeData[0].byteBackgroundG = Convert.ToByte(this.m_setting.Current_Sky[1]);
                    effectModeData[0].byteBackgroundB = Convert.ToByte(this.m_setting.Current_Sky[2]);
                    IniHelper.getInstance().setProfile("Current", "BackgroundR", effectModeData[0].byteBackgroundR.ToString());
                    IniHelper.getInstance().setProfile("Current", "BackgroundG", effectModeData[0].byteBackgroundG.ToString());
                    IniHelper.getInstance().setProfile("Current", "BackgroundB", effectModeData[0].byteBackgroundB.ToString());
                    IniHelper.getInstance().setProfile("Current", "Off", "0");
                }
                else
                {
                    effectModeData[0].byteBackgroundR = (byte)0;
                    effectModeData[0].byteBackgroundG = (byte)0;
                    effectModeData[0].byteBackgroundB = (byte)0;
                    IniHelper.getInstance().setProfile("Current", "Off", "1");
                }
                // Single takes precedence in the chain. Its colour goes to the ColorR/G/B keys of
                // the Current section, with Single saved as 1.
                if (this.RbtnSingle_StarsCurrent.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    effectModeData[0].byteSingleDouble = (byte)0;
                    effectModeData[0].byteColorLevel1[0] = Convert.ToByte(this.m_setting.Current_Stars_Single[0]);
                    effectModeData[0].byteColorLevel1[1] = Convert.ToByte(this.m_setting.Current_Stars_Single[1]);
                    effectModeData[0].byteColorLevel1[2] = Convert.ToByte(this.m_setting.Current_Stars_Single[2]);
                    effectModeData[0].byteColorLevel2[0] = (byte)0;
                    effectModeData[0].byteColorLevel2[1] = (byte)0;
                    effectModeData[0].byteColorLevel2[2] = (byte)0;
                    IniHelper.getInstance().setProfile("Current", "ColorR", effectModeData[0].byteColorLevel1[0].ToString());
                    IniHelper.getInstance().setProfile("Current", "ColorG", effectModeData[0].byteColorLevel1[1].ToString());
                    IniHelper.getInstance().setProfile("Current", "ColorB", effectModeData[0].byteColorLevel1[2].ToString());
                    IniHelper.getInstance().setProfile("Current", "Single", "1");
                }
                else
                {
                    if (this.RbtnDouble_StarsCurrent.IsChecked == true)
                    {
                        effectModeData[0].byteRandColor = (byte)0;
                        effectModeData[0].byteSingleDouble = (byte)1;
                        effectModeData[0].byteColorLevel1[0] = Convert.ToByte(this.m_setting.Current_Stars_Double01[0]);
                        effectModeData[0].byteColorLevel1[1] = Convert.ToByte(this.m_setting.Current_Stars_Double01[1]);
                        effectModeData[0].byteColorLevel1[2] = Convert.ToByte(this.m_setting.Current_Stars_Double01[2]);
                        effectModeData[0].byteColorLevel2[0] = Convert.ToByte(this.m_setting.Current_Stars_Double02[0]);
                        effectModeData[0].byteColorLevel2[1] = Convert.ToByte(this.m_setting.Current_Stars_Double02[1]);
                        effectModeData[0].byteColorLevel2[2] = Convert.ToByte(this.m_setting.Current_Stars_Double02[2]);
                        IniHelper.getInstance().setProfile("Current", "Color_Double01_R", effectModeData[0].byteColorLevel1[0].ToString());
                        IniHelper.getInstance().setProfile("Current", "Color_Double01_G", effectModeData[0].byteColorLevel1[1].ToString());
                        IniHelper.getInstance().setProfile("Current", "Color_Double01_B", effectModeData[0].byteColorLevel1[2].ToString());
                        IniHelper.getInstance().setProfile("Current", "Color_Double02_R", effectModeData[0].byteColorLevel2[0].ToString());
                        IniHelper.getInstance().setProfile("Current", "Color_Double02_G", effectModeData[0].byteColorLevel2[1].ToString());
                        IniHelper.getInstance().setProfile("Current", "Color_Double02_B", effectModeData[0].byteColorLevel2[2].ToString());
                        IniHelper.getInstance().setProfile("Current", "Single", "0");
                    }
                    else
                    {
                        // Random zeroes both colour levels and saves Single as 0. With no stars
                        // button checked, no colour field is assigned and the iTypeRandom value
                        // stays in byteRandColor.
                        if (this.RbtnRandom_StarCurrent.IsChecked == true)
                        {
                            effectModeData[0].byteRandColor = (byte)1;
                            effectModeData[0].byteColorLevel1[0] = (byte)0;
                            effectModeData[0].byteColorLevel1[1] = (byte)0;
                            effectModeData[0].byteColorLevel1[2] = (byte)0;
                            effectModeData[0].byteColorLevel2[0] = (byte)0;
                            effectModeData[0].byteColorLevel2[1] = (byte)0;
                            effectModeData[0].byteColorLevel2[2] = (byte)0;
                            IniHelper.getInstance().setProfile("Current", "Single", "0");
                        }
                    }
                }
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeData[0].byteLightness.ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", effectModeData[0].byteRandColor.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeData[0].byteDirection.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Width", effectModeData[0].byteWidth.ToString());
                // Current is effect 8.
                effectModeData[0].byteSelectedEffect = Convert.ToByte(8);
                Interface.getInstance().setEffect((byte)8, effectModeData);
            }
            else if (this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Rain Drop")))
            {
                // Rain Drop duration maps Short, Medium and Long to 5, 8 and 11, each three apart.
                if (this.RbtnSpeedShort_DURATION_RainDrop.IsChecked == true)
                    effectModeData[0].iSpeed = 5;
                if (this.RbtnSpeedMedium_DURATION_RainDrop.IsChecked == true)
                    effectModeData[0].iSpeed = 8;
                if (this.RbtnSpeedLong_DURATION_RainDrop.IsChecked == true)
                    effectModeData[0].iSpeed = 11;
                if (this.RBtnRainDropBrightness_0.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)0;
                if (this.RBtnRainDropBrightness_25.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)25;
                if (this.RBtnRainDropBrightness_50.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)50;
                if (this.RBtnRainDropBrightness_75.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)75;
                if (this.RBtnRainDropBrightness_100.IsChecked == true)
                    effectModeData[0].byteLightness = (byte)100;
                // Rain Drop has the same structure as Starry Night and Current, using the
                // RainDrop_Sky and RainDrop_Stars_* arrays and the RainDrop profile section.
                effectModeData[0].byteRandColor = Convert.ToByte(this.m_setting.iTypeRandom);
                effectModeData[0].byteDirection = byte.MaxValue;
                effectModeData[0].byteWidth = byte.MaxValue;
                // As in the other two sky effects, only a checked Single sky button sends and
                // saves a background colour. Otherwise black is sent and Off is stored as 1.
                if (this.RbtnSingle_SkyRainDrop.IsChecked == true)
                {
                    effectModeData[0].byteBackgroundR = Convert.ToByte(this.m_setting.RainDrop_Sky[0]);
                    effectModeData[0].byteBackgroundG = Convert.ToByte(this.m_setting.RainDrop_Sky[1]);
                    effectModeData[0].byteBackgroundB = Convert.ToByte(this.m_setting.RainDrop_Sky[2]);
                    IniHelper.getInstance().setProfile("RainDrop", "BackgroundR", effectModeData[0].byteBackgroundR.ToString());
                    IniHelper.getInstance().setProfile("RainDrop", "BackgroundG", effectModeData[0].byteBackgroundG.ToString());
                    IniHelper.getInstance().setProfile("RainDrop", "BackgroundB", effectModeData[0].byteBackgroundB.ToString());
                    IniHelper.getInstance().setProfile("RainDrop", "Off", "0");
                }
                else
                {
                    effectModeData[0].byteBackgroundR = (byte)0;
                    effectModeData[0].byteBackgroundG = (byte)0;
                    effectModeData[0].byteBackgroundB = (byte)0;
                    IniHelper.getInstance().setProfile("RainDrop", "Off", "1");
                }
                // The same Single-first else-if chain applies: Single stars fill level 1 only,
                // Double fills both levels, and Random zeroes both.
                if (this.RbtnSingle_StarsRainDrop.IsChecked == true)
                {
                    effectModeData[0].byteRandColor = (byte)0;
                    effectModeData[0].byteSingleDouble = (byte)0;
                    effectModeData[0].byteColorLevel1[0] = Convert.ToByte(this.m_setting.RainDrop_Stars_Single[0]);
                    effectModeData[0].byteColorLevel1[1] = Convert.ToByte(this.m_setting.RainDrop_Stars_Single[1]);
                    effectModeData[0].byteColorLevel1[2] = Convert.ToByte(this.m_setting.RainDrop_Stars_Single[2]);
                    effectModeData[0].byteColorLevel2[0] = (byte)0;
                    effectModeData[0].byteColorLevel2[1] = (byte)0;
                    effectModeData[0].byteColorLevel2[2] = (byte)0;
                    IniHelper.getInstance().setProfile("RainDrop", "ColorR", effectModeData[0].byteColorLevel1[0].ToString());
                    IniHelper.getInstance().setProfile("RainDrop", "ColorG", effectModeData[0].byteColorLevel1[1].ToString());
                    IniHelper.getInstance().setProfile("RainDrop", "ColorB", effectModeData[0].byteColorLevel1[2].ToString());
                    IniHelper.getInstance().setProfile("RainDrop", "Single", "1");
                }
                else
                {
                    if (this.RbtnDouble_StarsRainDrop.IsChecked == true)
                    {
                        effectModeData[0].byteRandColor = (byte)0;
                        effectModeData[0].byteSingleDouble = (byte)1;
                        effectModeData[0].byteColorLevel1[0] = Convert.ToByte(this.m_setting.RainDrop_Stars_Double01[0]);
                        effectModeData[0].byteColorLevel1[1] = Convert.ToByte(this.m_setting.RainDrop_Stars_Double01[1]);
                        effectModeData[0].byteColorLevel1[2] = Convert.ToByte(this.m_setting.RainDrop_Stars_Double01[2]);
                        effectModeData[0].byteColorLevel2[0] = Convert.ToByte(this.m_setting.RainDrop_Stars_Double02[0]);
                        effectModeData[0].byteColorLevel2[1] = Convert.ToByte(this.m_setting.RainDrop_Stars_Double02[1]);
                        effectModeData[0].byteColorLevel2[2] = Convert.ToByte(this.m_setting.RainDrop_Stars_Double02[2]);
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double01_R", effectModeData[0].byteColorLevel1[0].ToString());
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double01_G", effectModeData[0].byteColorLevel1[1].ToString());
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double01_B", effectModeData[0].byteColorLevel1[2].ToString());
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double02_R", effectModeData[0].byteColorLevel2[0].ToString());
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double02_G", effectModeData[0].byteColorLevel2[1].ToString());
                        IniHelper.getInstance().setProfile("RainDrop", "Color_Double02_B", effectModeData[0].byteColorLevel2[2].ToString());
                        IniHelper.getInstance().setProfile("RainDrop", "Single", "0");
                    }
                    else
                    {
                        // In Random mode byteSingleDouble is not assigned and keeps its
                        // constructor value, while Single is saved as 0, as in Double mode.
                        if (this.RbtnRandom_StarRainDrop.IsChecked == true)
                        {
                            effectModeData[0].byteRandColor = (byte)1;
                            effectModeData[0].byteColorLevel1[0] = (byte)0;
                            effectModeData[0].byteColorLevel1[1] = (byte)0;
                            effectModeData[0].byteColorLevel1[2] = (byte)0;
                            effectModeData[0].byteColorLevel2[0] = (byte)0;
                            effectModeData[0].byteColorLevel2[1] = (byte)0;
                            effectModeData[0].byteColorLevel2[2] = (byte)0;
                            IniHelper.getInstance().setProfile("RainDrop", "Single", "0");
                        }
                    }
                }
                IniHelper.getInstance().setProfile("Lighting", "Speed", effectModeData[0].iSpeed.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Lightness", effectModeData[0].byteLightness.ToString());
                IniHelper.getInstance().setProfile("Lighting", "RandColor", effectModeData[0].byteRandColor.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Direction", effectModeData[0].byteDirection.ToString());
                IniHelper.getInstance().setProfile("Lighting", "Width", effectModeData[0].byteWidth.ToString());
                // Rain Drop is effect 9, the highest number any named effect sends.
                effectModeData[0].byteSelectedEffect = Convert.ToByte(9);
                Interface.getInstance().setEffect((byte)9, effectModeData);
            }
            else
            {
                // Reached only when no earlier name matched. If the item's text lacks the
                // localized Off name, the method returns with nothing sent to the device, only the
                // Effect index saved and no Lighting keys written.
                if (!this.cbEffect.SelectedValue.ToString().Contains(MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Off")))
                    return;
                // Off uses two different numbers: byteSelectedEffect is 254 while setEffect
                // receives byte.MaxValue, 255. No other field of element 0 is set, so the rest of
                // the packet carries constructor values.
                effectModeData[0].byteSelectedEffect = (byte)254;
                Interface.getInstance().setEffect(byte.MaxValue, effectModeData);
            }
        }
    }
}
