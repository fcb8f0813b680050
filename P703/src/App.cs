namespace P703
{
    using System;
    using System.Windows;

    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run(new MainPage());
        }
    }
}
