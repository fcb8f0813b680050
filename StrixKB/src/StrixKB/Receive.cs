using System;
using System.Runtime.InteropServices;

namespace StrixKB
{
    /// <summary>
    /// Handles the messages of this program's window (Register). WM_COPYDATA carries in dwData the
    /// choice the Lighting page acts on (Lighting.Choice: 0 loads the profile, 1 selects the custom
    /// effect and sets it up, 2 sets up the custom effect).
    /// </summary>
    public class Receive
    {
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
                Lighting.getInstance().Choice(copyData.dwData.ToInt32());
            }
            catch (Exception ex)
            {
                Lighting.OutputDebugString("[ReceiveProc] Exception: " + ex.Message.ToString());
            }
        }
    }
}
