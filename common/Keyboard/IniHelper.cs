using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Reads and writes the INI files of the current profile in the Profile folder beside the
/// program: ProfileN.ini holds the Lighting page's effect (N = ProtocolDefine.iProfile + 1),
/// CustomEffectN.ini the custom effect page's groups (N as last set by setCEProfileIndex; until
/// then the current profile's).
/// </summary>
public class IniHelper
{
    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

    [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
    private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

    /// <summary>
    /// Folder of the profile files (the XML of the custom effects is kept there too).
    /// </summary>
    public static string PROFILE_DIR = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Profile");

    private static IniHelper m_instance = null;
    private int m_iCEProfileIndex = 0;

    public static IniHelper getInstance()
    {
        if (m_instance == null)
            m_instance = new IniHelper();
        return m_instance;
    }

    private string ProfilePath
    {
        get { return Path.Combine(PROFILE_DIR, "Profile" + (ProtocolDefine.iProfile + 1) + ".ini"); }
    }

    private string CEProfilePath
    {
        get { return Path.Combine(PROFILE_DIR, "CustomEffect" + (m_iCEProfileIndex > 0 ? m_iCEProfileIndex : ProtocolDefine.iProfile + 1) + ".ini"); }
    }

    /// <summary>
    /// Value of key in section of the current profile; null when it is not there.
    /// </summary>
    public string getProfile(string section, string key)
    {
        return Read(section, key, ProfilePath);
    }

    public void setProfile(string section, string key, string value)
    {
        Write(section, key, value, ProfilePath);
    }

    /// <summary>
    /// Value of key in section of the custom effect profile; null when it is not there.
    /// </summary>
    public string getCEProfile(string section, string key)
    {
        return Read(section, key, CEProfilePath);
    }

    /// <summary>
    /// A null value removes the key.
    /// </summary>
    public void setCEProfile(string section, string key, string value)
    {
        Write(section, key, value, CEProfilePath);
    }

    /// <summary>
    /// Chooses the custom effect profile (1-based) that getCEProfile and setCEProfile use.
    /// </summary>
    public void setCEProfileIndex(int index)
    {
        m_iCEProfileIndex = index;
    }

    private static string Read(string section, string key, string path)
    {
        StringBuilder value = new StringBuilder(512);
        GetPrivateProfileString(section, key, "", value, value.Capacity, path);
        return value.Length == 0 ? null : value.ToString();
    }

    private static void Write(string section, string key, string value, string path)
    {
        Directory.CreateDirectory(PROFILE_DIR);
        WritePrivateProfileString(section, key, value, path);
    }
}
