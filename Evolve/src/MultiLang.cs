using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Evolve
{
    /// <summary>
    /// The pages' texts: Resource_Evolve\Language\MultiLang.ini beside the program, one section per
    /// language code; a key with no entry shows as itself.
    /// </summary>
    public class MultiLang
    {
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private static MultiLang m_instance = null;

        public static MultiLang getInstance()
        {
            if (m_instance == null)
                m_instance = new MultiLang();
            return m_instance;
        }

        public string getLanguageString(int iLanguageCode, string strKey)
        {
            StringBuilder strValue = new StringBuilder(512);
            string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\Resource_Evolve\Language\MultiLang.ini";
            GetPrivateProfileString(iLanguageCode.ToString(), strKey, strKey, strValue, 512, strPath);
            return strValue.ToString();
        }
    }
}
