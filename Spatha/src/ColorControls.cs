namespace Spatha
{
    /// <summary>The view's colour controls (common/ColorControls) under the names the page's generated code uses.</summary>
    public class NumericUpDown : Microsoft.Windows.Controls.NumericUpDown { }
    public class ColorPicker : Microsoft.Windows.Controls.ColorPicker { }
}
