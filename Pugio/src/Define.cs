namespace Pugio
{
    /// <summary>
    /// The mouse's buttons; a value N selects the section "Button N" of the profile's settings
    /// (the same slots MacroAgent's KeyEvent_Pugio gives the same report bytes).
    /// </summary>
    public enum BUTTON
    {
        LEFT_DOWN = 1,
        RIGHT_DOWN = 2,
        MIDDLE_DOWN = 3,
        SCROLL_UP = 4,
        SCROLL_DOWN = 5,
        DPI_LOCK = 6,
        DPI_BUTTON = 7,
        DPI_BUTTON_REVERSE = 8,
        FN_LOCK = 9,
        WHEEL_MODE = 10,
    }

    /// <summary>
    /// Windows virtual-key codes of the keys the shortcuts send.
    /// </summary>
    public enum Keyboards
    {
        Left_Windows = 0x5B,
        Left_Ctrl = 0xA2,
        Left_ALT = 0xA4,
        Tab = 0x09,
        C = 0x43,
        D = 0x44,
        V = 0x56,
        X = 0x58,
        Z = 0x5A,
    }
}
