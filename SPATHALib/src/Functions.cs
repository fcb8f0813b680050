using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace SPATHALib
{
    /// <summary>
    /// Feature-report layer over hid.dll that Lib talks to the device through. A report is the
    /// report ID 0x0C followed by the command bytes; the device answers a command with a report
    /// starting with B0, which GetFeature returns without the report ID. Profile memory is laid
    /// out per profile block of 0x100 bytes (see Lib), and the Getbyte*Info methods turn the
    /// active profile's block into the arrays LoadSettings hands out.
    /// </summary>
    public class Functions
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr CreateFile([MarshalAs(UnmanagedType.LPStr)] string strName, uint nAccess, uint nShareMode, IntPtr lpSecurity, uint nCreationFlags, uint nAttributes, IntPtr lpTemplate);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int CloseHandle(IntPtr hFile);
        [DllImport("hid.dll", SetLastError = true)]
        private static extern bool HidD_SetFeature(IntPtr HidDeviceObject, byte[] lpReportBuffer, int ReportBufferLength);
        [DllImport("hid.dll", SetLastError = true)]
        private static extern bool HidD_GetFeature(IntPtr HidDeviceObject, byte[] lpReportBuffer, int ReportBufferLength);
        [DllImport("hid.dll", SetLastError = true)]
        private static extern bool HidD_GetInputReport(IntPtr HidDeviceObject, byte[] lpReportBuffer, int ReportBufferLength);

        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint FILE_SHARE_READ = 0x1;
        private const uint FILE_SHARE_WRITE = 0x2;
        private const uint OPEN_EXISTING = 3;
        /// <summary>
        /// Length of the reply read back after a command: report ID plus 63 bytes, enough for a
        /// memory read reply (4 header bytes and 20 data bytes).
        /// </summary>
        private const int ReplyLength = 64;
        private const byte ReportID = 0x0C;

        private static IntPtr Open(String strDevicePath)
        {
            return CreateFile(strDevicePath, GENERIC_READ | GENERIC_WRITE, FILE_SHARE_READ | FILE_SHARE_WRITE, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);
        }

        /// <summary>Sends byteOut (report ID first) as a feature report. False if the device can't be opened or refuses it.</summary>
        public static bool SetFeature(byte[] byteOut, String strDevicePath)
        {
            IntPtr hDevice = Open(strDevicePath);
            if (hDevice.ToInt64() == -1)
                return false;
            bool bResult = HidD_SetFeature(hDevice, byteOut, byteOut.Length);
            CloseHandle(hDevice);
            return bResult;
        }

        /// <summary>
        /// Reads feature report iReportID with a buffer of iLength bytes and returns it without the
        /// report ID. A failed read returns zeros, which no caller takes for a B0 reply.
        /// </summary>
        public static byte[] GetFeature(int iReportID, String strDevicePath, int iLength)
        {
            byte[] byteBuffer = new byte[iLength];
            byte[] byteIn = new byte[iLength - 1];
            byteBuffer[0] = (byte)iReportID;
            IntPtr hDevice = Open(strDevicePath);
            if (hDevice.ToInt64() == -1)
                return byteIn;
            if (HidD_GetFeature(hDevice, byteBuffer, iLength))
                Array.Copy(byteBuffer, 1, byteIn, 0, iLength - 1);
            CloseHandle(hDevice);
            return byteIn;
        }

        /// <summary>
        /// One command and its reply: byteOut goes out zero-padded to iLength bytes, and after
        /// iDelay ms the reply is read back. The returned array starts at byte iOffset of the reply.
        /// </summary>
        public static byte[] HIDSetFeature(byte[] byteOut, String strDevicePath, int iLength, int iOffset, int iDelay)
        {
            byte[] byteReport = new byte[Math.Max(iLength, byteOut.Length)];
            Array.Copy(byteOut, byteReport, byteOut.Length);
            SetFeature(byteReport, strDevicePath);
            DelayTime(iDelay);
            byte[] byteReply = GetFeature(byteOut[0], strDevicePath, ReplyLength);
            byte[] byteIn = new byte[byteReply.Length - iOffset];
            Array.Copy(byteReply, iOffset, byteIn, 0, byteIn.Length);
            return byteIn;
        }

        public static void DelayTime(int iMilliseconds)
        {
            Thread.Sleep(iMilliseconds);
        }

        /// <summary>
        /// Asks the device for its power state: byte 4 of the reply is the battery level and
        /// byte 6 the charging state (Lib command 0x6F). Nothing in the repo gives the request's
        /// bytes: it is 0x6E's C4 06 02 query with 01 in place of 02.
        /// </summary>
        public static byte[] GetPowerStatus(String strDevicePath)
        {
            return HIDSetFeature(new byte[] { ReportID, 0xC4, 0x6, 0x2, 0x1 }, strDevicePath, 12, 0, 15);
        }

        /// <summary>
        /// Makes iProfile the active profile and polls the profile register (the same 0xDF 0x19
        /// query Lib uses) until its low nibble shows it, at most iTimes times. Nothing in the
        /// repo gives the switch command: it is C4 (as Lib's mode commands) on register 0x19.
        /// </summary>
        public static bool ChangeProfile(String strDevicePath, byte iProfile, int iTimes)
        {
            SetFeature(new byte[] { ReportID, 0xC4, 0x19, 0, iProfile }, strDevicePath);
            for (int i = 0; i < iTimes; i++)
            {
                byte[] byteIn = HIDSetFeature(new byte[] { ReportID, 0xDF, 0x19, 0, 0 }, strDevicePath, 12, 0, 15);
                if (byteIn[0] == 0xB0 && byteIn[2] == 0x19 && (byteIn[4] & 0x0F) == iProfile)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Makes the device take up the memory written with 0xDE: it leaves profile information
        /// mode and puts the lights back to normal, the closing pair of Lib's load.
        /// </summary>
        public static void ENSPATHASetting(String strDevicePath)
        {
            SetFeature(new byte[] { ReportID, 0xC4, 0x14, 0, 0x01, 0x01 }, strDevicePath);
            DelayTime(50);
            HIDSetFeature(new byte[] { ReportID, 0xC4, 0, 0, 0 }, strDevicePath, 0xC, 0, 15);
        }

        /// <summary>Reads one input report of iLength bytes (report ID first); null when none is ready.</summary>
        public static byte[] GetInputReport(String strDevicePath, int iLength)
        {
            byte[] byteIn = new byte[iLength];
            IntPtr hDevice = Open(strDevicePath);
            if (hDevice.ToInt64() == -1)
                return null;
            bool bResult = HidD_GetInputReport(hDevice, byteIn, iLength);
            CloseHandle(hDevice);
            return bResult ? byteIn : null;
        }

        #region Key codes
        /// <summary>
        /// HID keyboard usage of a Windows virtual key code, 0 for none. The modifiers give
        /// 0xE0 (left Ctrl) to 0xE7 (right Windows key).
        /// </summary>
        private static byte KeyUsage(int iVirtualKey)
        {
            if (iVirtualKey >= 0x41 && iVirtualKey <= 0x5A)         // A-Z
                return (byte)(0x04 + iVirtualKey - 0x41);
            if (iVirtualKey >= 0x31 && iVirtualKey <= 0x39)         // 1-9
                return (byte)(0x1E + iVirtualKey - 0x31);
            if (iVirtualKey >= 0x70 && iVirtualKey <= 0x7B)         // F1-F12
                return (byte)(0x3A + iVirtualKey - 0x70);
            if (iVirtualKey >= 0x61 && iVirtualKey <= 0x69)         // Numpad 1-9
                return (byte)(0x59 + iVirtualKey - 0x61);
            switch (iVirtualKey)
            {
                case 0x30: return 0x27;     // 0
                case 0x60: return 0x62;     // Numpad 0
                case 0x0D: return 0x28;     // Enter
                case 0x1B: return 0x29;     // Esc
                case 0x08: return 0x2A;     // Backspace
                case 0x09: return 0x2B;     // Tab
                case 0x20: return 0x2C;     // Space
                case 0x14: return 0x39;     // Caps Lock
                case 0x2C: return 0x46;     // Print Screen
                case 0x91: return 0x47;     // Scroll Lock
                case 0x13: return 0x48;     // Pause
                case 0x2D: return 0x49;     // Insert
                case 0x24: return 0x4A;     // Home
                case 0x21: return 0x4B;     // Page Up
                case 0x2E: return 0x4C;     // Delete
                case 0x23: return 0x4D;     // End
                case 0x22: return 0x4E;     // Page Down
                case 0x27: return 0x4F;     // Right
                case 0x25: return 0x50;     // Left
                case 0x28: return 0x51;     // Down
                case 0x26: return 0x52;     // Up
                case 0x90: return 0x53;     // Num Lock
                case 0x6F: return 0x54;     // Numpad /
                case 0x6A: return 0x55;     // Numpad *
                case 0x6D: return 0x56;     // Numpad -
                case 0x6B: return 0x57;     // Numpad +
                case 0x6E: return 0x63;     // Numpad .
                case 0xBD: return 0x2D;     // -
                case 0xBB: return 0x2E;     // =
                case 0xDB: return 0x2F;     // [
                case 0xDD: return 0x30;     // ]
                case 0xDC: return 0x31;     // \
                case 0xBA: return 0x33;     // ;
                case 0xDE: return 0x34;     // '
                case 0xC0: return 0x35;     // `
                case 0xBC: return 0x36;     // ,
                case 0xBE: return 0x37;     // .
                case 0xBF: return 0x38;     // /
                case 0x5D: return 0x65;     // Application
                case 0x11: case 0xA2: return 0xE0;  // Ctrl
                case 0x10: case 0xA0: return 0xE1;  // Shift
                case 0x12: case 0xA4: return 0xE2;  // Alt
                case 0x5B: return 0xE3;             // Windows
                case 0xA3: return 0xE4;             // Right Ctrl
                case 0xA1: return 0xE5;             // Right Shift
                case 0xA5: return 0xE6;             // Right Alt
                case 0x5C: return 0xE7;             // Right Windows
            }
            return 0;
        }

        /// <summary>
        /// Firmware form (5 bytes) of a key code, in the layout of Lib's button slots: type 0x02 is
        /// a keyboard entry, byte 1 its modifier bits (0x01 Ctrl, 0x02 Shift, 0x04 Alt, 0x08
        /// Windows, as in Lib's fixed shortcuts), byte 2 the key; type 0x04 subtype 0x01 is a
        /// mouse button entry complete in itself. Codes 0x1F0-0x1F2 are the left, right and
        /// middle buttons and 0x1E4/0x1E3 back and forward (slots 0-4 of Lib's table). Any other
        /// code gives an empty entry.
        /// </summary>
        public static byte[] GetButtonFWKeyCode(int iKeyCode)
        {
            byte[] byteKey = new byte[5];
            switch (iKeyCode)
            {
                case 0x1F0: byteKey[2] = 0x01; break;
                case 0x1F1: byteKey[2] = 0x02; break;
                case 0x1F2: byteKey[2] = 0x04; break;
                case 0x1E4: byteKey[2] = 0x08; break;
                case 0x1E3: byteKey[2] = 0x10; break;
            }
            if (byteKey[2] != 0)
            {
                byteKey[0] = 0x04;
                byteKey[1] = 0x01;
                return byteKey;
            }
            byte byteUsage = iKeyCode < 0x100 ? KeyUsage(iKeyCode) : (byte)0;
            if (byteUsage >= 0xE0)
            {
                byteKey[0] = 0x02;
                byteKey[1] = (byte)(1 << (byteUsage - 0xE0));
            }
            else if (byteUsage != 0)
            {
                byteKey[0] = 0x02;
                byteKey[2] = byteUsage;
            }
            return byteKey;
        }

        /// <summary>
        /// Device form of a macro file (the suite's format: "Press,vk", "Release,vk", "Delay,ms"
        /// lines, the repeat count on the last line; 0 loops). Nothing in the repo gives the
        /// device form, so it is the plainest one: byte 0 is the repeat count, then one entry per
        /// line: 0x01 usage (press), 0x02 usage (release), 0x03 low high (delay in ms), and 0x00
        /// ends the macro. Lines with no known key are left out.
        /// </summary>
        public static byte[] loadmacrofile(String[] strMacroData)
        {
            System.Collections.Generic.List<byte> listMacro = new System.Collections.Generic.List<byte>();
            int iLast = strMacroData.Length - 1;
            while (iLast >= 0 && strMacroData[iLast].Trim().Length == 0)
                iLast--;
            if (iLast < 0)
                return new byte[0];
            listMacro.Add(Convert.ToByte(strMacroData[iLast].Trim()));
            for (int i = 0; i < iLast; i++)
            {
                String strLine = strMacroData[i].Trim();
                int iValue = Convert.ToInt32(strLine.Substring(strLine.LastIndexOf(',') + 1));
                if (strLine.IndexOf("Delay", 0) > -1)
                {
                    listMacro.Add(0x03);
                    listMacro.Add((byte)(iValue % 0x100));
                    listMacro.Add((byte)(iValue / 0x100));
                }
                else if (KeyUsage(iValue) != 0)
                {
                    listMacro.Add(strLine.IndexOf("Release", 0) > -1 ? (byte)0x02 : (byte)0x01);
                    listMacro.Add(KeyUsage(iValue));
                }
            }
            listMacro.Add(0x00);
            return listMacro.ToArray();
        }
        #endregion

        #region Profile block decoders
        /// <summary>
        /// Offsets in a profile block of the three lighting entries Lib's command 0x20 writes:
        /// side buttons (zone 3), scroll wheel (zone 2), logo (zone 1). An entry is the mode byte,
        /// the brightness byte, then the mode's colours.
        /// </summary>
        private const int SideButtonEntry = 0x11, ScrollWheelEntry = 0x37, LogoEntry = 0x5D;
        /// <summary>Mode bytes of command 0x20, indexed by the effect number the page uses (0 to 6).</summary>
        private static readonly byte[] LightingModes = { 0x01, 0x0A, 0x05, 0x06, 0x0C, 0x0B, 0x0E };

        /// <summary>
        /// The lighting entry back in the layout the page saves the 0x20 packet in (save_profile):
        /// [0] zone, [1] and [2] effect, [4]/[5] wired/wireless brightness (0..4), [6..8] static
        /// colour, [9..14] the two breathing colours, [15..50] the twelve cycle colours, [51..53]
        /// the reactive colour.
        /// </summary>
        private static byte[] GetbyteLightingInfo(byte[] byteProfileData, byte byteProfile, int iEntry, byte byteZone)
        {
            byte[] byteInfo = new byte[64];
            int iBase = byteProfile * 0x100 + iEntry;
            byteInfo[0] = byteZone;
            int iEffect = Array.IndexOf(LightingModes, byteProfileData[iBase]);
            byteInfo[1] = byteInfo[2] = (byte)(iEffect < 0 ? 0 : iEffect);
            // The brightness byte is wireless·56 + wired·3.5 truncated (see Lib, command 0x20).
            int iLevel = byteProfileData[iBase + 1];
            byteInfo[5] = (byte)Math.Min(iLevel / 56, 4);
            byteInfo[4] = (byte)Math.Min(((iLevel % 56) * 2 + 6) / 7, 4);
            int iColors = 0, iTarget = 0;
            switch (iEffect)
            {
                case 0: iColors = 3; iTarget = 6; break;
                case 1: iColors = 6; iTarget = 9; break;
                case 2: iColors = 36; iTarget = 15; break;
                case 4: iColors = 3; iTarget = 51; break;
            }
            Array.Copy(byteProfileData, iBase + 2, byteInfo, iTarget, iColors);
            return byteInfo;
        }

        public static byte[] GetbyteLightingInfo_Logo(byte[] byteProfileData, byte byteProfile)
        {
            return GetbyteLightingInfo(byteProfileData, byteProfile, LogoEntry, 0x01);
        }

        public static byte[] GetbyteLightingInfo_ScrollWheel(byte[] byteProfileData, byte byteProfile)
        {
            return GetbyteLightingInfo(byteProfileData, byteProfile, ScrollWheelEntry, 0x02);
        }

        public static byte[] GetbyteLightingInfo_SideButton(byte[] byteProfileData, byte byteProfile)
        {
            return GetbyteLightingInfo(byteProfileData, byteProfile, SideButtonEntry, 0x03);
        }

        /// <summary>
        /// [0] active profile, [1] default profile (LoadProfileNum's two nibbles), [2] battery
        /// level, [3] charging state. No command or reader in the repo gives this layout (the host
        /// reads [0]), so it is the plainest one.
        /// </summary>
        public static byte[] GetbyteDeviceInfo(String strDevicePath, byte[] byteProfileData, byte byteProfile, byte byteProfileNum)
        {
            byte[] byteInfo = new byte[64];
            byteInfo[0] = byteProfile;
            byteInfo[1] = byteProfileNum;
            byte[] byteIn = GetPowerStatus(strDevicePath);
            if (byteIn[0] == 0xB0)
            {
                byteInfo[2] = byteIn[4];
                byteInfo[3] = byteIn[6];
            }
            return byteInfo;
        }

        /// <summary>
        /// Button slots 0-6 as commands 0x42/0x43 store them (5 bytes each, from block offset 131).
        /// No reader in the repo gives a layout, so the slots are handed out as stored.
        /// </summary>
        public static byte[] GetbyteButtonsInfo1(byte[] byteProfileData, byte byteProfile)
        {
            byte[] byteInfo = new byte[64];
            Array.Copy(byteProfileData, byteProfile * 0x100 + 131, byteInfo, 0, 35);
            return byteInfo;
        }

        /// <summary>Button slots 7-13.</summary>
        public static byte[] GetbyteButtonsInfo2(byte[] byteProfileData, byte byteProfile)
        {
            byte[] byteInfo = new byte[64];
            Array.Copy(byteProfileData, byteProfile * 0x100 + 166, byteInfo, 0, 35);
            return byteInfo;
        }

        /// <summary>
        /// The LED settings of commands 0x10-0x14 and 0x30 as stored: [0..7] block offsets 0-7,
        /// [8] offset 0x0C, [9] 0xC9, [10] 0xCA (effect), [11] 0xCB (speed), [12] 0xCC. No reader
        /// in the repo gives a layout, so the bytes are handed out as stored.
        /// </summary>
        public static byte[] GetbytePerformanceInfo(byte[] byteProfileData, byte byteProfile)
        {
            byte[] byteInfo = new byte[64];
            int iBase = byteProfile * 0x100;
            Array.Copy(byteProfileData, iBase, byteInfo, 0, 8);
            byteInfo[8] = byteProfileData[iBase + 0x0C];
            Array.Copy(byteProfileData, iBase + 0xC9, byteInfo, 9, 4);
            return byteInfo;
        }

        /// <summary>
        /// Command 0x50 read back: [2] the mode (0x00 surface set, 0x01 calibrated, 0xFF off),
        /// [4] the surface, [5] the lift-off step.
        /// </summary>
        public static byte[] GetbyteCalibrationInfo(byte[] byteProfileData, byte byteProfile)
        {
            byte[] byteInfo = new byte[64];
            int iBase = byteProfile * 0x100;
            byteInfo[0] = 0x50;
            byte byteSurface = byteProfileData[iBase + 0xD0];
            byteInfo[2] = byteSurface == 0x00 ? (byte)0x01 : byteSurface == 0xFF ? (byte)0xFF : (byte)0x00;
            byteInfo[4] = byteSurface >= 2 && byteSurface != 0xFF ? (byte)(byteSurface - 2) : (byte)0;
            byteInfo[5] = byteProfileData[iBase + 0x02] >= 0x87 ? (byte)((byteProfileData[iBase + 0x02] - 0x87) / 3) : (byte)0;
            return byteInfo;
        }

        /// <summary>
        /// The bytes of the block after the calibration byte (offsets 0xD1-0xFF), which no command
        /// edits. Nothing in the repo gives this layout, so they are handed out as stored.
        /// </summary>
        public static byte[] GetbytePowerInfo(byte[] byteProfileData, byte byteProfile)
        {
            byte[] byteInfo = new byte[64];
            Array.Copy(byteProfileData, byteProfile * 0x100 + 0xD1, byteInfo, 0, 0x2F);
            return byteInfo;
        }
        #endregion
    }
}
