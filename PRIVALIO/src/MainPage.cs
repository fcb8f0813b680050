using System.Windows;

namespace PRIVALIO
{
    /// <summary>
    /// The main window: shows the Lighting page; its custom effect button opens the
    /// Customize_Effect page in a dialog (CustomEffect) owned by this window.
    /// </summary>
    public class MainPage : Window
    {
        static MainPage m_instance = null;

        /// <summary>
        /// Profile 1-5: the current profile (ProtocolDefine.iProfile, 0-4) counted from 1.
        /// </summary>
        public int iProfileIndex { get { return ProtocolDefine.iProfile + 1; } }
        public int m_iLanguageCode = 0;

        public static MainPage getInstance()
        {
            if (m_instance == null)
                m_instance = new MainPage();
            return m_instance;
        }

        MainPage()
        {
            m_instance = this;
            Title = "PRIVALIO";
            Width = 1100;
            Height = 800;
            Content = Lighting.Instance;
        }

        /// <summary>
        /// Leaves the custom effect page: closes its dialog.
        /// </summary>
        public void StopCustomEffect()
        {
            foreach (Window window in OwnedWindows)
            {
                if (window is CustomEffect)
                    window.Close();
            }
        }
    }
}
