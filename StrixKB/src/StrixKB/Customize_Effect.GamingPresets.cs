/*
 * Keeps the enabled state of the key-group checkboxes (all, arrows, Fn, numbers, QWER, WASD) in
 * step with individual cells of the ckKey grid, and loads default lighting on init. Each group
 * checkbox that is checked copies its IsEnabled from one fixed ckKey cell.
 */
using System.Windows;
using System.Windows.Controls;

namespace StrixKB
{
    /// <summary>
    /// Customize_Effect.xaml 的互動邏輯
    /// </summary>
    public partial class Customize_Effect : System.Windows.Controls.UserControl
    {
        private void CheckGamingPreset()
        {
            // ckAll sets all six group boxes from cell [0,0]. It runs first so the per-group
            // checks below can override it. For example, with ckAll and ckArrowKeys both checked,
            // [0,0] enabled and [10,7] disabled, arrows end up disabled.
            if (!ckKey[0, 0].IsEnabled && ckAll.IsChecked == true)
            {
                ckAll.IsEnabled = false;
                ckArrowKeys.IsEnabled = false;
                ckFnKeys.IsEnabled = false;
                ckNumbers.IsEnabled = false;
                ckQWER.IsEnabled = false;
                ckWASD.IsEnabled = false;
            }
            else if (ckKey[0, 0].IsEnabled && ckAll.IsChecked == true)
            {
                ckAll.IsEnabled = true;
                ckArrowKeys.IsEnabled = true;
                ckFnKeys.IsEnabled = true;
                ckNumbers.IsEnabled = true;
                ckQWER.IsEnabled = true;
                ckWASD.IsEnabled = true;
            }

            // When the group is unchecked neither branch runs, so its IsEnabled keeps its previous
            // value.
            if (!ckKey[10, 7].IsEnabled && ckArrowKeys.IsChecked == true)
            {
                ckArrowKeys.IsEnabled = false;
            }
            else if (ckKey[10, 7].IsEnabled && ckArrowKeys.IsChecked == true)
            {
                ckArrowKeys.IsEnabled = true;
            }

            if (!ckKey[5, 7].IsEnabled && ckFnKeys.IsChecked == true)
            {
                ckFnKeys.IsEnabled = false;
            }
            else if (ckKey[5, 7].IsEnabled && ckFnKeys.IsChecked == true)
            {
                ckFnKeys.IsEnabled = true;
            }

            if (!ckKey[0, 6].IsEnabled && ckNumbers.IsChecked == true)
            {
                ckNumbers.IsEnabled = false;
            }
            else if (ckKey[0, 6].IsEnabled && ckNumbers.IsChecked == true)
            {
                ckNumbers.IsEnabled = true;
            }

            if (!ckKey[1, 6].IsEnabled && ckQWER.IsChecked == true)
            {
                ckQWER.IsEnabled = false;
            }
            else if (ckKey[1, 6].IsEnabled && ckQWER.IsChecked == true)
            {
                ckQWER.IsEnabled = true;
            }

            if (!ckKey[1, 7].IsEnabled && ckWASD.IsChecked == true)
            {
                ckWASD.IsEnabled = false;
            }
            else if (ckKey[1, 7].IsEnabled && ckWASD.IsChecked == true)
            {
                ckWASD.IsEnabled = true;
            }
        }
        public void Customize_init()
        {
            // Calls LoadDefault on the instance returned by Lighting.getInstance(); this control
            // changes none of its own state here.
            Lighting.getInstance().LoadDefault();
        }
    }
}
