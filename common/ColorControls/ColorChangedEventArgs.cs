using System.Windows;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// Event data of a colour change of the colour picker. The pages name the type; none reads
    /// a member of it.
    /// </summary>
    public class ColorChangedEventArgs : RoutedEventArgs
    {
    }
}
