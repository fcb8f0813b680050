namespace Pugio
{
    /// <summary>
    /// The calibration animation of the program's pages: on while the mouse calibrates, off once
    /// the mouse reports the calibration done. A plain class: Protocol's read callback reaches it
    /// from the device thread.
    /// </summary>
    public class Animation
    {
        private static Animation m_instance = null;
        public bool bShowing = false;

        public static Animation getInstance()
        {
            if (m_instance == null)
                m_instance = new Animation();
            return m_instance;
        }

        public void HideAnimation()
        {
            bShowing = false;
        }
    }
}
