/*
 * Finds out whether a HID device with a given vendor and product ID is attached, using SetupAPI,
 * kernel32 and hid.dll through P/Invoke. Query builds a list of present device interfaces and
 * walks it by index. For each index, GetDevicePath turns the interface into a path string,
 * CreateFile opens that path, and HidD_GetAttributes reads the IDs for comparison. The constants
 * and structs copy Win32 layouts so the native calls can fill them directly. The nested
 * DeviceState class holds settings that KeyEvent_GladiusII_Origin fills from device replies.
 */
using System;
using System.Runtime.InteropServices;

namespace MacroAgent
{
    public class DeviceInfo
    {
        #region Constant

        /// <summary>
        /// Query ORs these two flags so the list holds only devices attached now, enumerated by
        /// interface class.
        /// </summary>
        protected const int DIGCF_PRESENT	        = 0x00000002;
        protected const int DIGCF_DEVICEINTERFACE   = 0x00000010;
        /// <summary>
        /// Query passes FILE_SHARE_READ | FILE_SHARE_WRITE so that opening a device does not block
        /// other handles already open on it.
        /// </summary>
        public const uint   FILE_FLAG_OVERLAPPED    = 0x40000000;
        /// <summary>
        /// OPEN_EXISTING makes CreateFile fail, rather than create anything, when the path no
        /// longer exists.
        /// </summary>
        protected const uint OPEN_EXISTING          = 3;
        public  const uint FILE_SHARE_WRITE         = 0x00000002;
        public  const uint FILE_SHARE_READ          = 0x00000001;
        
        #endregion

        #region Structoure

        /// <summary>
        /// Matches SP_DEVICE_INTERFACE_DATA. Size must hold Marshal.SizeOf of this struct before
        /// enumeration; Query sets it once and reuses the struct for every index.
        /// </summary>
        public struct DeviceInterfaceData
        {
            public int Size;
            public Guid InterfaceClassGuid;
            public int Flags;
            public IntPtr Reserved;
        }

        /// <summary>
        /// Size is the native header size, not the size of this struct. DevicePath is an inline
        /// buffer of 256 characters marshaled as ANSI, which matches the ANSI entry points that
        /// DllImport picks when no CharSet is given.
        /// </summary>
        public struct DeviceInterfaceDetailData
        {
            public int Size;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string DevicePath;
        }

        /// <summary>
        /// Size must be set before HidD_GetAttributes is called. Query compares VendorID and
        /// ProductID with its arguments.
        /// </summary>
        public struct HIDD_ATTRIBUTES
        {
            public int Size;
            public UInt16 VendorID;
            public UInt16 ProductID;
            public UInt16 VersionNumber;
        }

        /// <summary>
        /// Matches HIDP_CAPS field for field, including the 17 reserved shorts, so HidP_GetCaps can
        /// write into it directly.
        /// </summary>
        public struct HidCaps
        {
            public Int16 Usage;
            public Int16 UsagePage;
            public Int16 InputReportByteLength;
            public Int16 OutputReportByteLength;
            public Int16 FeatureReportByteLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
            public Int16[] Reserved;
            public Int16 NumberLinkCollectionNodes;
            public Int16 NumberInputButtonCaps;
            public Int16 NumberInputValueCaps;
            public Int16 NumberInputDataIndices;
            public Int16 NumberOutputButtonCaps;
            public Int16 NumberOutputValueCaps;
            public Int16 NumberOutputDataIndices;
            public Int16 NumberFeatureButtonCaps;
            public Int16 NumberFeatureValueCaps;
            public Int16 NumberFeatureDataIndices;
        } 

        #endregion

        /// <summary>
        /// KeyEvent_GladiusII_Origin fills these fields from a device-info reply. Every value stays
        /// at zero or empty until such a reply is parsed.
        /// </summary>
        public class DeviceState
        {
            public int nProfileSize = 0;
            public int nEffectModeSize = 0;
            public int iCurrentProfileIndex = 0;
            public string strVersion = string.Empty;
            public int iCurrentDPIIndex = 0;
            public int iCurrentDPI = 0;

            public DeviceState() { }        
        }

        #region Dll Import

        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern IntPtr SetupDiGetClassDevs(ref Guid gClass, [MarshalAs(UnmanagedType.LPStr)] string strEnumerator, IntPtr hParent, uint nFlags);

        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern bool SetupDiEnumDeviceInterfaces(IntPtr lpDeviceInfoSet, uint nDeviceInfoData, ref Guid gClass, uint nIndex, ref DeviceInterfaceData oInterfaceData);

