/*
 * Watches for pointing devices arriving and leaving through WMI and, for the four product IDs held
 * as constants, sets up each matching device's handler object at startup and again on every
 * insertion. MainWindow first takes a named mutex so that only one instance keeps running. It then
 * registers one handler for both creation and deletion events, and probes DeviceInfo for each
 * known VID/PID pair. On hot-plug, WhoUSBControllerDevice pulls the DeviceID out of the event,
 * GetHidInfo parses VID and PID from it, and USBEventHandler dispatches on the PID. Per device the
 * order is SetCommunication, UpdateSymbolicLink, SetKeyState, then reading the profile index and
 * loading the macro config; removal only calls SetCommunication.
 */
using System;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Management;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Threading;

namespace MacroAgent
{
    /// <summary>
    /// Plain holder of two strings; its field names match the Antecedent and Dependent properties
    /// of the WMI Win32_USBControllerDevice association class, though the watchers below query
    /// Win32_PointingDevice instead.
    /// </summary>
    public struct USBControllerDevice
    {
        public String Antecedent;
        public String Dependent;

    }

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Vendor ID passed to DeviceInfo.Query at startup alongside each PID; the hot-plug path in
        /// USBEventHandler compares only the PID and never checks the vendor.
        /// </summary>
        private const int VID_ROG = 0x0B05;
        /// <summary>
        /// Product IDs, compared against the hexadecimal PID parsed by GetHidInfo; for example
        /// PID_1845 in a device ID parses to 0x1845 and matches this constant.
        /// </summary>
        private const int PID_GLADIUSII_1_5 = 0x1845;
        private const int PID_GLADIUSII_1_4_ORIGIN = 0x1877;
        private const int PID_PUGIO_1_0 = 0x1846;
        private const int PID_STRIX_IMPACT_II = 0x1847;

        /// <summary>
        /// Name of the system-wide mutex taken in the constructor; a later process opening the same
        /// name learns it is not the first and exits.
        /// </summary>
        private string APP_GUID = "02343894-f7b7-4ea6-a859-454d0cdbf5e4";

        /// <summary>
        /// Static, so the Mutex object, and with it the open named handle, stays reachable for the
        /// life of the process and the name stays taken.
        /// </summary>
        private static Mutex m_mutex;

        /// <summary>
        /// Set by AddUSBEventWatcher and stopped and cleared by RemoveUSBEventWatcher; null means
        /// that watcher is not running.
        /// </summary>
        ManagementEventWatcher m_insertWatcher;
        ManagementEventWatcher m_removeWatcher;

