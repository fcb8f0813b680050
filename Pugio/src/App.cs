using System;
using System.Windows;

namespace Pugio
{
    /// <summary>
    /// Program start: MainPage opens the mouse, then the main window runs.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            MainPage.getInstance().Start();
            new App().Run(new Window() { Title = "Pugio" });
        }
    }
}
