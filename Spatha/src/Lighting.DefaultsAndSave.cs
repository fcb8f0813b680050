/*
 * Sets the lighting page's controls and colour buffers to per-profile defaults, and builds and
 * sends 64-byte lighting packets to the device through SPATHALib.Lib.WriteData. LoadDefaultUI
 * fills the Logo, Scroll and Side arrays and the breathing-colour fields for the profile selected
 * in MainPage's LvProfile. SetSyncEffect and seteffecttest build the effect packet, send it, then
 * send a second packet whose byte 0 is 0x72. Both packet builders read the effect from
 * cbEffect.SelectedIndex, and the two brightness helpers read it too, so the effect combo box must
 * be set before the brightness bytes are computed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SPATHALib;

namespace Spatha
{
    public partial class Lighting : UserControl
    {
        /// <summary>
        /// Copies twelve RGB triples from data, starting at offset 15, into the
        /// LastColorCycleColor_* arrays and shows them as a horizontal gradient in rect. data must
        /// hold at least 51 bytes (15 + 12 * 3), or indexing throws; seteffecttest writes
        /// colour-cycle triples at these same offsets.
        /// </summary>
        private void LoadColorCycleData(byte[] data)
        {
            // StartPoint (0,0) to EndPoint (1,0) gives a left-to-right gradient across the
            // rectangle.
            LinearGradientBrush myLinearGradientBrush = new LinearGradientBrush();
            myLinearGradientBrush.StartPoint = new System.Windows.Point(0, 0);
            myLinearGradientBrush.EndPoint = new System.Windows.Point(1, 0);

            //Color Cycle data is saved from data[15]~
            for (int count = 0; count < 12; count++)
            {
                // Triple n sits at 15 + 3n: for n = 2 that is bytes 21, 22 and 23 for R, G and B.
                LastColorCycleColor_R[count] = data[count * 3 + 15];
                LastColorCycleColor_G[count] = data[count * 3 + 16];
                LastColorCycleColor_B[count] = data[count * 3 + 17];
            }

            // The gradient takes its colours straight from data, not from the arrays just filled,
            // but both loops use the same offsets, so they show the same colours.
            for (int count = 0; count < 12; count++)
            {
                // Stop offsets step by 0.09: count 0 gives 0.0, count 1 gives 0.09, and count 11
                // gives 0.99.
                myLinearGradientBrush.GradientStops.Add(new System.Windows.Media.GradientStop(System.Windows.Media.Color.FromRgb(data[count * 3 + 15], data[count * 3 + 16], data[count * 3 + 17]), count * 0.09));
            }

            // rect.Fill is replaced with a new brush on each call.
            rect.Fill = myLinearGradientBrush;
        }

        /// <summary>
        /// Resets the brightness radio buttons and writes the default colours for the current
        /// profile into Logo, Scroll, Side and the breathing-colour fields. Profiles 0 to 4 each
        /// get one solid breathing colour; profile 5 gets the colour-cycle set. Any exception is
        /// caught and sent to OutputDebugString, so a failure partway leaves earlier assignments in
        /// place.
        /// </summary>
        private void LoadDefaultUI()
        {
            // The catch below covers the whole body, including array indexing into Logo, Scroll
            // and Side.
            try
            {
                //Brightness
                RBtnStaticBrightness_Wire_100.IsChecked = true;
                // Each effect has its own radio group: wired brightness defaults to 100 and
                // wireless brightness to 50. SetBrightness_wire and SetBrightness_Wireless later
                // turn these into codes 0x04 and 0x02.
                RBtnStaticBrightness_Wireless_50.IsChecked = true;

                RBtnBreathingBrightness_Wire_100.IsChecked = true;
                RBtnBreathingBrightness_Wireless_50.IsChecked = true;

                RBtnColorCycleBrightness_Wire_100.IsChecked = true;
                RBtnColorCycleBrightness_Wireless_50.IsChecked = true;

                RBtnReactiveBrightness_Wire_100.IsChecked = true;
                RBtnReactiveBrightness_Wireless_50.IsChecked = true;

                RBtnRandomBrightness_Wire_100.IsChecked = true;
                RBtnRandomBrightness_Wireless_50.IsChecked = true;

                RBtnPowerBrightness_Wire_100.IsChecked = true;
                RBtnPowerBrightness_Wireless_50.IsChecked = true;

                //Default mode setting
                if (MainPage.getInstance().LvProfile.SelectedIndex != 5)
                {
                    // The five profile blocks below write the same offsets into all three arrays:
                    // 1, 4 and 5, then two RGB triples at 9–11 and 12–14. These match the
                    // breathing-colour offsets 9–14 of the packet built in seteffecttest. If
                    // SelectedIndex is not 0 to 4 (for example -1), no block runs and the
                    // breathing fields keep their earlier values.
                    if (MainPage.getInstance().LvProfile.SelectedIndex == 0)
                    {
                        //Red 1
                        Logo[01] = 0x01;
                        // Bytes 4 and 5 are set to 0x04 and 0x02 in every profile, matching the
                        // 100 and 50 defaults chosen above. These are the brightness codes that
                        // SetBrightness_* produce at packet bytes 4 and 5.
                        Logo[04] = 0x04;
                        Logo[05] = 0x02;
                        Logo[09] = 0xFF;
                        Logo[10] = 0x00;
                        Logo[11] = 0x00;
                        Logo[12] = 0xFF;
                        Logo[13] = 0x00;
                        Logo[14] = 0x00;

                        Scroll[01] = 0x01;
                        Scroll[04] = 0x04;
                        Scroll[05] = 0x02;
                        Scroll[09] = 0xFF;
                        Scroll[10] = 0x00;
                        Scroll[11] = 0x00;
                        Scroll[12] = 0xFF;
                        Scroll[13] = 0x00;
                        Scroll[14] = 0x00;

                        Side[01] = 0x01;
                        Side[04] = 0x04;
                        Side[05] = 0x02;
                        Side[09] = 0xFF;
                        Side[10] = 0x00;
                        Side[11] = 0x00;
                        Side[12] = 0xFF;
                        Side[13] = 0x00;
                        Side[14] = 0x00;

                        LastBreathingColor1_R = 0xFF;
                        LastBreathingColor1_G = 0x00;
                        LastBreathingColor1_B = 0x00;
                        LastBreathingColor2_R = 0xFF;
                        LastBreathingColor2_G = 0x00;
                        LastBreathingColor2_B = 0x00;
                    }
                    // Same layout as profile 0, with both triples set to R = 0xFF, G = 0x00, B =
                    // 0xFF.
                    if (MainPage.getInstance().LvProfile.SelectedIndex == 1)
                    {
                        //Magenta
                        Logo[01] = 0x01;
                        Logo[04] = 0x04;
                        Logo[05] = 0x02;
                        Logo[09] = 0xFF;
                        Logo[10] = 0x00;
                        Logo[11] = 0xFF;
                        Logo[12] = 0xFF;
                        Logo[13] = 0x00;
                        Logo[14] = 0xFF;

                        Scroll[01] = 0x01;
                        Scroll[04] = 0x04;
                        Scroll[05] = 0x02;
                        Scroll[09] = 0xFF;
                        Scroll[10] = 0x00;
                        Scroll[11] = 0xFF;
                        Scroll[12] = 0xFF;
                        Scroll[13] = 0x00;
                        Scroll[14] = 0xFF;

                        Side[01] = 0x01;
                        Side[04] = 0x04;
                        Side[05] = 0x02;
                        Side[09] = 0xFF;
                        Side[10] = 0x00;
                        Side[11] = 0xFF;
                        Side[12] = 0xFF;
                        Side[13] = 0x00;
                        Side[14] = 0xFF;

                        LastBreathingColor1_R = 0xFF;
                        LastBreathingColor1_G = 0x00;
                        LastBreathingColor1_B = 0xFF;
                        LastBreathingColor2_R = 0xFF;
                        LastBreathingColor2_G = 0x00;
                        LastBreathingColor2_B = 0xFF;
                    }
                    // Same layout, with only the blue channel at 0xFF in both triples.
                    if (MainPage.getInstance().LvProfile.SelectedIndex == 2)
                    {
                        //Blue 2
                        Logo[01] = 0x01;
                        Logo[04] = 0x04;
                        Logo[05] = 0x02;
                        Logo[09] = 0x00;
                        Logo[10] = 0x00;
                        Logo[11] = 0xFF;
                        Logo[12] = 0x00;
                        Logo[13] = 0x00;
                        Logo[14] = 0xFF;

                        Scroll[01] = 0x01;
                        Scroll[04] = 0x04;
                        Scroll[05] = 0x02;
                        Scroll[09] = 0x00;
                        Scroll[10] = 0x00;
                        Scroll[11] = 0xFF;
                        Scroll[12] = 0x00;
                        Scroll[13] = 0x00;
                        Scroll[14] = 0xFF;

                        Side[01] = 0x01;
                        Side[04] = 0x04;
                        Side[05] = 0x02;
                        Side[09] = 0x00;
                        Side[10] = 0x00;
                        Side[11] = 0xFF;
                        Side[12] = 0x00;
                        Side[13] = 0x00;
                        Side[14] = 0xFF;

                        LastBreathingColor1_R = 0x00;
                        LastBreathingColor1_G = 0x00;
                        LastBreathingColor1_B = 0xFF;
                        LastBreathingColor2_R = 0x00;
                        LastBreathingColor2_G = 0x00;
                        LastBreathingColor2_B = 0xFF;
                    }
                    // Same layout, with only the green channel at 0xFF in both triples.
                    if (MainPage.getInstance().LvProfile.SelectedIndex == 3)
                    {
                        //Green 3
                        Logo[01] = 0x01;
                        Logo[04] = 0x04;
                        Logo[05] = 0x02;
                        Logo[09] = 0x00;
                        Logo[10] = 0xFF;
                        Logo[11] = 0x00;
                        Logo[12] = 0x00;
                        Logo[13] = 0xFF;
                        Logo[14] = 0x00;

                        Scroll[01] = 0x01;
                        Scroll[04] = 0x04;
                        Scroll[05] = 0x02;
                        Scroll[09] = 0x00;
                        Scroll[10] = 0xFF;
                        Scroll[11] = 0x00;
                        Scroll[12] = 0x00;
                        Scroll[13] = 0xFF;
                        Scroll[14] = 0x00;

                        Side[01] = 0x01;
                        Side[04] = 0x04;
                        Side[05] = 0x02;
                        Side[09] = 0x00;
                        Side[10] = 0xFF;
                        Side[11] = 0x00;
                        Side[12] = 0x00;
                        Side[13] = 0xFF;
                        Side[14] = 0x00;

                        LastBreathingColor1_R = 0x00;
                        LastBreathingColor1_G = 0xFF;
                        LastBreathingColor1_B = 0x00;
                        LastBreathingColor2_R = 0x00;
                        LastBreathingColor2_G = 0xFF;
                        LastBreathingColor2_B = 0x00;
                    }
                    // Same layout, with G = 0x96 rather than 0xFF in both triples.
                    if (MainPage.getInstance().LvProfile.SelectedIndex == 4)
                    {
                        //Yellow 4
                        Logo[01] = 0x01;
                        Logo[04] = 0x04;
                        Logo[05] = 0x02;
                        Logo[09] = 0xFF;
                        Logo[10] = 0x96;
                        Logo[11] = 0x00;
                        Logo[12] = 0xFF;
                        Logo[13] = 0x96;
                        Logo[14] = 0x00;

                        Scroll[01] = 0x01;
                        Scroll[04] = 0x04;
                        Scroll[05] = 0x02;
                        Scroll[09] = 0xFF;
                        Scroll[10] = 0x96;
                        Scroll[11] = 0x00;
                        Scroll[12] = 0xFF;
                        Scroll[13] = 0x96;
                        Scroll[14] = 0x00;

                        Side[01] = 0x01;
                        Side[04] = 0x04;
                        Side[05] = 0x02;
                        Side[09] = 0xFF;
                        Side[10] = 0x96;
                        Side[11] = 0x00;
                        Side[12] = 0xFF;
                        Side[13] = 0x96;
                        Side[14] = 0x00;

                        LastBreathingColor1_R = 0xFF;
                        LastBreathingColor1_G = 0x96;
                        LastBreathingColor1_B = 0x00;
                        LastBreathingColor2_R = 0xFF;
                        LastBreathingColor2_G = 0x96;
                        LastBreathingColor2_B = 0x00;
                    }

                    // Index 1 is the Breathing case in SetBrightness_wire and
                    // SetBrightness_Wireless.
                    cbEffect.SelectedIndex = 1;
                    // The HSL controls follow the first breathing colour only; the second feeds
                    // RBtn_B2 below.
                    SetHSLParamsFromRGB(LastBreathingColor1_R, LastBreathingColor1_G, LastBreathingColor1_B);
                    // Alpha is fixed at 255, so the swatch is fully opaque.
                    RBtn_B1.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, LastBreathingColor1_R, LastBreathingColor1_G, LastBreathingColor1_B));
                    RBtn_B2.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, LastBreathingColor2_R, LastBreathingColor2_G, LastBreathingColor2_B));

                }
                else
                {
                    // Index 2 is the ColorCycle case in the brightness helpers. The check after
                    // this branch does not change it for profile 5.
                    cbEffect.SelectedIndex = 2;

                    // This must run before the copy loop, which reads whatever
                    // LastColorCycleColor_R/G/B hold once the call returns.
                    ColorCycleDefaultSetting();

                    // Byte 1 becomes 0x02 here, whereas profiles 0 to 4 set it to 0x01. Bytes 4
                    // and 5 keep the same 0x04/0x02 values.
                    Logo[01] = 0x02;
                    Logo[04] = 0x04;
                    Logo[05] = 0x02;
                    // Writes twelve triples at 15 + 3n into each of the three arrays, the same
                    // offsets LoadColorCycleData reads. The last triple ends at byte 50, so each
                    // array must hold at least 51 bytes.
                    for (int count = 0; count < 12; count++)
                    {
                        Logo[count * 3 + 15] = LastColorCycleColor_R[count];
                        Logo[count * 3 + 16] = LastColorCycleColor_G[count];
                        Logo[count * 3 + 17] = LastColorCycleColor_B[count];

                        Scroll[count * 3 + 15] = LastColorCycleColor_R[count];
                        Scroll[count * 3 + 16] = LastColorCycleColor_G[count];
                        Scroll[count * 3 + 17] = LastColorCycleColor_B[count];

                        Side[count * 3 + 15] = LastColorCycleColor_R[count];
                        Side[count * 3 + 16] = LastColorCycleColor_G[count];
                        Side[count * 3 + 17] = LastColorCycleColor_B[count];
                    }
                }
                // This runs after both branches. Profiles 0 to 4 end on index 1, and profile 5
                // keeps the colour cycle index set above.
                if (MainPage.getInstance().LvProfile.SelectedIndex != 5)
                {
                    cbEffect.SelectedIndex = 1;
                }

                //Logo, Wheel, Base check
                CkLogoArea.IsChecked = true;

                //Sync check
                CkSync.IsChecked = true;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the method returns normally.
                OutputDebugString("[Spatha][Lighting][LoadUIDefault] Exception: " + ex.Message.ToString());
            }
        }

        private void LoadDefault()
        {
        }

        /// <summary>
        /// Switches the device to a synced effect: iEffectIndex 1 is static with one colour, 2 is
        /// breathing with the colour twice, and 3 is colour cycle. It sends the packet, then a
        /// second packet starting 0x72. Any other index still sends both packets, with effect and
        /// brightness bytes left at zero. A colour outside 0–255 makes Convert.ToByte throw
        /// OverflowException; the catch logs it and neither packet is sent.
        /// </summary>
        public void SetSyncEffect(int iEffectIndex, int iColorR, int iColorG, int iColorB)
        {
            try
            {
                // A new 64-byte buffer starts all zeros, so any byte not assigned below goes out
                // as 0x00.
                byte[] byteOut = new Byte[64];

                //Device path
                if (DeviceInfo.getInstance().strDevicePath != null)
                {
                    // strDevicePath always ends up equal to the DeviceInfo value, null when no
                    // device path is known, and is passed on to WriteData.
                    strDevicePath = DeviceInfo.getInstance().strDevicePath;
                }
                else
                {
                    strDevicePath = null;
                }

                // The sync box is ticked in the UI to match the 0x00 area byte written next.
                CkSync.IsChecked = true;

                // Byte 0 is the command byte and byte 1 the area. seteffecttest uses 0x00 for sync
                // and 0x01–0x03 for the logo, wheel and base boxes.
                byteOut[0] = 0x20;
                byteOut[1] = 0x00; 

                // Each branch sets cbEffect first, because byte 2 and both brightness helpers read
                // cbEffect.SelectedIndex. Setting the 100 radio buttons before the helpers run
                // makes bytes 4 and 5 both 0x04.
                if (iEffectIndex == 1)
                {
                    cbEffect.SelectedIndex = 0;
                    RBtnStaticBrightness_Wire_100.IsChecked = true;
                    RBtnStaticBrightness_Wireless_100.IsChecked = true;

                    // cbEffect was just set to 0, so byte 2 is 0x00 for static.
                    byteOut[2] = Convert.ToByte(cbEffect.SelectedIndex);
                    byteOut[3] = 0x00;
                    // Each helper writes a field, not a return value, so they must run before
                    // bytes 4 and 5 are read.
                    SetBrightness_wire();
                    SetBrightness_Wireless();
                    byteOut[4] = Brightness_Wire;
                    byteOut[5] = Brightness_Wireless;

                    // The static colour goes in bytes 6–8, the same offsets seteffecttest fills
                    // from LastStaticColor_*.
                    byteOut[6] = Convert.ToByte(iColorR);
                    byteOut[7] = Convert.ToByte(iColorG);
                    byteOut[8] = Convert.ToByte(iColorB);
                }
                else if (iEffectIndex == 2)
                {
                    cbEffect.SelectedIndex = 1;
                    RBtnBreathingBrightness_Wire_100.IsChecked = true;
                    RBtnBreathingBrightness_Wireless_100.IsChecked = true;

                    byteOut[2] = Convert.ToByte(cbEffect.SelectedIndex);
                    byteOut[3] = 0x00;
                    SetBrightness_wire();
                    SetBrightness_Wireless();
                    byteOut[4] = Brightness_Wire;
                    byteOut[5] = Brightness_Wireless;

                    // Breathing uses two colour triples, at 9–11 and 12–14; sync mode puts the
                    // same colour in both.
                    byteOut[9] = Convert.ToByte(iColorR);
                    byteOut[10] = Convert.ToByte(iColorG);
                    byteOut[11] = Convert.ToByte(iColorB);
                    byteOut[12] = Convert.ToByte(iColorR);
                    byteOut[13] = Convert.ToByte(iColorG);
                    byteOut[14] = Convert.ToByte(iColorB);
                }
                else if (iEffectIndex == 3)
                {
                    cbEffect.SelectedIndex = 2;
                    RBtnColorCycleBrightness_Wire_100.IsChecked = true;
                    RBtnColorCycleBrightness_Wireless_100.IsChecked = true;

                    // Byte 2 is the literal 0x06 here rather than cbEffect's index 2. No
                    // colour-cycle colours are written, so bytes 15–50 go out as zeros.
                    byteOut[2] = 0x06;
                    byteOut[3] = 0x00; 
                    SetBrightness_wire();
                    SetBrightness_Wireless();
                    byteOut[4] = Brightness_Wire;
                    byteOut[5] = Brightness_Wireless;
                }

                // ReadData is passed as the callback for the device's reply.
                SPATHALib.Lib.WriteData(strDevicePath, byteOut, ReadData);

                // The second packet reuses the buffer. Bytes 0–8 are rewritten, but bytes 9 onward
                // keep what the first packet set; in the breathing case that is the repeated
                // colour at 9–14.
                byteOut[0] = 0x72;//SwiftUsb::DEVICE_COMMAND::SYNC_ENDPOINT
                byteOut[1] = 0x00;
                byteOut[2] = 0x00;
                byteOut[3] = 0x00;
                byteOut[4] = 0x00;
                byteOut[5] = 0x00;
                byteOut[6] = 0x00;
                byteOut[7] = 0x00;
                byteOut[8] = 0x00;
                // Sent only after the effect packet, so the device receives the two commands in
                // this order.
                SPATHALib.Lib.WriteData(strDevicePath, byteOut, ReadData);
            }
            catch (Exception ex)
            {
                // As in LoadDefaultUI, a failure in either write or a byte conversion is only
                // logged.
                OutputDebugString("[Spatha][Lighting][SetSyncEffect] Exception: " + ex.Message.ToString());
            }
        }

        #region Brightness
        /// <summary>
        /// Turns the checked wired-brightness radio button of the current effect's group into a
        /// code: 0%→0x00, 25%→0x01, 50%→0x02, 75%→0x03, 100%→0x04. The result goes to the
        /// Brightness_Wire field. If no button in the group is checked, or the index matches no
        /// case, the field keeps its previous value.
        /// </summary>
        private void SetBrightness_wire()
        {
            // Case order below is not numeric: index 3 is Random, 4 is Reactive and 5 uses the
            // Power buttons for VU Meter.
            int iIndex = cbEffect.SelectedIndex;

            switch (iIndex)
            {
                case 0: //Static
                    // The first checked button wins; within a radio group at most one should be
                    // checked.
                    if (RBtnStaticBrightness_Wire_0.IsChecked == true)
                    {
                        Brightness_Wire = 0x00;
                    }
                    else if (RBtnStaticBrightness_Wire_25.IsChecked == true)
                    {
                        Brightness_Wire = 0x01;
                    }
                    else if (RBtnStaticBrightness_Wire_50.IsChecked == true)
                    {
                        Brightness_Wire = 0x02;
                    }
                    else if (RBtnStaticBrightness_Wire_75.IsChecked == true)
                    {
                        Brightness_Wire = 0x03;
                    }
                    else if (RBtnStaticBrightness_Wire_100.IsChecked == true)
                    {
                        Brightness_Wire = 0x04;
                    }
                    break;
                case 1: //Breathing
                    if (RBtnBreathingBrightness_Wire_0.IsChecked == true)
                    {
                        Brightness_Wire = 0x00;
                    }
                    else if (RBtnBreathingBrightness_Wire_25.IsChecked == true)
                    {
                        Brightness_Wire = 0x01;
                    }
                    else if (RBtnBreathingBrightness_Wire_50.IsChecked == true)
                    {
                        Brightness_Wire = 0x02;
                    }
                    else if (RBtnBreathingBrightness_Wire_75.IsChecked == true)
                    {
                        Brightness_Wire = 0x03;
                    }
                    else if (RBtnBreathingBrightness_Wire_100.IsChecked == true)
                    {
                        Brightness_Wire = 0x04;
                    }
                    break;
                case 2: //ColorCycle
                    if (RBtnColorCycleBrightness_Wire_0.IsChecked == true)
                    {
                        Brightness_Wire = 0x00;
                    }
                    else if (RBtnColorCycleBrightness_Wire_25.IsChecked == true)
                    {
                        Brightness_Wire = 0x01;
                    }
                    else if (RBtnColorCycleBrightness_Wire_50.IsChecked == true)
                    {
                        Brightness_Wire = 0x02;
                    }
                    else if (RBtnColorCycleBrightness_Wire_75.IsChecked == true)
                    {
                        Brightness_Wire = 0x03;
                    }
                    else if (RBtnColorCycleBrightness_Wire_100.IsChecked == true)
                    {
                        Brightness_Wire = 0x04;
                    }
                    break;
                // Reactive reads its own button group, so its brightness is independent of the
                // other effects.
                case 4: //Reactive
                    if (RBtnReactiveBrightness_Wire_0.IsChecked == true)
                    {
                        Brightness_Wire = 0x00;
                    }
                    else if (RBtnReactiveBrightness_Wire_25.IsChecked == true)
                    {
                        Brightness_Wire = 0x01;
                    }
                    else if (RBtnReactiveBrightness_Wire_50.IsChecked == true)
                    {
                        Brightness_Wire = 0x02;
                    }
                    else if (RBtnReactiveBrightness_Wire_75.IsChecked == true)
                    {
                        Brightness_Wire = 0x03;
                    }
                    else if (RBtnReactiveBrightness_Wire_100.IsChecked == true)
                    {
                        Brightness_Wire = 0x04;
                    }
                    break;
                case 3: //Random
                    if (RBtnRandomBrightness_Wire_0.IsChecked == true)
                    {
                        Brightness_Wire = 0x00;
                    }
                    else if (RBtnRandomBrightness_Wire_25.IsChecked == true)
                    {
                        Brightness_Wire = 0x01;
                    }
                    else if (RBtnRandomBrightness_Wire_50.IsChecked == true)
                    {
                        Brightness_Wire = 0x02;
                    }
                    else if (RBtnRandomBrightness_Wire_75.IsChecked == true)
                    {
                        Brightness_Wire = 0x03;
                    }
                    else if (RBtnRandomBrightness_Wire_100.IsChecked == true)
                    {
                        Brightness_Wire = 0x04;
                    }
                    break;
                case 5: //VU Meter
                    if (RBtnPowerBrightness_Wire_0.IsChecked == true)
                    {
                        Brightness_Wire = 0x00;
                    }
                    else if (RBtnPowerBrightness_Wire_25.IsChecked == true)
                    {
                        Brightness_Wire = 0x01;
                    }
                    else if (RBtnPowerBrightness_Wire_50.IsChecked == true)
                    {
                        Brightness_Wire = 0x02;
                    }
                    else if (RBtnPowerBrightness_Wire_75.IsChecked == true)
                    {
                        Brightness_Wire = 0x03;
                    }
                    else if (RBtnPowerBrightness_Wire_100.IsChecked == true)
                    {
                        Brightness_Wire = 0x04;
                    }
                    break;
                // A SelectedIndex of -1 (nothing selected) or above 5 lands here and changes
                // nothing.
                default:
                    break;
            }
        }
        /// <summary>
        /// Mirrors SetBrightness_wire for the wireless radio groups, writing Brightness_Wireless
        /// with the same 0x00–0x04 codes and the same case order.
        /// </summary>
        private void SetBrightness_Wireless()
        {
            // Both helpers read the same combo box, so one cbEffect setting selects matching wired
            // and wireless groups.
            int iIndex = cbEffect.SelectedIndex;

            switch (iIndex)
            {
                case 0: //Static
                    if (RBtnStaticBrightness_Wireless_0.IsChecked == true)
                    {
                        Brightness_Wireless = 0x00;
                    }
                    else if (RBtnStaticBrightness_Wireless_25.IsChecked == true)
                    {
                        Brightness_Wireless = 0x01;
                    }
                    else if (RBtnStaticBrightness_Wireless_50.IsChecked == true)
                    {
                        Brightness_Wireless = 0x02;
                    }
                    else if (RBtnStaticBrightness_Wireless_75.IsChecked == true)
                    {
                        Brightness_Wireless = 0x03;
                    }
                    else if (RBtnStaticBrightness_Wireless_100.IsChecked == true)
                    {
                        Brightness_Wireless = 0x04;
                    }
                    break;
                case 1: //Breathing
                    if (RBtnBreathingBrightness_Wireless_0.IsChecked == true)
                    {
                        Brightness_Wireless = 0x00;
                    }
                    else if (RBtnBreathingBrightness_Wireless_25.IsChecked == true)
                    {
                        Brightness_Wireless = 0x01;
                    }
                    else if (RBtnBreathingBrightness_Wireless_50.IsChecked == true)
                    {
                        Brightness_Wireless = 0x02;
                    }
                    else if (RBtnBreathingBrightness_Wireless_75.IsChecked == true)
                    {
                        Brightness_Wireless = 0x03;
                    }
                    else if (RBtnBreathingBrightness_Wireless_100.IsChecked == true)
                    {
                        Brightness_Wireless = 0x04;
                    }
                    break;
                case 2: //ColorCycle
                    if (RBtnColorCycleBrightness_Wireless_0.IsChecked == true)
                    {
                        Brightness_Wireless = 0x00;
                    }
                    else if (RBtnColorCycleBrightness_Wireless_25.IsChecked == true)
                    {
                        Brightness_Wireless = 0x01;
                    }
                    else if (RBtnColorCycleBrightness_Wireless_50.IsChecked == true)
                    {
                        Brightness_Wireless = 0x02;
                    }
                    else if (RBtnColorCycleBrightness_Wireless_75.IsChecked == true)
                    {
                        Brightness_Wireless = 0x03;
                    }
                    else if (RBtnColorCycleBrightness_Wireless_100.IsChecked == true)
                    {
                        Brightness_Wireless = 0x04;
                    }
                    break;
                case 4: //Reactive
                    if (RBtnReactiveBrightness_Wireless_0.IsChecked == true)
                    {
                        Brightness_Wireless = 0x00;
                    }
                    else if (RBtnReactiveBrightness_Wireless_25.IsChecked == true)
                    {
                        Brightness_Wireless = 0x01;
                    }
                    else if (RBtnReactiveBrightness_Wireless_50.IsChecked == true)
                    {
                        Brightness_Wireless = 0x02;
                    }
                    else if (RBtnReactiveBrightness_Wireless_75.IsChecked == true)
                    {
                        Brightness_Wireless = 0x03;
                    }
                    else if (RBtnReactiveBrightness_Wireless_100.IsChecked == true)
                    {
                        Brightness_Wireless = 0x04;
                    }
                    break;
                case 3: //Random
                    if (RBtnRandomBrightness_Wireless_0.IsChecked == true)
                    {
                        Brightness_Wireless = 0x00;
                    }
                    else if (RBtnRandomBrightness_Wireless_25.IsChecked == true)
                    {
                        Brightness_Wireless = 0x01;
                    }
                    else if (RBtnRandomBrightness_Wireless_50.IsChecked == true)
                    {
                        Brightness_Wireless = 0x02;
                    }
                    else if (RBtnRandomBrightness_Wireless_75.IsChecked == true)
                    {
                        Brightness_Wireless = 0x03;
                    }
                    else if (RBtnRandomBrightness_Wireless_100.IsChecked == true)
                    {
                        Brightness_Wireless = 0x04;
                    }
                    break;
                case 5: //VU Meter
                    if (RBtnPowerBrightness_Wireless_0.IsChecked == true)
                    {
                        Brightness_Wireless = 0x00;
                    }
                    else if (RBtnPowerBrightness_Wireless_25.IsChecked == true)
                    {
                        Brightness_Wireless = 0x01;
                    }
                    else if (RBtnPowerBrightness_Wireless_50.IsChecked == true)
                    {
                        Brightness_Wireless = 0x02;
                    }
                    else if (RBtnPowerBrightness_Wireless_75.IsChecked == true)
                    {
                        Brightness_Wireless = 0x03;
                    }
                    else if (RBtnPowerBrightness_Wireless_100.IsChecked == true)
                    {
                        Brightness_Wireless = 0x04;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Used as the reply callback for every WriteData call in this file.
        /// </summary>
        public void ReadData(string strDevicePath, byte[] byteIn)
        {
        }

        /*이펙트 적용 테스트*/
        private void seteffecttest()
        {
            //Device path
            if (DeviceInfo.getInstance().strDevicePath != null)
            {
                strDevicePath = DeviceInfo.getInstance().strDevicePath;
            }
            else
            {
                strDevicePath = null;
            }

            // Packet layout: 0 command, 1 area, 2 effect, 3 zero, 4–5 brightness, 6–8 static
            // colour, 9–14 two breathing colours, 15–50 twelve colour-cycle triples, 51–53
            // reactive colour. Bytes 54–63 stay zero.
            byte[] byteOut = new Byte[64];

            byteOut[0] = 0x20;
            // Sync takes precedence over the area boxes. If none is checked, byte 1 stays 0x00,
            // the same as sync.
            if(CkSync.IsChecked == true)
            {
                byteOut[1] = 0x00;
            }
            else if (CkLogoArea.IsChecked == true)
            {
                byteOut[1] = 0x01;
            }
            else if (CkWheelArea.IsChecked == true)
            {
                byteOut[1] = 0x02;
            }
            else if (CkBaseArea.IsChecked == true)
            {
                byteOut[1] = 0x03;
            }

            // cbEffect's index is sent as the effect code, so it must be 0–255 for Convert.ToByte.
            // An index of -1 throws, and unlike SetSyncEffect there is no catch here.
            byteOut[2] = Convert.ToByte(cbEffect.SelectedIndex);
            byteOut[3] = 0x00;
            // Both helpers write fields read on the next two lines, so they must run first.
            SetBrightness_wire();
            SetBrightness_Wireless();
            byteOut[4] = Brightness_Wire;
            byteOut[5] = Brightness_Wireless;

            // Every effect's colours are packed whatever effect is chosen, so one packet carries
            // the full stored state.
            byteOut[6] = LastStaticColor_R;
            byteOut[7] = LastStaticColor_G;
            byteOut[8] = LastStaticColor_B;

            byteOut[9] = LastBreathingColor1_R;
            byteOut[10] = LastBreathingColor1_G;
            byteOut[11] = LastBreathingColor1_B;
            byteOut[12] = LastBreathingColor2_R;
            byteOut[13] = LastBreathingColor2_G;
            byteOut[14] = LastBreathingColor2_B;

            // Triple n goes to 15 + 3n, the layout LoadColorCycleData reads back: n = 11 lands at
            // bytes 48–50. All three arrays need at least 12 entries.
            byteOut[15] = LastColorCycleColor_R[0];
            byteOut[16] = LastColorCycleColor_G[0];
            byteOut[17] = LastColorCycleColor_B[0];
            byteOut[18] = LastColorCycleColor_R[1];
            byteOut[19] = LastColorCycleColor_G[1];
            byteOut[20] = LastColorCycleColor_B[1];
            byteOut[21] = LastColorCycleColor_R[2];
            byteOut[22] = LastColorCycleColor_G[2];
            byteOut[23] = LastColorCycleColor_B[2];
            byteOut[24] = LastColorCycleColor_R[3];
            byteOut[25] = LastColorCycleColor_G[3];
            byteOut[26] = LastColorCycleColor_B[3];
            byteOut[27] = LastColorCycleColor_R[4];
            byteOut[28] = LastColorCycleColor_G[4];
            byteOut[29] = LastColorCycleColor_B[4];
            byteOut[30] = LastColorCycleColor_R[5];
            byteOut[31] = LastColorCycleColor_G[5];
            byteOut[32] = LastColorCycleColor_B[5];
            byteOut[33] = LastColorCycleColor_R[6];
            byteOut[34] = LastColorCycleColor_G[6];
            byteOut[35] = LastColorCycleColor_B[6];
            byteOut[36] = LastColorCycleColor_R[7];
            byteOut[37] = LastColorCycleColor_G[7];
            byteOut[38] = LastColorCycleColor_B[7];
            byteOut[39] = LastColorCycleColor_R[8];
            byteOut[40] = LastColorCycleColor_G[8];
            byteOut[41] = LastColorCycleColor_B[8];
            byteOut[42] = LastColorCycleColor_R[9];
            byteOut[43] = LastColorCycleColor_G[9];
            byteOut[44] = LastColorCycleColor_B[9];
            byteOut[45] = LastColorCycleColor_R[10];
            byteOut[46] = LastColorCycleColor_G[10];
            byteOut[47] = LastColorCycleColor_B[10];
            byteOut[48] = LastColorCycleColor_R[11];
            byteOut[49] = LastColorCycleColor_G[11];
            byteOut[50] = LastColorCycleColor_B[11];

            // The reactive colour follows right after the last colour-cycle triple.
            byteOut[51] = LastReactiveColor_R;
            byteOut[52] = LastReactiveColor_G;
            byteOut[53] = LastReactiveColor_B;

            // The effect packet is sent before the buffer is saved or changed.
            SPATHALib.Lib.WriteData(strDevicePath, byteOut, ReadData);
            // Saved while byte 0 is still 0x20, before the next line overwrites it, so the stored
            // copy holds the effect command.
            save_profile(byteOut);

            // Only byte 0 changes, so this second packet still carries the full payload from bytes
            // 1 to 53.
            byteOut[0] = 0x72;//SwiftUsb::DEVICE_COMMAND::SYNC_ENDPOINT
            SPATHALib.Lib.WriteData(strDevicePath, byteOut, ReadData);
        }
    }
}
