/*
 * Connects to a HID device, listens on a background thread for its input reports, and acts on
 * them. A read callback sorts each report by its first two bytes. Replies set flags that
 * SetKeyState and GetDeviceInfo poll after writing their request packets. Button reports trigger
 * macros whose names come from per-profile INI files. LoadMacroConfig must run before button
 * reports arrive, and SetCommunication must run before any request, because both fill state that
 * the callback and the request methods read. UpdateSymbolicLink rebuilds the device paths and
 * saves them for LoadMacroConfig.
 */
using System;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

namespace MacroAgent
{
    public class KeyEvent_GladiusII_Origin
    {
        #region DeviceInfo
        /// <summary>
        /// Shared result object. GetDeviceInfo_CBFunc writes into it on the read thread, and
        /// GetDeviceInfo returns this same instance, so a later reply overwrites what an earlier
        /// caller received.
        /// </summary>
        private DeviceInfo.DeviceState m_state = new DeviceInfo.DeviceState();
        #endregion

        #region Device Parameter

        /// <summary>
        /// Set by GetDeviceInfo_CBFunc once a device-info reply has been parsed. GetDeviceInfo
        /// clears it before sending its request and then polls it.
        /// </summary>
        private bool m_bDeviceState = false;
        private IntPtr m_hDll = IntPtr.Zero;
        /// <summary>
        /// Handle from GetHidHandle. Zero means no device is open, and SetKeyState and
        /// InterruptInCBFuncThread then return early.
        /// </summary>
        private IntPtr m_hDevice = IntPtr.Zero;
        /// <summary>
        /// Set by the read callback when a reply starting with 0x51 0x36 arrives. SetKeyState
        /// clears it and then polls it.
        /// </summary>
        private bool m_bSetKeyState = false;

        #endregion

        #region Macro Define

        /// <summary>
        /// One slot per button, filled from sections "Button 1" to "Button 8". The slots stay null
        /// until LoadMacroConfig runs.
        /// </summary>
        MacroConfig[] m_macroConfig = new MacroConfig[8];
        /// <summary>
        /// Paths passed to every SendMacroKey call. They are loaded from config.ini or rebuilt by
        /// UpdateSymbolicLink.
        /// </summary>
        DevicePath m_devicePath = new DevicePath();

        #endregion

        /// <summary>
        /// Thread that registers the read callback. SetCommunication replaces it, or aborts it when
        /// no device is found.
        /// </summary>
        private Thread m_tdInterruptInCBFunc;

        #region Callback Def

        public delegate void InterruptTransferDelegate_Read_CBfunc(IntPtr pByteIn, int nLength);
        /// <summary>
        /// Kept in a field so the delegate stays reachable for the garbage collector while native
        /// code holds its function pointer.
        /// </summary>
        InterruptTransferDelegate_Read_CBfunc m_InterruptTransfer_Read_CBfunc;

        #endregion

        #region Driver Import
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString")]  
        public static extern void OutputDebugString(string message); 

        #region Motherboard
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr GetHidHandle(int iVid, int iPid, int iUsage, int iUsagePage);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern bool InterruptTransfer_Write(IntPtr hHid, byte[] byteOut, int nLength);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern void CloseHidHandle(IntPtr hHid);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern void GetSymbolicLink(int iType, int iVid, int iPid, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder strDevicePath);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern bool SetInterruptTransferReadEvent(IntPtr hHid, int nLength, [MarshalAs(UnmanagedType.FunctionPtr)] InterruptTransferDelegate_Read_CBfunc CallBackFun);

        #endregion

        # endregion

        /// <summary>
        /// Shared instance. The constructor also stores itself here, so the most recently
        /// constructed object is the one GetInstance returns.
        /// </summary>
        private static KeyEvent_GladiusII_Origin m_instance = null;
        public static KeyEvent_GladiusII_Origin GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new KeyEvent_GladiusII_Origin();
            }

