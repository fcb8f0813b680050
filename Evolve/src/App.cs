using System;
using System.Windows;

namespace Evolve
{
    /// <summary>
    /// Program start: shows MainPage.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run(new MainPage());
        }
    }
}