        /// <summary>
        /// Writes to the debugger output stream; every failure in this class is reported only this
        /// way and never shown in the window.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        /// <summary>
        /// Parses vendor and product IDs out of a PnP device ID string, returning 0 for any part it
        /// cannot find. A null argument throws on ToUpper, is caught and logged, and yields VID 0
        /// and PID 0. That pair matches none of the PID constants, so the caller does nothing. A
        /// bad hex value stops parsing at that point, keeping whatever was already set.
        /// </summary>
        private HidInfo GetHidInfo(string strDeviceId)
        {
            HidInfo result = new HidInfo();

            result.iVid = 0;
            result.iPid = 0;

            try
            {
                // Device USB\VID_04D9&PID_6214&MI_01&COL02\8&1F4FB924&0&0000
                // Device USB\VID_04F2&PID_B68E&REV_3262&MI_00\7&39B3B2A4&3&0000

                string str = strDeviceId.ToUpper();

                // Splitting on '&' leaves each ID inside its own segment: the first sample gives
                // "USB\VID_04D9", "PID_6214", "MI_01", "COL02\8", "1F4FB924", "0", "0000", and
                // segments holding neither key are skipped.
                string[] splitArrayFirst = str.Split('&');

                for (int i = 0; i < splitArrayFirst.Length; ++i)
                {
                    if (splitArrayFirst[i].Contains("VID"))
                    {
                        string[] splitArrayVID = splitArrayFirst[i].Split('_');
                        // Element 1 after splitting on '_' is the hex digits: "USB\VID_04D9" gives
                        // "04D9", which converts to 0x04D9 (1241).
                        result.iVid = Convert.ToInt32(splitArrayVID[1], 16);
                    }

                    // Checked independently of the VID test, so a later segment containing PID
                    // overwrites an earlier value; "PID_6214" gives 0x6214 (25108).
                    if (splitArrayFirst[i].Contains("PID"))
                    {
                        string[] splitArrayPID = splitArrayFirst[i].Split('_');
                        result.iPid = Convert.ToInt32(splitArrayPID[1], 16);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catching here keeps the event handler going; the result is still returned with
                // whatever fields were set before the exception.
                OutputDebugString("[MacroAgent][GetHidInfo]Exception: " + ex.Message.ToString());
            }


            return result;
        }


        /// <summary>
        /// Mutable pair returned by GetHidInfo; both fields start at 0, which no PID constant
        /// equals.
        /// </summary>
        class HidInfo
        {
            public int iVid;
            public int iPid;
        };

        /// <summary>
        /// Starts WMI watchers for creation and deletion of Win32_PointingDevice instances, each
        /// only if its handler is non-null. Returns true when every requested watcher started. On
        /// any exception it stops whatever did start and returns false. The constructor does not
        /// check the result, so startup continues without hot-plug updates if this fails.
        /// </summary>
        public bool AddUSBEventWatcher(EventArrivedEventHandler usbInsertHandler, EventArrivedEventHandler usbRemoveHandler, TimeSpan withinInterval)
        {
            try
            {
                // Both watchers share this scope on the local root\CIMV2 namespace;
                // EnablePrivileges turns on the caller's token privileges for the WMI connection.
                ManagementScope scope = new ManagementScope("root\\CIMV2");
                scope.Options.EnablePrivileges = true;

                if (usbInsertHandler != null)
                {
                    // The interval becomes the WITHIN clause, so WMI polls for new instances at
                    // that rate; with the one-second value from the constructor an insertion is
                    // reported up to about a second late.
                    WqlEventQuery insertQuery = new WqlEventQuery("__InstanceCreationEvent", withinInterval,
                        // when we're looking for a change to a usb device, we listen for Win32_PointiingDevice changes
                        // other examples that usually work are Win32_USBControllerDevice and Win32_DiskDrive
                        // check out this link http://msdn.microsoft.com/en-us/library/aa394353(VS.85).aspx
                        "TargetInstance isa 'Win32_PointingDevice'");
                    // Start begins asynchronous delivery, so the handler can fire as soon as this
                    // returns, before the remove watcher exists.
                    m_insertWatcher = new ManagementEventWatcher(scope, insertQuery);
                    m_insertWatcher.EventArrived += usbInsertHandler;
                    m_insertWatcher.Start();
                }

                if (usbRemoveHandler != null)
                {
                    // Same class filter as the insert query, so each removed Win32_PointingDevice
                    // instance raises its own event.
                    WqlEventQuery removeQuery = new WqlEventQuery("__InstanceDeletionEvent", withinInterval,
                        "TargetInstance isa 'Win32_PointingDevice'");
                    m_removeWatcher = new ManagementEventWatcher(scope, removeQuery);
                    m_removeWatcher.EventArrived += usbRemoveHandler;
                    m_removeWatcher.Start();
                }

                return true;
            }
            catch (Exception ex)
            {
                // If the insert watcher started and the remove setup then threw, this stops the
                // insert watcher so a half-registered pair does not keep delivering events.
                RemoveUSBEventWatcher();

                return false;
            }
        }

        /// <summary>
        /// Stops and clears each watcher that is set; a second call finds both fields null and does
        /// nothing.
        /// </summary>
        public void RemoveUSBEventWatcher()
        {
            if (m_insertWatcher != null)
            {
                // Stop has to run before the reference is dropped, otherwise the query would keep
                // delivering events with no field left to stop it through.
                m_insertWatcher.Stop();
                m_insertWatcher = null;
            }

            if (m_removeWatcher != null)
            {
                m_removeWatcher.Stop();
                m_removeWatcher = null;
            }
        }

        /// <summary>
        /// Pulls the DeviceID of the instance carried by a creation or deletion event. Returns null
        /// when the event has no TargetInstance, when the instance is not a Win32_PointingDevice,
        /// or when it has no DeviceID property.
        /// </summary>
        public string WhoUSBControllerDevice(EventArrivedEventArgs e)
        {
            // For __InstanceCreationEvent and __InstanceDeletionEvent the affected object sits in
            // the TargetInstance property; the as-cast yields null rather than throwing if it is
            // anything else.
            ManagementBaseObject instance = e.NewEvent["TargetInstance"] as ManagementBaseObject;
            if (instance != null && instance.ClassPath.ClassName == "Win32_PointingDevice")
            {
                foreach (PropertyData p in instance.Properties)
                {
                    if (p.Name.Equals("DeviceID"))
                    {
                        // Property names are compared case-sensitively, so only the exact name
                        // DeviceID matches, and the first such property wins.
                        return p.Value.ToString();
                    }
                }
            }

            return null;
        }



        /// <summary>
        /// Startup enforces a single instance, starts the hot-plug watchers, calls
        /// Register.RegistFormMessage, then sets up each known device already attached. The device
        /// blocks are separate ifs, so every connected model is set up. They share one try,
        /// however, so an exception in one block skips all the blocks after it.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // 20160402 add for receive message form other tool
            bool bCreateNew = false;
            // createdNew is true only when this call created the named mutex; initiallyOwned is
            // false, so the mutex is never acquired and serves only as a presence marker.
            m_mutex = new Mutex(false, APP_GUID, out bCreateNew);
            System.GC.Collect();
            // Another process already created the mutex, so this one exits before starting
            // watchers or touching devices.
            if (bCreateNew == false)
            {
                // already run 
                System.Environment.Exit(0);
            }

            // One handler serves both queries; USBEventHandler tells insertion from removal by the
            // event's class name.
            AddUSBEventWatcher(USBEventHandler, USBEventHandler, new TimeSpan(0, 0, 1));

            // 20160402 add for receive message form other tool
            Register registerInstance = new Register();
            // Runs after the watchers have started, so device events can already arrive while it
            // executes.
            registerInstance.RegistFormMessage();


            
            try
            {
                bool bResult = false;


                // Queries DeviceInfo for the exact VID/PID pair; on a match, failures of
                // SetCommunication and SetKeyState are only logged and the remaining steps still
                // run.
                if (DeviceInfo.GetInstance().Query(VID_ROG, PID_GLADIUSII_1_5))
                {
                    // 20160318 add for customized control
                    // Init I/O
                    bResult = KeyEvent_GladiusII.GetInstance().SetCommunication();
                    if (bResult == false)
                    {
                        OutputDebugString("[MacroAgent][GladiusII] SetCommunication failed");
                    }

                    // UpdateSymbolicLink runs between SetCommunication and SetKeyState, the same
                    // order USBEventHandler uses on insertion.
                    KeyEvent_GladiusII.GetInstance().UpdateSymbolicLink();

                    bResult = KeyEvent_GladiusII.GetInstance().SetKeyState();
                    if (bResult == false)
                    {
                        OutputDebugString("[MacroAgent][GladiusII] SetKeyState failed");
                    }


                    // Read register "CurrentProfileIndex"
                    DeviceInfo.DeviceState DevInfo = KeyEvent_GladiusII.GetInstance().GetDeviceInfo();

                    // Load Macro config, translate into List
                    KeyEvent_GladiusII.GetInstance().LoadMacroConfig(DevInfo.iCurrentProfileIndex + 1);// index is 0 base, ini is 1 base
                }

                // Same five steps as the block above, applied to the KeyEvent_GladiusII_Origin
                // handler for PID_GLADIUSII_1_4_ORIGIN.
                if (DeviceInfo.GetInstance().Query(VID_ROG, PID_GLADIUSII_1_4_ORIGIN))
                {
                    // 20160318 add for customized control
                    // Init I/O
                    bResult = KeyEvent_GladiusII_Origin.GetInstance().SetCommunication();
                    if (bResult == false)
                    {
                        OutputDebugString("[MacroAgent][Gladius II Origin] SetCommunication failed");
                    }

                    KeyEvent_GladiusII_Origin.GetInstance().UpdateSymbolicLink();

                    bResult = KeyEvent_GladiusII_Origin.GetInstance().SetKeyState();
                    if (bResult == false)
                    {
                        OutputDebugString("[MacroAgent][Gladius II Origin] SetKeyState failed");
                    }


                    // Read register "CurrentProfileIndex"
                    DeviceInfo.DeviceState DevInfo = KeyEvent_GladiusII_Origin.GetInstance().GetDeviceInfo();

                    // Load Macro config, translate into List
                    KeyEvent_GladiusII_Origin.GetInstance().LoadMacroConfig(DevInfo.iCurrentProfileIndex + 1);// index is 0 base, ini is 1 base
                }


                // Same sequence again for KeyEvent_Pugio and PID_PUGIO_1_0.
                if (DeviceInfo.GetInstance().Query(VID_ROG, PID_PUGIO_1_0))
                {
                    // 20160318 add for customized control
                    // Init I/O
                    bResult = KeyEvent_Pugio.GetInstance().SetCommunication();
                    if (bResult == false)
                    {
                        OutputDebugString("[MacroAgent][Pugio] SetCommunication failed");
                    }

                    KeyEvent_Pugio.GetInstance().UpdateSymbolicLink();

                    bResult = KeyEvent_Pugio.GetInstance().SetKeyState();
                    if (bResult == false)
                    {
                        OutputDebugString("[MacroAgent][Pugio] SetKeyState failed");
                    }


                    // Read register "CurrentProfileIndex"
                    DeviceInfo.DeviceState DevInfo = KeyEvent_Pugio.GetInstance().GetDeviceInfo();

                    // Load Macro config, translate into List
                    KeyEvent_Pugio.GetInstance().LoadMacroConfig(DevInfo.iCurrentProfileIndex + 1);// index is 0 base, ini is 1 base
                }


                // Unlike the other three, this block reads no device state and calls
                // LoadMacroConfig with no profile index.
                if (DeviceInfo.GetInstance().Query(VID_ROG, PID_STRIX_IMPACT_II))
                {
                    // 20160318 add for customized control
                    // Init I/O
                    bResult = KeyEvent_StrixImpact.GetInstance().SetCommunication();
                    if (bResult == false)
                    {
                        OutputDebugString("[MacroAgent][StrixImpact] SetCommunication failed");
                    }

                    KeyEvent_StrixImpact.GetInstance().UpdateSymbolicLink();

                    bResult = KeyEvent_StrixImpact.GetInstance().SetKeyState();
                    if (bResult == false)
                    {
                        OutputDebugString("[MacroAgent][StrixImpact] SetKeyState failed");
                    }


                    // Load Macro config, translate into List
                    KeyEvent_StrixImpact.GetInstance().LoadMacroConfig();
                }
            }
            catch (Exception ex)
            {
                // Logging and returning here lets the window open even when device setup throws.
                OutputDebugString("[MacroAgent][MainWindow]Exception: " + ex.Message.ToString());
            }
            
            

        }

        /// <summary>
        /// Environment.Exit ends the whole process, which also ends the WMI watchers without
        /// RemoveUSBEventWatcher being called.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            System.Environment.Exit(0);
        }


