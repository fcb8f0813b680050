/*
 * Runs a firmware update tool behind a modal progress window and reports whether it finished. The
 * constructor sets the localized texts, starts a worker thread on upgradefunction and then blocks
 * in ShowDialog until the Finish button closes the window. upgradefunction launches the tool,
 * resets the PROGRESS key in the INI file and starts UpdateFwProgressThread. That thread polls the
 * key and passes each value to the UI through the dispatcher. The paths, iPercent and bSuccessful
 * are shared between the constructor, both worker threads and the caller.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace StrixKB
{
    /// <summary>
    /// upgrade.xaml 的交互逻辑
    /// </summary>
    public partial class Upgrade : Window
    {

        // import dll
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString", CharSet = CharSet.Unicode)]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key,
         string def, StringBuilder retVal,
         int size, string filePath);

        //*************************************************//
        public bool bSuccessful;
        /// <summary>
        /// Gates upgradefunction: when false, no tool is started and no polling happens.
        /// </summary>
        public bool m_bCheckUpdate;

        /// <summary>
        /// INI file that the tool writes progress into and that the polling thread reads.
        /// </summary>
        string UPGRADE_INI_PATH;
        string PROGRESS_PATH;

        /// <summary>
        /// Last parsed progress value, written by the polling thread and read later by the queued
        /// UI lambdas.
        /// </summary>
        int iPercent;
        string strCurrentFW;

        System.Diagnostics.Process m_updateToolProc = null;
        //*************************************************//
        public Upgrade(string iniPath, string excutePath, bool bCheckUpdate)
        {
            InitializeComponent();
            bSuccessful = false;
            lblTitle.Content = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "ROG Update Tool");
            tbContent.Text = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Do not disconnect any ROG device or shut down your computer until the update is finished.");
            btnFinish.Content = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Finished");

            UPGRADE_INI_PATH = iniPath;
            PROGRESS_PATH = excutePath;
            m_bCheckUpdate = bCheckUpdate;

            // The worker must start before ShowDialog, because ShowDialog blocks the constructor
            // until DialogResult is set.
            Thread task = new System.Threading.Thread(new ThreadStart(task1)); //create new thread
            task.Start(); //start task
            ShowDialog();
        }

        void task1()
        {
            this.upgradefunction();

        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        void OnClick(object sender, EventArgs e)
        {
            if (sender == btnFinish)
            {
                // Setting DialogResult closes the modal window, so ShowDialog in the constructor
                // returns.
                this.DialogResult = true;
            }
        }

        public void iniPath(string iniPath, string excutePath, bool bCheckUpdate)
        {
            UPGRADE_INI_PATH = iniPath;
            PROGRESS_PATH = excutePath;
            m_bCheckUpdate = bCheckUpdate;
        }

        private void UpdateFwProgressThread()
        {
            while (iPercent < 100)
            {
                // Exit state is sampled before the file is read. A tool that writes 100 and then
                // exits still reaches the success branch, because the 100 check ignores bExited.
                bool bExited = m_updateToolProc.HasExited;
                StringBuilder tmp = new StringBuilder();
                // A missing key yields "0". For example, PROGRESS=45 moves the bar to 45 and
                // polling continues, while PROGRESS=100 ends the loop through the while condition.
                GetPrivateProfileString("FWUPDATE", "PROGRESS", "0", tmp, 512, UPGRADE_INI_PATH);
                string a = tmp.ToString();
                iPercent = int.Parse(a);
                // Values below 100 are shown as progress, exactly 100 marks success, and a value
                // above 100, or below 100 once the tool has exited, reaches the failure branch.
                if (iPercent < 100 && !bExited)
                {
                    // Controls are touched only through the dispatcher. The lambda reads iPercent
                    // when it runs, so the bar may show a later reading than the one that queued
                    // it.
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            pbPercentage.Value = iPercent;
                        }));
                    });
                }
                else if(iPercent == 100)
                {
                    bSuccessful = true;
                    Protocol.getInstance().getHidHandle();
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            pbPercentage.Value = iPercent;
                            tbContent.Text = MultiLang.getInstance().getLanguageString(MainPage.getInstance().m_iLanguageCode, "Firmware update is completed!");

                            btnFinish.Visibility = Visibility.Visible;
                        }));
                    });
                }
                else
                {
                    bSuccessful = false;
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            tbContent.Text = "Firmware update failed";
                            btnFinish.Visibility = Visibility.Visible;
                        }));
                    });
                    // Without this break, a failure value below 100 would keep the loop polling
                    // forever.
                    break;
                }
            }
        }
        public void upgradefunction()
        {
            Thread updateFwThread = new System.Threading.Thread(new ThreadStart(UpdateFwProgressThread));

            if (m_bCheckUpdate)
            {
                m_updateToolProc = System.Diagnostics.Process.Start(PROGRESS_PATH, "-info -progress_log setLayout.ini -silent");

                // Resetting the key to 0 keeps a leftover 100 from a previous run from being read
                // as immediate success.
                WritePrivateProfileString("FWUPDATE", "PROGRESS", "0", UPGRADE_INI_PATH);
                updateFwThread.Start();
                // This blocks only this worker thread until the tool exits; the polling thread
                // keeps running independently.
                m_updateToolProc.WaitForExit();

            }
        }

        public void upgradeKbPercentage(int iPercentage)
        {
        }
    }
}
