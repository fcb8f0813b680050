/*
 * Holds one button slot's macro name and index, read from INI files.
 */
namespace MacroAgent
{
    public class MacroConfig
    {
        public string strMacroName = string.Empty;
        public string strMacroIndex = string.Empty;

        public MacroConfig()
        {
        }
    }
}