        // https://social.msdn.microsoft.com/Forums/vstudio/en-US/ac5ec25f-8c52-44ad-9322-5f4172b6aeb2/how-do-insert-new-usb-event-handler-?forum=csharpgeneral
        // How do insert new USB event handler ?
        private void USBEventHandler(object sender, EventArrivedEventArgs e)
        {
            // Yields null for events that are not about a Win32_PointingDevice or that lack a
            // DeviceID; GetHidInfo then returns PID 0 and no branch below runs.
            string USBControllerDevice = WhoUSBControllerDevice(e);
            HidInfo hidinfo = GetHidInfo(USBControllerDevice);
            bool bResult = false;

            // The handler is shared, so the event class name picks the branch; any other event
            // class falls through and does nothing.
            if (e.NewEvent.ClassPath.ClassName == "__InstanceCreationEvent")
            {
                try
                {
                    // Matching is on PID alone, so a device whose parsed PID equals a constant is
                    // set up whatever its VID. Insertion repeats, for that model, the full
                    // sequence the constructor runs at startup.
                    if (hidinfo.iPid == PID_GLADIUSII_1_5)
                    {
                        // 20160318 add for customized control
                        // Init I/O
                        bResult = KeyEvent_GladiusII.GetInstance().SetCommunication();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceCreationEvent][GladiusII] SetCommunication failed");
                        }

                        KeyEvent_GladiusII.GetInstance().UpdateSymbolicLink();

                        bResult = KeyEvent_GladiusII.GetInstance().SetKeyState();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceCreationEvent][GladiusII] SetKeyState failed");
                        }


