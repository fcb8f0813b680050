/*
 * Connects a message-receiving window to a handler. RegistFormMessage creates the receiver with
 * fixed class and window names, sends its WndProc event to a Receive instance, and lets
 * WM_COPYDATA through the window message filter.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using StrixKB;
using System.Windows.Controls.Primitives;

namespace StrixKB
{
    #region RegistMsg

    public class MessageEventArgs : EventArgs
    {
        public uint Message { get; set; }
        public IntPtr wParam { get; set; }
        public IntPtr lParam { get; set; }

        public MessageEventArgs(uint message, IntPtr wparam, IntPtr lparam)
        {
            Message = message;
            wParam = wparam;
            lParam = lparam;
        }
    }

    class Register
    {
        public const string STRIXKB_CLASS = @"StrixKBClass";
        public const string STRIXKB_NAME = "StrixKBName";
        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// These fields keep the receiver and its subscribed handler referenced for as long as this
        /// Register instance lives.
        /// </summary>
        MessageReceiver receiver;
        Receive msg;

        [DllImport("user32.dll", EntryPoint = "ChangeWindowMessageFilter", SetLastError = true)]
        public static extern IntPtr ChangeWindowMessageFilter(uint message, uint dwFlag);

        public void RegistFormMessage()
        {
            receiver = new MessageReceiver(STRIXKB_CLASS, STRIXKB_NAME);
            msg = new Receive();
            receiver.WndProc += new EventHandler<MessageEventArgs>(msg.ReceiveProc);
            // Flag 0x0001 adds WM_COPYDATA to the process message filter, so lower-integrity
            // processes can send it past UIPI; the return value is not checked.
            ChangeWindowMessageFilter(WM_COPYDATA, 0x0001);
        }
    }

    #endregion
}