        [DllImport("kernel32.dll")]
        public static extern uint GetLastError();

        /// <summary>
        /// Size-probe overload. With IntPtr.Zero as the buffer and a size of 0, the call fails and
        /// writes the needed size into nRequiredSize.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern Boolean SetupDiGetDeviceInterfaceDetail(IntPtr lpDeviceInfoSet, ref DeviceInterfaceData oInterfaceData, IntPtr lpDeviceInterfaceDetailData, uint nDeviceInterfaceDetailDataSize, ref uint nRequiredSize, IntPtr lpDeviceInfoData);

        // Get Prepared Data
        [DllImport("hid.dll", SetLastError = true)] 
        
        private static extern Int32 HidD_GetPreparsedData(Int32 hObject, ref Int32 pPHIDP_PREPARSED_DATA);

        /// <summary>
        /// GetDeviceCapabilities binds to this IntPtr overload.
        /// </summary>
        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern void HidD_GetPreparsedData(IntPtr HidDeviceObject, ref IntPtr PreparsedData);

        /// <summary>
        /// Fetch overload. It marshals DeviceInterfaceDetailData in and out, so the path lands in
        /// DevicePath.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern Boolean SetupDiGetDeviceInterfaceDetail(IntPtr lpDeviceInfoSet, ref DeviceInterfaceData oInterfaceData, ref DeviceInterfaceDetailData oDetailData, uint nDeviceInterfaceDetailDataSize, ref uint nRequiredSize, IntPtr lpDeviceInfoData);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int CloseHandle(IntPtr hFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr CreateFile([MarshalAs(UnmanagedType.LPStr)] string strName,
                                               uint nAccess,
                                               uint nShareMode,
                                               IntPtr lpSecurity,
                                               uint nCreationFlags,
                                               uint nAttributes,
                                               IntPtr lpTemplate);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        public static extern bool HidD_GetAttributes(IntPtr HidDeviceObject, out HIDD_ATTRIBUTES Attributes);

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        private static extern int HidP_GetCaps(IntPtr PreparsedData, out HidCaps Capabilities); 

        [DllImport("HID.dll", CharSet = CharSet.Auto)]
        private static extern bool HidD_FreePreparsedData(ref IntPtr PreparsedData);

        [DllImport("setupapi.dll", SetLastError = true)]
        protected static extern int SetupDiDestroyDeviceInfoList(IntPtr lpInfoSet);
        #endregion

        /// <summary>
        /// Gets the device's preparsed data, reads HIDP_CAPS from it, then frees it, strictly in
        /// that order. Freeing must come last because HidP_GetCaps reads from that data.
        /// </summary>
        private void GetDeviceCapabilities(IntPtr DeviceHandle, ref HidCaps Capabilities)
        {
            IntPtr ptrToPreparseData = IntPtr.Zero;

            HidD_GetPreparsedData(DeviceHandle, ref ptrToPreparseData);
            HidP_GetCaps(ptrToPreparseData, out Capabilities);
            HidD_FreePreparsedData(ref ptrToPreparseData);
        }

