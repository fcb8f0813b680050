/*
 * Drives a HID device with fixed vendor and product IDs through a native helper library and turns
 * its input reports into macro playback. SetCommunication opens the device handle and starts a
 * thread that registers InterruptTransfer_Read_CBFunc as the read callback, and every incoming
 * report passes through that method. LoadMacroConfig fills twelve button slots and the device
 * paths from INI files, and UpdateSymbolicLink rebuilds those paths and saves them. SetKeyState
 * and GetDeviceInfo write a request, then poll a flag that the callback sets on the matching
 * reply, so they can only succeed after SetCommunication has opened the handle.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Interop;


namespace MacroAgent
{
    public class KeyEvent_Pugio
    {
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("MacroControl.dll", EntryPoint = "GetHidHandle", CharSet = CharSet.Unicode)]
        internal static extern IntPtr GetHidHandle(int iVid, int iPid, int iUsage, int iUsagePage);

        [DllImport("MacroControl.dll", EntryPoint = "InterruptTransfer_Write", CharSet = CharSet.Unicode)]
        internal static extern bool InterruptTransfer_Write(IntPtr hHid, Byte[] byteOut, int nLength);

        [DllImport("MacroControl.dll", EntryPoint = "CloseHidHandle", CharSet = CharSet.Unicode)]
        internal static extern void CloseHidHandle(IntPtr hHid);

        [DllImport("MacroControl.dll", EntryPoint = "GetSymbolicLink", CharSet = CharSet.Unicode)]
        internal static extern void GetSymbolicLink(int iType, int iVid, int iPid, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder strDevicePath);

        [DllImport("MacroControl.dll", EntryPoint = "SetInterruptTransferReadEvent", CharSet = CharSet.Unicode)]
        internal static extern bool SetInterruptTransferReadEvent(IntPtr hHid, int nLength, [MarshalAs(UnmanagedType.FunctionPtr)] InterruptTransferDelegate_Read_CBfunc CallBackFun);
        /// <summary>
        /// Native code calls this with a pointer to the report bytes and their count; the bytes are
        /// copied out before being read.
        /// </summary>
        public delegate void InterruptTransferDelegate_Read_CBfunc(IntPtr pByteIn, int nLength);
        /// <summary>
        /// The constructor assigns this, so GetInstance returns the most recently constructed
        /// object, not necessarily the first one.
        /// </summary>
        private static KeyEvent_Pugio m_instance;

        private DeviceInfo.DeviceState m_state = new DeviceInfo.DeviceState();
        /// <summary>
        /// GetDeviceInfo clears this flag and then polls it, and GetDeviceInfo_CBFunc sets it once
        /// a device-info reply is parsed.
        /// </summary>
        private bool m_bDeviceState;
        private bool m_bSetKeyState;
        private IntPtr m_hDll = IntPtr.Zero;
        private IntPtr m_hDevice = IntPtr.Zero;

        private Thread m_tdInterruptInCBFunc;
        /// <summary>
        /// Kept in a field so the delegate stays reachable while native code holds the function
        /// pointer registered in InterruptInCBFuncThread; a delegate reachable only from a local
        /// could be garbage-collected while native code still calls it.
        /// </summary>
        private InterruptTransferDelegate_Read_CBfunc m_InterruptTransfer_Read_CBfunc;

        /// <summary>
        /// Slot i holds INI section "Button i+1". The slots stay null until LoadMacroConfig runs,
        /// and a button report that reaches a null slot throws inside the callback and is dropped.
        /// </summary>
        private MacroConfig[] m_macroConfig = new MacroConfig[12];
        /// <summary>
        /// Keyboard and mouse paths passed with every SendMacroKey call; filled by LoadMacroConfig
        /// or by UpdateSymbolicLink.
        /// </summary>
        private DevicePath m_devicePath = new DevicePath();

        const int VID = 0x0B05;             //vendor Id
        const int PID = 0x1846;             //product Id

        public KeyEvent_Pugio()
        {
            m_instance = this;
        }
        public static KeyEvent_Pugio GetInstance()
        {
            if (m_instance == null)
                m_instance = new KeyEvent_Pugio();
            return m_instance;
        }

        /// <summary>
        /// Device paths come from config.ini, and button entries come from
        /// config&lt;iProfileIndex&gt;.ini; for example, profile 2 reads sections Button 1 to
        /// Button 12 of config2.ini. A missing key yields an empty string, which the callback
        /// treats as an unbound button. An exception is only logged, so slots already replaced keep
        /// their new values.
        /// </summary>
        public void LoadMacroConfig(int iProfileIndex)
        {
            try
            {
                StringBuilder returnKeyboard = new StringBuilder(512);
                StringBuilder returnMouse = new StringBuilder(512);

                GetPrivateProfileString("Device Path", "Keyboard", "", returnKeyboard, 512, Define.EXE_DIR + @"\Config_Pugio\config.ini");
                GetPrivateProfileString("Device Path", "Mouse", "", returnMouse, 512, Define.EXE_DIR + @"\Config_Pugio\config.ini");
                m_devicePath.strKeyboard = returnKeyboard.ToString();
                m_devicePath.strMouse = returnMouse.ToString();

                for (int i = 0; i < 12; i++)
                {
                    StringBuilder returnMacroName = new StringBuilder(512);
                    StringBuilder returnMacroIndex = new StringBuilder(512);

                    GetPrivateProfileString("Button " + (i + 1).ToString(), "Macro Name", "", returnMacroName, 512, Define.EXE_DIR + @"\Config_Pugio\config" + iProfileIndex.ToString() + ".ini");
                    GetPrivateProfileString("Button " + (i + 1).ToString(), "Macro Index", "", returnMacroIndex, 512, Define.EXE_DIR + @"\Config_Pugio\config" + iProfileIndex.ToString() + ".ini");

                    // Each slot gets a fresh MacroConfig, so a reload keeps no names from the
                    // previous profile.
                    m_macroConfig[i] = new MacroConfig();
                    m_macroConfig[i].strMacroName = returnMacroName.ToString();
                    m_macroConfig[i].strMacroIndex = returnMacroIndex.ToString();
                }
            }
            catch (Exception e)
            {
                OutputDebugString("[MacroAgent][KeyEvent_Pugio][LoadMacroConfig] Exception: " + e.Message.ToString());
            }
        }

        //
        // Pugio set communication with hid.dll
        //
        public bool SetCommunication()
        {
            try
            {
                if (m_hDevice != IntPtr.Zero)
                {
                    CloseHidHandle(m_hDevice);
                    m_hDevice = IntPtr.Zero;
                }

                m_InterruptTransfer_Read_CBfunc = new InterruptTransferDelegate_Read_CBfunc(InterruptTransfer_Read_CBFunc);

                // Opens the interface with usage 0x0001 on usage page 0xFF01; a zero handle means
                // nothing was opened.
                m_hDevice = GetHidHandle(VID, PID, 0x0001, 0xFF01);
                if (m_hDevice == IntPtr.Zero)
                {
                    // When the open fails, a read thread left from an earlier successful call is
                    // aborted and joined before returning false.
                    if (m_tdInterruptInCBFunc != null)
                    {
                        m_tdInterruptInCBFunc.Abort();
                        m_tdInterruptInCBFunc.Join();
                        m_tdInterruptInCBFunc = null;
                    }
                    return false;
                }

                //The InterruptTransferCallBack function should be in sub thread if this thread will block the app.
                m_tdInterruptInCBFunc = new Thread(new ThreadStart(InterruptInCBFuncThread));
                m_tdInterruptInCBFunc.Start();
            }
            catch (Exception e)
            {
                OutputDebugString("[MacroAgent][KeyEvent_Pugio][SetCommunication] Exception: " + e.Message.ToString());
                return false;
            }

            return true;
        }

        //
        // Pugio set key state
        //
        public bool SetKeyState()
        {
            if (m_hDevice == IntPtr.Zero) return false;

            // Cleared before the write so that a reply left over from an earlier call cannot count
            // as success.
            m_bSetKeyState = false;

            // The 64-byte request has 0x51 0x36 in bytes 0-1, 1 in byte 4 and zero elsewhere; the
            // callback sets m_bSetKeyState when a report starting with 0x51 0x36 comes back.
            Byte[] byteOut = new Byte[64];
            byteOut[0] = 0x51;
            byteOut[1] = 0x36;
            byteOut[4] = 0x1;
            InterruptTransfer_Write(m_hDevice, byteOut, byteOut.Length);

            // Polls every 10 ms and gives up once the counter reaches 3000, which is after 300
            // polls without a reply.
            int timeout = 0; // 3 sec timeout
            while (m_bSetKeyState != true)
            {
                if (timeout >= 3000) // 3 sec timeout
                    return false;

                Thread.Sleep(10);
                timeout += 10;
            }
            return true;
        }

        //
        // Pugio update symbolic link
        //
        public void UpdateSymbolicLink()
        {
            // Takes the native path of type 0 (stored as keyboard) and type 1 (stored as mouse),
            // keeps only the text after the last backslash, and prefixes \\.\ and appends a fixed
            // suffix. For example, a path ending in \abc becomes \\.\abc plus the suffix, and an
            // empty result leaves only the prefix and the suffix.
            StringBuilder strKeyboardPath = new StringBuilder(512);
            GetSymbolicLink(0, VID, PID, strKeyboardPath);
            String[] words1 = strKeyboardPath.ToString().Split('\\');
            String strSymbolicLink1 = words1[words1.Length - 1];

            StringBuilder strMousePath = new StringBuilder(512);
            GetSymbolicLink(1, VID, PID, strMousePath);
            String[] words2 = strMousePath.ToString().Split('\\');
            String strSymbolicLink2 = words2[words2.Length - 1];

            m_devicePath.strKeyboard = @"\\.\" + strSymbolicLink1 + "_BriveriaFilter";
            m_devicePath.strMouse = @"\\.\" + strSymbolicLink2 + "_BriveriaFilter";

            // Saved to config.ini so that the next LoadMacroConfig reads these paths back.
            WritePrivateProfileString("Device Path", "Keyboard", m_devicePath.strKeyboard, Define.EXE_DIR + @"\Config_Pugio\config.ini");
            WritePrivateProfileString("Device Path", "Mouse", m_devicePath.strMouse, Define.EXE_DIR + @"\Config_Pugio\config.ini");
        }

        //
        // Pugio interrupt transfer CallBackFun control thread
        //
        private void InterruptInCBFuncThread()
        {
            if (m_hDevice == IntPtr.Zero)
            {
                return;
            }

            // Registers the stored delegate for 64-byte reads on the open handle; the return value
            // is not checked.
            SetInterruptTransferReadEvent(m_hDevice, 64, m_InterruptTransfer_Read_CBfunc);
        }

        //
        // Pugio Interrupt Transfer CallBack function
        //
        private void InterruptTransfer_Read_CBFunc(IntPtr pByteIn, int nLength)
        {
            try
            {
                // The bytes are copied out of native memory first. A button report shorter than 14
                // bytes throws on indexing, and the empty catch drops it.
                Byte[] byteIn = new Byte[nLength];
                Marshal.Copy(pByteIn, byteIn, 0, nLength);

                // The first two bytes route each report: 0x51 0x36 answers SetKeyState, 0x12 0x00
                // carries device info, 0x12 0x01 carries button states, and any other header is
                // ignored.
                if ((byteIn[0] == 0x51) && (byteIn[1] == 0x36))
                {
                    m_bSetKeyState = true;
                    return;
                }
                else if ((byteIn[0] == 0x12) && (byteIn[1] == 0x00))
                {
                    GetDeviceInfo_CBFunc(byteIn);
                }
                else if ((byteIn[0] == 0x12) && (byteIn[1] == 0x01))
                {
                    // Only the first set byte in this chain plays a macro. Bytes 4, 5, 6, 7, 8 and
                    // 9 map to slots 0, 1, 2, 6, 7 and 5. Byte 11 maps to slot 3 when it is 1 and
                    // slot 4 when it is 2, and bytes 12 and 13 map to slots 8 and 9. For example,
                    // bytes 7 and 9 both set plays slot 6 only.
                    if (byteIn[4] == 0x01)
                    {
                        // An empty name means no macro is bound, so nothing is sent; otherwise the
                        // file played is MACRO_DIR\<name>.GMAC.
                        if (!m_macroConfig[0].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[0].strMacroName + ".GMAC", 0);
                    }
                    else if (byteIn[5] == 0x01)
                    {
                        if (!m_macroConfig[1].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[1].strMacroName + ".GMAC", 1);
                    }
                    else if (byteIn[6] == 0x01)
                    {
                        if (!m_macroConfig[2].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[2].strMacroName + ".GMAC", 2);
                    }
                    else if (byteIn[7] == 0x01)
                    {
                        if (!m_macroConfig[6].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[6].strMacroName + ".GMAC", 6);
                    }
                    else if (byteIn[8] == 0x01)
                    {
                        if (!m_macroConfig[7].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[7].strMacroName + ".GMAC", 7);
                    }
                    else if (byteIn[9] == 0x01)
                    {
                        if (!m_macroConfig[5].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[5].strMacroName + ".GMAC", 5);
                    }
                    else if (byteIn[11] == 0x01)
                    {
                        if (!m_macroConfig[3].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[3].strMacroName + ".GMAC", 3);
                    }
                    else if (byteIn[11] == 0x02)
                    {
                        if (!m_macroConfig[4].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[4].strMacroName + ".GMAC", 4);
                    }
                    else if (byteIn[12] == 0x01)
                    {
                        if (!m_macroConfig[8].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[8].strMacroName + ".GMAC", 8);
                    }
                    else if (byteIn[13] == 0x01)
                    {
                        if (!m_macroConfig[9].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[9].strMacroName + ".GMAC", 9);
                    }

                    // Checked after the dispatch above: byte 9 together with byte 7, 8 or 6
                    // reloads profile 1, 2 or 3. If no earlier byte in the chain is set, that
                    // combination also plays slot 6, 7 or 2 first, provided a macro is bound
                    // there.
                    if ((byteIn[9] == 0x01) && (byteIn[7] == 0x01))
                        LoadMacroConfig(1);
                    else if ((byteIn[9] == 0x01) && (byteIn[8] == 0x01))
                        LoadMacroConfig(2);
                    else if ((byteIn[9] == 0x01) && (byteIn[6] == 0x01))
                        LoadMacroConfig(3);
                }
            }
            catch (Exception)
            {
            }
        }

        //
        // Pugio interrupt transfer read calBack function(Read Device Info)
        //
        private void GetDeviceInfo_CBFunc(Byte[] byteIn)
        {
            // Bytes 4-7 are decoded as version text with the system default encoding, and bytes
            // 8-11 fill the profile size, effect-mode size, current profile and DPI index.
            Byte[] byteFirmwareTemp = new Byte[4];
            Array.Copy(byteIn, 4, byteFirmwareTemp, 0, 4);
            m_state.strVersion = System.Text.Encoding.Default.GetString(byteFirmwareTemp);
            m_state.nProfileSize = byteIn[8];
            m_state.nEffectModeSize = byteIn[9];
            m_state.iCurrentProfileIndex = byteIn[10];
            m_state.iCurrentDPIIndex = byteIn[11];
            m_state.iCurrentDPI = byteIn[12];
            // Byte 12 is a step value converted as (step + 1) * 100; for example, 7 gives 800 and
            // 0 gives 100.
            m_state.iCurrentDPI = (m_state.iCurrentDPI + 1) * 100;

            m_bDeviceState = true;
        }

        //
        // Pugio interrupt transfer write function(Get Device Info)
        //
        public DeviceInfo.DeviceState GetDeviceInfo()
        {
            m_bDeviceState = false;

            Byte[] byteOut = new Byte[64];
            // Sends the header 0x12 0x00 with the rest of the 64 bytes zero; the reply starts with
            // the same two bytes and is routed to GetDeviceInfo_CBFunc.
            byteOut[0] = 0x12;
            byteOut[1] = 0x00;
            byteOut[2] = 0x00;
            byteOut[3] = 0x00;
            InterruptTransfer_Write(m_hDevice, byteOut, 64);

            // Uses the same 10 ms polling as SetKeyState and returns null after 300 polls, so
            // callers must handle null.
            int timeout = 0; // 3 sec timeout
            while (m_bDeviceState != true)
            {
                if (timeout >= 3000) // 3 sec timeout
                    return null;

                Thread.Sleep(10);
                timeout += 10;
            }
            // Returns the one shared m_state object, which later replies overwrite in place.
            return m_state;
        }
    }
}
