/// <summary>
/// The settings of one effect as the keyboard takes them: colours, brightness, speed, direction,
/// width and the colour stops of the Wave and Ripple patterns. 255 marks an option the effect
/// does not have.
/// </summary>
public class EffectModeData
{
    public byte byteSelectedEffect;
    public byte byteLightness;
    public byte byteSpeed;
    public int iSpeed;
    public byte byteDirection;
    public byte byteWidth;
    public byte byteRandColor;
    public byte byteSingleDouble;
    public byte byteColorR, byteColorG, byteColorB;
    public byte byteBackgroundR, byteBackgroundG, byteBackgroundB;
    public byte[] byteColorLevel1 = new byte[3];
    public byte[] byteColorLevel2 = new byte[3];
    public byte byteColorR_Row1, byteColorG_Row1, byteColorB_Row1;
    public byte byteColorR_Row2, byteColorG_Row2, byteColorB_Row2;
    public byte byteColorR_Row3, byteColorG_Row3, byteColorB_Row3;
    public byte byteColorR_Row4, byteColorG_Row4, byteColorB_Row4;
    public byte byteColorR_Row5, byteColorG_Row5, byteColorB_Row5;
    public byte byteColorR_Row6, byteColorG_Row6, byteColorB_Row6;
    public byte byteExt1;
    public byte byteSeparateCount;
    /// <summary>
    /// Up to 7 colour stops (PRIVALIO uses the first 5).
    /// </summary>
    public byte[] byteSeparateLocation = new byte[7];
    public byte[,] byteSeparateColor = new byte[7, 3];
}
