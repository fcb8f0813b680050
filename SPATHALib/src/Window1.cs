using System;
using System.Threading;

namespace SPATHALib
{
    /// <summary>
    /// Receiver of the device's raw input reports while the logo LED is on (Lib command 0x40):
    /// Show starts reading the device's input reports and hands each one, with the device path
    /// and the caller's ReadData, to the DeviceRawData handler; Close stops it.
    /// </summary>
    public class Window1
    {
        /// <summary>Input report length: report ID plus 63 bytes.</summary>
        private const int InputLength = 64;
        private const int PollTime = 50;
        private String strDevicePath;
        private Lib.ReadData readData;
        private Lib.DeviceRawData rawData;
        private Thread tdRead;
        private volatile bool bClosed = false;

        public Window1(String strDevicePath, Lib.ReadData readData, Lib.DeviceRawData rawData)
        {
            this.strDevicePath = strDevicePath;
            this.readData = readData;
            this.rawData = rawData;
        }

        public void Show()
        {
            tdRead = new Thread(ReadThread);
            tdRead.IsBackground = true;
            tdRead.Start();
        }

        public void Close()
        {
            bClosed = true;
            if (tdRead != null && tdRead != Thread.CurrentThread)
                tdRead.Join();
        }

        private void ReadThread()
        {
            while (!bClosed)
            {
                byte[] byteIn = Functions.GetInputReport(strDevicePath, InputLength);
                if (byteIn != null)
                    rawData(strDevicePath, byteIn, readData);
                else
                    Thread.Sleep(PollTime);
            }
        }
    }
}
