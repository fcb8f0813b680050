using System;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;

using System.IO;

namespace MacroAgent
{
    /// <summary>
    /// Replays macro files through the input filter driver. A single shared instance is used, and
    /// the macro thread calls back into it through GetInstance.
    /// </summary>
    public class DeviceControl
    {
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);
        [DllImport("MacroControl.dll", EntryPoint = "GetFilterHandle", CharSet = CharSet.Unicode)]
        internal static extern IntPtr GetFilterHandle(string strDevicePath);
        [DllImport("MacroControl.dll", EntryPoint = "SendKeyboardKey", CharSet = CharSet.Unicode)]
        internal static extern bool SendKeyboardKey(IntPtr hDevice, ushort usMakeCode, ushort usFlags);
        [DllImport("MacroControl.dll", EntryPoint = "SendMouseKey", CharSet = CharSet.Unicode)]
        internal static extern bool SendMouseKey(IntPtr hDevice, ushort usButtonData, ushort usButtonFlags);
        [DllImport("MacroControl.dll", EntryPoint = "CloseFilterHandle", CharSet = CharSet.Unicode)]
        internal static extern void CloseFilterHandle(IntPtr hDevice);

        /// <summary>
        /// The constructor replaces the shared instance, so the last DeviceControl constructed is
        /// the one GetInstance returns.
        /// </summary>
        public DeviceControl()
        {
            m_instance = this;
        }
        static private DeviceControl m_instance = null;
        public static DeviceControl GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new DeviceControl();
            }
            return m_instance;
        }
        private int KEY_DOWN = 1;
        private int KEY_UP = 0;
        private Thread m_tdMacro;           // macro manager thread
        private int m_iMacroType;           // macro type
        private string[] m_strMacroData;    // macro data
        private DevicePath m_devicePath;
        /// <summary>
        /// Builds a device I/O control code. For example, DeviceType 0x22, Function 0x800, Method 0
        /// and Access 0 give 0x222000.
        /// </summary>
        private UInt32 CTL_CODE(UInt32 DeviceType, UInt32 Function, UInt32 Method, UInt32 Access)
        {
            return ((DeviceType << 16) | (Access << 14) | (Function << 2) | (Method));
        }
        /// <summary>
        /// Looks up the virtual-key code for a key position in the table of the active keyboard
        /// layout. Layouts without their own case fall back to the default table.
        /// </summary>
        public int ConvertVirtualKeyCode(int iCol, int iRow)
        {
            // Get current keyboard layout
            System.Windows.Forms.InputLanguage il = System.Windows.Forms.InputLanguage.CurrentInputLanguage;
            int iKeyboardLayoutId = il.Culture.KeyboardLayoutId;
            switch (iKeyboardLayoutId)
            {
                case 1031:/*de-DE*/
                    return KeyTable.VIRTUAL_KEY_CODE_DE[iCol, iRow];
                case 1036:/*fr-FR*/
                    return KeyTable.VIRTUAL_KEY_CODE_FR[iCol, iRow];
                case 1038:/*hu-HU*/
                    return KeyTable.VIRTUAL_KEY_CODE_HU[iCol, iRow];
                case 1040:/*it-IT*/
                    return KeyTable.VIRTUAL_KEY_CODE_IT[iCol, iRow];
                case 1053:/*sv-SE*/
                    return KeyTable.VIRTUAL_KEY_CODE_NO[iCol, iRow];
                case 3082:/*es-ES*/
                    return KeyTable.VIRTUAL_KEY_CODE_ES[iCol, iRow];
                case 2070:/*pt-PT*/
                    return KeyTable.VIRTUAL_KEY_CODE_PT[iCol, iRow];
                case 1055:/*tr-TR*/
                    return KeyTable.VIRTUAL_KEY_CODE_TR[iCol, iRow];
                case 2057:/*en-GB*/
                    return KeyTable.VIRTUAL_KEY_CODE_UK[iCol, iRow];
                default:
                    return KeyTable.VIRTUAL_KEY_CODE[iCol, iRow];
            }
        }
        /// <summary>
        /// Returns 1 for "Press", 0 for "Release" and 2 for any other line, such as Delay. An event
        /// of 2 sends no keyboard key.
        /// </summary>
        private int GetKeyEvent(string strMacroData)
        {
            if (strMacroData.IndexOf("Press", 0) > -1)
            {
                return KEY_DOWN;
            }
            else if (strMacroData.IndexOf("Release", 0) > -1)
            {
                return KEY_UP;
            }
            return 2;
        }
        private bool IsSpecialKey(int iVirtualKeyCode)
        {
            for (int iKeyIndex = 0; iKeyIndex < KeyTable.SPECIAL_KEY_1.Length; iKeyIndex++)
            {
                if (KeyTable.SPECIAL_KEY_1[iKeyIndex] == iVirtualKeyCode)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Macro file format: one event per line and an integer on the last line. 0 means loop
        /// until stopped, and N greater than 0 means play N times.
        /// </summary>
        public void SendMacroKey(DevicePath devicePath, string strMacroFilePath, int iKeyIndex)
        {
            OutputDebugString("[MacroAgent][SendMacroKey] MacroFilePath: " + strMacroFilePath);
            if (!File.Exists(strMacroFilePath))
            {
                return;
            }
            m_devicePath = devicePath;
            // Get data
            m_strMacroData = File.ReadAllText(strMacroFilePath).Replace('\r', ' ').Trim().Split('\n');

            // Type
            m_iMacroType = Convert.ToInt32(m_strMacroData[m_strMacroData.Length - 1].Trim());

            // Delay Time
            int iMacroTime = 0;
            for (int iMacroIndex = 0; iMacroIndex < m_strMacroData.Length; iMacroIndex++)
            {
                if (m_strMacroData[iMacroIndex].IndexOf("Delay", 0) > -1)
                {
                    iMacroTime++;
                }
            }
            // For a looping macro, a second trigger while it runs aborts the thread and starts
            // nothing, so the same key toggles the loop on and off.
            if ((m_tdMacro != null) && (m_iMacroType == 0) && (m_tdMacro.IsAlive))
            {
                try
                {
                    m_tdMacro.Abort();
                    m_tdMacro.Join();
                }
                catch (ThreadAbortException)
                {
                }
            }
            else
            {
                // Playback runs on its own thread, so the caller is not blocked by Delay sleeps.
                m_tdMacro = new Thread(new ParameterizedThreadStart(MacroThread));
                m_tdMacro.Start(iKeyIndex);
            }
        }
        /// <summary>
        /// Plays the loaded macro until the repeat count is reached. When the type is 0 it runs
        /// until aborted, and the abort is caught and logged below.
        /// </summary>
        private void MacroThread(Object obj)
        {
            try
            {
                int iKeyIndex = (int)obj;
                int iRepeat = 0;
                while (true)
                {
                    // Under finite loops
                    if ((m_iMacroType > 0) && (m_iMacroType == iRepeat))
                    {
                        break;
                    }

                    int iEventCounter = 0;

                    // Send Key
                    for (int iMacroIndex = 0; iMacroIndex < m_strMacroData.Length - 1; iMacroIndex++)
                    {
                        m_strMacroData[iMacroIndex] = m_strMacroData[iMacroIndex].Trim();
                        DeviceControl.GetInstance().SendKey(m_devicePath.strKeyboard, m_devicePath.strMouse, m_strMacroData[iMacroIndex]);

                        // Wait
                        if (m_strMacroData[iMacroIndex].IndexOf("Delay", 0) > -1)
                        {
                            int iDataIndex = m_strMacroData[iMacroIndex].IndexOf(',', 0);
                            // A Delay line is "Delay,<ms>". The text after the first comma is the
                            // sleep time, so "Delay,50" waits 50 ms.
                            int iMacroTime = Convert.ToInt32(m_strMacroData[iMacroIndex].Substring(iDataIndex + 1, m_strMacroData[iMacroIndex].Length - iDataIndex - 1));
                            Thread.Sleep(iMacroTime);
                        }
                        else
                        {
                            iEventCounter++;
                        }
                    }
                    iRepeat++;
                    Thread.Sleep(Define.WAIT_TIME);
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[MacroAgent][MacroThread] Exception: " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Sends one macro line. Keyboard codes are tried first, and any code not found in the key
        /// tables is treated as a mouse code. Each filter handle is opened and closed per event.
        /// </summary>
        public void SendKey(string strKeyboardDevicePath, string strMouseDevicePath, string strKeyData)
        {
            try
            {
                OutputDebugString("[MacroAgent][SendKey] KeyboardDevicePath: " + strKeyboardDevicePath);
                // Get Key event
                int iKeyEvent = GetKeyEvent(strKeyData);

                // The code is taken after the last comma, so "Press,65" gives 65.
                int iDataIndex = strKeyData.LastIndexOf(',');
                string strVirtualKeyCode = strKeyData.Substring(iDataIndex + 1, strKeyData.Length - iDataIndex - 1);
                int iVirtualKeyCode = Convert.ToInt32(strVirtualKeyCode);
                // Get filter handle
                IntPtr hKeyboard = GetFilterHandle(strKeyboardDevicePath);
                if (hKeyboard != IntPtr.Zero)
                {
                    // The key tables are 16 columns by 8 rows. The first position holding the code
                    // supplies the scan code.
                    for (int iCol = 0; iCol < 16; iCol++)
                    {
                        for (int iRow = 0; iRow < 8; iRow++)
                        {
                            if (ConvertVirtualKeyCode(iCol, iRow) == iVirtualKeyCode)
                            {
                                // Special keys need the extended prefix. Flag 2 presses and flag 3
                                // releases, while plain keys use 0 and 1.
                                if (IsSpecialKey(iVirtualKeyCode))
                                {
                                    if (iKeyEvent == KEY_DOWN)
                                    {
                                        SendKeyboardKey(hKeyboard, (ushort)KeyTable.SCAN_CODE[iCol, iRow], 2);
                                    }
                                    if (iKeyEvent == KEY_UP)
                                    {
                                        SendKeyboardKey(hKeyboard, (ushort)KeyTable.SCAN_CODE[iCol, iRow], 3);
                                    }
                                }
                                else
                                {
                                    // Code 44 is Print Screen. It is sent as extended 0x2A then
                                    // 0x37, and released in the reverse order.
                                    if (iVirtualKeyCode == 44)
                                    {
                                        if (iKeyEvent == KEY_DOWN)
                                        {
                                            SendKeyboardKey(hKeyboard, 0x2A, 2);
                                            SendKeyboardKey(hKeyboard, 0x37, 2);
                                        }
                                        if (iKeyEvent == KEY_UP)
                                        {
                                            SendKeyboardKey(hKeyboard, 0x37, 3);
                                            SendKeyboardKey(hKeyboard, 0x2A, 3);
                                        }
                                    }
                                    else if (iVirtualKeyCode == 19)
                                    {
                                        if (iKeyEvent == KEY_DOWN)
                                        {
                                            SendKeyboardKey(hKeyboard, 0x1D, 4);
                                            SendKeyboardKey(hKeyboard, 0x45, 0);
                                        }
                                        if (iKeyEvent == KEY_UP)
                                        {
                                            SendKeyboardKey(hKeyboard, 0x1D, 5);
                                            SendKeyboardKey(hKeyboard, 0x45, 1);
                                        }
                                    }
                                    else
                                    {
                                        if (iKeyEvent == KEY_DOWN)
                                        {
                                            SendKeyboardKey(hKeyboard, (ushort)KeyTable.SCAN_CODE[iCol, iRow], 0);
                                        }
                                        if (iKeyEvent == KEY_UP)
                                        {
                                            SendKeyboardKey(hKeyboard, (ushort)KeyTable.SCAN_CODE[iCol, iRow], 1);
                                        }
                                    }
                                }
                                // A matching key returns here, so the mouse handle is never opened
                                // for keyboard events.
                                CloseFilterHandle(hKeyboard);
                                return;
                            }
                        }
                    }
                    CloseFilterHandle(hKeyboard);
                }
                else
                {
                    OutputDebugString("[MacroAgent][SendKey] hKeyboard == null");
                }
                IntPtr hMouse = GetFilterHandle(strMouseDevicePath);
                if (hMouse != IntPtr.Zero)
                {
                    // Mouse actions use codes above 0xFF, so they never clash with virtual-key
                    // codes.
                    if (iVirtualKeyCode.Equals(0x12D))  // Left button click
                    {
                        if (iKeyEvent == KEY_DOWN)
                        {
                            SendMouseKey(hMouse, 0, 0x1);    // MOUSE_LEFT_BUTTON_DOWN
                        }
                        else if (iKeyEvent == KEY_UP)
                        {
                            SendMouseKey(hMouse, 0, 0x2);    // MOUSE_LEFT_BUTTON_UP
                        }
                    }
                    if (iVirtualKeyCode.Equals(0x12E))  // Right button click
                    {

                        if (iKeyEvent == KEY_DOWN)
                        {
                            SendMouseKey(hMouse, 0, 0x4);    // MOUSE_RIGHT_BUTTON_DOWN
                        }
                        else if (iKeyEvent == KEY_UP)
                        {
                            SendMouseKey(hMouse, 0, 0x8);    // MOUSE_RIGHT_BUTTON_UP
                        }
                    }
                    if (iVirtualKeyCode.Equals(0x133))  // Wheel down
                    {
                        // 120 is one wheel notch. The wheel is sent regardless of Press or
                        // Release, so each such line gives one notch.
                        SendMouseKey(hMouse, 120, 0x400);    //MOUSE_WHEEL
                    }
                    if (iVirtualKeyCode.Equals(0x132))  // Wheel up
                    {
                        // A negative delta, as its two's-complement 16-bit value, turns the wheel
                        // the other way.
                        SendMouseKey(hMouse, unchecked((ushort)(-120)), 0x400);    //MOUSE_WHEEL
                    }
                    if (iVirtualKeyCode.Equals(0x130))  // Forward button click
                    {
                        if (iKeyEvent == KEY_DOWN)
                        {
                            SendMouseKey(hMouse, 0, 0x0040);    //MOUSE_BUTTON_4_DOWN
                        }
                        else if (iKeyEvent == KEY_UP)
                        {
                            SendMouseKey(hMouse, 0, 0x0080);    //MOUSE_BUTTON_4_UP
                        }
                    }
                    if (iVirtualKeyCode.Equals(0x131))  // Back button click
                    {
                        if (iKeyEvent == KEY_DOWN)
                        {
                            SendMouseKey(hMouse, 0, 0x0100);    //MOUSE_BUTTON_5_DOWN
                        }
                        else if (iKeyEvent == KEY_UP)
                        {
                            SendMouseKey(hMouse, 0, 0x0200);    //MOUSE_BUTTON_5_UP
                        }
                    }
                    if (iVirtualKeyCode.Equals(0x12F))  // Middle button click
                    {
                        if (iKeyEvent == KEY_DOWN)
                        {
                            SendMouseKey(hMouse, 0, 0x0010);    // MOUSE_MIDDLE_BUTTON_DOWN
                        }
                        else if (iKeyEvent == KEY_UP)
                        {
                            SendMouseKey(hMouse, 0, 0x0020);    // MOUSE_MIDDLE_BUTTON_UP
                        }
                    }
                    CloseFilterHandle(hMouse);
                }
                else
                {
                    OutputDebugString("[MacroAgent][SendKey] hMouse == null");
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[MacroAgent][SendKey] Exception: " + ex.Message.ToString());
            }
        }
    }
}
