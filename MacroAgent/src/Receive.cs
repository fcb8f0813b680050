using System;
using System.Runtime.InteropServices;

namespace MacroAgent
{
    /// <summary>
    /// Handles the messages of the agent's window. WM_COPYDATA tells that a device's macro
    /// settings changed: dwData is the device id of Define.Message, and that device's macro config
    /// is loaded again, from the device's current profile as MainWindow loads it at start.
    /// </summary>
    public class Receive
    {
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        public void ReceiveProc(object sender, MessageEventArgs e)
        {
            if (e.Message != Register.WM_COPYDATA)
            {
                return;
            }

            try
            {
                COPYDATASTRUCT copyData = (COPYDATASTRUCT)Marshal.PtrToStructure(e.lParam, typeof(COPYDATASTRUCT));

                switch (copyData.dwData.ToInt32())
                {
                    case Define.Message.GLADIUS_II:
                        KeyEvent_GladiusII.GetInstance().LoadMacroConfig(KeyEvent_GladiusII.GetInstance().GetDeviceInfo().iCurrentProfileIndex + 1);
                        break;
                    case Define.Message.GLADIUS_II_ORIGIN:
                        KeyEvent_GladiusII_Origin.GetInstance().LoadMacroConfig(KeyEvent_GladiusII_Origin.GetInstance().GetDeviceInfo().iCurrentProfileIndex + 1);
                        break;
                    case Define.Message.PUGIO:
                        KeyEvent_Pugio.GetInstance().LoadMacroConfig(KeyEvent_Pugio.GetInstance().GetDeviceInfo().iCurrentProfileIndex + 1);
                        break;
                    case Define.Message.STRIX_IMPACT:
                        KeyEvent_StrixImpact.GetInstance().LoadMacroConfig();
                        break;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("[MacroAgent][ReceiveProc] Exception: " + ex.Message.ToString());
            }
        }
    }
}
