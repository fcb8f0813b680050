namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// A colour as the colour picker returns it: red, green and blue, each 0..255.
    /// </summary>
    public class ColorElements
    {
        public byte R;
        public byte G;
        public byte B;

        public ColorElements(byte r, byte g, byte b)
        {
            R = r;
            G = g;
            B = b;
        }
    }
}
