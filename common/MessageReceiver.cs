using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A hidden native window registered under a class name and title, so that another program can
/// find it with FindWindow and send it messages. Every message it receives is raised as WndProc.
/// Each receiver keeps itself (and its window procedure) alive for the life of the program, so
/// it keeps working when the object that created it is gone. Declared outside any namespace:
/// MacroAgent and StrixKB compile this one file, each with its own MessageEventArgs.
/// </summary>
public class MessageReceiver
{
    private delegate IntPtr WndProcDelegate(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct WNDCLASS
    {
        public uint style;
        public WndProcDelegate lpfnWndProc;
        public int cbClsExtra;
        public int cbWndExtra;
        public IntPtr hInstance;
        public IntPtr hIcon;
        public IntPtr hCursor;
        public IntPtr hbrBackground;
        public string lpszMenuName;
        public string lpszClassName;
    }

    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern ushort RegisterClass(ref WNDCLASS lpWndClass);

    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern IntPtr CreateWindowEx(uint dwExStyle, string lpClassName, string lpWindowName, uint dwStyle,
                                                int x, int y, int nWidth, int nHeight,
                                                IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr DefWindowProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    private static readonly List<MessageReceiver> m_receivers = new List<MessageReceiver>();
    private readonly WndProcDelegate m_wndProc;

    public event EventHandler<MessageEventArgs> WndProc;

    public MessageReceiver(string className, string windowName)
    {
        m_wndProc = new WndProcDelegate(OnMessage);
        IntPtr hInstance = Marshal.GetHINSTANCE(typeof(MessageReceiver).Module);

        WNDCLASS wndClass = new WNDCLASS();
        wndClass.lpfnWndProc = m_wndProc;
        wndClass.hInstance = hInstance;
        wndClass.lpszClassName = className;
        RegisterClass(ref wndClass);

        // Style 0 leaves the window hidden.
        CreateWindowEx(0, className, windowName, 0, 0, 0, 0, 0, IntPtr.Zero, IntPtr.Zero, hInstance, IntPtr.Zero);

        lock (m_receivers)
        {
            m_receivers.Add(this);
        }
    }

    private IntPtr OnMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
    {
        EventHandler<MessageEventArgs> handler = WndProc;
        if (handler != null)
        {
            handler(this, new MessageEventArgs(msg, wParam, lParam));
        }

        return DefWindowProc(hWnd, msg, wParam, lParam);
    }
}
