using System.Collections.Generic;

/// <summary>
/// The texts the keyboard pages show, by language code. The pages compare list entries with
/// these texts, so an effect's text must be the same wherever it is asked for. A code without a
/// table of its own gets the English text; a text no table holds (the Upgrade window's title and
/// warning, which name the maker) comes back as its key.
/// </summary>
public class MultiLang
{
    public const int ENGLISH = 0;

    private static MultiLang m_instance = null;

    private readonly Dictionary<int, Dictionary<string, string>> m_languageTable = new Dictionary<int, Dictionary<string, string>>
    {
        {
            ENGLISH, new Dictionary<string, string>
            {
                { "Static", "Static" },
                { "Breathing", "Breathing" },
                { "Color Cycle", "Color Cycle" },
                { "Reactive", "Reactive" },
                { "Wave", "Wave" },
                { "Ripple", "Ripple" },
                { "Starry Night", "Starry Night" },
                { "Quicksand", "Quicksand" },
                { "Current", "Current" },
                { "Rain Drop", "Rain Drop" },
                { "Off", "Off" },
                { "Custom Effect", "Custom Effect" },
                { "Upgrade", "Upgrade" },
                { "Finished", "Finished" },
                { "Firmware update is completed!", "Firmware update is completed!" },
            }
        },
    };

    public static MultiLang getInstance()
    {
        if (m_instance == null)
            m_instance = new MultiLang();
        return m_instance;
    }

    /// <summary>
    /// Text of key in the language of iLanguageCode; the key itself when no table holds it.
    /// </summary>
    public string getLanguageString(int iLanguageCode, string key)
    {
        Dictionary<string, string> table;
        string text;
        if (!m_languageTable.TryGetValue(iLanguageCode, out table))
            table = m_languageTable[ENGLISH];
        if (table.TryGetValue(key, out text))
            return text;
        return key;
    }
}
