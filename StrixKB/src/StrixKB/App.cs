using System;
using System.Windows;

namespace StrixKB
{
    /// <summary>
    /// The program's start: runs the main window.
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// Colours of the older lighting design (Lighting.xaml.cs Load_config), entries 0 to 6.
        /// </summary>
        public static int[] KB_red = new int[7];
        public static int[] KB_green = new int[7];
        public static int[] KB_blue = new int[7];

        [STAThread]
        public static void Main()
        {
            new App().Run(MainPage.getInstance());
        }
    }
}
