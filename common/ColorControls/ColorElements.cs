namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// A colour as the colour picker returns it: red, green and blue, each 0..255 in whole numbers.
    /// </summary>
    public class ColorElements
    {
        public double R;
        public double G;
        public double B;

        public ColorElements(double r, double g, double b)
        {
            R = r;
            G = g;
            B = b;
        }
    }
}
