using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Pugio
{
    /// <summary>
    /// Reads the settings of the current profile: Config_Pugio\config&lt;profile number&gt;.ini
    /// beside the program (the files whose "Button N" sections MacroAgent reads too).
    /// </summary>
    public class IniHelper
    {
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private static IniHelper m_instance = null;

        public static IniHelper getInstance()
        {
            if (m_instance == null)
                m_instance = new IniHelper();
            return m_instance;
        }

        /// <summary>
        /// A key that is not there reads as null, which Convert.ToInt32 takes as 0 (no function).
        /// </summary>
        public string getConfig(string strSection, string strKey)
        {
            StringBuilder strValue = new StringBuilder(512);
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Config_Pugio\config" + (MainPage.getInstance().iProfileIndex + 1).ToString() + ".ini";
            GetPrivateProfileString(strSection, strKey, "", strValue, 512, strPath);
            if (strValue.Length == 0)
                return null;
            return strValue.ToString();
        }
    }
}
