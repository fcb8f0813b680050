using System.Windows;

namespace StrixKB
{
    /// <summary>
    /// The main window: shows the Lighting page, and the Customize_Effect page in its place while
    /// a custom effect is edited. It also opens the window that receives WM_COPYDATA.
    /// </summary>
    public class MainPage : Window
    {
        static MainPage m_instance = null;
        Register m_register = new Register();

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
            Width = 1100;
            Height = 560;
            Content = Lighting.getInstance();
            m_register.RegistFormMessage();
        }

        public void StartCustomEffect()
        {
            Content = Customize_Effect.getInstance();
        }

        public void StopCustomEffect()
        {
            Content = Lighting.getInstance();
        }
    }
}
