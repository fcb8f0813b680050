/// <summary>
/// The five profiles; each has its own default colour (iProfileIndex 1 to 5).
/// </summary>
public enum ROGProfile
{
    RedSE = 1,
    Magenta = 2,
    Blue = 3,
    Green = 4,
    Yellow = 5
}

/// <summary>
/// Effect codes of the custom effect page.
/// </summary>
public enum CEEffect
{
    Static = 0,
    Breathing = 1,
    Color_Cycle = 2,
    Wave = 4
}

/// <summary>
/// Custom effect states of a key: its effect, or CK (a key of every group) / NON_CK (no group).
/// </summary>
public enum CES
{
    No_Effect = 0,
    Breathing = 1,
    Color_Cycling = 2,
    Wave = 4,
    CK = 8,
    NON_CK = 254
}

public class CommonType
{
    public enum EffectType
    {
        Static = 0,
        Breathing = 1,
        Color_Cycle = 2,
        Wave = 4
    }

    /// <summary>
    /// Breathing duration index.
    /// </summary>
    public enum eDuration
    {
        Short = 0,
        Middle = 1,
        Long = 2
    }

    public enum eWaveDirection
    {
        RIGHT = 0,
        LEFT = 4,
        SPLIT = 8
    }
}
