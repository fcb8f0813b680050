/*
 * Routes a lighting-panel choice: 0 loads the profile, while 1 and 2 set m_bLoadProfile and
 * reinitialize the shared Customize_Effect instance, with 1 also switching the effect list first.
 */
using System.Windows;
using System.Windows.Controls;

namespace StrixKB
{
    /// <summary>
    /// Lighting.xaml 的互動邏輯
    /// </summary>
    public partial class Lighting : UserControl
    {
        public void Choice(int choose)
        {
            // Values other than 0, 1 or 2 match no case, so the method changes nothing.
            switch(choose)
            {
                case 0:
                    LoadProfile();
                    break;
                case 1:
                    m_bLoadProfile = true;
                    // Index 10 is the custom entry in the effect list.
                    cbEffect.SelectedIndex = 10; 
                    Customize_Effect.getInstance().Customize_init();
                    break;
                case 2:
                    m_bLoadProfile = true;
                    Customize_Effect.getInstance().Customize_init();
                    break;
            }
        }
    }
}
