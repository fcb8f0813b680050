namespace P703
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// The mouse's lighting commands: 64-byte reports written through MacroControl.dll, each
    /// answered by the mouse with a report of the same command and type through the read
    /// callback (0x12 get, 0x51 set, 0x50 profile). A command waits up to TIME_OUT ms for its
    /// answer.
    /// </summary>
    public class Protocol
    {
        private const int VID = 0x0B05;
        private const int PID = 0x1703;
        private const int TIME_OUT = 3000;

        private static Protocol m_instance = null;
        private IntPtr m_hDevice = IntPtr.Zero;
        private EffectInfo m_effectInfo = null;
        private volatile int m_iWaitCommand = -1;
        private readonly ManualResetEvent m_answered = new ManualResetEvent(false);
        private readonly object m_lock = new object();

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr GetHidHandle(int iVid, int iPid, int iUsage, int iUsagePage);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern bool InterruptTransfer_Write(IntPtr hHid, Byte[] byteOut, int nLength);

        [DllImport("MacroControl.dll", CharSet = CharSet.Unicode)]
        internal static extern bool SetInterruptTransferReadEvent(IntPtr hHid, Int32 nLength, [MarshalAs(UnmanagedType.FunctionPtr)] InterruptTransferDelegate_Read_CBfunc CallBackFun);

        public delegate void InterruptTransferDelegate_Read_CBfunc(IntPtr pByteIn, int nLength);

        /// <summary>
        /// Kept in a field so the delegate is not collected while the native library holds it.
        /// </summary>
        private InterruptTransferDelegate_Read_CBfunc m_InterruptTransfer_Read_CBfunc;

        public static Protocol getInstance()
        {
            if (m_instance == null)
                m_instance = new Protocol();
            return m_instance;
        }

        private Protocol()
        {
            m_InterruptTransfer_Read_CBfunc = new InterruptTransferDelegate_Read_CBfunc(InterruptTransfer_Read_CBFunc);
            m_hDevice = GetHidHandle(VID, PID, 1, 0xFF01);
            if (IntPtr.Zero != m_hDevice)
            {
                SetInterruptTransferReadEvent(m_hDevice, 64, m_InterruptTransfer_Read_CBfunc);
            }
        }

        /// <summary>
        /// Area: 0 logo, 1 wheel, 2 base, 3 all. Brightness 0..4. Direction 0 clockwise,
        /// 1 counter-clockwise.
        /// </summary>
        public bool SetEffct(int iEffect, int iArea, int iBrightness, int iDirection, int iColorR, int iColorG, int iColorB, bool bRandom)
        {
            byte[] byteOut = new byte[64];
            byteOut[0] = (byte)0x51;
            byteOut[1] = (byte)0x28;
            byteOut[2] = Convert.ToByte(iArea);
            byteOut[3] = (byte)0x00;
            byteOut[4] = Convert.ToByte(iEffect);
            byteOut[5] = Convert.ToByte(iBrightness);
            byteOut[6] = Convert.ToByte(iColorR);
            byteOut[7] = Convert.ToByte(iColorG);
            byteOut[8] = Convert.ToByte(iColorB);
            byteOut[9] = Convert.ToByte(iDirection);
            byteOut[10] = Convert.ToByte(bRandom);
            return Transfer(byteOut);
        }

        /// <summary>
        /// Stores the settings sent so far in the mouse's flash.
        /// </summary>
        public bool SaveProfile()
        {
            byte[] byteOut = new byte[64];
            byteOut[0] = (byte)0x50;
            byteOut[1] = (byte)0x03;
            return Transfer(byteOut);
        }

        /// <summary>
        /// The lighting the mouse holds, or null when it does not answer.
        /// </summary>
        public EffectInfo GetEffectInfo()
        {
            byte[] byteOut = new byte[64];
            byteOut[0] = (byte)0x12;
            byteOut[1] = (byte)0x03;
            return Transfer(byteOut) ? m_effectInfo : null;
        }

        private bool Transfer(byte[] byteOut)
        {
            lock (m_lock)
            {
                if (IntPtr.Zero == m_hDevice)
                {
                    return false;
                }
                m_answered.Reset();
                m_iWaitCommand = byteOut[0] << 8 | byteOut[1];
                bool bReturn = InterruptTransfer_Write(m_hDevice, byteOut, 64) && m_answered.WaitOne(TIME_OUT);
                m_iWaitCommand = -1;
                return bReturn;
            }
        }

        private void InterruptTransfer_Read_CBFunc(IntPtr pByteIn, int nLength)
        {
            try
            {
                byte[] byteIn = new byte[nLength];
                Marshal.Copy(pByteIn, byteIn, 0, nLength);
                if ((byteIn[0] << 8 | byteIn[1]) != m_iWaitCommand)
                {
                    return;
                }
                if (byteIn[0] == (byte)0x12 && byteIn[1] == (byte)0x03)    //Get Effect info
                {
                    GetEffectInfo_CBFunc(byteIn);
                }
                m_answered.Set();
            }
            catch (Exception)
            {
            }
        }

        private void GetEffectInfo_CBFunc(byte[] byteIn)
        {
            EffectInfo effectInfo = new EffectInfo();
            effectInfo.iLogoEffectIndex = byteIn[4];
            effectInfo.iLogoBrightness = byteIn[5];
            effectInfo.iLogoColorR = byteIn[6];
            effectInfo.iLogoColorG = byteIn[7];
            effectInfo.iLogoColorB = byteIn[8];
            effectInfo.iMouseWheelEffectIndex = byteIn[9];
            effectInfo.iMouseWheelBrightness = byteIn[10];
            effectInfo.iMouseWheelColorR = byteIn[11];
            effectInfo.iMouseWheelColorG = byteIn[12];
            effectInfo.iMouseWheelColorB = byteIn[13];
            effectInfo.iBaseEffectIndex = byteIn[14];
            effectInfo.iBaseBrightness = byteIn[15];
            effectInfo.iBaseColorR = byteIn[16];
            effectInfo.iBaseColorG = byteIn[17];
            effectInfo.iBaseColorB = byteIn[18];
            effectInfo.iDirection = byteIn[20];
            effectInfo.iCometRandom = byteIn[21];
            effectInfo.bRandom = byteIn[21] != 0;
            m_effectInfo = effectInfo;
        }
    }
}
