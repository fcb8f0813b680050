using System;
using System.Collections.Generic;
using System.Threading;
using Evolve;

namespace Pugio
{
    /// <summary>
    /// The program's main page: loads the mouse's DLL, opens the mouse, reads its state and holds
    /// its profile list. A plain class: Protocol's read callback reaches it from the device thread.
    /// </summary>
    public class MainPage
    {
        public const int VID = 0x0B05;
        public const int PID = 0x1846;
        public const int USAGE = 0x0001;
        public const int USAGE_PAGE = 0xFF01;

        private static MainPage m_instance = null;
        public List<string> ProfileList = new List<string>();
        public int iProfileIndex = 0;

        public static MainPage getInstance()
        {
            if (m_instance == null)
                m_instance = new MainPage();
            return m_instance;
        }

        public bool Start()
        {
            Protocol.getInstance().Pugio_LoadDll();
            if (!Protocol.getInstance().GetHandle(VID, PID, USAGE, USAGE_PAGE))
                return false;
            DeviceState state = Protocol.getInstance().GetDeviceInfo();
            if (state == null)
                return false;
            ProfileList.Clear();
            for (int i = 0; i < state.nProfileSize; ++i)
                ProfileList.Add("Profile " + (i + 1).ToString());
            iProfileIndex = state.iCurrentProfileIndex;
            return true;
        }

        /// <summary>
        /// Selects profile iIndex of the list on the mouse. Protocol calls this from the device's
        /// read thread, which brings the reply, so the command goes out from another thread.
        /// </summary>
        public void ChangeProfile(int iIndex)
        {
            if (iIndex >= ProfileList.Count)
                return;
            ThreadPool.QueueUserWorkItem(delegate
            {
                if (Protocol.getInstance().ChangeProfile(iIndex))
                    iProfileIndex = iIndex;
            });
        }
    }
}
