using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Evolve
{
    /// <summary>
    /// The program's main page: opens the mouse as Pugio's start does (the mouse speaks Pugio's
    /// protocol) and shows the Performance and Calibration pages, which read the mouse through
    /// EvolveLibProtocol whenever they are shown.
    /// </summary>
    public class MainPage : Window
    {
        public const int LANGUAGE_CODE = 1033;

        public MainPage()
        {
            Title = "Evolve";
            Width = 840;
            Height = 600;
            Background = Brushes.Black;
            Pugio.MainPage.getInstance().Start();
            Performance.getInstance().LoadMultiLanguages();
            Calibration.getInstance().LoadMultiLanguages();
            TabControl tabs = new TabControl() { Background = Brushes.Black };
            tabs.Items.Add(new TabItem() { Header = "Performance", Content = Performance.getInstance() });
            tabs.Items.Add(new TabItem() { Header = "Calibration", Content = Calibration.getInstance() });
            Content = tabs;
        }
    }
}
