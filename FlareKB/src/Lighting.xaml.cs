/*
 * Dispatches on a numeric choice: 0 reloads the profile, while 1 and 2 set the profile-loading
 * flag and reinitialize the customize effect, with 1 also selecting effect index 9.
 */
using System.Windows;
using System.Windows.Controls;

namespace FlareKB
{
    public partial class Lighting : UserControl
    {
        public void Choice(int choose)
        {
            // Any value other than 0, 1 or 2 does nothing.
            switch (choose)
            {
                case 0:
                    this.LoadProfile();
                    break;

                case 1:
                    // The flag is set before SelectedIndex changes, so it is already true when
                    // that selection change happens.
                    this.m_bLoadProfile = true;
                    this.cbEffect.SelectedIndex = 9;
                    Customize_Effect.getInstance().Customize_init();
                    break;

                case 2:
                    this.m_bLoadProfile = true;
                    Customize_Effect.getInstance().Customize_init();
                    break;
            }
        }
    }
}
