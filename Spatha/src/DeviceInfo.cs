using System;
using System.Runtime.InteropServices;
using SPATHALib;

namespace Spatha
{
    /// <summary>
    /// The mouse the program works on. Find goes through the HID device interfaces and keeps the
    /// first one that answers the mouse's profile query (feature report 0x0C, 0xDF 0x19, answered
    /// with B0 C0 19), as Lib asks it.
    /// </summary>
    public class DeviceInfo
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct DeviceInterfaceData
        {
            public int Size;
            public Guid InterfaceClassGuid;
            public int Flags;
            public IntPtr Reserved;
        }

        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern IntPtr SetupDiGetClassDevs(ref Guid gClass, IntPtr strEnumerator, IntPtr hParent, uint nFlags);
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiEnumDeviceInterfaces(IntPtr lpDeviceInfoSet, IntPtr pDeviceInfoData, ref Guid gClass, uint nIndex, ref DeviceInterfaceData oInterfaceData);
        [DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool SetupDiGetDeviceInterfaceDetail(IntPtr lpDeviceInfoSet, ref DeviceInterfaceData oInterfaceData, IntPtr lpDeviceInterfaceDetailData, uint nDeviceInterfaceDetailDataSize, ref uint nRequiredSize, IntPtr lpDeviceInfoData);
        [DllImport("setupapi.dll", SetLastError = true)]
        private static extern bool SetupDiDestroyDeviceInfoList(IntPtr lpInfoSet);

        private const uint DIGCF_PRESENT = 0x02;
        private const uint DIGCF_DEVICEINTERFACE = 0x10;
        private static DeviceInfo m_instance;
        public string strDevicePath = null;

        public static DeviceInfo getInstance()
        {
            if (m_instance == null)
                m_instance = new DeviceInfo();
            return m_instance;
        }

        public bool Find()
        {
            Guid gHidGuid = new Guid("4D1E55B2-F16F-11CF-88CB-001111000030");
            IntPtr hDevice = SetupDiGetClassDevs(ref gHidGuid, IntPtr.Zero, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);
            DeviceInterfaceData oInterface = new DeviceInterfaceData();
            oInterface.Size = Marshal.SizeOf(oInterface);
            for (uint i = 0; strDevicePath == null && SetupDiEnumDeviceInterfaces(hDevice, IntPtr.Zero, ref gHidGuid, i, ref oInterface); i++)
            {
                uint nRequiredSize = 0;
                SetupDiGetDeviceInterfaceDetail(hDevice, ref oInterface, IntPtr.Zero, 0, ref nRequiredSize, IntPtr.Zero);
                IntPtr pDetail = Marshal.AllocHGlobal((int)nRequiredSize);
                // cbSize of SP_DEVICE_INTERFACE_DETAIL_DATA_A: 8 in a 64-bit process, 5 in a 32-bit one
                Marshal.WriteInt32(pDetail, IntPtr.Size == 8 ? 8 : 5);
                if (SetupDiGetDeviceInterfaceDetail(hDevice, ref oInterface, pDetail, nRequiredSize, ref nRequiredSize, IntPtr.Zero))
                {
                    string strPath = Marshal.PtrToStringAnsi(new IntPtr(pDetail.ToInt64() + 4));
                    byte[] byteIn = Functions.HIDSetFeature(new byte[] { 0xC, 0xDF, 0x19, 0, 0 }, strPath, 12, 0, 30);
                    if (byteIn[0] == 0xB0 && byteIn[1] == 0xC0 && byteIn[2] == 0x19)
                        strDevicePath = strPath;
                }
                Marshal.FreeHGlobal(pDetail);
            }
            SetupDiDestroyDeviceInfoList(hDevice);
            return strDevicePath != null;
        }
    }
}
