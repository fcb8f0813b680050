/*
 * Talks to one HID device through the native MacroControl library. SetCommunication opens the
 * handle and starts a thread that registers InterruptTransfer_Read_CBFunc for 64-byte input
 * reports. SetKeyState and GetDeviceInfo each write a 64-byte request, then poll a flag for about
 * 3 seconds until the callback sees a reply whose first two bytes match. Key reports are mapped
 * onto nine macro slots loaded from INI files by LoadMacroConfig, and the chosen .GMAC file is
 * passed to DeviceControl together with the device paths that UpdateSymbolicLink stores. Some
 * two-button combinations reload the slots from another profile file.
 */
#region Using Directives

using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

#endregion

namespace MacroAgent
{
    public class KeyEvent_GladiusII
    {
        /// <summary>
        /// Set by GetDeviceInfo_CBFunc when a device-info reply arrives; GetDeviceInfo clears it
        /// before sending and then polls it.
        /// </summary>
        private bool m_bDeviceState = false;
        /// <summary>
        /// Same handshake for SetKeyState: cleared before the request and set by the read callback
        /// when a reply starting 0x51 0x36 comes in.
        /// </summary>
        private bool m_bSetKeyState = false;

        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        #region WritePrivateProfileString And GetPrivateProfileString
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        #endregion

        #region MacroControl.dll

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr GetHidHandle(int iVid, int iPid, int iUsage, int iUsagePage);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern bool InterruptTransfer_Write(IntPtr hHid, Byte[] byteOut, int nLength);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern void CloseHidHandle(IntPtr hHid);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern void GetSymbolicLink(int iType, int iVid, int iPid, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder strDevicePath);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern bool SetInterruptTransferReadEvent(IntPtr hHid, Int32 nLength, [MarshalAs(UnmanagedType.FunctionPtr)] InterruptTransferDelegate_Read_CBfunc CallBackFun);

        /// <summary>
        /// The native side calls this with a pointer to nLength bytes, and the managed handler
        /// copies them out before reading any of them.
        /// </summary>
        public delegate void InterruptTransferDelegate_Read_CBfunc(IntPtr pByteIn, int nLength);

        #endregion

        #region Singleton

        private Thread m_tdInterruptInCBFunc;
        /// <summary>
        /// Kept in a field so the delegate handed to native code stays reachable by the garbage
        /// collector while the callback may still fire. SetCommunication creates it before it
        /// starts the read thread.
        /// </summary>
        private InterruptTransferDelegate_Read_CBfunc m_InterruptTransfer_Read_CBfunc;
        private static KeyEvent_GladiusII m_instance = null;

        /// <summary>
        /// Creates the instance lazily on the first call. The constructor also writes m_instance,
        /// so an instance created directly with new replaces the one returned here.
        /// </summary>
        public static KeyEvent_GladiusII GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new KeyEvent_GladiusII();
            }

