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
        /// Nothing to connect: the view is built in code, and FinishView wires the "..." button of
        /// an lvEffect row to OnClick_Dots in the row template.
        /// </summary>
        void IStyleConnector.Connect(int connectionId, object target)
        {
        }
    }
}
