namespace P703
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// The program's window: the profile list beside the Lighting page, which reads its settings
    /// from the mouse once it is shown.
    /// </summary>
    public class MainPage : Window
    {
        private static MainPage m_instance = null;
        public ListView LvProfile;

        public MainPage()
        {
            m_instance = this;
            Title = "P703";
            LvProfile = new ListView();
            foreach (string strProfile in new[] { "Profile 1", "Profile 2", "Profile 3" })
            {
                LvProfile.Items.Add(new ListViewItem { Content = strProfile });
            }
            LvProfile.SelectedIndex = 0;

            Lighting lighting = new Lighting();
            lighting.Loaded += (sender, e) => lighting.LoadEffectSettings();
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(LvProfile, Dock.Left);
            panel.Children.Add(LvProfile);
            panel.Children.Add(lighting);
            Content = panel;
            SizeToContent = SizeToContent.WidthAndHeight;
        }

        public static MainPage getInstance()
        {
            return m_instance;
        }
    }
}
