/// <summary>
/// What the custom effect page sends: the per-key colours of the multi static effect and the map
/// of effect groups.
/// </summary>
public class ProtocolInfo
{
    public GroupMap groupMap = new GroupMap();
    public MultiColorInfo multiColor;
}

/// <summary>
/// Which effect each key of the 16 x 8 key matrix runs, and the settings of each effect group.
/// </summary>
public class GroupMap
{
    /// <summary>
    /// Number of effect groups the page can hold.
    /// </summary>
    public const int EFFECT_SIZE = 104;

    public byte[,] byteSelectEffect = new byte[16, 8];
    public int iEffectGroupIndex;
    public EffectModeData[] effectModeData;

    public GroupMap()
    {
        effectModeData = new EffectModeData[EFFECT_SIZE];
        for (int i = 0; i < EFFECT_SIZE; i++)
            effectModeData[i] = new EffectModeData();
    }
}

/// <summary>
/// Colours and brightness of the multi static effect. StrixKB sets them per key
/// (KeyMultiColorInfo), PRIVALIO per lighting zone (ZoneMultiColorInfo).
/// </summary>
public abstract class MultiColorInfo
{
    /// <summary>
    /// R, G, B and brightness of every key or zone, in order.
    /// </summary>
    public abstract byte[] GetColorBytes();
}

/// <summary>
/// Multi static colours per key of the 16 x 8 key matrix.
/// </summary>
public class KeyMultiColorInfo : MultiColorInfo
{
    public byte[,,] byteColor = new byte[16, 8, 3];
    public byte[,] byteLightness = new byte[16, 8];

    public override byte[] GetColorBytes()
    {
        byte[] bytes = new byte[16 * 8 * 4];
        for (int col = 0; col < 16; col++)
        {
            for (int row = 0; row < 8; row++)
            {
                int i = (8 * col + row) * 4;
                bytes[i] = byteColor[col, row, 0];
                bytes[i + 1] = byteColor[col, row, 1];
                bytes[i + 2] = byteColor[col, row, 2];
                bytes[i + 3] = byteLightness[col, row];
            }
        }
        return bytes;
    }
}

/// <summary>
/// Multi static colours per lighting zone: all keys, then zones 1 to 5.
/// </summary>
public class ZoneMultiColorInfo : MultiColorInfo
{
    public const int ZONE_COUNT = 6;

    public byte[,] byteColor = new byte[ZONE_COUNT, 3];
    public byte[] byteLightness = new byte[ZONE_COUNT];

    public override byte[] GetColorBytes()
    {
        byte[] bytes = new byte[ZONE_COUNT * 4];
        for (int zone = 0; zone < ZONE_COUNT; zone++)
        {
            bytes[zone * 4] = byteColor[zone, 0];
            bytes[zone * 4 + 1] = byteColor[zone, 1];
            bytes[zone * 4 + 2] = byteColor[zone, 2];
            bytes[zone * 4 + 3] = byteLightness[zone];
        }
        return bytes;
    }
}
