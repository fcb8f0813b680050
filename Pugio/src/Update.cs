using System.Windows;
using System.Windows.Controls;

namespace Pugio
{
    /// <summary>
    /// The firmware update dialog for the firmware in strFileDir: when shown, it puts the mouse into
    /// bootloader mode, in which the firmware is written, and closes.
    /// </summary>
    public class Update : Window
    {
        public Update(string strFileDir)
        {
            Title = "Update";
            Width = 400;
            Height = 120;
            Content = new TextBlock() { Text = strFileDir };
            Loaded += delegate
            {
                Protocol.getInstance().EnableBootloaderMode();
                Close();
            };
        }
    }
}
