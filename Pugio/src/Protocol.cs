/*
 * Drives a HID mouse through a native library bound at run time. Most Get and Set methods build a
 * 64-byte output report whose first bytes select a command, write it, and then poll a per-command
 * flag every 10 ms until a reply arrives or a time limit passes. Replies arrive through a native
 * read callback that is registered from a background thread. InterruptTransfer_Read_CBFunc routes
 * each incoming report by its first two bytes: it either parses the report into one of the shared
 * result objects and raises that object's flag, or raises an acknowledgement flag alone. Key-event
 * reports become synthetic keyboard input through TriggerButton or profile switches through
 * MainPage. Pugio_LoadDll has to run before GetHandle and every command, since it binds the native
 * functions they call.
 */
using System;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Windows.Threading;
using System.Windows;
using Evolve;

namespace Pugio
{
    /// <summary>
    /// Singleton-style wrapper around the device. The native read callback updates the fields of
    /// whichever instance ran Pugio_LoadDll, and the waiting methods of that same instance read
    /// those fields.
    /// </summary>
    public class Protocol
    {
        public static int[] keycount = new int[3];

        public class Setstat_flag
        {
            /// <summary>
            /// SetKeyLog reads and writes bSetstat to remember the last state it sent. A later call
            /// with type 0 uses that remembered state as a condition.
            /// </summary>
            public static Boolean bSetstat = false;
            public static Boolean bSetstat_1 = false;
        }

        /// <summary>
        /// Returned by getInstance. The constructor also overwrites it, so getInstance hands out
        /// the most recently constructed Protocol.
        /// </summary>
        private static Protocol m_instance = null;
        /// <summary>
        /// Library handle from LoadLibrary. Pugio_LoadDll and GetHandle treat a non-zero value as a
        /// sign that the HID handle must be closed first, and both reset it to zero after closing.
        /// </summary>
        private IntPtr m_handle = IntPtr.Zero;
        private String m_strDllPath = string.Empty;
        /// <summary>
        /// Result objects filled by the *_CBFunc parsers on the callback thread. The matching Get
        /// methods return them by reference, so an object a caller holds changes when the next
        /// matching reply arrives.
        /// </summary>
        private DeviceState m_state = new DeviceState();
        private EffectInfo m_effectInfo = new EffectInfo();
        private PerformanceInfo m_performanceInfo = new PerformanceInfo();
        private CalibrationInfo m_calibrationInfo = new CalibrationInfo();
        private KeyCode m_keyCode = new KeyCode();
        /// <summary>
        /// Frame value from the last 0x60/0x00 reply. GetFrame clears it to 0 before asking.
        /// </summary>
        private int m_iFrame = 0;

        private KeyState m_keystate = new KeyState();
        private KeyCount m_keycount = new KeyCount();

        /// <summary>
        /// Wait loops sleep WAIT_TIME ms per pass, add WAIT_TIME to a counter, and give up once the
        /// counter reaches TIME_OUT. That is 3000 / 10 = 300 passes, so about 3 s plus scheduling
        /// delay.
        /// </summary>
        private const int TIME_OUT = 3000;
        private const int WAIT_TIME = 10;

        /// <summary>
        /// Reply flags for read requests. The matching Get method clears its flag and then polls
        /// it, and the callback parser sets it after filling the result object. GetVersion and
        /// GetDeviceInfo share m_bDeviceState.
        /// </summary>
        private Boolean m_bDeviceState = false;
        private Boolean m_bEffectInfo = false;
        private Boolean m_bKeyInfo = false;
        private Boolean m_bPerformanceInfo = false;
        private Boolean m_bCalibrationInfo = false;
        private Boolean m_bKeyCount = false;

        /// <summary>
        /// Acknowledgement flags for write requests. InterruptTransfer_Read_CBFunc raises one when
        /// a reply with the matching first two bytes arrives, and the owning Set method clears it
        /// before sending.
        /// </summary>
        private Boolean m_bSetProfile = false;
        private Boolean m_bChangeProfile = false;
        private Boolean m_bSetPerformance = false;
        private Boolean m_bEnableBootloaderMode = false;
        private Boolean m_bSetEffct = false;
        private Boolean m_bChangeKey = false;
        private Boolean m_bSetKeyLog = false;
        private Boolean m_bSetCalibration = false;
        private Boolean m_bGetFrame = false;
        private Boolean m_bSetFrame = false;
        private Boolean m_bSetDPIindicator = false;
        /// <summary>
        /// CheckLocalFwVersion and CheckLiveUpdate set this to false, and UpdateFw sets it to true.
        /// </summary>
        public bool bUpdating = false;

        /// <summary>
        /// Signature the native library calls with a pointer to an incoming report and its length.
        /// </summary>
        private delegate void InterruptTransferDelegate_Read_CBfunc(IntPtr pByteIn, int nLength);
        private GetHidHandleDelegate m_GetHidHandle;
        private InterruptTransferDelegate_Write m_InterruptTransfer_Write;
        private CloseHidHandleDelegate m_CloseHidHandle;
        private CloseHidHandleDelegate m_CloseHidHandle_CBFunc;
        private SetInterruptTransferReadEventDelegate m_SetInterruptTransferReadEvent;
        /// <summary>
        /// Holds the callback delegate handed to native code, keeping it referenced so the garbage
        /// collector cannot reclaim it while the library may still call it.
        /// </summary>
        private InterruptTransferDelegate_Read_CBfunc m_InterruptTransfer_Read_CBfunc;

