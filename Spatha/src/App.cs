using System;
using System.Windows;

namespace Spatha
{
    /// <summary>The program's start: with the mouse found, MainPage shows its lighting.</summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            if (!DeviceInfo.getInstance().Find())
            {
                MessageBox.Show("No mouse found.");
                return;
            }
            new App().Run(new MainPage());
        }
    }
}
