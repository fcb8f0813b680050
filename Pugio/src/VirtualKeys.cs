using System;
using System.Runtime.InteropServices;

namespace Pugio
{
    /// <summary>
    /// Sends key presses to the system as keyboard input, by virtual-key code.
    /// </summary>
    public class VirtualKeys
    {
        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        private const uint KEYEVENTF_KEYUP = 0x0002;
        private static VirtualKeys m_instance = null;

        public static VirtualKeys getInstance()
        {
            if (m_instance == null)
                m_instance = new VirtualKeys();
            return m_instance;
        }

        public void SendKbKeyDown(int iKey)
        {
            keybd_event((byte)iKey, 0, 0, UIntPtr.Zero);
        }

        public void SendKbKeyUp(int iKey)
        {
            keybd_event((byte)iKey, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