        /// <summary>
        /// Sends 0x60/0x01 with the frame value in byte 4, then waits for a 0x60/0x01 reply.
        /// Returns true once that reply is acknowledged, whatever the write call returned.
        /// Convert.ToByte throws OverflowException for values outside 0 to 255.
        /// </summary>
        public bool SetFrame(int iFrame)
        {
            // The flag is cleared before the write. A leftover true from an earlier reply
            // therefore cannot end the wait early, and a fast reply cannot be wiped by a reset
            // that comes after it.
            m_bSetFrame = false;

            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x60;
            byteOut[1] = (byte)0x01;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;
            byteOut[4] = Convert.ToByte(iFrame);

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            // The flag is tested before each sleep, so a reply that has already arrived costs no
            // delay. On timeout the method returns false.
            for (int i = 0; !m_bSetFrame; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Asks with 0x60/0x00 and returns byte 4 of the reply. A timeout also returns 0, so it
        /// cannot be told apart from a real frame value of 0.
        /// </summary>
        public int GetFrame()
        {
            m_bGetFrame = false;
            m_iFrame = 0;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x60;
            byteOut[1] = (byte)0x00;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            //m_bGetFrame value will be changed by CBfunc
            for (int i = 0; !m_bGetFrame; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return 0;
                }
            }
            return m_iFrame;
        }

        /// <summary>
        /// Sends the same 0x12/0x00 request as GetDeviceInfo but returns only the four-byte version
        /// text. Returns null on timeout.
        /// </summary>
        public string GetVersion()
        {
            m_bDeviceState = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x12;
            byteOut[1] = (byte)0x00;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            //m_bDeviceState value will be changed by CBfunc
            for (int i = 0; !m_bDeviceState; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return null;
                }
            }
            return m_state.strVersion;
        }

        /// <summary>
        /// Returns the shared m_state that GetDeviceInfo_CBFunc fills, or null if no 0x12/0x00
        /// reply came within TIME_OUT.
        /// </summary>
        public DeviceState GetDeviceInfo()
        {
            m_bDeviceState = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x12;
            byteOut[1] = (byte)0x00;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            //m_bDeviceState value will be changed by CBfunc
            for (int i = 0; !m_bDeviceState; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return null;
                }
            }
            return m_state;
        }