            return m_instance;
        }

        public KeyEvent_GladiusII_Origin()
        {
            m_instance = this;
        }

        #region Key Fun.
        /// <summary>
        /// Reads the two device paths from config.ini, then the macro name and index of all eight
        /// buttons from config plus the profile number plus .ini. For example, profile 2 reads
        /// config2.ini. The button combinations in the read callback call this to switch profiles.
        /// </summary>
        public void LoadMacroConfig(Int32 iProfileIndex)
        {
            try
            {                
                StringBuilder strKeyboard = new StringBuilder(Define.CONST_NUM_512);
                StringBuilder strMouse = new StringBuilder(Define.CONST_NUM_512);

                // A missing file or key yields an empty string through the "" default.
                GetPrivateProfileString("Device Path", "Keyboard", "", strKeyboard, Define.CONST_NUM_512, Define.EXE_DIR + "\\Config_GladiusII_Origin\\config.ini");
                GetPrivateProfileString("Device Path", "Mouse", "", strMouse, Define.CONST_NUM_512, Define.EXE_DIR + "\\Config_GladiusII_Origin\\config.ini");

                m_devicePath.strKeyboard = strKeyboard.ToString();
                m_devicePath.strMouse = strMouse.ToString();

                // Slot i reads section "Button i+1". For example, i = 0 reads "Button 1". Each
                // slot gets a new MacroConfig, so names from the previous profile are replaced.
                for (Int32 i = 0; i < 8; i++)
                {
                    StringBuilder strMacroName = new StringBuilder(Define.CONST_NUM_512);
                    StringBuilder strMacroIndex = new StringBuilder(Define.CONST_NUM_512);

                    GetPrivateProfileString("Button " + (i + 1).ToString(), "Macro Name", "", strMacroName, Define.CONST_NUM_512, Define.EXE_DIR + "\\Config_GladiusII_Origin\\config" + iProfileIndex + ".ini");
                    GetPrivateProfileString("Button " + (i + 1).ToString(), "Macro Index", "", strMacroIndex, Define.CONST_NUM_512, Define.EXE_DIR + "\\Config_GladiusII_Origin\\config" + iProfileIndex + ".ini");

                    m_macroConfig[i] = new MacroConfig();

                    m_macroConfig[i].strMacroName = strMacroName.ToString();
                    m_macroConfig[i].strMacroIndex = strMacroIndex.ToString();
                }  
            }
            catch (Exception ex)
            {
                // Errors go only to the debugger output. Slots filled before the exception keep
                // their new values.
                OutputDebugString("[MacroAgent][KeyEvent_GladiusII_Origin][LoadMacroConfig] Exception: " + ex.Message.ToString());                 
            }
        }

        /// <summary>
        /// Opens the device and starts the listener thread. Returns false when no device matches or
        /// an exception occurs.
        /// </summary>
        public bool SetCommunication()
        {
            try
            {
                // Closes the previous handle first, so calling this again does not leave the old
                // one open.
                if (m_hDevice != IntPtr.Zero)
                {
                    CloseHidHandle(m_hDevice);
                    m_hDevice = IntPtr.Zero;
                    m_hDll = IntPtr.Zero;
                }  

                // The delegate is created before the thread that registers it starts.
                m_InterruptTransfer_Read_CBfunc = new InterruptTransferDelegate_Read_CBfunc(this.InterruptTransfer_Read_CBFunc);

                // Opens the collection that matches these vendor, product, usage and usage-page
                // values. IntPtr.Zero means none was found.
                m_hDevice = GetHidHandle(0x0B05, 0x1877, 1, 0xFF01);

                if (m_hDevice == IntPtr.Zero)
                {
                    // When no device is found, the earlier listener thread is aborted and joined
                    // before returning false.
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
            catch (Exception ex)
            {
                OutputDebugString("[MacroAgent][KeyEvent_GladiusII_Origin][SetCommunication] Exception: " + ex.Message.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends one request and waits for the device to echo its header. Returns false with no
        /// open handle or when the wait times out.
        /// </summary>
        public bool SetKeyState()
        {
            if (m_hDevice == IntPtr.Zero)
            {
                return false;
            }

            // Cleared before writing, so a reply that arrived earlier cannot end the wait.
            m_bSetKeyState = false;
            byte[] bytePacket = new byte[64];
            // The reply branch of the read callback matches on these first two bytes.
            bytePacket[0] = 0x51;
            bytePacket[1] = 0x36;
            bytePacket[4] = 0x01;
            KeyEvent_GladiusII_Origin.InterruptTransfer_Write(m_hDevice, bytePacket, bytePacket.Length);

            int nTimeout = 0;
            // Sleeps in steps of Define.CONST_NUM_10 ms. Returns false once the total sleep
            // reaches Define.CONST_NUM_3000 ms, and true as soon as the callback sets the flag.
            while (m_bSetKeyState == false)
            {
                if (nTimeout >= Define.CONST_NUM_3000)
                {
                    return false;
                }
                Thread.Sleep(Define.CONST_NUM_10);
                nTimeout += Define.CONST_NUM_10;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds both paths from the last segment of each symbolic link, so "A\B\name" becomes
        /// "\\.\name_BriveriaFilter". Both are saved to config.ini so LoadMacroConfig reads them
        /// next time.
        /// </summary>
        public void UpdateSymbolicLink()
        {
            #region Keyboard
            StringBuilder strDevicePathKeyboard = new StringBuilder(Define.CONST_NUM_512);
            // Type Define.CONST_NUM_0 fetches the keyboard link and Define.CONST_NUM_1 the mouse
            // link, with the same vendor and product values.
            GetSymbolicLink(Define.CONST_NUM_0, 0x0B05, 0x1877, strDevicePathKeyboard);

            string strhDeviceKeyboard = strDevicePathKeyboard.ToString();
            // Only the text after the last backslash is kept. A link with no backslash is kept
            // whole.
            string[] strTemp = strhDeviceKeyboard.Split('\\');
            string strDevicePath = strTemp[strTemp.Length - 1];          
            #endregion

            #region Mouse
            StringBuilder strDevicePathMouse = new StringBuilder(Define.CONST_NUM_512);
            GetSymbolicLink(Define.CONST_NUM_1, 0x0B05, 0x1877, strDevicePathMouse);

            string strhDeviceMouse = strDevicePathMouse.ToString();
            string[] strTemp2 = strhDeviceMouse.Split('\\');
            string strDevicePathMouse2 = strTemp2[strTemp2.Length - 1];
            #endregion
            
            // The C# literal gives the prefix \\.\ , the Win32 device namespace, in front of the
            // kept segment and the suffix.
            m_devicePath.strKeyboard = "\\\\.\\" + strDevicePath + "_BriveriaFilter";
            m_devicePath.strMouse = "\\\\.\\" + strDevicePathMouse2 + "_BriveriaFilter";

            // Saved to the same keys that LoadMacroConfig reads back.
            WritePrivateProfileString("Device Path", "Keyboard", m_devicePath.strKeyboard, Define.EXE_DIR + "\\Config_GladiusII_Origin\\config.ini");
            WritePrivateProfileString("Device Path", "Mouse", m_devicePath.strMouse, Define.EXE_DIR + "\\Config_GladiusII_Origin\\config.ini");
        }

        /// <summary>
        /// Registers the read callback for 64-byte reports on the open handle. Returns early if
        /// SetCommunication found no device.
        /// </summary>
        private void InterruptInCBFuncThread()
        {
            if (m_hDevice == IntPtr.Zero)
            {
                return;
            }

            SetInterruptTransferReadEvent(m_hDevice, 64, m_InterruptTransfer_Read_CBfunc);
        }

        /// <summary>
        /// Runs for each input report. It copies the report, then sorts it by its first two bytes
        /// into a key-state reply, a device-info reply or a button report. Any exception is caught
        /// and dropped, for example an index past the end of a short report, or a slot that
        /// LoadMacroConfig has not filled yet.
        /// </summary>
        private void InterruptTransfer_Read_CBFunc(IntPtr pByteIn, int nLength)
        {
            try
            {
                byte[] byteIn;
                byteIn = new byte[nLength];
                // Copies exactly nLength bytes from native memory before any byte is inspected.
                Marshal.Copy(pByteIn, byteIn, 0, nLength);

                if (byteIn[0] == 0x51 && byteIn[1] == 0x36) 
                {
                    m_bSetKeyState = true;
                }
                else if (byteIn[0] == 0x12 && byteIn[1] == 0x00)
                {
                    GetDeviceInfo_CBFunc(byteIn);
                }
                else if (byteIn[0] == 0x12 && byteIn[1] == 0x01)
                {
                    // Byte positions map to slots unevenly: byte 4 to slot 0, 5 to 1, 6 to 2, 7 to
                    // 6, 8 to 7, 9 to 5, and byte 11 to slot 3 when it holds 1 and to slot 4 when
                    // it holds 2. The else-if chain sends at most one macro per report, and the
                    // earliest matching byte wins.
                    if (byteIn[4] == 0x01)
                    {
                        // Macro
                        if (m_macroConfig[0].strMacroName.Equals("") == false)
                        {
                            // A slot with an empty name sends nothing. Otherwise the file name
                            // plus .GMAC in MACRO_DIR goes to SendMacroKey with the device paths
                            // and the slot index.
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[0].strMacroName + ".GMAC", 0);
                        }
                    }
                    else if (byteIn[5] == 0x01)
                    {

                        if (m_macroConfig[1].strMacroName.Equals("") == false)
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[1].strMacroName + ".GMAC", 1);
                        }
                    }
                    else if (byteIn[6] == 0x01)
                    {
                        // Macro
                        if (m_macroConfig[2].strMacroName.Equals("") == false)
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[2].strMacroName + ".GMAC", 2);
                        }
                    }
                    else if (byteIn[7] == 0x01)
                    {

                        if (m_macroConfig[6].strMacroName.Equals("") == false)
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[6].strMacroName + ".GMAC", 6);
                        }
                    }
                    else if (byteIn[8] == 0x01)
                    {
                        if (m_macroConfig[7].strMacroName.Equals("") == false)
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[7].strMacroName + ".GMAC", 7);
                        }
                    }
                    else if (byteIn[9] == 0x01)
                    {
                        if (m_macroConfig[5].strMacroName.Equals("") == false)
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[5].strMacroName + ".GMAC", 5);
                        }
                    }
                    else if (byteIn[11] == 0x01)
                    {
                        if (m_macroConfig[3].strMacroName.Equals("") == false)
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[3].strMacroName + ".GMAC", 3);
                        }
                    }
                    else if (byteIn[11] == 0x02)
                    {
                        if (m_macroConfig[4].strMacroName.Equals("") == false)
                        {
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + "\\" + m_macroConfig[4].strMacroName + ".GMAC", 4);
                        }
                    }

                    //4'profile config
                    if (byteIn[7] == 0x01 && byteIn[9] == 0x01)
                    {
                        // Two bytes set together switch the profile: bytes 7 and 9 load profile 1,
                        // 8 and 9 load 2, and 9 and 6 load 3. These checks run after the macro
                        // chain, so bytes 7 and 9 both set to 1 first send slot 6's macro and then
                        // load profile 1.
                        LoadMacroConfig(1);
                    }
                    else if (byteIn[8] == 0x01 && byteIn[9] == 0x01)
                    {
                        LoadMacroConfig(2);
                    }
                    else if (byteIn[9] == 0x01 && byteIn[6] == 0x01)
                    {
                        LoadMacroConfig(3);
                    }
                }
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Parses a device-info reply into m_state. Bytes 4 to 7 hold the version text and bytes 8
        /// to 12 hold one setting each.
        /// </summary>
        private void GetDeviceInfo_CBFunc(byte[] byteIn)
        {
            byte[] strVersion = new byte[4];

            // Copies four bytes starting at offset 4, so a report must be at least 13 bytes long
            // for all the reads below.
            Array.Copy(byteIn, 4, strVersion, 0, 4);

            // The version bytes are decoded with Encoding.Default, so the result depends on that
            // encoding.
            m_state.strVersion = Encoding.Default.GetString(strVersion);

            m_state.nProfileSize = byteIn[8];
            m_state.nEffectModeSize = byteIn[9];
            m_state.iCurrentProfileIndex = byteIn[10];
            m_state.iCurrentDPIIndex = byteIn[11];
            m_state.iCurrentDPI = byteIn[12];
            // The stored DPI is the raw byte plus Define.CONST_NUM_1, multiplied by
            // Define.CONST_NUM_100.
            m_state.iCurrentDPI = (m_state.iCurrentDPI + Define.CONST_NUM_1) * Define.CONST_NUM_100; /* Range = 1~16 */

            // Set last, so a polling GetDeviceInfo only sees the flag after every field has been
            // written.
            m_bDeviceState = true;
        }

        /// <summary>
        /// Sends a device-info request and waits for the reply. Returns the shared m_state on
        /// success and null on timeout.
        /// </summary>
        public DeviceInfo.DeviceState GetDeviceInfo()
        {
            m_bDeviceState = false;

            byte[] bytePacket = new byte[64];
            // The callback routes replies starting with 0x12 0x00 to GetDeviceInfo_CBFunc.
            bytePacket[0] = 0x12;
            bytePacket[1] = 0x00;
            bytePacket[2] = 0x0;
            bytePacket[3] = 0x0;
            KeyEvent_GladiusII_Origin.InterruptTransfer_Write(m_hDevice, bytePacket, 64);

            int nTimeout = 0;      
            // Same polling as in SetKeyState: steps of Define.CONST_NUM_10 ms, up to
            // Define.CONST_NUM_3000 ms.
            while (m_bDeviceState == false)
            {
                if (nTimeout >= Define.CONST_NUM_3000)
                {
                    return null;
                }
                Thread.Sleep(Define.CONST_NUM_10);
                nTimeout += Define.CONST_NUM_10;
            }

            return m_state;
        }

        #endregion
    }
}
