using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Pugio;

namespace Evolve
{
    /// <summary>
    /// The program's main page: loads the mouse's DLL, opens the mouse and shows the Performance
    /// and Calibration pages, which read the mouse through EvolveLibProtocol whenever they are shown.
    /// </summary>
    public class MainPage : Window
    {
        public const int LANGUAGE_CODE = 1033;
        // No file names the Evolve mouse's ids; these are Pugio's (003_MacroAgent Define.Pugio),
        // the mouse whose protocol it speaks.
        public const int VID = 0x0B05;
        public const int PID = 0x1846;
        public const int USAGE = 0x0001;
        public const int USAGE_PAGE = 0xFF01;

        public MainPage()
        {
            Title = "Evolve";
            Width = 840;
            Height = 600;
            Background = Brushes.Black;
            Protocol.getInstance().Pugio_LoadDll();
            Protocol.getInstance().GetHandle(VID, PID, USAGE, USAGE_PAGE);
            Performance.getInstance().LoadMultiLanguages();
            Calibration.getInstance().LoadMultiLanguages();
            TabControl tabs = new TabControl() { Background = Brushes.Black };
            tabs.Items.Add(new TabItem() { Header = "Performance", Content = Performance.getInstance() });
            tabs.Items.Add(new TabItem() { Header = "Calibration", Content = Calibration.getInstance() });
            Content = tabs;
        }
    }
}
