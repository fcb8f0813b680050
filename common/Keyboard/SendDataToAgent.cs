using System;
using System.Runtime.InteropServices;

/// <summary>
/// Sends WM_COPYDATA to the agent's hidden window (class "MacroAgentClass", title
/// "MacroAgentName"): dwData is the message id, lpData the text as UTF-16 with its terminating 0.
/// </summary>
public class SendDataToAgent
{
    public const int WM_COPYDATA = 0x004A;
    public const string AGENT_CLASS = "MacroAgentClass";
    public const string AGENT_NAME = "MacroAgentName";

    [StructLayout(LayoutKind.Sequential)]
    private struct COPYDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

    private static SendDataToAgent m_instance = null;

    public static SendDataToAgent getInstance()
    {
        if (m_instance == null)
            m_instance = new SendDataToAgent();
        return m_instance;
    }

    /// <summary>
    /// False when the agent's window is not there.
    /// </summary>
    public bool SendCopyData(int iMessage, string strData)
    {
        IntPtr hWnd = FindWindow(AGENT_CLASS, AGENT_NAME);
        if (hWnd == IntPtr.Zero)
            return false;
        COPYDATASTRUCT copyData = new COPYDATASTRUCT();
        copyData.dwData = new IntPtr(iMessage);
        copyData.cbData = (strData.Length + 1) * 2;
        copyData.lpData = Marshal.StringToHGlobalUni(strData);
        try
        {
            SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref copyData);
        }
        finally
        {
            Marshal.FreeHGlobal(copyData.lpData);
        }
        return true;
    }
}
