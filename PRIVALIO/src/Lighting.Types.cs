/*
 * Nested data holders for the Lighting control: a settings class with a speed, three three-value
 * color arrays and five-slot location and color tables, five indices defaulting to 0 through 4,
 * and a struct pairing byte color values with a double.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace PRIVALIO
{
  /// <summary>
  /// Lighting.xaml 的互動邏輯
  /// </summary>
  public partial class Lighting : UserControl
  {
    public partial class setting
    {
      public int iSpeed = 1;

      /// <summary>
      /// Each color array holds three int components; byte.MaxValue places 255 in the chosen slot.
      /// </summary>
      public int[] BreathingColor_Single = new int[3]
      {
        0,
        0,
        byte.MaxValue
      };

      public int[] BreathingColor_Double01 = new int[3]
      {
        byte.MaxValue,
        0,
        0
      };

      public int[] BreathingColor_Double02 = new int[3]
      {
        byte.MaxValue,
        0,
        byte.MaxValue
      };

      public double[] SeparateLocation = new double[5];
      /// <summary>
      /// Rows line up with SeparateLocation's five entries, three components per row.
      /// </summary>
      public double[,] SeparateColor = new double[5, 3];
    }

    public class SelectedNum
    {
      public int rb0Selected;
      public int rb1Selected = 1;
      public int rb2Selected = 2;
      public int rb3Selected = 3;
      public int rb4Selected = 4;
    }

    public struct LineColorPatternBrush
    {
      public byte bColorR;
      public byte bColorG;
      public byte bColorB;
      public double dproporty;
    }
  }
}
