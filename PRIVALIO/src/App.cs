using System;
using System.Windows;

namespace PRIVALIO
{
    /// <summary>
    /// The program's start: the styles the pages look up, then the main window.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            App app = new App();
            // The Lighting page keeps a custom effect window it never shows (its sync object).
            app.ShutdownMode = ShutdownMode.OnMainWindowClose;
            app.Resources.MergedDictionaries.Add((ResourceDictionary)LoadComponent(new Uri("/PRIVALIO;component/src/Styles.xaml", UriKind.Relative)));
            app.Run(MainPage.getInstance());
        }
    }
}
