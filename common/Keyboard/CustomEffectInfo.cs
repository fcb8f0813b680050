using System.Collections.Generic;

/// <summary>
/// The custom effect of one profile as it is stored in the XML: one entry per key of the key
/// matrix, column by column (entry 8 * column + row).
/// </summary>
public class CustomEffectInfo
{
    public List<CustomEffectSettings> customEffectSettings;
}

/// <summary>
/// The custom effect of one key, all values as text: whether it is in a group, its effect, the
/// group number of each effect, the colour pattern, the colours and the options.
/// </summary>
public class CustomEffectSettings
{
    public string strIscheck;
    public string strEffect;

    public string strGroup_Static;
    public string strGroup_Breath;
    public string strGroup_Colorcycle;
    public string strGroup_Reactive;
    public string strGroup_Wave;
    public string strGroup_Ripple;
    public string strGroup_Starrynight;
    public string strGroup_Quicksand;
    public string strGroup_Current;
    public string strGroup_RainDrop;

    public string strPattern_Model_No;
    public string strPattern_Color_Count;
    public string strPattern01_Color_Proporty, strPattern01_ColorR, strPattern01_ColorG, strPattern01_ColorB;
    public string strPattern02_Color_Proporty, strPattern02_ColorR, strPattern02_ColorG, strPattern02_ColorB;
    public string strPattern03_Color_Proporty, strPattern03_ColorR, strPattern03_ColorG, strPattern03_ColorB;
    public string strPattern04_Color_Proporty, strPattern04_ColorR, strPattern04_ColorG, strPattern04_ColorB;
    public string strPattern05_Color_Proporty, strPattern05_ColorR, strPattern05_ColorG, strPattern05_ColorB;
    public string strPattern06_Color_Proporty, strPattern06_ColorR, strPattern06_ColorG, strPattern06_ColorB;
    public string strPattern07_Color_Proporty, strPattern07_ColorR, strPattern07_ColorG, strPattern07_ColorB;

    public string strColorLevel1R, strColorLevel1G, strColorLevel1B;
    public string strColorLevel2R, strColorLevel2G, strColorLevel2B;
    public string strBackGroundColorR, strBackGroundColorG, strBackGroundColorB;
    public string strColor_sandrow1_ColorR, strColor_sandrow1_ColorG, strColor_sandrow1_ColorB;
    public string strColor_sandrow2_ColorR, strColor_sandrow2_ColorG, strColor_sandrow2_ColorB;
    public string strColor_sandrow3_ColorR, strColor_sandrow3_ColorG, strColor_sandrow3_ColorB;
    public string strColor_sandrow4_ColorR, strColor_sandrow4_ColorG, strColor_sandrow4_ColorB;
    public string strColor_sandrow5_ColorR, strColor_sandrow5_ColorG, strColor_sandrow5_ColorB;
    public string strColor_sandrow6_ColorR, strColor_sandrow6_ColorG, strColor_sandrow6_ColorB;

    public string strSpeed;
    public string strDirection;
    public string strLightness;
    public string strThickness;
    public string strSingleDouble;
    public string strColor_Random;
    public string strColor_Sky_ON_OFF;
    public string strColor_Partern_Index;
}