        /// <summary>
        /// Requests 0x12/0x02. The reply fills m_keycount with two 16-bit button counts and a raw
        /// 32-bit distance, which GetKeyStats converts to centimetres.
        /// </summary>
        public KeyCount GetKeyCount()
        {
            m_bKeyCount = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x12;
            byteOut[1] = (byte)0x02;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            //m_bKeyCount value will be changed by CBfunc
            for (int i = 0; !m_bKeyCount; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return null;
                }
            }
            return m_keycount;
        }

        /// <summary>
        /// Requests 0x12/0x03 and returns the lighting settings parsed by GetEffectInfo_CBFunc, or
        /// null on timeout.
        /// </summary>
        public EffectInfo GetEffectInfo()
        {
            m_bEffectInfo = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x12;
            byteOut[1] = (byte)0x03;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            //m_bEffectInfo value will be changed by CBfunc
            for (int i = 0; !m_bEffectInfo; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return null;
                }
            }
            return m_effectInfo;
        }

        /// <summary>
        /// Requests 0x12/0x05, not 0x04, which is the performance request. Returns the eleven
        /// 16-bit button codes, or null on timeout.
        /// </summary>
        public KeyCode GetKeyInfo()
        {
            m_bKeyInfo = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x12;
            byteOut[1] = (byte)0x05;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            //m_bKeyInfo value will be changed by CBfunc
            for (int i = 0; !m_bKeyInfo; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return null;
                }
            }
            return m_keyCode;
        }

        /// <summary>
        /// Requests 0x12/0x04 and returns the seven 16-bit performance values, or null on timeout.
        /// </summary>
        public PerformanceInfo GetPerformanceInfo()
        {
            m_bPerformanceInfo = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x12;
            byteOut[1] = (byte)0x04;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            //m_bPerformanceInfo value will be changed by CBfunc
            for (int i = 0; !m_bPerformanceInfo; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return null;
                }
            }
            return m_performanceInfo;
        }

        /// <summary>
        /// Requests 0x12/0x06 and returns the calibration state, or null on timeout.
        /// </summary>
        public CalibrationInfo GetCalibrationInfo()
        {
            m_bCalibrationInfo = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x12;
            byteOut[1] = (byte)0x06;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            //m_bCalibrationInfo value will be changed by CBfunc
            for (int i = 0; !m_bCalibrationInfo; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return null;
                }
            }
            return m_calibrationInfo;
        }

        /// <summary>
        /// Sends 0x51/0x31 with iType in byte 2 and the low two bytes of nValue in bytes 4-5.
        /// Returns false on timeout, otherwise the result of the native write.
        /// </summary>
        public bool SetPerformance(int iType, int nValue)
        {
            m_bSetPerformance = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x51;
            byteOut[1] = (byte)0x31;
            byteOut[2] = Convert.ToByte(iType);
            byteOut[3] = (byte)0x00;
            // Only the low 16 bits of nValue are sent, in machine byte order. For example, 1600
            // (0x0640) becomes bytes 0x40, 0x06 on a little-endian PC, and 70000 would be cut to
            // 4464.
            byte[] tmp = BitConverter.GetBytes(nValue);
            Array.Copy(tmp, 0, byteOut, 4, 2);

            bReturn = m_InterruptTransfer_Write(byteOut, 64);            
            for (int i = 0; !m_bSetPerformance; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Sends 0x51/0x00 with no payload and waits for a 0x51/0x00 reply.
        /// </summary>
        public bool EnableBootloaderMode()
        {
            m_bEnableBootloaderMode = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x51;
            byteOut[1] = (byte)0x00;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            for (int i = 0; !m_bEnableBootloaderMode; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return false;
                }
            }
            return bReturn;
        }
        
        /// <summary>
        /// 確認Local端Firmware版本是否比裝置上的版本新
        /// </summary>
        public bool CheckLocalFwVersion()
        {
            bUpdating = false;
            // Version.ini is read from an Upgrade_ folder beside the running assembly.
            // GetPrivateProfileString yields "0" if the file or the key is missing.
            string sVersionPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\" + "Upgrade_Pugio";
            StringBuilder strUpgrade = new StringBuilder(512);
            GetPrivateProfileString("App", "Version", "0", strUpgrade, 512, sVersionPath + @"\Version.ini");
            DeviceState state = GetDeviceInfo();

            int iLocalVer = 0, iDeviceVer = 0;
            // TryParse leaves iLocalVer at 0 for non-numeric text, so a missing or bad local
            // version compares as 0.
            int.TryParse(strUpgrade.ToString(), out iLocalVer);
            // GetDeviceInfo returns null on timeout; no update is reported then.
            if (state == null)
                return false;
            // The device version is the four-byte text from the reply. If it does not parse,
            // iDeviceVer is 0, and any positive local version counts as newer.
            int.TryParse(state.strVersion, out iDeviceVer);

            // The comparison is numeric. Local "1005" against device "1003" gives true, and equal
            // versions give false.
            if (iLocalVer > iDeviceVer)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 確認是否有Update firmware
        /// </summary>
        public bool CheckLiveUpdate(string strWebVersion)
        {
            bUpdating = false;
            // Convert.ToInt32 throws FormatException for non-numeric text. The device side is
            // parsed with TryParse instead, as in CheckLocalFwVersion.
            int iWebVer = Convert.ToInt32(strWebVersion);
            DeviceState state = GetDeviceInfo();
            int iDeviceVer = 0;
            if (state == null)
                return false;
            int.TryParse(state.strVersion, out iDeviceVer);

            if (iWebVer > iDeviceVer)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Firmware Update
        /// </summary>
        public void UpdateFw(string strFileDir)
        {
            // Marks an update as in progress, then shows the Update window modally. ShowDialog
            // blocks the calling thread until that window closes, and bUpdating is not cleared
            // here.
            bUpdating = true;
            Update updatewindow = new Update(strFileDir);
            updatewindow.ShowDialog();
        }

        /// <summary>
        /// Packs lighting settings into a 0x51/0x28 report. The area goes in byte 2, effect,
        /// brightness, R, G and B in bytes 4-8, and direction, random and speed in bytes 9-11.
        /// Every value must fit in 0-255, or Convert.ToByte throws before anything is sent.
        /// </summary>
        public bool SetEffct(int iEffect, int iArea, int iBrightness, int iDirection, int iSpeed, int iColorR, int iColorG, int iColorB, int iRandom)
        {
            m_bSetEffct = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x51;
            byteOut[1] = (byte)0x28;
            byteOut[2] = Convert.ToByte(iArea);
            byteOut[3] = (byte)0x00;
            byteOut[4] = Convert.ToByte(iEffect);
            byteOut[5] = Convert.ToByte(iBrightness);
            byteOut[6] = Convert.ToByte(iColorR);
            byteOut[7] = Convert.ToByte(iColorG);
            byteOut[8] = Convert.ToByte(iColorB);
            byteOut[9] = Convert.ToByte(iDirection);
            byteOut[10] = Convert.ToByte(iRandom);
            byteOut[11] = Convert.ToByte(iSpeed);

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            for (int i = 0; !m_bSetEffct; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Sends 0x50 with iType as the sub-command and the profile index in byte 2. The callback
        /// raises m_bSetProfile only for replies with sub-command 0x00, 0x01 or 0x03. A 0x02 reply
        /// raises m_bChangeProfile instead.
        /// </summary>
        public bool SetProfile(int iType, int iProfileIndex = 0)
        {
            m_bSetProfile = false;
            bool bReturn = false;
            DeviceState state = new DeviceState();
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x50;
            byteOut[1] = Convert.ToByte(iType);
            byteOut[2] = Convert.ToByte(iProfileIndex);
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            for (int i = 0; !m_bSetProfile; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Sends 0x50/0x02 with the profile index in byte 2 and waits for the 0x50/0x02
        /// acknowledgement.
        /// </summary>
        public bool ChangeProfile(int iProfileIndex)
        {
            m_bChangeProfile = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x50;
            byteOut[1] = (byte)0x02;
            byteOut[2] = Convert.ToByte(iProfileIndex);
            byteOut[3] = (byte)0x00;
            
            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            for (int i = 0; !m_bChangeProfile; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Maps one key code to another. The low 16 bits of the source go to bytes 4-5 and those of
        /// the target to bytes 6-7, in machine byte order. This matches the 16-bit layout that
        /// GetKeyInfo_CBFunc reads back.
        /// </summary>
        public bool ChangeKey(int iSourceKeyCode, int iTargetKeyCode)
        {
            m_bChangeKey = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x51;
            byteOut[1] = (byte)0x21;
            byteOut[2] = (byte)0x00;
            byteOut[3] = (byte)0x00;
            byte[] SourceByte = BitConverter.GetBytes(iSourceKeyCode);
            byte[] TargetByte = BitConverter.GetBytes(iTargetKeyCode);
            Array.Copy(SourceByte, 0, byteOut, 4, 2);
            Array.Copy(TargetByte, 0, byteOut, 6, 2);

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            for (int i = 0; !m_bChangeKey; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Byte 4 is always 1. Byte 5 carries bState only when iType is 1, or when iType is 0 and
        /// the remembered state is on. In every other case byte 5 stays 0.
        /// </summary>
        public bool SetKeyLog(int iType, Boolean bState)
        {
            m_bSetKeyLog = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x51;        //Command
            byteOut[1] = (byte)0x36;        //Type
            byteOut[2] = (byte)0x00;        //Reserve
            byteOut[3] = (byte)0x00;        //Data length = 1Byte
            byteOut[4] = (byte)0x01;        //Data-Enable
            // Example with iType 0 and bSetstat false: the branch is skipped, byte 5 stays 0 and
            // bSetstat is unchanged. With iType 1 and bState true: byte 5 is 1 and bSetstat
            // becomes true, so a later type-0 call enters the branch.
            if (iType == 1 || (Setstat_flag.bSetstat == true && iType == 0))
            {
                if (bState == true)
                {
                    Setstat_flag.bSetstat = true;
                    byteOut[5] = (byte)0x01;
                }
                else
                {
                    Setstat_flag.bSetstat = false;
                    byteOut[5] = (byte)0x00;
                }
            }

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            for (int i = 0; !m_bSetKeyLog; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)    //WAIT_TIME=10
            {
                if (i >= TIME_OUT)
                {
                    return false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Sends 0x51/0x35 with iType, surface and distance. When reply byte 6 is 0x01 or 0xFA, the
        /// callback also hides the running Animation before raising the flag.
        /// </summary>
        public bool SetCalibration(int iType, int iPresetSurface, int iDistance)
        {
            m_bSetCalibration = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x51;
            byteOut[1] = (byte)0x35;
            byteOut[2] = Convert.ToByte(iType);
            byteOut[3] = (byte)0x00;
            byteOut[4] = Convert.ToByte(iPresetSurface);
            byteOut[5] = Convert.ToByte(iDistance);

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            // At WAIT_TIME steps this is up to 2000 passes.
            for (int i = 0; !m_bSetCalibration; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= 20000) //LOD calibration 需耗時5秒,所以此處TIME_OUT改為20000,讓mouse可做完動作
                {
                    return false;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Sends 0x70/0x00 with idpi in byte 2 and waits for the matching reply.
        /// </summary>
        public bool SetDPIindicator(int idpi)
        {
            m_bSetDPIindicator = false;
            bool bReturn = false;
            byte[] byteOut = new byte[64];
            byte[] byteIn = new byte[64];
            byteOut[0] = (byte)0x70;
            byteOut[1] = (byte)0x00;
            byteOut[2] = Convert.ToByte(idpi);
            byteOut[3] = (byte)0x00;

            bReturn = m_InterruptTransfer_Write(byteOut, 64);
            for (int i = 0; !m_bSetDPIindicator; Thread.Sleep(WAIT_TIME), i += WAIT_TIME)
            {
                if (i >= TIME_OUT)
                {
                    return false;
                }
            }
            return bReturn;
        }
        

        /// <summary>
        /// Makes two round trips in sequence, key counts and then device info, so it can take about
        /// 6 s if neither device answers. Returns null if either one times out.
        /// </summary>
        public KeyCount GetKeyStats()
        {
            KeyCount keyCount = GetKeyCount();
            DeviceState state = GetDeviceInfo();
            if (keyCount == null || state == null)
                return null;
            // The raw distance divided by DPI gives inches, and multiplying by 2.54 gives
            // centimetres. For example, 80000 counts at 800 DPI is 100 in, or 254 cm. The parser
            // sets iCurrentDPI to at least 50.
            double distance = Convert.ToDouble(keyCount.iDistance) / Convert.ToDouble(state.iCurrentDPI) * 2.54;    //distance unit:CM
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even. The result
            // overwrites iDistance in the shared m_keycount object, so a later GetKeyCount caller
            // sees the converted value until the next reply.
            keyCount.iDistance = Convert.ToInt32(distance);
            return keyCount;
        }

        #region Pugio system function
        /// <summary>
        /// Win32 imports: library loading for the native HID library, and INI-file access for the
        /// local firmware version.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(String dllToLoad);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, String procedureName);
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Delegate types matching the exports that Pugio_LoadDll binds from the native library.
        /// </summary>
        private delegate bool CloseHidHandleDelegate();
        private delegate bool GetHidHandleDelegate(int iVid, int iPid, int iUsage, int iUsagePage);
        private delegate bool InterruptTransferDelegate_Read(byte[] byteIn, int nLength);
        private delegate bool InterruptTransferDelegate_Write(byte[] byteOut, int nLength);
        private delegate bool SetInterruptTransferReadEventDelegate(int nLength, [MarshalAs(UnmanagedType.FunctionPtr)] InterruptTransferDelegate_Read_CBfunc CallBackFun);

        /// <summary>
        /// Creates an instance on the first call and returns the stored one afterwards.
        /// </summary>
        public static Protocol getInstance()
        {
            if (m_instance == null)
                m_instance = new Protocol();
            return m_instance;
        }

        public Protocol()
        {
            m_instance = this;
        }

        /// <summary>
        /// Loads the native HID library by name through the normal DLL search path and binds four
        /// exports to delegates. It then starts a thread that registers the read callback.
        /// GetHandle and every command call these delegates, so this method must run first.
        /// </summary>
        public void Pugio_LoadDll()
        {
            // On a second load, the HID handle opened through the previous binding is closed
            // first.
            if (m_handle != IntPtr.Zero)
            {
                m_CloseHidHandle();
                m_handle = IntPtr.Zero;
            }
            m_handle = LoadLibrary("Pugiop503.dll");
            IntPtr address = GetProcAddress(m_handle, "GetHidHandle");
            m_GetHidHandle = (GetHidHandleDelegate)Marshal.GetDelegateForFunctionPointer(address, typeof(GetHidHandleDelegate));
            IntPtr address2 = GetProcAddress(m_handle, "InterruptTransfer_Write");
            m_InterruptTransfer_Write = (InterruptTransferDelegate_Write)Marshal.GetDelegateForFunctionPointer(address2, typeof(InterruptTransferDelegate_Write));
            IntPtr address3 = GetProcAddress(m_handle, "CloseHidHandle");
            m_CloseHidHandle = (CloseHidHandleDelegate)Marshal.GetDelegateForFunctionPointer(address3, typeof(CloseHidHandleDelegate));
            IntPtr address4 = GetProcAddress(m_handle, "SetInterruptTransferReadEvent");
            m_SetInterruptTransferReadEvent = (SetInterruptTransferReadEventDelegate)Marshal.GetDelegateForFunctionPointer(address4, typeof(SetInterruptTransferReadEventDelegate));

            // The callback delegate is stored in a field before it is handed out, so it stays
            // reachable while native code holds it.
            m_InterruptTransfer_Read_CBfunc = new InterruptTransferDelegate_Read_CBfunc(InterruptTransfer_Read_CBFunc);
            // Registration of the callback happens on a new thread rather than on the caller's
            // thread.
            Thread t = new Thread(new ThreadStart(InterruptInCBFuncThread));
            t.Start();
        }

        /// <summary>
        /// Passes the four identifiers straight to the native GetHidHandle and returns its success
        /// flag. If m_handle is still set, the previous HID handle is closed first.
        /// </summary>
        public bool GetHandle(int iVid, int iPid, int iUsage, int iUsagePage)
        {
            if (m_handle != IntPtr.Zero)
            {
                m_CloseHidHandle();
                m_handle = IntPtr.Zero;
            }

            bool bReturn = m_GetHidHandle(iVid, iPid, iUsage, iUsagePage);

            return bReturn;
        }

        /// <summary>
        /// Gives the native library the 64-byte read length and the callback delegate held in
        /// m_InterruptTransfer_Read_CBfunc.
        /// </summary>
        private void InterruptInCBFuncThread()
        {
            m_SetInterruptTransferReadEvent(64, m_InterruptTransfer_Read_CBfunc);
        }

        /// <summary>
        /// Runs on whatever thread the native library calls it from. It copies nLength bytes out of
        /// native memory and then routes the report on bytes 0 and 1. Parser branches fill result
        /// objects; the other branches only raise the flag that a waiting Set method polls. Reports
        /// matching no branch are dropped.
        /// </summary>
        private void InterruptTransfer_Read_CBFunc(IntPtr pByteIn, int nLength)
        {
            // Any exception, for example from indexing past the end of a short report, is
            // swallowed here and does not escape into the native caller.
            try
            {
                byte[] byteIn = new byte[nLength];
                Marshal.Copy(pByteIn, byteIn, 0, nLength);
                // Only the first set entry in the order below triggers a button action. A report
                // with both byte 4 and byte 6 set fires only the left-button action. Byte 11 holds
                // 1 or 2 for the two scroll directions.
                if (byteIn[0] == (byte)0x12 && byteIn[1] == (byte)0x01)     //Key event
                {
                    //click
                    if (byteIn[4] == 0x01) TriggerButton((int)BUTTON.LEFT_DOWN);
                    else if (byteIn[5] == 0x01) TriggerButton((int)BUTTON.RIGHT_DOWN);
                    else if (byteIn[6] == 0x01) TriggerButton((int)BUTTON.MIDDLE_DOWN);
                    else if (byteIn[7] == 0x01) TriggerButton((int)BUTTON.DPI_BUTTON);
                    else if (byteIn[8] == 0x01) TriggerButton((int)BUTTON.DPI_BUTTON_REVERSE);
                    else if (byteIn[9] == 0x01) TriggerButton((int)BUTTON.DPI_LOCK);
                    else if (byteIn[11] == 0x01) TriggerButton((int)BUTTON.SCROLL_UP);
                    else if (byteIn[11] == 0x02) TriggerButton((int)BUTTON.SCROLL_DOWN);
                    else if (byteIn[12] == 0x01) TriggerButton((int)BUTTON.FN_LOCK);
                    else if (byteIn[13] == 0x01) TriggerButton((int)BUTTON.WHEEL_MODE);
                    // A profile shortcut needs byte 9 together with byte 7, 8 or 6. Because the
                    // chain above has already run, a report with bytes 9 and 7 set fires the
                    // byte-7 button action and also switches to profile 0.
                    if (byteIn[9] == 0x01 && byteIn[7] == 0x01)
                        MainPage.getInstance().ChangeProfile(0);
                    else if (byteIn[9] == 0x01 && byteIn[8] == 0x01)
                        MainPage.getInstance().ChangeProfile(1);
                    else if (byteIn[9] == 0x01 && byteIn[6] == 0x01)
                        MainPage.getInstance().ChangeProfile(2);

                }
                else if (byteIn[0] == (byte)0x12 && byteIn[1] == (byte)0x00)    //Get device info
                {
                    GetDeviceInfo_CBFunc(byteIn);
                }
                else if (byteIn[0] == (byte)0x12 && byteIn[1] == (byte)0x02)    //Get key count info
                {
                    GetKeyCountInfo_CBFunc(byteIn);
                }
                else if (byteIn[0] == (byte)0x12 && byteIn[1] == (byte)0x03)    //Get Effect info
                {
                    GetEffectInfo_CBFunc(byteIn);
                }
                else if (byteIn[0] == (byte)0x12 && byteIn[1] == (byte)0x04)    //Get Performance info
                {
                    GetPerformanceInfo_CBFunc(byteIn);
                }
                else if (byteIn[0] == (byte)0x12 && byteIn[1] == (byte)0x05)    //Get key info
                {
                    GetKeyInfo_CBFunc(byteIn);
                }
                else if (byteIn[0] == (byte)0x12 && byteIn[1] == (byte)0x06)    //Get Calibration info
                {
                    GetCalibrationInfo_CBFunc(byteIn);
                }
                else if (byteIn[0] == (byte)0x50 && (byteIn[1] == (byte)0x00 || byteIn[1] == (byte)0x01 || byteIn[1] == (byte)0x03))      //Set Default profile && Set Profile && Set Flash
                {
                    m_bSetProfile = true;
                }
                else if (byteIn[0] == (byte)0x50 && byteIn[1] == (byte)0x02)    //Change Profile
                {
                    m_bChangeProfile = true;
                }
                else if (byteIn[0] == (byte)0x51 && byteIn[1] == (byte)0x31)    //Set performance
                {
                    m_bSetPerformance = true;
                }
                else if (byteIn[0] == (byte)0x51 && byteIn[1] == (byte)0x00)    //Enable bootloader mode
                {
                    m_bEnableBootloaderMode = true;
                }
                else if (byteIn[0] == (byte)0x51 && byteIn[1] == (byte)0x28)    //Set effect
                {
                    m_bSetEffct = true;
                }
                else if (byteIn[0] == (byte)0x51 && byteIn[1] == (byte)0x21)    //Change key
                {
                    m_bChangeKey = true;
                }
                else if (byteIn[0] == (byte)0x51 && byteIn[1] == (byte)0x36)    //Set key log
                {
                    m_bSetKeyLog = true;
                }
                else if (byteIn[0] == (byte)0x51 && byteIn[1] == (byte)0x35)    //Set Calibration
                {
                    // Reply byte 6 equal to 0x01 or 0xFA hides the animation. Any other value only
                    // raises the flag.
                    if (byteIn[6] == 0x01 || byteIn[6] == 0xFA)
                    {
                        Animation.getInstance().HideAnimation();
                    }
                    m_bSetCalibration = true;
                }
                else if (byteIn[0] == (byte)0x70 && byteIn[1] == (byte)0x00)    //Set DPI indicator
                {
                    m_bSetDPIindicator = true;
                }
                else if (byteIn[0] == 0x60)    //Frame
                {
                    // Byte 1 tells a frame read (0x00) from a frame-write acknowledgement (0x01).
                    if (byteIn[1] == 0x00)      //Get Frame           
                    {
                        m_bGetFrame = true;
                        // Byte 4 becomes the value that GetFrame returns.
                        m_iFrame = Convert.ToInt32(byteIn[4]);
                    }
                    else if (byteIn[1] == 0x01)     //Set Frame
                    {
                        m_bSetFrame = true;
                    }
                    
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks up the button's action in the "Button N" section through IniHelper and replays it
        /// as synthetic key presses. Function index 1 plays a stored key sequence, 2 returns at
        /// once, and 3 plays one of six fixed shortcuts. Any other value sends nothing.
        /// </summary>
        private void TriggerButton(int index)
        {
            int iFunction = Convert.ToInt32(IniHelper.getInstance().getConfig("Button " + index.ToString(), "Function index"));
            if (iFunction == 1) //--keyboard function
            {
                int iKeyCount = Convert.ToInt32(IniHelper.getInstance().getConfig("Button " + index.ToString(), "KeyboardKeyCount"));                

                // Only sequences of two or more keys are sent, so a count of 0 or 1 sends nothing.
                // Keys go down in order 1..n and come up in order n..1. For three keys that is
                // down 1, 2, 3, then up 3, 2, 1.
                if (iKeyCount > 1)       //--combination key
                {
                    for (int i = 1; i <= iKeyCount; ++i)
                    {
                        int keycode = Convert.ToInt32(IniHelper.getInstance().getConfig("Button " + index.ToString(), "KeyboardKeyCode_" + i.ToString()));
                        // Convert.ToByte throws OverflowException for a stored code outside 0-255.
                        VirtualKeys.getInstance().SendKbKeyDown( Convert.ToByte(keycode));                        
                    }
                    for (int j = iKeyCount; j > 0; --j)
                    {
                        int keycode = Convert.ToInt32(IniHelper.getInstance().getConfig("Button " + index.ToString(), "KeyboardKeyCode_" + j.ToString()));                        
                        VirtualKeys.getInstance().SendKbKeyUp(Convert.ToByte(keycode));
                    }
                }
            }           
            else if (iFunction == 2)      //--windows shortcut key combination
            {
                return;//--not user this function
            }
            else if (iFunction == 3)     //--windows function call
            {
                // Shortcut indexes 0 to 5 each send one modifier-plus-key pair. The modifier is
                // pressed first and released last. Other indexes send nothing.
                int iWinShortCut = Convert.ToInt32(IniHelper.getInstance().getConfig("Button " + index.ToString(), "Windows shortcut index"));
                if (iWinShortCut == 0)      //--switch app
                {
                    // Sends Alt+Tab, released in reverse order of press.
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.Left_ALT);
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.Tab);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.Tab);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.Left_ALT);
                }
                else if (iWinShortCut == 1)      //--show desktop
                {
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.Left_Windows);
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.D);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.D);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.Left_Windows);
                }
                else if (iWinShortCut == 2)      //--cut
                {
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.Left_Ctrl);
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.X);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.X);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.Left_Ctrl);
                }
                else if (iWinShortCut == 3)      //--copy
                {
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.Left_Ctrl);
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.C);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.C);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.Left_Ctrl);
                }
                else if (iWinShortCut == 4)      //--paste
                {
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.Left_Ctrl);
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.V);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.V);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.Left_Ctrl);
                }
                else if (iWinShortCut == 5)      //--undo
                {
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.Left_Ctrl);
                    VirtualKeys.getInstance().SendKbKeyDown((int)Keyboards.Z);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.Z);
                    VirtualKeys.getInstance().SendKbKeyUp((int)Keyboards.Left_Ctrl);
                }
            }
        }

        /// <summary>
        /// Bytes 4-7 become the version text through Encoding.Default, bytes 8-11 are copied as
        /// single-byte values, and byte 12 is a DPI step converted below. The flag is raised only
        /// after every field is written.
        /// </summary>
        private void GetDeviceInfo_CBFunc(byte[] byteIn)
        {
            byte[] tmp = new byte[4];
            Array.Copy(byteIn, 4, tmp, 0, 4);
            m_state.strVersion = Encoding.Default.GetString(tmp);
            m_state.nProfileSize = byteIn[8];
            m_state.nEffectModeSize = byteIn[9];
            m_state.iCurrentProfileIndex = byteIn[10];
            m_state.iCurrentDPIIndex = byteIn[11];
            m_state.iCurrentDPI = byteIn[12];
            // DPI is stored as (step + 1) * 50. A raw 15 gives 800, a raw 0 gives 50, and a raw
            // 255 gives 12800.
            m_state.iCurrentDPI = (m_state.iCurrentDPI + 1) * 50;
            m_bDeviceState = true;
        }

        /// <summary>
        /// The report holds three five-byte groups: logo at 4-8, wheel at 9-13 and base at 14-18.
        /// Each group uses the effect, brightness, R, G, B order that SetEffct writes. Byte 19 is
        /// skipped, and bytes 20-22 hold direction, random and speed.
        /// </summary>
        private void GetEffectInfo_CBFunc(byte[] byteIn)
        {
            m_effectInfo.iLogoEffectIndex = byteIn[4];
            m_effectInfo.iLogoBrightness = byteIn[5];
            m_effectInfo.iLogoColorR = byteIn[6];
            m_effectInfo.iLogoColorG = byteIn[7];
            m_effectInfo.iLogoColorB = byteIn[8];
            m_effectInfo.iMouseWheelEffectIndex = byteIn[9];
            m_effectInfo.iMouseWheelBrightness = byteIn[10];
            m_effectInfo.iMouseWheelColorR = byteIn[11];
            m_effectInfo.iMouseWheelColorG = byteIn[12];
            m_effectInfo.iMouseWheelColorB = byteIn[13];
            m_effectInfo.iBaseEffectIndex = byteIn[14];
            m_effectInfo.iBaseBrightness = byteIn[15];
            m_effectInfo.iBaseColorR = byteIn[16];
            m_effectInfo.iBaseColorG = byteIn[17];
            m_effectInfo.iBaseColorB = byteIn[18];
            m_effectInfo.iDirection = byteIn[20];
            m_effectInfo.iCometRandom = byteIn[21];
            m_effectInfo.iWaveSpeed = byteIn[22];
            m_bEffectInfo = true;
        }

        private void GetKeyInfo_CBFunc(byte[] byteIn)
        {
            byte[] tmp = new byte[4];
            // Only two bytes are copied into tmp each time, so its upper two bytes stay zero. Each
            // value read is therefore 0 to 65535 on a little-endian machine. There are eleven
            // values at even offsets from 4 to 24.
            Array.Copy(byteIn, 4, tmp, 0, 2);
            m_keyCode.iLeftButton = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 6, tmp, 0, 2);
            m_keyCode.iRightButton = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 8, tmp, 0, 2);
            m_keyCode.iMiddleButton = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 10, tmp, 0, 2);
            m_keyCode.iButton4 = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 12, tmp, 0, 2);
            m_keyCode.iButton5 = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 14, tmp, 0, 2);
            m_keyCode.iDPI1 = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 16, tmp, 0, 2);
            m_keyCode.iDPI2 = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 18, tmp, 0, 2);
            m_keyCode.iScrollUp = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 20, tmp, 0, 2);
            m_keyCode.iScrollDown = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 22, tmp, 0, 2);
            m_keyCode.ibutton6 = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 24, tmp, 0, 2);
            m_keyCode.ibutton7 = BitConverter.ToInt32(tmp, 0);
            m_bKeyInfo = true;
        }

        private void GetKeyCountInfo_CBFunc(byte[] byteIn)
        {
            byte[] tmp = new byte[4];
            // Two 16-bit counts come first, at bytes 4-5 and 6-7.
            Array.Copy(byteIn, 4, tmp, 0, 2);
            m_keycount.iLeftButton = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 6, tmp, 0, 2);
            m_keycount.iRightButton = BitConverter.ToInt32(tmp, 0);
            // Bytes 8-11 fill all of tmp, so no byte from the earlier counts survives into the
            // 32-bit distance.
            Array.Copy(byteIn, 8, tmp, 0, 4);
            m_keycount.iDistance = BitConverter.ToInt32(tmp, 0);
            m_bKeyCount = true;
        }

        /// <summary>
        /// Seven 16-bit values at even offsets from 4 to 16, decoded the same way as in
        /// GetKeyInfo_CBFunc.
        /// </summary>
        private void GetPerformanceInfo_CBFunc(byte[] byteIn)
        {
            byte[] tmp = new byte[4];
            Array.Copy(byteIn, 4, tmp, 0, 2);
            m_performanceInfo.iDPI1 = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 6, tmp, 0, 2);
            m_performanceInfo.iDPI2 = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 8, tmp, 0, 2);
            m_performanceInfo.iPollingRate = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 10, tmp, 0, 2);
            m_performanceInfo.iButtonResponse = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 12, tmp, 0, 2);
            m_performanceInfo.iSnap = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 14, tmp, 0, 2);
            m_performanceInfo.iAcceleration = BitConverter.ToInt32(tmp, 0);
            Array.Copy(byteIn, 16, tmp, 0, 2);
            m_performanceInfo.iDeceleration = BitConverter.ToInt32(tmp, 0);
            m_bPerformanceInfo = true;
        }

        private void GetCalibrationInfo_CBFunc(byte[] byteIn)
        {
            // A non-zero byte 4 means enabled. Bytes 5-7 are copied as single-byte values.
            if (byteIn[4] == 0)
                m_calibrationInfo.bEnable = false;
            else
                m_calibrationInfo.bEnable = true;
            m_calibrationInfo.iType = byteIn[5];
            m_calibrationInfo.iSurface = byteIn[6];
            m_calibrationInfo.iDistance = byteIn[7];
            m_bCalibrationInfo = true;
        }
        #endregion
    }
}
