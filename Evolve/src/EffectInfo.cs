namespace Evolve
{
  public class EffectInfo {

    public int    iLogoEffectIndex        = 0;
    public int    iLogoBrightness         = 0;
    public int    iLogoColorR             = 0;
    public int    iLogoColorG             = 0;
    public int    iLogoColorB             = 0;
    public int    iMouseWheelEffectIndex  = 0;
    public int    iMouseWheelBrightness   = 0;
    public int    iMouseWheelColorR       = 0;
    public int    iMouseWheelColorG       = 0;
    public int    iMouseWheelColorB       = 0;
    public int    iBaseEffectIndex        = 0;
    public int    iBaseBrightness         = 0;
    public int    iBaseColorR             = 0;
    public int    iBaseColorG             = 0;
    public int    iBaseColorB             = 0;
    public int    iDirection              = 0;
    public int    iCometRandom            = 0;
    public int    iWaveSpeed              = 0;
    public bool   bRandom                 = false;

  }
}
