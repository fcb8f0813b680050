using System.Windows;
using System.Windows.Controls;
using SPATHALib;

namespace Spatha
{
    /// <summary>Lighting info of one profile, as the Lighting page saves it.</summary>
    public class ProfileInfo
    {
        public byte[] byteLightingInfo_Logo;
        public byte[] byteLightingInfo_ScrollWheel;
        public byte[] byteLightingInfo_SideButton;
    }

    /// <summary>
    /// The program's window: finds the mouse, reads its settings (Lib.LoadSettings), and shows the
    /// active profile in the profile list next to the Lighting page filled from those settings.
    /// </summary>
    public class MainPage : Window
    {
        private static MainPage m_instance;
        public ListBox LvProfile = new ListBox();
        /// <summary>The active profile, the index into profile_info.</summary>
        public int profile = 0;
        public ProfileInfo[] profile_info = new ProfileInfo[5];

        public static MainPage getInstance()
        {
            return m_instance;
        }

        public MainPage()
        {
            m_instance = this;
            SizeToContent = SizeToContent.WidthAndHeight;
            for (int i = 0; i < profile_info.Length; i++)
            {
                profile_info[i] = new ProfileInfo();
                LvProfile.Items.Add("Profile " + (i + 1));
            }
            // The list shows the profile the mouse has active.
            LvProfile.IsEnabled = false;
            Lighting lighting = new Lighting();
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(LvProfile, Dock.Left);
            panel.Children.Add(LvProfile);
            panel.Children.Add(lighting);
            Content = panel;

            byte[] byteDeviceInfo, byteButtonsInfo1, byteButtonsInfo2, bytePerformanceInfo, byteCalibrationInfo, bytePowerInfo;
            ProfileInfo info = new ProfileInfo();
            Lib.LoadSettings(DeviceInfo.getInstance().strDevicePath, out byteDeviceInfo, out byteButtonsInfo1, out byteButtonsInfo2, out bytePerformanceInfo,
                out info.byteLightingInfo_Logo, out info.byteLightingInfo_ScrollWheel, out info.byteLightingInfo_SideButton, out byteCalibrationInfo, out bytePowerInfo);
            profile = byteDeviceInfo[0] < profile_info.Length ? byteDeviceInfo[0] : 0;
            profile_info[profile] = info;
            LvProfile.SelectedIndex = profile;
            lighting.LoadEffectSettings(info.byteLightingInfo_Logo, info.byteLightingInfo_ScrollWheel, info.byteLightingInfo_SideButton);
        }
    }
}
