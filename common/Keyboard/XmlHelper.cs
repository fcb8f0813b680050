using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Keeps the custom effect of each profile in CustomEffectN.xml (N = profile index, 1-based) in
/// the profile folder.
/// </summary>
public class XmlHelper
{
    private static XmlHelper m_instance = null;
    private readonly XmlSerializer m_serializer = new XmlSerializer(typeof(CustomEffectInfo));

    public static XmlHelper getInstance()
    {
        if (m_instance == null)
            m_instance = new XmlHelper();
        return m_instance;
    }

    private static string GetPath(int iProfileIndex)
    {
        return Path.Combine(IniHelper.PROFILE_DIR, "CustomEffect" + iProfileIndex + ".xml");
    }

    public void WriteCustomEffectProfile(int iProfileIndex, CustomEffectInfo customEffectInfo)
    {
        Directory.CreateDirectory(IniHelper.PROFILE_DIR);
        using (FileStream stream = new FileStream(GetPath(iProfileIndex), FileMode.Create))
        {
            m_serializer.Serialize(stream, customEffectInfo);
        }
    }

    /// <summary>
    /// The stored custom effect; an empty one (no entries) when the profile has none yet.
    /// </summary>
    public CustomEffectInfo ReadCustomEffectProfile(int iProfileIndex)
    {
        if (!File.Exists(GetPath(iProfileIndex)))
            return new CustomEffectInfo();
        using (FileStream stream = new FileStream(GetPath(iProfileIndex), FileMode.Open, FileAccess.Read))
        {
            return (CustomEffectInfo)m_serializer.Deserialize(stream);
        }
    }
}
