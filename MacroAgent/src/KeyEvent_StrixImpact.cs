/*
 * Handles a second HID device with the same native helper library, the same report protocol and
 * the same handshake as the twelve-button variant. SetCommunication opens the handle and starts a
 * thread that registers InterruptTransfer_Read_CBFunc, and button reports from that callback
 * become macro playback through DeviceControl. LoadMacroConfig reads the device paths and ten
 * button slots from a single config.ini with no profile argument, and button reports never trigger
 * a reload. SetKeyState and GetDeviceInfo each send a request and wait up to about three seconds
 * for the callback to flag the matching reply.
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
    public class KeyEvent_StrixImpact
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
        public delegate void InterruptTransferDelegate_Read_CBfunc(IntPtr pByteIn, int nLength);
        /// <summary>
        /// Overwritten by every constructor call, so the newest object is the one GetInstance hands
        /// out.
        /// </summary>
        private static KeyEvent_StrixImpact m_instance;

        /// <summary>
        /// The device-info callback fills this object, and GetDeviceInfo returns it; all callers
        /// see the same instance.
        /// </summary>
        private DeviceInfo.DeviceState m_state = new DeviceInfo.DeviceState();
        private bool m_bDeviceState;
        private bool m_bSetKeyState;
        private IntPtr m_hDll = IntPtr.Zero;
        /// <summary>
        /// A zero value means the device is closed, and SetCommunication, SetKeyState and the read
        /// thread each test for it.
        /// </summary>
        private IntPtr m_hDevice = IntPtr.Zero;

        private Thread m_tdInterruptInCBFunc;
        /// <summary>
        /// The field reference keeps the delegate from being collected while native code still
        /// holds its function pointer.
        /// </summary>
        private InterruptTransferDelegate_Read_CBfunc m_InterruptTransfer_Read_CBfunc;

        /// <summary>
        /// Holds ten slots, one per INI section Button 1 to Button 10; they stay null until
        /// LoadMacroConfig runs.
        /// </summary>
        private MacroConfig[] m_macroConfig = new MacroConfig[10];
        private DevicePath m_devicePath = new DevicePath();

        const int VID = 0x0B05;             //vendor Id
        const int PID = 0x1847;             //product Id

        public KeyEvent_StrixImpact()
        {
            m_instance = this;
        }
        public static KeyEvent_StrixImpact GetInstance()
        {
            if (m_instance == null)
                m_instance = new KeyEvent_StrixImpact();
            return m_instance;
        }

        /// <summary>
        /// Every read targets config.ini, so all buttons share one set of bindings. A missing key
        /// gives an empty string, which marks the button as unbound. Exceptions are logged and stop
        /// the loop, leaving earlier slots already replaced.
        /// </summary>
        public void LoadMacroConfig()
        {
            try
            {
                StringBuilder returnKeyboard = new StringBuilder(512);
                StringBuilder returnMouse = new StringBuilder(512);

                GetPrivateProfileString("Device Path", "Keyboard", "", returnKeyboard, 512, Define.EXE_DIR + @"\Config_StrixImpact\config.ini");
                GetPrivateProfileString("Device Path", "Mouse", "", returnMouse, 512, Define.EXE_DIR + @"\Config_StrixImpact\config.ini");
                m_devicePath.strKeyboard = returnKeyboard.ToString();
                m_devicePath.strMouse = returnMouse.ToString();

                for (int i = 0; i < 10; i++)
                {
                    StringBuilder returnMacroName = new StringBuilder(512);
                    StringBuilder returnMacroIndex = new StringBuilder(512);

                    // For example, i = 0 reads section "Button 1" into slot 0.
                    GetPrivateProfileString("Button " + (i + 1).ToString(), "Macro Name", "", returnMacroName, 512, Define.EXE_DIR + @"\Config_StrixImpact\config.ini");
                    GetPrivateProfileString("Button " + (i + 1).ToString(), "Macro Index", "", returnMacroIndex, 512, Define.EXE_DIR + @"\Config_StrixImpact\config.ini");

                    m_macroConfig[i] = new MacroConfig();
                    m_macroConfig[i].strMacroName = returnMacroName.ToString();
                    m_macroConfig[i].strMacroIndex = returnMacroIndex.ToString();
                }
            }
            catch (Exception e)
            {
                OutputDebugString("[MacroAgent][KeyEvent_StrixImpact][LoadMacroConfig] Exception: " + e.Message.ToString());
            }
        }

        //
        // Strix Impact set communication with hid.dll
        //
        public bool SetCommunication()
        {
            try
            {
                // Any handle from an earlier call is closed before a new one is requested.
                if (m_hDevice != IntPtr.Zero)
                {
                    CloseHidHandle(m_hDevice);
                    m_hDevice = IntPtr.Zero;
                }

                m_InterruptTransfer_Read_CBfunc = new InterruptTransferDelegate_Read_CBfunc(InterruptTransfer_Read_CBFunc);

                // A zero handle from the open leads to the cleanup below and a false result.
                m_hDevice = GetHidHandle(VID, PID, 0x0001, 0xFF01);
                if (m_hDevice == IntPtr.Zero)
                {
                    // Stops and joins the read thread from an earlier successful call before
                    // reporting failure.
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
                OutputDebugString("[MacroAgent][KeyEvent_StrixImpact][SetCommunication] Exception: " + e.Message.ToString());
                return false;
            }

            return true;
        }

        //
        // Strix Impact set key state
        //
        public bool SetKeyState()
        {
            if (m_hDevice == IntPtr.Zero) return false;

            // Reset before sending, so only the reply to this request can end the wait.
            m_bSetKeyState = false;

            // Request bytes 0x51 0x36 with byte 4 set to 1; a report starting with 0x51 0x36 sets
            // m_bSetKeyState.
            Byte[] byteOut = new Byte[64];
            byteOut[0] = 0x51;
            byteOut[1] = 0x36;
            byteOut[4] = 0x1;
            InterruptTransfer_Write(m_hDevice, byteOut, byteOut.Length);

            // Waits in 10 ms steps; 300 steps without a reply return false.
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
        // Strix Impact update symbolic link
        //
        public void UpdateSymbolicLink()
        {
            // Path type 0 becomes the keyboard entry and type 1 the mouse entry. Each keeps only
            // its last backslash-separated segment, rebuilt as \\.\<segment> plus a fixed suffix.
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

            // Written back so that LoadMacroConfig picks up these paths next time.
            WritePrivateProfileString("Device Path", "Keyboard", m_devicePath.strKeyboard, Define.EXE_DIR + @"\Config_StrixImpact\config.ini");
            WritePrivateProfileString("Device Path", "Mouse", m_devicePath.strMouse, Define.EXE_DIR + @"\Config_StrixImpact\config.ini");
        }

        //
        // Strix Impact interrupt transfer CallBackFun control thread
        //
        private void InterruptInCBFuncThread()
        {
            if (m_hDevice == IntPtr.Zero)
            {
                return;
            }

            // The callback is registered for 64-byte reports, and the result is ignored.
            SetInterruptTransferReadEvent(m_hDevice, 64, m_InterruptTransfer_Read_CBfunc);
        }

        //
        // Strix Impact Interrupt Transfer CallBack function
        //
        private void InterruptTransfer_Read_CBFunc(IntPtr pByteIn, int nLength)
        {
            try
            {
                // A report too short for the indices read below throws, and the empty catch
                // discards it.
                Byte[] byteIn = new Byte[nLength];
                Marshal.Copy(pByteIn, byteIn, 0, nLength);

                // Dispatches on the header: 0x51 0x36 completes SetKeyState, 0x12 0x00 is device
                // info, and 0x12 0x01 is a button report.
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
                    // The first set byte wins, in the order 4, 5, 6, 11, 9. Bytes 4, 5 and 6 map
                    // to slots 0, 1 and 2, byte 11 maps to slot 3 (value 1) or slot 4 (value 2),
                    // and byte 9 maps to slot 5.
                    if (byteIn[4] == 0x01)
                    {
                        // An empty name skips the button; otherwise <name>.GMAC under MACRO_DIR is
                        // sent along with the slot number.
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
                    else if (byteIn[9] == 0x01)
                    {
                        if (!m_macroConfig[5].strMacroName.Equals(""))
                            DeviceControl.GetInstance().SendMacroKey(m_devicePath, Define.MACRO_DIR + @"\" + m_macroConfig[5].strMacroName + ".GMAC", 5);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        //
        // Strix Impact interrupt transfer read calBack function(Read Device Info)
        //
        private void GetDeviceInfo_CBFunc(Byte[] byteIn)
        {
            // Version text comes from bytes 4-7 in the system default encoding; bytes 8-11 fill
            // the sizes and current indices.
            Byte[] byteFirmwareTemp = new Byte[4];
            Array.Copy(byteIn, 4, byteFirmwareTemp, 0, 4);
            m_state.strVersion = System.Text.Encoding.Default.GetString(byteFirmwareTemp);
            m_state.nProfileSize = byteIn[8];
            m_state.nEffectModeSize = byteIn[9];
            m_state.iCurrentProfileIndex = byteIn[10];
            m_state.iCurrentDPIIndex = byteIn[11];
            m_state.iCurrentDPI = byteIn[12];
            // Turns the raw step into DPI: step 3 becomes (3 + 1) * 100 = 400.
            m_state.iCurrentDPI = (m_state.iCurrentDPI + 1) * 100;

            // Raised after every field is written; GetDeviceInfo is waiting on it.
            m_bDeviceState = true;
        }

        //
        // Strix Impact interrupt transfer write function(Get Device Info)
        //
        public DeviceInfo.DeviceState GetDeviceInfo()
        {
            // Lowered first so that an older reply cannot satisfy this call.
            m_bDeviceState = false;

            Byte[] byteOut = new Byte[64];
            byteOut[0] = 0x12;
            byteOut[1] = 0x00;
            byteOut[2] = 0x00;
            byteOut[3] = 0x00;
            // Request header 0x12 0x00; the matching reply goes to GetDeviceInfo_CBFunc.
            InterruptTransfer_Write(m_hDevice, byteOut, 64);

            int timeout = 0; // 3 sec timeout
            // Returns null if no reply arrives within 300 polls of 10 ms.
            while (m_bDeviceState != true)
            {
                if (timeout >= 3000) // 3 sec timeout
                    return null;

                Thread.Sleep(10);
                timeout += 10;
            }
            // Hands back the shared state object rather than a copy.
            return m_state;
        }
    }
}
