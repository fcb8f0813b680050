/// <summary>
/// Values the keyboard pages share with the protocol class: the profile and the effect being
/// edited, and the keyboard's HID interface. Declared outside any namespace so that the pages of
/// both keyboard programs (namespace StrixKB and namespace PRIVALIO) find it unqualified.
/// </summary>
public class ProtocolDefine
{
    /// <summary>
    /// Current profile, 0-based (the INI files and the XML are 1-based: iProfile + 1).
    /// </summary>
    public static int iProfile = 0;
    /// <summary>
    /// Effect code being edited in the custom effect page.
    /// </summary>
    public static int iEffect = 0;

    /// <summary>
    /// The keyboard's HID interface: the same vendor, usage and usage page as the mice the agent
    /// drives. The product ID is 28681 (0x7009), the id the pages send to the agent, whose message
    /// ids are the devices' product IDs in decimal.
    /// </summary>
    public const int VID = 0x0B05;
    public const int PID = 0x7009;
    public const int USAGE = 0x0001;
    public const int USAGE_PAGE = 0xFF01;
    public const int PACKET_LENGTH = 64;
    public const int TIME_OUT = 3000;
}
