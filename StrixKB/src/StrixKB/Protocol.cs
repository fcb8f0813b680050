namespace StrixKB
{
    /// <summary>
    /// The keyboard's protocol object as the Upgrade window names it; the keyboard is reached
    /// through Interface.
    /// </summary>
    public class Protocol
    {
        static Protocol m_instance = null;

        public static Protocol getInstance()
        {
            if (m_instance == null)
                m_instance = new Protocol();
            return m_instance;
        }

        /// <summary>
        /// Opens the keyboard again (after a firmware update it comes back as a new device).
        /// </summary>
        public bool getHidHandle()
        {
            return Interface.getInstance().getHidHandle();
        }
    }
}
