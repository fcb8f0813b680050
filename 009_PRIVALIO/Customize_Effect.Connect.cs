using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace PRIVALIO
{
    public partial class Customize_Effect
    {
        void IComponentConnector.InitializeComponent()
        {
            InitializeComponent();
        }

        void IComponentConnector.Connect(int connectionId, object target)
        {
        }

        /// <summary>
        /// The "..." button of an lvEffect row goes to OnClick_Dots (the code-built view, FinishView,
        /// wires it in the row template itself).
        /// </summary>
        void IStyleConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((Button)target).Click += new RoutedEventHandler(OnClick_Dots);
                    return;
                default:
                    return;
            }
        }
    }
}
