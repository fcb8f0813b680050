using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;

namespace MacroAgent
{
    /// <summary>
    /// Carries one raw window message with its wParam and lParam unchanged, so handlers can decode
    /// them.
    /// </summary>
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
    /// <summary>
    /// Opens the hidden receiving window and lets WM_COPYDATA reach it.
    /// </summary>
    class Register
    {    /// <summary>
         /// Make whether the application recieves the WM_COPYDATA message of given filter.
         /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr ChangeWindowMessageFilter(uint message, uint dwFlag);

        private MessageReceiver receiver;              // window message receiver
        private Receive msg;
        public const int WM_COPYDATA = 0x4A;
        /// <summary>
        /// The receiver is created with the fixed class and window names, which senders use to find
        /// this window.
        /// </summary>
        public void RegistFormMessage()
        {
            this.receiver = new MessageReceiver(Define.Message.CLASS_NAME, Define.Message.AGENT_NAME);
            msg = new Receive();
            receiver.WndProc += msg.ReceiveProc;

            // Flag 1 adds WM_COPYDATA to the process message filter, so lower-integrity processes
            // can still deliver data to the window.
            ChangeWindowMessageFilter(WM_COPYDATA, 1);
        }
    }
    public partial class App : System.Windows.Application
    {
    }
    public class Define
    {
        /// <summary>
        /// Milliseconds.
        /// </summary>
        public const int TIME_OUT = 3000;
        /// <summary>
        /// Milliseconds to pause between repeats of a macro.
        /// </summary>
        public const int WAIT_TIME = 10;
        public const int CONST_NUM_0 = 0;
        public const int CONST_NUM_1 = 1;
        public const int CONST_NUM_10 = 10;
        public const int CONST_NUM_100 = 100;
        public const int CONST_NUM_512 = 512;
        public const int CONST_NUM_3000 = 3000;
        /// <summary>
        /// Macro files live under a fixed subfolder of the user's Documents folder.
        /// </summary>
        public static string MACRO_DIR = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ASUS\ROG\ROG Armoury\Common\Macro";
        /// <summary>
        /// Folder of the running assembly.
        /// </summary>
        public static string EXE_DIR = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        public class Message
        {
            public const string CLASS_NAME = "MacroAgentClass";
            public const string AGENT_NAME = "MacroAgentName";
            public const int GLADIUS_II = 6213;
            public const int GLADIUS_II_ORIGIN = 6263;
            public const int PUGIO = 6214;
            public const int STRIX_IMPACT = 6215;
        }

        public class DeviceType
        {
            public const int KEYBOARD = 0;
            public const int MOUSE = 1;
        }

        /// <summary>
        /// Identifies the HID interface by vendor ID, product ID and usage page, with 64-byte
        /// packets.
        /// </summary>
        public class GladiusII
        {
            public const int VID = 0x0B05;
            public const int PID = 0x1845;
            public const int USAGE = 0x0001;
            public const int USAGE_PAGE = 0xFF01;
            public const int PACKET_LENGTH = 64;
            public const int NUMBER_OF_KEYS = 9;
        }
        public class GladiusII_Origin
        {
            public const int VID = 0x0B05;
            public const int PID = 0x1877;
            public const int USAGE = 0x0001;
            public const int USAGE_PAGE = 0xFF01;
            public const int PACKET_LENGTH = 64;
            public const int NUMBER_OF_KEYS = 8;
        }
        public class Pugio
        {
            public const int VID = 0x0B05;
            public const int PID = 0x1846;
            public const int USAGE = 0x0001;
            public const int USAGE_PAGE = 0xFF01;
            public const int PACKET_LENGTH = 64;
            public const int NUMBER_OF_KEYS = 12;
        }
        public class StrixImpact
        {
            public const int VID = 0x0B05;
            public const int PID = 0x1847;
            public const int USAGE = 0x0001;
            public const int USAGE_PAGE = 0xFF01;
            public const int PACKET_LENGTH = 64;
            public const int NUMBER_OF_KEYS = 10;
        }
    }
}
