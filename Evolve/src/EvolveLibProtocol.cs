using System;
using Evolve;
using Pugio;

namespace EvolveLib
{
    /// <summary>
    /// The Evolve mouse's commands. The mouse speaks the 64-byte report protocol of Pugio.Protocol,
    /// so each command hands on to it (the program's start loads the DLL and opens the mouse).
    /// </summary>
    public class EvolveLibProtocol
    {
        private static EvolveLibProtocol m_instance = null;

        public static EvolveLibProtocol getInstance()
        {
            if (m_instance == null)
                m_instance = new EvolveLibProtocol();
            return m_instance;
        }

        public CalibrationInfo GetCalibrationInfo()
        {
            return Protocol.getInstance().GetCalibrationInfo();
        }

        public bool SetCalibration(int iType, int iPresetSurface, int iDistance)
        {
            return Protocol.getInstance().SetCalibration(iType, iPresetSurface, iDistance);
        }

        public PerformanceInfo GetPerformanceInfo()
        {
            return Protocol.getInstance().GetPerformanceInfo();
        }

        /// <summary>
        /// Sends one setting of the Performance page. The mouse takes each value under its place in
        /// the performance info it reports: 0 DPI 1, 1 DPI 2, 2 polling rate, 3 button response,
        /// 4 angle snapping, 5 acceleration, 6 deceleration.
        /// </summary>
        public bool SetPerformance(int iCode, int iIndex, int iValue, int iExtra)
        {
            switch (iCode)
            {
                case 0x10:      //DPI 1 (index 0) or DPI 2 (index 1)
                    return Protocol.getInstance().SetPerformance(iIndex, iValue);
                case 0x11:      //Angle snapping
                    return Protocol.getInstance().SetPerformance(4, iValue);
                case 0x12:      //Polling rate
                    return Protocol.getInstance().SetPerformance(2, iValue);
                case 0x13:      //Acceleration (value) and deceleration (extra)
                    return Protocol.getInstance().SetPerformance(5, iValue) && Protocol.getInstance().SetPerformance(6, iExtra);
                case 0x14:      //Button response
                    return Protocol.getInstance().SetPerformance(3, iValue);
            }
            return false;
        }

        /// <summary>
        /// Stores the settings written into the mouse's profile (Set Profile, 0x50 0x01).
        /// </summary>
        public bool SetProfile()
        {
            return Protocol.getInstance().SetProfile(1);
        }

        /// <summary>
        /// Reads the device state, performance and calibration info again from the mouse.
        /// </summary>
        public bool LoadingSettingsinfo()
        {
            return Protocol.getInstance().GetDeviceInfo() != null
                && Protocol.getInstance().GetPerformanceInfo() != null
                && Protocol.getInstance().GetCalibrationInfo() != null;
        }
    }
}