        /// <summary>
        /// Shared instance. The constructor also stores itself here, so GetInstance returns the
        /// most recently constructed DeviceInfo.
        /// </summary>
        private static DeviceInfo m_instance = null;
        public static DeviceInfo GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new DeviceInfo();
            }

            return m_instance;
        }

        public DeviceInfo()
        {
            m_instance = this;
        }

        /// <summary>
        /// Uses two calls: a probe that learns the needed size, then a fetch into a fixed struct.
        /// Returns the path, or null if either step does not go as expected.
        /// </summary>
        private static string GetDevicePath(IntPtr hInfoSet, ref DeviceInterfaceData oInterface)
        {
            uint nSize = 0;
            // The probe is expected to fail. The fetch is tried only then, with nSize now holding
            // the required size.
            if (!SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, IntPtr.Zero, 0, ref nSize, IntPtr.Zero))
            {
                DeviceInterfaceDetailData oDetail = new DeviceInterfaceDetailData();

                // cbSize counts only the fixed header: 8 in a 64-bit process, and 5 in a 32-bit
                // one, where IntPtr.Size is 4.
                oDetail.Size = (IntPtr.Size == 8 ? 8 : 5);
                int stride = Marshal.SizeOf(oDetail);

                // nSize from the probe is passed as the buffer size and also receives the required
                // size again.
                if (SetupDiGetDeviceInterfaceDetail(hInfoSet, ref oInterface, ref oDetail, nSize, ref nSize, IntPtr.Zero))
                {
                    return oDetail.DevicePath;
                }
            }

            // Null is returned when the probe succeeds or the fetch fails.
            return null;
        }

        /// <summary>
        /// Returns true as soon as one attached HID interface reports the given IDs. It closes that
        /// device handle and destroys the interface list before returning. Returns false once
        /// enumeration runs out.
        /// </summary>
        public bool Query(int iVid, int iPid)
        {
            bool bResult = false;
            int iCount = 0;
            IntPtr hDevice = IntPtr.Zero;
            IntPtr ptrToPreparseData = IntPtr.Zero;
            IntPtr DeviceHandle = IntPtr.Zero;
            HIDD_ATTRIBUTES hAttributes = new HIDD_ATTRIBUTES();
            HidCaps ptrCap = new HidCaps();

            // The same GUID both builds the list and selects interfaces during enumeration.
            Guid gHidGuid = new Guid("{0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30}}");
       
            hDevice = SetupDiGetClassDevs(ref gHidGuid, null, IntPtr.Zero, DIGCF_PRESENT | DIGCF_DEVICEINTERFACE);

            DeviceInterfaceData oInterface = new DeviceInterfaceData();
            // Set once here. The enumeration call updates the struct in place for each index.
            oInterface.Size = Marshal.SizeOf(oInterface);

            // iCount walks interface indexes 0, 1, 2 and so on. For example, with three interfaces
            // where the second matches, the method returns true at iCount 1.
            for (iCount = 0; ; iCount++)
            {               
                bResult = SetupDiEnumDeviceInterfaces(hDevice, 0, ref gHidGuid, (uint)iCount, ref oInterface);
                uint LastError = GetLastError();            
                
                // Enumeration returns false once iCount passes the last interface, which ends the
                // scan.
                if (!bResult)
                {
                    break;
                }

                string devicePath = GetDevicePath(hDevice, ref oInterface);
                // Access 0 opens the device only for queries such as attributes, with no read or
                // write rights.
                DeviceHandle = CreateFile(devicePath, 0, FILE_SHARE_READ | FILE_SHARE_WRITE, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero);                                        

                // CreateFile returns INVALID_HANDLE_VALUE (-1) on failure. Such a device is
                // skipped, and bResult stays true from enumeration, so the scan goes on.
                if (DeviceHandle.ToInt32() != -1)
                {
                    hAttributes.Size = (UInt16)Marshal.SizeOf(hAttributes);
                    bResult = HidD_GetAttributes(DeviceHandle, out hAttributes);                                                                    
                    
                    if (bResult)
                    {
                        // Capabilities are read into ptrCap, but the match below depends only on
                        // the two IDs.
                        this.GetDeviceCapabilities(DeviceHandle, ref ptrCap);

                        // The int arguments are compared with the unsigned 16-bit IDs, so only
                        // values from 0 to 65535 can match.
                        if (hAttributes.VendorID == iVid && hAttributes.ProductID == iPid)
                        {
                            // Releases both the handle and the list before the early return, so
                            // neither is left open on success.
                            if (DeviceHandle != IntPtr.Zero)
                            {
                                CloseHandle(DeviceHandle);
                                DeviceHandle = IntPtr.Zero;
                            }
                            if (hDevice != IntPtr.Zero)
                            {
                                SetupDiDestroyDeviceInfoList(hDevice);
                                hDevice = IntPtr.Zero;
                            }
                            return true;
                        }
                    }

                    // The handle of a device that does not match is closed before the next index
                    // is opened.
                    if (DeviceHandle != IntPtr.Zero)
                    {
                        CloseHandle(DeviceHandle);
                        DeviceHandle = IntPtr.Zero;
                    }
                }

                // bResult is false here only when HidD_GetAttributes failed. One unreadable device
                // therefore ends the whole scan, and Query returns false.
                if (!bResult)
                {
                    break;
                }
            }

            // Final cleanup on the not-found path. Handles that were already released are zero and
            // get skipped.
            if (DeviceHandle != IntPtr.Zero)
            {
                CloseHandle(DeviceHandle);
                DeviceHandle = IntPtr.Zero;
            }
            
            if (hDevice != IntPtr.Zero)
            {
                SetupDiDestroyDeviceInfoList(hDevice);
                hDevice = IntPtr.Zero;
            }
            return false;
        }
    }
}