                        // Read register "CurrentProfileIndex"
                        DeviceInfo.DeviceState DevInfo = KeyEvent_GladiusII.GetInstance().GetDeviceInfo();

                        // Load Macro config, translate into List
                        KeyEvent_GladiusII.GetInstance().LoadMacroConfig(DevInfo.iCurrentProfileIndex + 1);// index is 0 base, ini is 1 base
                    }

                    if (hidinfo.iPid == PID_GLADIUSII_1_4_ORIGIN)
                    {
                        // 20160318 add for customized control
                        // Init I/O
                        bResult = KeyEvent_GladiusII_Origin.GetInstance().SetCommunication();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceCreationEvent][Gladius II Origin] SetCommunication failed");
                        }

                        KeyEvent_GladiusII_Origin.GetInstance().UpdateSymbolicLink();

                        bResult = KeyEvent_GladiusII_Origin.GetInstance().SetKeyState();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceCreationEvent][Gladius II Origin] SetKeyState failed");
                        }


                        // Read register "CurrentProfileIndex"
                        DeviceInfo.DeviceState DevInfo = KeyEvent_GladiusII_Origin.GetInstance().GetDeviceInfo();

                        // Load Macro config, translate into List
                        KeyEvent_GladiusII_Origin.GetInstance().LoadMacroConfig(DevInfo.iCurrentProfileIndex + 1);// index is 0 base, ini is 1 base
                    }


                    if (hidinfo.iPid == PID_PUGIO_1_0)
                    {
                        // 20160318 add for customized control
                        // Init I/O
                        bResult = KeyEvent_Pugio.GetInstance().SetCommunication();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceCreationEvent][Pugio] SetCommunication failed");
                        }

                        KeyEvent_Pugio.GetInstance().UpdateSymbolicLink();

                        bResult = KeyEvent_Pugio.GetInstance().SetKeyState();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceCreationEvent][Pugio] SetKeyState failed");
                        }


                        // Read register "CurrentProfileIndex"
                        DeviceInfo.DeviceState DevInfo = KeyEvent_Pugio.GetInstance().GetDeviceInfo();

                        // Load Macro config, translate into List
                        KeyEvent_Pugio.GetInstance().LoadMacroConfig(DevInfo.iCurrentProfileIndex + 1);// index is 0 base, ini is 1 base
                    }


                    // As at startup, this model loads its macro config without reading a profile
                    // index.
                    if (hidinfo.iPid == PID_STRIX_IMPACT_II)
                    {
                        // 20160318 add for customized control
                        // Init I/O
                        bResult = KeyEvent_StrixImpact.GetInstance().SetCommunication();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceCreationEvent][StrixImpact] SetCommunication failed");
                        }

                        KeyEvent_StrixImpact.GetInstance().UpdateSymbolicLink();

                        bResult = KeyEvent_StrixImpact.GetInstance().SetKeyState();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceCreationEvent][StrixImpact] SetKeyState failed");
                        }


                        // Load Macro config, translate into List
                        KeyEvent_StrixImpact.GetInstance().LoadMacroConfig();
                    }

                }
                catch (Exception ex)
                {
                    // Each event branch has its own try, so an exception in one model's block
                    // skips only the remaining blocks for this event.
                    OutputDebugString("[MacroAgent][__InstanceCreationEvent]Exception: " + ex.Message.ToString());
                }
            }
            else if (e.NewEvent.ClassPath.ClassName == "__InstanceDeletionEvent")
            {
                // On removal a matching model only gets SetCommunication called again;
                // UpdateSymbolicLink, SetKeyState and config loading are not repeated.
                try
                {
                    if (hidinfo.iPid == PID_GLADIUSII_1_5)
                    {
                        // 20160318 add for customized control
                        // Init I/O
                        bResult = KeyEvent_GladiusII.GetInstance().SetCommunication();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceDeletionEvent][GladiusII] SetCommunication failed");
                        }
                    }

                    if (hidinfo.iPid == PID_GLADIUSII_1_4_ORIGIN)
                    {
                        // 20160318 add for customized control
                        // Init I/O
                        bResult = KeyEvent_GladiusII_Origin.GetInstance().SetCommunication();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceDeletionEvent][Gladius II Origin] SetCommunication failed");
                        }
                    }

                    if (hidinfo.iPid == PID_PUGIO_1_0)
                    {
                        // 20160318 add for customized control
                        // Init I/O
                        bResult = KeyEvent_Pugio.GetInstance().SetCommunication();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceDeletionEvent][Pugio] SetCommunication failed");
                        }

                    }


                    if (hidinfo.iPid == PID_STRIX_IMPACT_II)
                    {
                        // 20160318 add for customized control
                        // Init I/O
                        bResult = KeyEvent_StrixImpact.GetInstance().SetCommunication();
                        if (bResult == false)
                        {
                            OutputDebugString("[MacroAgent][__InstanceDeletionEvent][StrixImpact] SetCommunication failed");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and dropped here, so a failure does not propagate out
                    // of the WMI event callback.
                    OutputDebugString("[MacroAgent][__InstanceDeletionEvent]Exception: " + ex.Message.ToString());
                }
            }

        }

    }
}
