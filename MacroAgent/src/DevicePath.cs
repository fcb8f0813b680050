/*
 * Holds the keyboard and mouse paths used when macros are sent.
 */
namespace MacroAgent
{
    public class DevicePath
    {
        public string strKeyboard = string.Empty;
        public string strMouse = string.Empty;

        public DevicePath()
        {
        }
    }
}
