using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace StrixKB
{
    /// <summary>
    /// The main window: the profile list and the Upgrade button beside the Lighting page, which
    /// the Customize_Effect page replaces while a custom effect is edited. It also opens the
    /// window that receives WM_COPYDATA.
    /// </summary>
    public class MainPage : Window
    {
        static MainPage m_instance = null;
        Register m_register = new Register();
        public ListView LvProfile = new ListView();
        ContentControl m_page = new ContentControl();

        /// <summary>
        /// Profile 1-5: the current profile (ProtocolDefine.iProfile, 0-4) counted from 1.
        /// </summary>
        public int iProfileIndex { get { return ProtocolDefine.iProfile + 1; } }
        public int m_iLanguageCode = MultiLang.ENGLISH;

        public static MainPage getInstance()
        {
            if (m_instance == null)
                m_instance = new MainPage();
            return m_instance;
        }

        MainPage()
        {
            m_instance = this;
            Width = 1220;
            Height = 560;
            for (int i = 1; i <= 5; i++)
                LvProfile.Items.Add("Profile " + i);
            LvProfile.SelectedIndex = ProtocolDefine.iProfile;
            // A profile chosen is reloaded into the Lighting page, as Lighting.Choice(0) does.
            LvProfile.SelectionChanged += (sender, e) =>
            {
                ProtocolDefine.iProfile = LvProfile.SelectedIndex;
                Lighting.getInstance().Choice(0);
            };
            // The update tool logs its progress to setLayout.ini in its working directory, which
            // is this program's current directory.
            Button btnUpgrade = new Button { Content = MultiLang.getInstance().getLanguageString(m_iLanguageCode, "Upgrade") };
            btnUpgrade.Click += (sender, e) => new Upgrade(Path.Combine(Environment.CurrentDirectory, "setLayout.ini"),
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateTool.exe"), true);
            StackPanel side = new StackPanel { Width = 120 };
            side.Children.Add(LvProfile);
            side.Children.Add(btnUpgrade);
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(side, Dock.Left);
            panel.Children.Add(side);
            panel.Children.Add(m_page);
            Content = panel;
            m_page.Content = Lighting.getInstance();
            m_register.RegistFormMessage();
        }

        public void StartCustomEffect()
        {
            m_page.Content = Customize_Effect.getInstance();
        }

        public void StopCustomEffect()
        {
            m_page.Content = Lighting.getInstance();
        }
    }
}
