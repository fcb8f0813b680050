/*
 * Reads, edits and writes back the settings memory of a HID device through the feature-report
 * helpers in Functions, keeping one shared static copy of that memory in ProfileData. LoadSettings
 * must run first: it starts a BackgroundWorker whose LoadDataProgress reads the memory in 20-byte
 * chunks, snapshots it into ProfileDataTemp, reads the active profile through LoadProfileNum and
 * sends a fixed series of writes, while LoadSettings sleeps until ThreadStatus is set and then
 * cuts per-section buffers from ProfileData. WriteData then takes one command array per call,
 * usually changing only the active profile's 0x100-byte block in memory; its command 0x72 sends
 * the bytes that differ from ProfileDataTemp to the device. Each WriteData call answers once
 * through its readData callback, and setMacro writes macro bytes straight to the device.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace SPATHALib
{
    public class Lib
    {
        /// <summary>
        /// Created anew by each LoadSettings call. LoadProfileNum reads its CancellationPending and
        /// calls CancelAsync on it, so WriteData, which calls LoadProfileNum, needs LoadSettings to
        /// have run first.
        /// </summary>
        private static BackgroundWorker Load = null;
        /// <summary>
        /// Set by LoadDataProgress to 100 * i / 75 after chunk i arrives, so it reaches 100 at i =
        /// 75 and 101 at the last chunk, i = 76.
        /// </summary>
        public static int ProgressValue = 0;
        private static int BatteryLevel = 0;
        /// <summary>
        /// Index of the active profile; its block in ProfileData starts at NowProfile * 0x100. Set
        /// from the low nibble of the status reply in LoadProfileNum, from message type 0x01 in
        /// RawData, and by command 0x71.
        /// </summary>
        private static byte NowProfile = 0;
        /// <summary>
        /// High nibble of the same status byte; only LoadSettings passes it on, to
        /// Functions.GetbyteDeviceInfo.
        /// </summary>
        private static byte ProfileNum = 0;
        /// <summary>
        /// True only after LoadDataProgress runs to its end; every cancel or failure path clears
        /// it.
        /// </summary>
        private static bool LoadDone = false;
        /// <summary>
        /// Completion flag polled by LoadSettings; each return path of LoadDataProgress sets it,
        /// whether the load succeeded or not.
        /// </summary>
        private static bool ThreadStatus = false;
        /// <summary>
        /// Path of the device given to LoadSettings. LoadProfileNum and Cal_Tick use this one, not
        /// the path passed to WriteData.
        /// </summary>
        private static String DevicePath = "";
        /// <summary>
        /// Element k mirrors device address 0x100 + k, so profile p's settings sit at p * 0x100 to
        /// p * 0x100 + 0xFF. LoadDataProgress replaces this array with a 38400-byte one before
        /// filling it.
        /// </summary>
        private static byte[] ProfileData = new byte[32768];
        /// <summary>
        /// Copy of what the device is known to hold. Taken right after loading and updated byte by
        /// byte as command 0x72 writes; 0x72 sends only bytes where ProfileData differs from it.
        /// </summary>
        private static byte[] ProfileDataTemp = new byte[32768];
        /// <summary>
        /// Last argument to HIDSetFeature in the load and status reads; command 0x72 passes 15 and
        /// setMacro 5 instead.
        /// </summary>
        private const int Delay = 30;
        /// <summary>
        /// One-shot timer for command 0x50 sub 0x01: WriteData replaces and starts it with a
        /// 7-second interval, and Cal_Tick stops it on its first tick.
        /// </summary>
        private static DispatcherTimer Cal = new DispatcherTimer();
        /// <summary>
        /// Path and callback saved by command 0x50 sub 0x01 so that Cal_Tick can report through
        /// them later.
        /// </summary>
        private static String CalDevicePath = "";
        private static ReadData Treaddata;
        /// <summary>
        /// Shape of RawData, the handler passed together with a ReadData callback to Window1.
        /// </summary>
        public delegate void DeviceRawData(String strDevicePath, byte[] byteIn, ReadData Read);
        /// <summary>
        /// Callback that receives a device path and a reply buffer; WriteData answers every command
        /// through it.
        /// </summary>
        public delegate void ReadData(String strDevicePath, byte[] byteIn);
        /// <summary>
        /// Window opened by command 0x40 with value 0x01 and closed by value 0x00 or by the next
        /// open.
        /// </summary>
        private static Window1 W;

        //讀取Profile#
        private static void LoadProfileNum()
        {
            // Asks up to 300 times for the status reply, checking for worker cancellation before
            // each try.
            int LoadProfileNumI = 0;
            byte[] byteOut;
            do
            {
                // Cancel path: sends the same report that LoadDataProgress sends when leaving
                // Profile Information Mode, then sets ThreadStatus with LoadDone false so the wait
                // in LoadSettings ends and it returns the error buffers.
                if (Load.CancellationPending == true)
                {
                    Functions.SetFeature(new byte[] { 0xC, 0xC4, 0x14, 0, 0x01, 0x01 }, DevicePath);
                    ThreadStatus = true;
                    LoadDone = false;
                    Load.CancelAsync();
                    return;
                }
                LoadProfileNumI++;
                // A reply counts only when it starts B0 C0 19; the third byte echoes the 0x19 of
                // the request. Any other reply is retried.
                byteOut = Functions.HIDSetFeature(new byte[] { 0xC, 0xDF, 0x19, 0, 0 }, DevicePath, 12, 0, Delay);
            }
            while (LoadProfileNumI != 300 && (byteOut[0] != 0xB0 || byteOut[1] != 0xC0 || byteOut[2] != 0x19));
            // Still no matching reply after 300 tries: the same exit as a cancel, and NowProfile
            // and ProfileNum keep their earlier values.
            if (byteOut[0] != 0xB0 || byteOut[1] != 0xC0 || byteOut[2] != 0x19)
            {
                Functions.SetFeature(new byte[] { 0xC, 0xC4, 0x14, 0, 0x01, 0x01 }, DevicePath);
                ThreadStatus = true;
                LoadDone = false;
                Load.CancelAsync();
                return;
            }

            /*
             [4]:DDDDnnnn , D=預設值Profile#/ n=使用中Profile#
             (0:[0]/1:[1]/2:[2]/3:[3]/4:[4])
            */

            NowProfile = byteOut[4];
            // Splits byte 4 into nibbles by way of an 8-digit binary string. Example: 0x31 gives
            // "00110001", so NowProfile = 0001 = 1 and ProfileNum = 0011 = 3, the same as value &
            // 0x0F and value >> 4.
            String C = Convert.ToString(NowProfile, 2);
            C = C.PadLeft(8, '0');
            NowProfile = Convert.ToByte(C.Substring(C.Length - 4, 4), 2);
            ProfileNum = Convert.ToByte(C.Substring(0, 4), 2);
        }
        /// <summary>
        /// Handed to Window1 as its raw-data handler. Only message type 0x01 changes state here,
        /// taking byteIn[2] as the active profile; every message, whatever its type, is then passed
        /// unchanged to readdata.
        /// </summary>
        private static void RawData(String strDevicePath, byte[] byteIn, ReadData readdata)
        {
            switch (byteIn[1])
            {
                case 0x00:
                    break;
                case 0x01:
                    NowProfile = byteIn[2];
                    break;
                case 0x02:
                    break;
                case 0x03:
                    break;
                case 0x04:
                    break;
                case 0x05:
                    break;
                default:
                    break;
            }
            readdata(strDevicePath, byteIn);
        }
        //**************************************
        private static void LoadProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }
        /// <summary>
        /// DoWork handler started by LoadSettings, so it runs on a thread-pool thread while the
        /// caller sleeps. It must leave ThreadStatus set on every return, or the wait in
        /// LoadSettings never ends.
        /// </summary>
        private static void LoadDataProgress(object sender, DoWorkEventArgs e)
        {
            int j = 0;
            byte[] byteIn;

            Functions.SetFeature(new byte[] { 0xC, 0xC4, 0x14, 0, 0x02, 0 }, DevicePath);//進入Profile Information Mode
            Load.ReportProgress(0);
            //讀取Profile
            ProfileData = new byte[38400];
            for (int i = 0; i < ProfileData.Length; i++)
                ProfileData[i] = 0xFF;
            j = 0;
            // 77 chunks of 0x14 = 20 bytes cover 1540 bytes, ProfileData[0] to [1539], device
            // addresses 0x100 to 0x703. Chunk i is requested at address 0x100 + 20 * i, sent low
            // byte then high byte: i = 13 gives 0x204, bytes 0x04 and 0x02.
            for (int i = 0; i < 77; i++)
            {
                j = 0;
                do
                {
                    if (Load.CancellationPending == true)
                    {
                        Functions.SetFeature(new byte[] { 0xC, 0xC4, 0x14, 0, 0x01, 0x01 }, DevicePath);
                        ThreadStatus = true;
                        LoadDone = false;
                        Load.CancelAsync();
                        return;
                    }
                    j++;
                    byteIn = Functions.HIDSetFeature(new byte[] { 0xC, 0xDB, Convert.ToByte((0x100 + i * 0x14) % 0x100), Convert.ToByte((0x100 + i * 0x14) / 0x100), 0 }, DevicePath, 16, 0, Delay);//Get Profile
                }
                while (j != 150 && (byteIn[0] != 0xB0 || byteIn[1] != Convert.ToByte((0x100 + i * 0x14) % 0x100) || byteIn[2] != Convert.ToByte((0x100 + i * 0x14) / 0x100)));

                // A chunk reply must echo B0 and both address bytes. After 150 mismatches the load
                // stops as a failure, leaving ProfileData partly filled and taking no snapshot.
                if (byteIn[0] != 0xB0 || byteIn[1] != Convert.ToByte((0x100 + i * 0x14) % 0x100) || byteIn[2] != Convert.ToByte((0x100 + i * 0x14) / 0x100))
                {
                    Functions.SetFeature(new byte[] { 0xC, 0xC4, 0x14, 0, 0x01, 0x01 }, DevicePath);
                    ThreadStatus = true;
                    LoadDone = false;
                    Load.CancelAsync();
                    return;
                }

                ProgressValue = 100 * i / 75;
                // Reply bytes 4 to 23 become ProfileData[20 * i] to [20 * i + 19]. If a reply is
                // shorter than 24 bytes the IndexOutOfRangeException is swallowed and the rest of
                // that chunk keeps 0xFF.
                try
                {
                    for (int k = i * 0x14; k < (i + 1) * 0x14; k++)
                        ProfileData[k] = byteIn[k - i * 0x14 + 4];
                }
                catch (Exception)
                {
                }
            }
            // Snapshot of what the device now holds; command 0x72 compares against it.
            ProfileDataTemp = new byte[ProfileData.Length];
            for (int i = 0; i < ProfileData.Length; i++)
                ProfileDataTemp[i] = ProfileData[i];
            // Needs the worker's Load instance. If it fails, ThreadStatus is already true and
            // LoadDone false, so the worker stops here.
            LoadProfileNum();
            if (ThreadStatus)
                return;
            // Each 0xDE report has the single-byte write layout that command 0x72 uses: address
            // low byte, address high byte, value. These go to addresses 137 to 140 and 168 to 171,
            // below 0x100, so neither ProfileData nor ProfileDataTemp mirrors them. A 50 ms pause
            // follows each write.
            Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, 140, 0, 2 }, DevicePath, 12, 0, Delay);
            Functions.DelayTime(50);
            Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, 137, 0, 61 }, DevicePath, 12, 0, Delay);
            Functions.DelayTime(50);
            Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, 138, 0, 29 }, DevicePath, 12, 0, Delay);
            Functions.DelayTime(50);
            Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, 139, 0, 33 }, DevicePath, 12, 0, Delay);
            Functions.DelayTime(50);
            Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, 168, 0, 67 }, DevicePath, 12, 0, Delay);
            Functions.DelayTime(50);
            Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, 169, 0, 29 }, DevicePath, 12, 0, Delay);
            Functions.DelayTime(50);
            Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, 170, 0, 33 }, DevicePath, 12, 0, Delay);
            Functions.DelayTime(50);
            Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, 171, 0, 2 }, DevicePath, 12, 0, Delay);
            Functions.DelayTime(50);
            // Same fixed-write pattern through SetFeature for addresses 0xD6 to 0xDF, 0xE7 and
            // 0xE8, also outside the range ProfileData mirrors, with no reply read back.
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xD6, 0, 0x56, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xD7, 0, 0xFF, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xD8, 0, 0, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xD9, 0, 0, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xDA, 0, 0xFF, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xDB, 0, 0x36, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xDC, 0, 0, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xDD, 0, 0, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xDE, 0, 0xFF, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xDF, 0, 0, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xE7, 0, 0x0E, 0, 0 }, DevicePath);
            Functions.DelayTime(50);
            Functions.SetFeature(new byte[] { 0xC, 0xDE, 0xE8, 0, 0x27, 0, 0 }, DevicePath);
            Functions.DelayTime(50);

            Functions.SetFeature(new byte[] { 0xC, 0xC4, 0x14, 0, 0x01, 0x01 }, DevicePath);//離開Profile Information Mode
            Functions.DelayTime(50);
            Functions.HIDSetFeature(new byte[] { 0xC, 0xC4, 0, 0, 0 }, DevicePath, 0xC, 0, Delay);//燈光恢復常態
            // Both flags mark success: LoadSettings stops waiting and, seeing LoadDone, builds its
            // buffers from ProfileData.
            ThreadStatus = true;
            LoadDone = true;
        }
        //**************************************
        private static void LoadProgressComplete(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        /// <summary>
        /// Blocks the calling thread, sleeping 100 ms at a time, until the worker sets
        /// ThreadStatus; the worker's retry limits bound the wait. On failure each out buffer is
        /// 0x40 bytes whose first two bytes are 0xFF 0xAA and the rest zero, so a caller can test
        /// those two bytes. On success each buffer is cut by Functions from the active profile's
        /// data.
        /// </summary>
        public static void LoadSettings(String strDevicePath,
            out byte[] byteDeviceInfo,
            out byte[] byteButtonsInfo1, out byte[] byteButtonsInfo2,
            out byte[] bytePerformanceInfo,
            out byte[] byteLightingInfo_Logo, out byte[] byteLightingInfo_ScrollWheel, out byte[] byteLightingInfo_SideButton,
            out byte[] byteCalibrationInfo,
            out byte[] bytePowerInfo)
        {
            // Stored before starting the worker, which reads it; it stays in use by WriteData's
            // LoadProfileNum and by Cal_Tick.
            DevicePath = strDevicePath;
            // Reset so that the wait below and the LoadDone test see only this run's result.
            ThreadStatus = false;
            LoadDone = false;
            Load = null;
            // A fresh worker per call; LoadProfileNum, including when later WriteData calls run
            // it, uses this instance.
            Load = new BackgroundWorker();
            Load.WorkerReportsProgress = true;
            Load.WorkerSupportsCancellation = true;
            Load.DoWork += new DoWorkEventHandler(LoadDataProgress);
            Load.RunWorkerAsync();
            do
            {
                Thread.Sleep(100);
            }
            while (!ThreadStatus);
            if (LoadDone == false)
            {
                byteDeviceInfo = new byte[0x40];
                byteDeviceInfo[0] = 0xFF; byteDeviceInfo[1] = 0xAA;

                byteButtonsInfo1 = new byte[0x40];
                byteButtonsInfo1[0] = 0xFF; byteButtonsInfo1[1] = 0xAA;

                byteButtonsInfo2 = new byte[0x40];
                byteButtonsInfo2[0] = 0xFF; byteButtonsInfo2[1] = 0xAA;

                bytePerformanceInfo = new byte[0x40];
                bytePerformanceInfo[0] = 0xFF; bytePerformanceInfo[1] = 0xAA;

                byteLightingInfo_Logo = new byte[0x40];
                byteLightingInfo_Logo[0] = 0xFF; byteLightingInfo_Logo[1] = 0xAA;

                byteLightingInfo_ScrollWheel = new byte[0x40];
                byteLightingInfo_ScrollWheel[0] = 0xFF; byteLightingInfo_ScrollWheel[1] = 0xAA;

                byteLightingInfo_SideButton = new byte[0x40];
                byteLightingInfo_SideButton[0] = 0xFF; byteLightingInfo_SideButton[1] = 0xAA;

                byteCalibrationInfo = new byte[0x40];
                byteCalibrationInfo[0] = 0xFF; byteCalibrationInfo[1] = 0xAA;

                bytePowerInfo = new byte[0x40];
                bytePowerInfo[0] = 0xFF; bytePowerInfo[1] = 0xAA;
                return;
            }
            // Only device info also receives the path and ProfileNum; the other eight sections
            // come from ProfileData and NowProfile alone.
            byteDeviceInfo = Functions.GetbyteDeviceInfo(DevicePath, ProfileData, NowProfile, ProfileNum);
            byteButtonsInfo1 = Functions.GetbyteButtonsInfo1(ProfileData, NowProfile);
            byteButtonsInfo2 = Functions.GetbyteButtonsInfo2(ProfileData, NowProfile);
            bytePerformanceInfo = Functions.GetbytePerformanceInfo(ProfileData, NowProfile);
            byteLightingInfo_Logo = Functions.GetbyteLightingInfo_Logo(ProfileData, NowProfile);
            byteLightingInfo_ScrollWheel = Functions.GetbyteLightingInfo_ScrollWheel(ProfileData, NowProfile);
            byteLightingInfo_SideButton = Functions.GetbyteLightingInfo_SideButton(ProfileData, NowProfile);
            byteCalibrationInfo = Functions.GetbyteCalibrationInfo(ProfileData, NowProfile);
            bytePowerInfo = Functions.GetbytePowerInfo(ProfileData, NowProfile);
        }
        /// <summary>
        /// Handles one command, chosen by byteOut[0]. Most commands only change bytes in the active
        /// profile's block of ProfileData; command 0x72 then sends the changes to the device. Each
        /// path calls readData exactly once: byteErr (64 zero bytes) or byteOut when a sub-value is
        /// rejected, otherwise byteOut at the end, carrying any answer that commands 0x6E and 0x6F
        /// wrote into it.
        /// </summary>
        public static void WriteData(String strDevicePath, byte[] byteOut, ReadData readData)
        {
            byte[] byteErr = new byte[64];
            // Rereads the active profile from the device on DevicePath before every command. If
            // that read fails, NowProfile keeps its earlier value and the command still runs
            // against that value.
            LoadProfileNum();
            int i = 0;byte[] byteIn,byteSend,byteRet;
            switch (byteOut[0])
            {
                //LED Breathing light speed
                case 0x10:
                    // Byte 3 gets 0x20 for side 0x00 or 0x21 for 0x01 before the mode in
                    // byteOut[2..3] is checked, so a rejected mode still leaves byte 3 changed.
                    // Mode 0 stores 1 + byteOut[6] twice; mode 1 stores 1 + byteOut[4] and 1 +
                    // byteOut[5]. Example: mode 0 with byteOut[6] = 2 puts 3 in bytes 4 and 5 for
                    // side 0, or in bytes 6 and 7 for side 1.
                    switch (byteOut[1])
                    {
                        case 0x00://左燈效果點亮
                            ProfileData[NowProfile * 0x100 + 3] = 0x20;
                            switch ((byteOut[2] + byteOut[3] * 0x100))
                            {
                                case 0x0000://Single Color
                                    ProfileData[NowProfile * 0x100 + 4] = (byte)(1 + byteOut[6]);
                                    ProfileData[NowProfile * 0x100 + 5] = (byte)(1 + byteOut[6]);
                                    break;
                                case 0x0001://3 Color
                                    ProfileData[NowProfile * 0x100 + 4] = (byte)(1 + byteOut[4]);
                                    ProfileData[NowProfile * 0x100 + 5] = (byte)(1 + byteOut[5]);
                                    break;
                                default:
                                    readData(strDevicePath, byteErr);
                                    return;
                            }
                            break;
                        case 0x01://右燈效果點亮
                            ProfileData[NowProfile * 0x100 + 3] = 0x21;
                            switch ((byteOut[2] + byteOut[3] * 0x100))
                            {
                                case 0x0000://Single Color
                                    ProfileData[NowProfile * 0x100 + 6] = (byte)(1 + byteOut[6]);
                                    ProfileData[NowProfile * 0x100 + 7] = (byte)(1 + byteOut[6]);
                                    break;
                                case 0x0001://3 Color
                                    ProfileData[NowProfile * 0x100 + 6] = (byte)(1 + byteOut[4]);
                                    ProfileData[NowProfile * 0x100 + 7] = (byte)(1 + byteOut[5]);
                                    break;
                                default:
                                    // Rejects on side 0x01 and unknown sides echo byteOut rather
                                    // than byteErr.
                                    readData(strDevicePath, byteOut);
                                    return;
                            }
                            break;
                        default:
                            readData(strDevicePath, byteOut);
                            return;
                    }
                    break;
                //LED Breathing light type
                case 0x11:
                    // Byte 1 becomes 0x80 plus the value, unchecked: 3 gives 0x83.
                    ProfileData[NowProfile * 0x100 + 1] = (byte)(0x80 + byteOut[4]);
                    break;
                //LED color
                case 0x12:
                    // Side 0x00 maps byteOut[4] values 0 to 5 to 8, 4, 2, 1, 16, 0 in byte 0; side
                    // 0x01 maps byteOut[5] values 0 to 3 to 8, 4, 2, 1 in byte 204. Any other side
                    // changes nothing and the command is echoed.
                    switch (byteOut[1])
                    {
                        case 0x00://Left LED
                            switch (byteOut[4])
                            {
                                case 0x00:
                                    ProfileData[NowProfile * 0x100 + 0] = 8;
                                    break;
                                case 0x01:
                                    ProfileData[NowProfile * 0x100 + 0] = 4;
                                    break;
                                case 0x02:
                                    ProfileData[NowProfile * 0x100 + 0] = 2;
                                    break;
                                case 0x03:
                                    ProfileData[NowProfile * 0x100 + 0] = 1;
                                    break;
                                case 0x04:
                                    ProfileData[NowProfile * 0x100 + 0] = 16;
                                    break;
                                case 0x05:
                                    ProfileData[NowProfile * 0x100 + 0] = 0;
                                    break;
                                default:
                                    readData(strDevicePath, byteErr);
                                    return;
                            }
                            break;
                        case 0x01://Right LED
                            switch (byteOut[5])
                            {
                                case 0x00:
                                    ProfileData[NowProfile * 0x100 + 204] = 8;
                                    break;
                                case 0x01:
                                    ProfileData[NowProfile * 0x100 + 204] = 4;
                                    break;
                                case 0x02:
                                    ProfileData[NowProfile * 0x100 + 204] = 2;
                                    break;
                                case 0x03:
                                    ProfileData[NowProfile * 0x100 + 204] = 1;
                                    break;
                                default:
                                    readData(strDevicePath, byteOut);
                                    return;
                            }
                            break;
                    }
                    break;
                //Hyper Left LED(shine scroll wheel
                case 0x13:
                    // Packs two values into byte 0xC with byteOut[5] as the high nibble:
                    // byteOut[4] = 5 and byteOut[5] = 2 give 0x25. Nothing limits byteOut[4] to 0
                    // to 15, and the cast keeps only the low 8 bits.
                    ProfileData[NowProfile * 0x100 + 0xC] = (byte)(byteOut[5] * 16 + byteOut[4]);
                    break;
                //Hyper Right LED(shine download wheel
                case 0x14://byteOut[4]
                    // Values 0 to 6 give 0x10 + 8 * value, from 0x10 to 0x40; anything else is
                    // rejected.
                    switch (byteOut[4])
                    {
                        case 0x00:
                            ProfileData[NowProfile * 0x100 + 0xC9] = 0x10;
                            break;
                        case 0x01:
                            ProfileData[NowProfile * 0x100 + 0xC9] = 0x18;
                            break;
                        case 0x02:
                            ProfileData[NowProfile * 0x100 + 0xC9] = 0x20;
                            break;
                        case 0x03:
                            ProfileData[NowProfile * 0x100 + 0xC9] = 0x28;
                            break;
                        case 0x04:
                            ProfileData[NowProfile * 0x100 + 0xC9] = 0x30;
                            break;
                        case 0x05:
                            ProfileData[NowProfile * 0x100 + 0xC9] = 0x38;
                            break;
                        case 0x06:
                            ProfileData[NowProfile * 0x100 + 0xC9] = 0x40;
                            break;
                        default:
                            readData(strDevicePath, byteErr);
                            return;
                    }
                    break;
                case 0x20:
                    // Each profile holds three 0x26-byte stage blocks at 0x11, 0x37 and 0x5D.
                    // Sub-command 0x00 writes all three alike; 0x03, 0x02 and 0x01 write only the
                    // block at 0x11, 0x37 and 0x5D respectively.
                    switch (byteOut[1])
                    {
                        //Set DPI step
                        case 0x00:
                            // The cast keeps only the low byte, so the mode is byteOut[2] alone:
                            // byteOut[3] = 1 with byteOut[2] = 2 gives 0x102, cast to 0x02.
                            switch ((byte)(byteOut[3] * 0x100 + byteOut[2]))
                            {
                                // Every mode writes a code byte at block + 0 and a derived byte at
                                // block + 1. The derived byte is byteOut[5] * 56 + byteOut[4] *
                                // 3.5, truncated: 1 and 2 give 56 + 7 = 63, while byteOut[4] = 1
                                // alone gives 3.
                                case 0x0000:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x01;
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x01;
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x01;

                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    // Payloads lie end to end in byteOut and all land at block +
                                    // 2: mode 0 takes 3 bytes from index 6, mode 1 takes 6 from 9,
                                    // mode 2 takes 36 from 15, and mode 4 takes 3 from 0x33, since
                                    // 15 + 36 = 51. Modes 3, 5 and 6 carry none.
                                    for (int A = 0; A < 3; A++)
                                    {
                                        ProfileData[NowProfile * 0x100 + 0x11 + 2 + A] = byteOut[6 + A];
                                        ProfileData[NowProfile * 0x100 + 0x37 + 2 + A] = byteOut[6 + A];
                                        ProfileData[NowProfile * 0x100 + 0x5D + 2 + A] = byteOut[6 + A];
                                    }
                                    break;
                                case 0x0001:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x0A;
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x0A;
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x0A;

                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    for (int A = 0; A < 6; A++)
                                    {
                                        ProfileData[NowProfile * 0x100 + 0x11 + 2 + A] = byteOut[9 + A];
                                        ProfileData[NowProfile * 0x100 + 0x37 + 2 + A] = byteOut[9 + A];
                                        ProfileData[NowProfile * 0x100 + 0x5D + 2 + A] = byteOut[9 + A];
                                    }
                                    break;
                                case 0x0002:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x05;
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x05;
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x05;

                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    // The 36 bytes fill block + 2 to block + 37, the last byte
                                    // before the next stage block 0x26 bytes on.
                                    for (int A = 0; A < 36; A++)
                                    {
                                        ProfileData[NowProfile * 0x100 + 0x11 + 2 + A] = byteOut[15 + A];
                                        ProfileData[NowProfile * 0x100 + 0x37 + 2 + A] = byteOut[15 + A];
                                        ProfileData[NowProfile * 0x100 + 0x5D + 2 + A] = byteOut[15 + A];
                                    }
                                    break;
                                case 0x0003:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x06;
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x06;
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x06;

                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    break;
                                case 0x0004:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x0C;
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x0C;
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x0C;

                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    for (int A = 0; A < 3; A++)
                                    {
                                        ProfileData[NowProfile * 0x100 + 0x11 + 2 + A] = byteOut[0x33 + A];
                                        ProfileData[NowProfile * 0x100 + 0x37 + 2 + A] = byteOut[0x33 + A];
                                        ProfileData[NowProfile * 0x100 + 0x5D + 2 + A] = byteOut[0x33 + A];
                                    }
                                    break;
                                case 0x0005:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x0B;
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x0B;
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x0B;

                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    break;
                                // Mode 6 exists only for sub-command 0x00; the single-block
                                // sub-commands reject it.
                                case 0x0006:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x0E;
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x0E;
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x0E;

                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    break;
                                default:
                                    readData(strDevicePath, byteErr);
                                    return;
                            }
                            break;
                        // Same modes as sub-command 0x00 except 6, applied only to the block at
                        // 0x5D.
                        case 0x01://Set DPI step 3
                            switch ((byte)(byteOut[3] * 0x100 + byteOut[2]))
                            {
                                case 0x0000:

                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x01;
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    for (int A = 0; A < 3; A++)
                                        ProfileData[NowProfile * 0x100 + 0x5D + 2 + A] = byteOut[6 + A];
                                    break;
                                case 0x0001:

                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x0A;
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    for (int A = 0; A < 6; A++)
                                        ProfileData[NowProfile * 0x100 + 0x5D + 2 + A] = byteOut[9 + A];
                                    break;
                                case 0x0002:
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x05;
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    for (int A = 0; A < 36; A++)
                                        ProfileData[NowProfile * 0x100 + 0x5D + 2 + A] = byteOut[15 + A];
                                    break;
                                case 0x0003:
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x06;
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    break;
                                case 0x0004:
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x0C;
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    for (int A = 0; A < 3; A++)
                                        ProfileData[NowProfile * 0x100 + 0x5D + 2 + A] = byteOut[0x33 + A];
                                    break;
                                case 0x0005:
                                    ProfileData[NowProfile * 0x100 + 0x5D] = 0x0B;
                                    ProfileData[NowProfile * 0x100 + 0x5D + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    break;
                                default:
                                    readData(strDevicePath, byteErr);
                                    return;
                            }
                            break;
                        // Same modes again, applied only to the block at 0x37.
                        case 0x02://Set DPI step 2
                            switch ((byte)(byteOut[3] * 0x100 + byteOut[2]))
                            {
                                case 0x0000:

                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x01;
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    for (int A = 0; A < 3; A++)
                                        ProfileData[NowProfile * 0x100 + 0x37 + 2 + A] = byteOut[6 + A];
                                    break;
                                case 0x0001:

                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x0A;
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    for (int A = 0; A < 6; A++)
                                        ProfileData[NowProfile * 0x100 + 0x37 + 2 + A] = byteOut[9 + A];
                                    break;
                                case 0x0002:
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x05;
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    for (int A = 0; A < 36; A++)
                                        ProfileData[NowProfile * 0x100 + 0x37 + 2 + A] = byteOut[15 + A];
                                    break;
                                case 0x0003:
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x06;
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    break;
                                case 0x0004:
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x0C;
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    for (int A = 0; A < 3; A++)
                                        ProfileData[NowProfile * 0x100 + 0x37 + 2 + A] = byteOut[0x33 + A];
                                    break;
                                case 0x0005:
                                    ProfileData[NowProfile * 0x100 + 0x37] = 0x0B;
                                    ProfileData[NowProfile * 0x100 + 0x37 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    break;
                                default:
                                    readData(strDevicePath, byteErr);
                                    return;
                            }
                            break;
                        // Same modes again, applied only to the block at 0x11.
                        case 0x03://Set DPI step 1
                            switch ((byte)(byteOut[3] * 0x100 + byteOut[2]))
                            {
                                case 0x0000:

                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x01;
                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    for (int A = 0; A < 3; A++)
                                        ProfileData[NowProfile * 0x100 + 0x11 + 2 + A] = byteOut[6 + A];
                                    break;
                                case 0x0001:

                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x0A;
                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    for (int A = 0; A < 6; A++)
                                        ProfileData[NowProfile * 0x100 + 0x11 + 2 + A] = byteOut[9 + A];
                                    break;
                                case 0x0002:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x05;
                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);

                                    for (int A = 0; A < 36; A++)
                                        ProfileData[NowProfile * 0x100 + 0x11 + 2 + A] = byteOut[15 + A];
                                    break;
                                case 0x0003:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x06;
                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    break;
                                case 0x0004:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x0C;
                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    for (int A = 0; A < 3; A++)
                                        ProfileData[NowProfile * 0x100 + 0x11 + 2 + A] = byteOut[0x33 + A];
                                    break;
                                case 0x0005:
                                    ProfileData[NowProfile * 0x100 + 0x11] = 0x0B;
                                    ProfileData[NowProfile * 0x100 + 0x11 + 1] = (byte)(byteOut[5] * 3.5 * 16 + byteOut[4] * 3.5);
                                    break;
                                default:
                                    readData(strDevicePath, byteErr);
                                    return;
                            }
                            break;
                        default:
                            readData(strDevicePath, byteErr);
                            return;
                    }
                    break;
                case 0x30:
                    // byteOut[4] picks byte 0xCA from a fixed table, then byteOut[5] values 0 to 4
                    // give byte 0xCB = 0x0A + 5 * value, from 10 to 30. Byte 0xCA is already
                    // changed if byteOut[5] is then rejected.
                    switch (byteOut[4])
                    {
                        //Heart Ray
                        case 0x00:
                            ProfileData[NowProfile * 0x100 + 0xCA] = 0x01;
                            break;
                        //PLS LOOK AT ME!!
                        case 0x01:
                            ProfileData[NowProfile * 0x100 + 0xCA] = 0x02;
                            break;
                        //Light Tracer
                        case 0x02:
                            ProfileData[NowProfile * 0x100 + 0xCA] = 0x03;
                            break;
                        //Space Time
                        case 0x03:
                            ProfileData[NowProfile * 0x100 + 0xCA] = 0x02;
                            break;
                        //Fireworks
                        case 0x04:
                            ProfileData[NowProfile * 0x100 + 0xCA] = 0x0A;
                            break;
                        //Brilliant
                        case 0xFF:
                            ProfileData[NowProfile * 0x100 + 0xCA] = 0xFF;
                            break;
                        default:
                            readData(strDevicePath, byteErr);
                            return;
                    }
                    switch (byteOut[5])
                    {
                        case 0x00:
                            ProfileData[NowProfile * 0x100 + 0xCB] = 0x0A;
                            break;
                        case 0x01:
                            ProfileData[NowProfile * 0x100 + 0xCB] = 0x0F;
                            break;
                        case 0x02:
                            ProfileData[NowProfile * 0x100 + 0xCB] = 0x14;
                            break;
                        case 0x03:
                            ProfileData[NowProfile * 0x100 + 0xCB] = 0x19;
                            break;
                        case 0x04:
                            ProfileData[NowProfile * 0x100 + 0xCB] = 0x1E;
                            break;
                        default:
                            readData(strDevicePath, byteErr);
                            return;
                    }
                    break;
                case 0x40:
                    // Only values 0x00 and 0x01 act; both change the device directly through
                    // SetFeature and leave ProfileData alone. Other values are echoed unchanged.
                    switch (byteOut[4])
                    {
                        case 0x00://Logo LED Off
                            // A close failure, including W being null, surfaces as a
                            // SystemException and is ignored.
                            try { W.Close(); }
                            catch (SystemException) { }
                            Functions.SetFeature(new byte[] { 0xC, 0x4, 0x6, 0x2, 0x0, 0 }, strDevicePath);
                            break;
                        // Replaces any open window with a new one that forwards device data
                        // through RawData to readData; if closing or opening throws a
                        // SystemException, opening is tried once more.
                        case 0x01://Logo LED On
                            try
                            {
                                if (W != null)
                                    W.Close();
                                W = new Window1(strDevicePath, readData, RawData);
                                W.Show();
                            }
                            catch (SystemException)
                            {
                                W = new Window1(strDevicePath, readData, RawData);
                                W.Show();
                            }
                            Functions.SetFeature(new byte[] { 0xC, 0x4, 0x6, 0x2, 0xFF, 0 }, strDevicePath);
                            break;
                    }
                    break;
                case 0x42:
                    // Maps the button code in byteOut[4..5], low byte first, to a slot from 0 to
                    // 13. A code not listed leaves i at 0, so slot 0 is written.
                    switch ((byteOut[4] + byteOut[5] * 0x100))
                    {
                        case 0x1F0:
                            i = 0;
                            break;
                        case 0x1F1:
                            i = 1;
                            break;
                        case 0x1F2:
                            i = 2;
                            break;
                        case 0x1E4:
                            i = 3;
                            break;
                        case 0x1E3:
                            i = 4;
                            break;
                        case 0x1E5:
                            i = 5;
                            break;
                        case 0x1E2:
                            i = 10;
                            break;
                        case 0x1E1:
                            i = 8;
                            break;
                        case 0x1E0:
                            i = 6;
                            break;
                        case 0x0FD:
                            i = 11;
                            break;
                        case 0x0FC:
                            i = 9;
                            break;
                        case 0x0FB:
                            i = 7;
                            break;
                        case 0x1E8:
                            i = 12;
                            break;
                        case 0x1E9:
                            i = 13;
                            break;
                    }
                    // Each slot is a 5-byte record at block + 131 + 5 * i; slot 13 covers 196 to
                    // 200, just before byte 0xC9 used by command 0x14. Codes 0x1F3 to 0x1F8 in
                    // byteOut[6..7] select fixed records; any other code is translated by
                    // Functions.GetButtonFWKeyCode.
                    if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F3)//3 CLICK
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x04;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x3D;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F6)//4 鍵盤按鍵放開
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x01;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x06;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F5)//4 鍵盤按鍵按下
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x01;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x1B;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F7)//4 鍵盤按鍵放開
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x01;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x19;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F4)//4 鍵盤按鍵按下
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x08;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x07;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F8)//4 鍵盤按鍵放開
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x01;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x1D;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else//NOT 3 CLICK
                    {
                        // Three codes, from byteOut[6..7], [8..9] and [10..11], are translated. A
                        // first result starting 04 01 is stored whole; otherwise the record is its
                        // first three bytes followed by byte 2 of the second and third results.
                        byteSend = Functions.GetButtonFWKeyCode((byteOut[6] + byteOut[7] * 0x100));
                        byteRet = Functions.GetButtonFWKeyCode((byteOut[8] + byteOut[9] * 0x100));
                        byteIn = Functions.GetButtonFWKeyCode((byteOut[10] + byteOut[11] * 0x100));
                        if (byteSend[0] == 0x4 && byteSend[1] == 0x1)
                        {
                            ProfileData[NowProfile * 0x100 + 131 + 5 * i] = byteSend[0];
                            ProfileData[NowProfile * 0x100 + 132 + 5 * i] = byteSend[1];
                            ProfileData[NowProfile * 0x100 + 133 + 5 * i] = byteSend[2];
                            ProfileData[NowProfile * 0x100 + 134 + 5 * i] = byteSend[3];
                            ProfileData[NowProfile * 0x100 + 135 + 5 * i] = byteSend[4];
                        }
                        else
                        {
                            ProfileData[NowProfile * 0x100 + 131 + 5 * i] = byteSend[0];
                            ProfileData[NowProfile * 0x100 + 132 + 5 * i] = byteSend[1];
                            ProfileData[NowProfile * 0x100 + 133 + 5 * i] = byteSend[2];
                            ProfileData[NowProfile * 0x100 + 134 + 5 * i] = byteRet[2];
                            ProfileData[NowProfile * 0x100 + 135 + 5 * i] = byteIn[2];
                        }
                    }
                    break;
                case 0x43:
                    // Same slot table and fixed records as command 0x42; only the handling of
                    // translated codes differs.
                    switch ((byteOut[4] + byteOut[5] * 0x100))
                    {
                        case 0x1F0:
                            i = 0;
                            break;
                        case 0x1F1:
                            i = 1;
                            break;
                        case 0x1F2:
                            i = 2;
                            break;
                        case 0x1E4:
                            i = 3;
                            break;
                        case 0x1E3:
                            i = 4;
                            break;
                        case 0x1E5:
                            i = 5;
                            break;
                        case 0x1E2:
                            i = 10;
                            break;
                        case 0x1E1:
                            i = 8;
                            break;
                        case 0x1E0:
                            i = 6;
                            break;
                        case 0x0FD:
                            i = 11;
                            break;
                        case 0x0FC:
                            i = 9;
                            break;
                        case 0x0FB:
                            i = 7;
                            break;
                        case 0x1E8:
                            i = 12;
                            break;
                        case 0x1E9:
                            i = 13;
                            break;
                    }

                    if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F3)//3 CLICK
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x04;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x3D;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F6)//4 鍵盤按鍵放開
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x01;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x06;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F5)//4 鍵盤按鍵按下
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x01;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x1B;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F7)//4 鍵盤按鍵放開
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x01;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x19;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F4)//4 鍵盤按鍵按下
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x08;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x07;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else if ((byteOut[6] + byteOut[7] * 0x100) == 0x1F8)//4 鍵盤按鍵放開
                    {
                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = 0x02;//MM
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = 0x01;
                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x1D;
                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                    }
                    else//NOT 3 CLICK
                    {
                        byteSend = Functions.GetButtonFWKeyCode((byteOut[6] + byteOut[7] * 0x100));
                        byteRet = Functions.GetButtonFWKeyCode((byteOut[8] + byteOut[9] * 0x100));
                        byteIn = Functions.GetButtonFWKeyCode((byteOut[10] + byteOut[11] * 0x100));

                        ProfileData[NowProfile * 0x100 + 131 + 5 * i] = byteSend[0];
                        // Byte 132 sums byte 1 of all three results, wrapping at 256; a first
                        // result starting 04 01 then overwrites the whole record as in command
                        // 0x42.
                        ProfileData[NowProfile * 0x100 + 132 + 5 * i] = (byte)(byteSend[1] + byteRet[1] + byteIn[1]);
                        if (byteSend[0] == 0x4 && byteSend[1] == 0x1)
                        {
                            ProfileData[NowProfile * 0x100 + 131 + 5 * i] = byteSend[0];
                            ProfileData[NowProfile * 0x100 + 132 + 5 * i] = byteSend[1];
                            ProfileData[NowProfile * 0x100 + 133 + 5 * i] = byteSend[2];
                            ProfileData[NowProfile * 0x100 + 134 + 5 * i] = byteSend[3];
                            ProfileData[NowProfile * 0x100 + 135 + 5 * i] = byteSend[4];
                        }
                        else
                        {
                            // When byte 1 of the first result is zero, 133 takes its byte 2 and
                            // 134 and 135 are cleared; the second result's byte 2 fills 134 only
                            // if its byte 1 is zero, and the third's fills 135 only if byte 1 of
                            // both the second and the third is zero.
                            if (byteSend[1] == 0)
                            {
                                ProfileData[NowProfile * 0x100 + 133 + 5 * i] = byteSend[2];
                                ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                                ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                                if (byteRet[1] == 0)
                                {
                                    ProfileData[NowProfile * 0x100 + 134 + 5 * i] = byteRet[2];
                                    ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                                    if (byteIn[1] == 0)
                                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = byteIn[2];
                                }
                                // This branch leaves the switch and reaches the final readData
                                // call like the others.
                                break;
                            }
                            else
                            {
                                // When the first result's byte 1 is nonzero, its byte 2 is left
                                // out: a second result with byte 1 zero goes to 133, then a third
                                // with byte 1 zero goes to 134; with the second nonzero, a third
                                // with byte 1 zero goes to 133; with all three nonzero, 133 to 135
                                // are cleared.
                                if (byteRet[1] == 0)
                                {
                                    ProfileData[NowProfile * 0x100 + 133 + 5 * i] = byteRet[2];
                                    if (byteIn[1] == 0)
                                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = byteIn[2];
                                    else
                                    {
                                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                                    }
                                }
                                else
                                {
                                    if (byteIn[1] == 0)
                                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = byteIn[2];
                                    else
                                    {
                                        ProfileData[NowProfile * 0x100 + 133 + 5 * i] = 0x00;
                                        ProfileData[NowProfile * 0x100 + 134 + 5 * i] = 0x00;
                                        ProfileData[NowProfile * 0x100 + 135 + 5 * i] = 0x00;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case 0x50:
                    // Selector is byteOut[2] here, not byteOut[1]. Every accepted value sets byte
                    // 0x02 to 0x87 + 3 * byteOut[5], so 2 gives 0x8D. Byte 0xD0 gets byteOut[4] +
                    // 2 for 0x00, 0 for 0x01 and 0xFF for 0xFF.
                    switch (byteOut[2])
                    {
                        case 0x00:
                            ProfileData[NowProfile * 0x100 + 0xD0] = (byte)(byteOut[4] + 2);
                            ProfileData[0x100 * NowProfile + 0x02] = (byte)(0x87 + byteOut[5] * 3);
                            break;
                        case 0x01:
                            ProfileData[NowProfile * 0x100 + 0xD0] = 0x00;
                            ProfileData[0x100 * NowProfile + 0x02] = (byte)(0x87 + byteOut[5] * 3);
                            // Sends a report straight to the device on DevicePath, then stops the
                            // old timer so an earlier pending tick cannot fire, and starts a new
                            // 7-second one. The caller gets the usual echo now and a second
                            // callback from Cal_Tick later; DispatcherTimer ticks on the
                            // dispatcher of the thread that created it, so that thread must keep
                            // running its dispatcher.
                            Functions.SetFeature(new byte[] { 0xC, 0xC4, 0x4, 0x0, 0, 0x0 }, DevicePath);
                            Cal.Stop();
                            Cal = null;
                            Cal = new DispatcherTimer();
                            Cal.Interval = new TimeSpan(0, 0, 0, 7);
                            Cal.Tick += new EventHandler(Cal_Tick);
                            CalDevicePath = strDevicePath;
                            Treaddata = null;
                            Treaddata = readData;
                            Cal.Start();
                            break;
                        case 0xFF:
                            ProfileData[NowProfile * 0x100 + 0xD0] = 0xFF;
                            ProfileData[0x100 * NowProfile + 0x02] = (byte)(0x87 + byteOut[5] * 3);
                            break;
                        default:
                            readData(strDevicePath, byteErr);
                            return;
                    }
                    break;
                case 0x6E:
                    // Up to 200 rounds of request-then-read of a 0x805-byte report, stopping at
                    // the first reply starting 0xB0. byteOut[4] takes reply byte 2 whether or not
                    // any round succeeded.
                    i = 0;
                    byteIn = new byte[0x800 + 0x5];
                    do
                    {
                        i++;
                        Functions.SetFeature(new byte[] { 0xC, 0xC4, 0x6, 0x2, 0x2 }, DevicePath);
                        byteIn = Functions.GetFeature(0xC, DevicePath, 0x800 + 0x5);
                    }
                    while (i != 200 && byteIn[0] != 0xB0);

                    byteOut[4] = byteIn[2];
                    break;
                case 0x6F:
                    // Polls Functions.GetPowerStatus up to 50 times. byteOut[4] = 1 marks success,
                    // with reply bytes 6 and 4 copied into byteOut[5] and [6]; after 50 misses all
                    // three are 0.
                    i = 0;
                    do
                    {
                        i++;
                        byteIn = Functions.GetPowerStatus(DevicePath);
                    }
                    while (i != 50 && byteIn[0] != 0xB0);
                    if (byteIn[0] != 0xB0)
                    {
                        byteOut[4] = 0x00;
                        byteOut[5] = 0x00;
                        byteOut[6] = 0x00;
                    }
                    else
                    {
                        byteOut[4] = 0x01;
                        byteOut[5] = byteIn[6];
                        byteOut[6] = byteIn[4];
                    }
                    break;
                case 0x70:
                    // Restores defaults from the embedded resource _277, indexed by device
                    // address, hence the extra 0x100. Sub 0x00 copies 0x500 bytes, profiles 0 to
                    // 4; 0x01 copies the active profile; 0x02 copies 0x72 bytes from block + 0x11
                    // to block + 0x82, the three stage blocks up to the first button slot at 131.
                    // Only ProfileData changes; command 0x72 sends it.
                    switch (byteOut[1])
                    {
                        case 0x00:
                            for (int A = 0; A < 0x500; A++)
                                ProfileData[A] = SPATHALib.Properties.Resources._277[0x100 + A];
                            break;
                        case 0x01:
                            for (int A = 0; A < 0x100; A++)
                                ProfileData[A + NowProfile * 0x100] = SPATHALib.Properties.Resources._277[NowProfile * 0x100 + 0x100 + A];
                            break;
                        case 0x02:
                            for (int A = 0; A < 0x72; A++)
                                ProfileData[A + NowProfile * 0x100 + 0x11] = SPATHALib.Properties.Resources._277[NowProfile * 0x100 + 0x100 + 0x11 + A];
                            break;
                        default:
                            readData(strDevicePath, byteErr);
                            return;
                    }
                    break;
                case 0x71:
                    // NowProfile is set before the device is asked to switch, so it stays changed
                    // even if Functions.ChangeProfile fails; the next command's LoadProfileNum
                    // reads the device's value again. The number is byteOut[2] + 256 * byteOut[3],
                    // cut to a byte.
                    NowProfile = (byte)(byteOut[2] + byteOut[3] * 256);
                    if (!Functions.ChangeProfile(strDevicePath, (byte)(byteOut[2] + byteOut[3] * 256), 15))
                    {
                        readData(strDevicePath, byteErr);
                        return;
                    }
                    break;
                case 0x72:
                    // Sends each byte of the active block that differs from ProfileDataTemp as a
                    // single 0xDE write at device address 0x100 + 0x100 * NowProfile + i: profile
                    // 2 with i = 0x11 gives 0x311, bytes 0x11 and 0x03. Other profiles' blocks are
                    // not sent.
                    for (i = 0; i < 0x100; i++)
                    {
                        if (ProfileData[i + 0x100 * NowProfile] != ProfileDataTemp[i + 0x100 * NowProfile])
                        {
                            byteIn = Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, Convert.ToByte((0x100 + 0x100 * NowProfile + i) % 0x100), Convert.ToByte((0x100 + 0x100 * NowProfile + i) / 0x100), ProfileData[i + 0x100 * NowProfile] }, strDevicePath, 12, 0, 15);
                            // On the first write without a B0 reply the command stops with
                            // byteErr. Bytes already written have their ProfileDataTemp entries
                            // updated, so repeating the command sends only what is left.
                            if (byteIn[0] != 0xB0)
                            {
                                readData(strDevicePath, byteErr);
                                return;
                            }
                            ProfileDataTemp[i + 0x100 * NowProfile] = ProfileData[i + 0x100 * NowProfile];
                        }
                    }
                    // Reached only after every differing byte was acknowledged.
                    Functions.ENSPATHASetting(strDevicePath);
                    break;
                default:
                    // Unknown commands change nothing and are echoed.
                    break;
            }
            // Echo of the command; for 0x6E and 0x6F it carries the answer in bytes 4 to 6.
            readData(strDevicePath, byteOut);
        }
        /// <summary>
        /// Fires once after command 0x50 sub 0x01, stopping the timer first so it does not repeat.
        /// It sends the follow-up report to DevicePath and reports through the saved callback with
        /// a 64-byte buffer starting 0x50, 0x01, the same command bytes that started the timer.
        /// </summary>
        private static void Cal_Tick(object sender, EventArgs e)
        {
            Cal.Stop();
            byte[] byteOut = new byte[64];
            byteOut[0] = 0x50;
            byteOut[1] = 1;
            Functions.SetFeature(new byte[] { 0xC, 0xC4, 0x4, 0x1, 0, 0x0 }, DevicePath);
            Treaddata(CalDevicePath, byteOut);
        }
        /// <summary>
        /// Maps byteTargetKeyCode to a slot with the same table as commands 0x42 and 0x43; unlisted
        /// codes use slot 0. It marks the slot in ProfileData, then writes the macro bytes straight
        /// to the device, one per report. Returns true only when the last byte's write is
        /// acknowledged; false on the first unacknowledged write or when the macro has no bytes.
        /// </summary>
        public static bool setMacro(String strDevicePath, int byteTargetKeyCode, String[] strMacroData)
        {
            bool B = false;
            byte[] byteMacro = Functions.loadmacrofile(strMacroData);
            int j;
            byte I = 0;

            switch (byteTargetKeyCode)
            {
                //MM1~5
                case 0x1F0:
                    I = 0;
                    break;
                case 0x1F1:
                    I = 1;
                    break;
                case 0x1F2:
                    I = 2;
                    break;
                case 0x1E4:
                    I = 3;
                    break;
                case 0x1E3:
                    I = 4;
                    break;
                case 0x1E5:
                    I = 5;
                    break;
                case 0x1E2:
                    I = 10;
                    break;
                case 0x1E1:
                    I = 8;
                    break;
                case 0x1E0:
                    I = 6;
                    break;
                case 0x0FD:
                    I = 11;
                    break;
                case 0x0FC:
                    I = 9;
                    break;
                case 0x0FB:
                    I = 7;
                    break;
                case 0x1E8:
                    I = 12;
                    break;
                case 0x1E9:
                    I = 13;
                    break;
            }
            // The slot record becomes 0x06 followed by three zeros; byte 135 is left as it was.
            // This change is neither sent here nor copied into ProfileDataTemp, so a later command
            // 0x72 sends it if it differs from the device copy.
            ProfileData[NowProfile * 0x100 + 131 + 5 * I] = 0x06;//MM
            ProfileData[NowProfile * 0x100 + 132 + 5 * I] = 0x00;
            ProfileData[NowProfile * 0x100 + 133 + 5 * I] = 0x00;
            ProfileData[NowProfile * 0x100 + 134 + 5 * I] = 0x00;
            // Each profile has a 0x1C00-byte macro area starting at 0x800, with 0x200 bytes for
            // each of its 14 slots. For example, profile 1, slot 2 gives 0x800 + 0x1C00 + 0x400 =
            // 0x2800. Nothing here stops a macro from running past 0x200 bytes into the next slot.
            int MacroProfileStart = 0x800 + 0x1C00 * NowProfile + I * 0x200;

            int q = MacroProfileStart;
            for (j = 0; j < byteMacro.Length; j++, q++)
            {
                // Device address q is sent low byte then high byte; Convert.ToByte throws
                // OverflowException once q / 0x100 exceeds 0xFF, so q must stay below 0x10000.
                // NowProfile is used as it stands, with no LoadProfileNum refresh.
                byte[] byteIn = Functions.HIDSetFeature(new byte[] { 0xC, 0xDE, Convert.ToByte(q % 0x100), Convert.ToByte(q / 0x100), byteMacro[j] }, strDevicePath, 12, 0, 5);
                if (byteIn[0] != 0xB0)
                {
                    B = false;
                    break;
                }
                else if (byteIn[0] == 0xB0)
                {
                    // Success is set only once the last byte is acknowledged.
                    if (j == byteMacro.Length - 1)
                    {
                        B = true;
                        break;
                    }
                }
            }
            return B;
        }
    }
}