            return m_instance;
        }
        #endregion

        /// <summary>
        /// Filled field by field from each device-info reply. GetDeviceInfo returns this same
        /// object, so each call overwrites what earlier callers received.
        /// </summary>
        private DeviceInfo.DeviceState m_state = new DeviceInfo.DeviceState();

        #region DLL handle

        private IntPtr m_hDll = IntPtr.Zero;
        /// <summary>
        /// Handle of the open device. IntPtr.Zero means no device, and SetKeyState and
        /// InterruptInCBFuncThread check for it first.
        /// </summary>
        private IntPtr m_hDevice = IntPtr.Zero;

        #endregion

        #region Macro Config

        /// <summary>
        /// Nine slots, indexed 0 to 8, that match the sections Button 1 to Button 9. Each entry
        /// stays null until LoadMacroConfig runs.
        /// </summary>
        MacroConfig[] m_macroConfig = new MacroConfig[9];

        #endregion

        #region [Device Path]

        /// <summary>
        /// Filled from config.ini or by UpdateSymbolicLink, and passed to every SendMacroKey call.
        /// </summary>
        DevicePath m_devicePath = new DevicePath();

        #endregion

        #region [Function - KeyEvent_GladiusII]

        public KeyEvent_GladiusII()
        {
            m_instance = this;
        }

        /// <summary>
        /// Reads the device paths from config.ini and the nine button entries from
        /// config&lt;iProfileIndex&gt;.ini; for example, profile 2 reads config2.ini, sections
        /// Button 1 to Button 9. A missing key yields an empty string because the default passed is
        /// empty, and the read callback treats an empty macro name as an unassigned button. Each
        /// slot gets a new MacroConfig, so a reload fully replaces the previous profile.
        /// </summary>
        public void LoadMacroConfig(int iProfileIndex)
        {
            try
            {
                StringBuilder strDevicePath_Keyboard = new StringBuilder(512);
                StringBuilder strDevicePath_Mouse = new StringBuilder(512);
                GetPrivateProfileString("Device Path", "Keyboard", "", strDevicePath_Keyboard, 512, Define.EXE_DIR + "\\Config_GladiusII\\config.ini");
                GetPrivateProfileString("Device Path", "Mouse", "", strDevicePath_Mouse, 512, Define.EXE_DIR + "\\Config_GladiusII\\config.ini");

                m_devicePath.strKeyboard = strDevicePath_Keyboard.ToString();
                m_devicePath.strMouse = strDevicePath_Mouse.ToString();

                for (int iIndex = 0; iIndex < 9; iIndex++)
                {
                    StringBuilder strName = new StringBuilder(512);
                    StringBuilder strIndex = new StringBuilder(512);
                    GetPrivateProfileString("Button " + (iIndex + 1).ToString(), "Macro Name", "", strName, 512, Define.EXE_DIR + "\\Config_GladiusII\\config" + iProfileIndex.ToString() + ".ini");
                    GetPrivateProfileString("Button " + (iIndex + 1).ToString(), "Macro Index", "", strIndex, 512, Define.EXE_DIR + "\\Config_GladiusII\\config" + iProfileIndex.ToString() + ".ini");

                    m_macroConfig[iIndex] = new MacroConfig();
                    m_macroConfig[iIndex].strMacroName = strName.ToString();
                    m_macroConfig[iIndex].strMacroIndex = strIndex.ToString();
                }
            }
            catch (System.Exception exception)
            {
                KeyEvent_GladiusII.OutputDebugString("[MacroAgent][KeyEvent_GladiusII][LoadMacroConfig] Exception: " + exception.Message.ToString());
            }
        }

        /// <summary>
        /// Closes any earlier handle, opens the device and starts the read thread. If opening
        /// fails, a read thread left from an earlier call is stopped and false is returned. The
        /// delegate must exist before the thread starts, because the thread passes it to native
        /// code.
        /// </summary>
        public bool SetCommunication()
        {
            try
            {
                if (IntPtr.Zero != m_hDevice)
                {
                    CloseHidHandle(m_hDevice);
                    m_hDevice = IntPtr.Zero;
                }

                m_InterruptTransfer_Read_CBfunc = new InterruptTransferDelegate_Read_CBfunc(InterruptTransfer_Read_CBFunc);
                // The two numbers go in as iVid and iPid, and UpdateSymbolicLink uses the same
                // pair.
                m_hDevice = GetHidHandle(2821, 6213, 1, 0xFF01);

                if (IntPtr.Zero == m_hDevice)
                {
                    if (m_tdInterruptInCBFunc != null)
                    {
                        m_tdInterruptInCBFunc.Abort();
                        m_tdInterruptInCBFunc.Join();
                        m_tdInterruptInCBFunc = null;
                    }

                    return false;
                }

                m_tdInterruptInCBFunc = new Thread(new ThreadStart(InterruptInCBFuncThread));
                m_tdInterruptInCBFunc.Start();
            }
            catch(Exception exception)
            {
                OutputDebugString("[MacroAgent][KeyEvent_GladiusII][SetCommunication] Exception: " + exception.Message.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends a 64-byte request whose first two bytes are 0x51 0x36, then waits for the callback
        /// to see a reply with the same two bytes. Returns false at once when there is no handle,
        /// or when the wait budget runs out.
        /// </summary>
        public bool SetKeyState()
        {
            if (IntPtr.Zero == m_hDevice)
            {
                return false;
            }

            m_bSetKeyState = false;
            byte[] byteIn = new byte[64];
            byteIn[0] = 0x51;
            byteIn[1] = 0x36;
            byteIn[4] = 0x01;
            InterruptTransfer_Write(m_hDevice, byteIn, byteIn.Length);

            // iCount counts the milliseconds slept, 10 ms per pass, until it reaches 3000: about
            // 300 passes or 3 seconds. Time spent outside Sleep is not counted.
            int iCount = 0;
            while (!m_bSetKeyState)
            {
                if (iCount >= 3000)
                {
                    return false;
                }

                Thread.Sleep(10);
                iCount += 10;
            }
            
            return true;
        }

        /// <summary>
        /// Asks the native library for the type 0 and type 1 symbolic links of the device and keeps
        /// only the text after the last backslash of each. For example, a\b\c gives c, and a result
        /// with no backslash is kept whole.
        /// </summary>
        public void UpdateSymbolicLink()
        {
            StringBuilder strDevicePath = new StringBuilder(512);
            GetSymbolicLink(0, 2821, 6213, strDevicePath);

            string[] strTmpTypeA = strDevicePath.ToString().Split('\\');
            string strTypeA = strTmpTypeA[strTmpTypeA.Length - 1];

            StringBuilder strDevicePath2 = new StringBuilder(512);
            GetSymbolicLink(1, 2821, 6213, strDevicePath2);

            string[] strTmpTypeB = strDevicePath2.ToString().Split('\\');
            string strTypeB = strTmpTypeB[strTmpTypeB.Length - 1];
            
            // The stored paths have the form \\.\<name>_BriveriaFilter and are written back to
            // config.ini so that LoadMacroConfig can read them later.
            m_devicePath.strKeyboard = "\\\\.\\" + strTypeA + "_BriveriaFilter";
            m_devicePath.strMouse = "\\\\.\\" + strTypeB + "_BriveriaFilter";

            WritePrivateProfileString("Device Path", "Keyboard", m_devicePath.strKeyboard, Define.EXE_DIR + "\\Config_GladiusII\\config.ini");
            WritePrivateProfileString("Device Path", "Mouse", m_devicePath.strMouse, Define.EXE_DIR + "\\Config_GladiusII\\config.ini");
        }

        /// <summary>
        /// Runs on its own thread and registers the stored delegate for 64-byte input reports. Does
        /// nothing if the handle has been cleared in the meantime.
        /// </summary>
        private void InterruptInCBFuncThread()
        {
            if (IntPtr.Zero == m_hDevice)
            {
                return;
            }

            SetInterruptTransferReadEvent(m_hDevice, 64, m_InterruptTransfer_Read_CBfunc);
        }

        #region CallBack Function

        /// <summary>
        /// Copies the native buffer into a managed array, then dispatches on the first two bytes:
        /// 0x51 0x36 answers SetKeyState, 0x12 0x00 carries device info and 0x12 0x01 carries key
        /// state. Any exception is swallowed, so a short report or a slot that was never loaded
        /// simply ends the handling of that report.
        /// </summary>
        private void InterruptTransfer_Read_CBFunc(IntPtr pByteIn, int nLength)
        {
            try
            {
                Byte[] lpByte = new Byte[nLength];
                Marshal.Copy(pByteIn, lpByte, 0, nLength);

                if ((0x51 == lpByte[0]) && (0x36 == lpByte[1]))
                {
                    m_bSetKeyState = true;
                }
                else if ((0x12 == lpByte[0]) && (0x00 == lpByte[1]))
                {
                    // Update Device State
                    GetDeviceInfo_CBFunc(lpByte);
                }
                else if ((0x12 == lpByte[0]) && (0x01 == lpByte[1]))
                {
                    // Update Key State
                    if (1 == lpByte[4])
                    {
                        // Bytes 4 to 11 flag pressed buttons. They are checked in a fixed order,
                        // so only the first set byte fires a macro. The mapping is not sequential:
                        // bytes 4, 5 and 6 go to slots 0, 1 and 2; byte 7 to slot 6; byte 8 to
                        // slot 7; byte 9 to slot 5; byte 10 to slot 8; byte 11 means slot 3 when
                        // it is 1 and slot 4 when it is 2. The last argument to SendMacroKey is
                        // the slot index.
                        if (!m_macroConfig[0].strMacroName.Equals(""))
                        {
                           // The macro file is <MACRO_DIR>\<name>.GMAC; for example, a slot named
                           // Combo opens Combo.GMAC in that folder.
                           DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" +  m_macroConfig[0].strMacroName + ".GMAC", 0);
                        }
                    }
                    else if (1 == lpByte[5])
                    {
                        if (!m_macroConfig[1].strMacroName.Equals(""))
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[1].strMacroName + ".GMAC", 1);
                        }
                    }
                    else if (1 == lpByte[6])
                    {
                        if (!m_macroConfig[2].strMacroName.Equals(""))
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[2].strMacroName + ".GMAC", 2);
                        }
                    }
                    else if (1 == lpByte[7])
                    {
                        if (!m_macroConfig[6].strMacroName.Equals(""))
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[6].strMacroName + ".GMAC", 6);
                        }
                    }
                    else if (1 == lpByte[8])
                    {
                        if (!m_macroConfig[7].strMacroName.Equals(""))
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[7].strMacroName + ".GMAC", 7);
                        }
                    }
                    else if (1 == lpByte[9])
                    {
                        if (!m_macroConfig[5].strMacroName.Equals(""))
                        {
                           DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[5].strMacroName + ".GMAC", 5);
                        }
                    }
                   else if (1 == lpByte[10])
                    {
                       if (!m_macroConfig[8].strMacroName.Equals(""))
                        {
                           DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[8].strMacroName + ".GMAC", 8);
                        }
                    }
                    else if (1 == lpByte[11])
                    {
                       if (!m_macroConfig[3].strMacroName.Equals(""))
                        {
                           DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[3].strMacroName + ".GMAC", 3);
                        }
                    }
                    else if (2 == lpByte[11])
                    {
                       if (!m_macroConfig[4].strMacroName.Equals(""))
                        {
                           DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[4].strMacroName + ".GMAC", 4);
                        }
                    }


                    // Profile switching runs after the macro dispatch, so a combination also fires
                    // the macro of its first set byte. Bytes 7 and 9 together first send slot 6,
                    // then load profile 1; bytes 8 and 9 load profile 2; bytes 9 and 10 load
                    // profile 3. The reload replaces m_macroConfig on the callback thread.
                    if ((1 == lpByte[7]) && (1 == lpByte[9]))
                    {
                        LoadMacroConfig(1);
                    }
                    else if ((1 == lpByte[8]) && (1 == lpByte[9]))
                    {
                        LoadMacroConfig(2);
                    }
                    else if ((1 == lpByte[9]) && (1 == lpByte[10]))
                    {
                        LoadMacroConfig(3);
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// Parses a 0x12 0x00 reply. Bytes 4 to 7 form a version string decoded with the system
        /// default code page, and bytes 8 to 12 are single-byte values. The flag is set only after
        /// every field is written, so GetDeviceInfo sees a complete state.
        /// </summary>
        private void GetDeviceInfo_CBFunc(byte[] byteIn)
        {
            byte[] byteVersion = new byte[4];
            Array.Copy(byteIn, 4, byteVersion, 0, 4);
            m_state.strVersion = Encoding.Default.GetString(byteVersion);
            
            m_state.nProfileSize = byteIn[8];
            m_state.nEffectModeSize = byteIn[9];
            m_state.iCurrentProfileIndex = byteIn[10];
            m_state.iCurrentDPIIndex = byteIn[11];
            m_state.iCurrentDPI = byteIn[12];
            // The raw byte is a step index: raw 3 gives (3 + 1) * 100 = 400, and raw 0 gives 100.
            m_state.iCurrentDPI = (m_state.iCurrentDPI + 1) * 100;
            
            m_bDeviceState = true;
        }

        /// <summary>
        /// Sends a 0x12 0x00 request and waits up to the same 3000 ms budget that SetKeyState uses.
        /// Returns null on timeout; otherwise returns the shared m_state as updated by the
        /// callback.
        /// </summary>
        public DeviceInfo.DeviceState GetDeviceInfo()
        {
            m_bDeviceState = false;
            byte[] byteIn = new byte[64];
            byteIn[0] = 0x12;
            byteIn[1] = 0x00;
            byteIn[2] = 0x00;
            byteIn[3] = 0x00;
            InterruptTransfer_Write(m_hDevice, byteIn, 64);
            
            int iCount = 0;

            while (m_bDeviceState == false)
            {
                if (iCount >= 3000)
                {
                    return null;
                }

                Thread.Sleep(10);
                iCount += 10;
            }

            return m_state;
        }
        #endregion
    }
}
