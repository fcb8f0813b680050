/*
 * Shows and edits a mouse's surface calibration: whether it is on, which preset surface is used,
 * and the lift-off distance. When the control becomes visible, it reads the device's
 * CalibrationInfo through the EvolveLibProtocol singleton and turns its surface and distance codes
 * into list and radio-button selections. Selection and check handlers update the preview images
 * and enable Save. Save turns the selections back into codes and calls SetCalibration, SetProfile
 * and LoadingSettingsinfo in that order. List indices follow PRESET_SURFACE order, so
 * CreatePresetSurfaceList (reached through LoadMultiLanguages) fills the list that LoadSettings
 * and SaveChanged index into.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Runtime.InteropServices;
using EvolveLib;

namespace Evolve
{
    /// <summary>
    /// Calibration.xaml の相互作用ロジック
    /// </summary>
    public partial class Calibration : UserControl
    {
        #region member_variable

        /// <summary>
        /// Win32 call that sends a text line to an attached debugger; used here to report
        /// exceptions without showing them to the user.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string message);

        #endregion

        #region public_method

        /// <summary>
        /// Lazily created shared instance; the constructor also stores itself here, so the most
        /// recently constructed control becomes the instance.
        /// </summary>
        static Calibration instance;
        public static Calibration getInstance()
        {
            if (instance == null)
                instance = new Calibration();

            return instance;
        }

        #endregion

        #region protected_method1

        private bool m_bLoadDefault = false;
        private int m_iDistance = 0;

        /// <summary>
        /// The order of this array defines the list indices, and the device surface codes are
        /// mapped to these positions in LoadSettings and SaveChanged. Reordering it breaks both
        /// mappings.
        /// </summary>
        public static string [] PRESET_SURFACE = { "ROG Scabbard", "ROG Strix Edge", "ROG Whetstone", "ROG Sheath", "Cloth mousepad", "Plastic mousepad", "Glass mousepad", "Metal mousepad"};
        /// <summary>
        /// Save starts disabled and is enabled only after the user changes something.
        /// </summary>
        public Calibration()
        {
            this.InitializeComponent();

            instance = this;
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(Calibration_IsVisibleChanged);
            BtnSave.IsEnabled = false;
        }

        /// <summary>
        /// Reloads the device state each time the control becomes visible, so edits that were never
        /// saved are discarded when it is reopened.
        /// </summary>
        void Calibration_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if ((bool)e.NewValue)
                {
                    // Save is disabled again after loading, because LoadSettings changes controls
                    // whose handlers enable it.
                    LoadSettings();														// ダイアログを開く際にLoad
                    BtnSave.IsEnabled = false;
                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                // Any exception from the device read is only written to debug output, so it does
                // not escape the event handler.
                OutputDebugString("[Evolve][Calibration_VisibleChanged] Exception: " + ex.Message.ToString());
            }
        }

        #endregion

        #region public_method2

        /// <summary>
        /// Copies the device's calibration into the controls. iType 1 means enabled and 0 means
        /// disabled; any other value leaves the controls as they are.
        /// </summary>
        public void LoadSettings()
        {
            CalibrationInfo Info = EvolveLibProtocol.getInstance().GetCalibrationInfo();
            if (Info.iType == 1)
            {
                CkEnableSurfaceCalibration.IsChecked = true;
                CvPresetSurface.Visibility = System.Windows.Visibility.Visible;
                // Surface code 0xFF clears the selection, and codes 0 to 8 map to list positions.
                // For example, code 7 selects index 0 ("ROG Scabbard") and code 0 selects index 2
                // ("ROG Whetstone").
                if (Info.iSurface == 0xFF)
                    LvPresetSurface.SelectedIndex = -1; 
                else
                {
                    // Code 6 and any unlisted code leave the current selection unchanged.
                    if (Info.iSurface == 0)
                    {
                        LvPresetSurface.SelectedIndex = 2;
                    }
                    else if (Info.iSurface == 1)
                    {
                        LvPresetSurface.SelectedIndex = 3;
                    }
                    else if (Info.iSurface == 2)
                    {
                        LvPresetSurface.SelectedIndex = 4;
                    }
                    else if (Info.iSurface == 3)
                    {
                        LvPresetSurface.SelectedIndex = 5;
                    }
                    else if (Info.iSurface == 4)
                    {
                        LvPresetSurface.SelectedIndex = 6;
                    }
                    else if (Info.iSurface == 5)
                    {
                        LvPresetSurface.SelectedIndex = 7;
                    }
                    else if (Info.iSurface == 7)
                    {
                        LvPresetSurface.SelectedIndex = 0;
                    }
                    else if (Info.iSurface == 8)
                    {
                        LvPresetSurface.SelectedIndex = 1;
                    }
                }
                
                // The surface and distance are set after the checkbox, so they override the first
                // preset and Low that Calibration_Checked writes when the box becomes checked.
                // Distance codes 0, 1 and 2 map to Low, Mid and High.
                if(Info.iDistance == 0)
                    RBtnDistance_Low.IsChecked = true;
                else if (Info.iDistance == 1)
                    RBtnDistance_Middle.IsChecked = true;
                else if (Info.iDistance == 2)
                    RBtnDistance_Hight.IsChecked = true;
                
            }
            else if (Info.iType == 0)
            {
                // When calibration is off, the distance and surface controls are not updated and
                // keep their previous values.
                CkEnableSurfaceCalibration.IsChecked = false ;
                CvPresetSurface.Visibility = System.Windows.Visibility.Hidden;
            }

            // Clears the Save enablement caused by the programmatic changes above.
            BtnSave.IsEnabled = false;

        }

        /// <summary>
        /// Applies translated texts for MainPage.LANGUAGE_CODE to every label and button, then
        /// relabels the surface list.
        /// </summary>
        public void LoadMultiLanguages()
        {
            CkEnableSurfaceCalibration.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "Enable surface calibration");
            //窗口
            TbPresetSurface_Title.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "Preset Surfaces");
            // Only the lift-off heading is forced to upper case after translation.
            TbLiftOffDistanceDescription.Text = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "LIFT OFF DISTANCE").ToUpper();
            //按钮
            BtnDefault.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "DEFAULT");
            BtnSave.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "SAVE");

            //highlowmid
            LblHight.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "High");
            LblMiddle.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "Mid");
            LblLow.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, "Low");
            // Called last so the list items also pick up the current language.
            CreatePresetSurfaceList();
        }

        /// <summary>
        /// Fills the list on the first call. Later calls only relabel the existing items in place,
        /// so the items and their indices stay stable and the current selection is kept.
        /// </summary>
        public void CreatePresetSurfaceList()
        {
            if (LvPresetSurface.Items.Count <= 0)
                for (int i = 0; i < PRESET_SURFACE.Length; i++)
                {
                    LvPresetSurface.Items.Add(new ListViewItem()
                    {
                        Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, PRESET_SURFACE[i]),
                    });
                }
            else
                for (int i = 0; i < PRESET_SURFACE.Length; i++)
                {
                    // Assumes the list already holds one ListViewItem per PRESET_SURFACE entry, in
                    // the same order.
                    ListViewItem item1 = LvPresetSurface.Items[i] as ListViewItem;
                    item1.Content = MultiLang.getInstance().getLanguageString(MainPage.LANGUAGE_CODE, PRESET_SURFACE[i]);
                }
        }
        /// <summary>
        /// Shows the preview image for the selected preset. Any index outside 0 to 7, such as -1
        /// when nothing is selected, hides the image and clears its source.
        /// </summary>
        private void PresetSurface_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Guards against BtnSave not being assigned yet when the handler runs.
            if(BtnSave != null)
                BtnSave.IsEnabled = true;
            BitmapImage myBitmapImage = null;
            ImgSurface.Visibility = Visibility.Visible;
            if (LvPresetSurface.SelectedIndex == 0)   //ROG Scabbard
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/scabbard.png"));
            }
            else if (LvPresetSurface.SelectedIndex == 1)   //ROG Strix Edge
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/Strix Edge.png"));
            }
            else if (LvPresetSurface.SelectedIndex == 2)   //ROG Whetstone
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/rog_whetstone.png"));
            }
            else if (LvPresetSurface.SelectedIndex == 3)   //ROG Sheath
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/rog_sheath.png"));
            }
            else if (LvPresetSurface.SelectedIndex == 4)     // "Cloth mousepad"
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/cloth.png"));
            }
            else if (LvPresetSurface.SelectedIndex == 5)     // "Plastic mousepad"
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/plastic.png"));
            }
            else if (LvPresetSurface.SelectedIndex == 6)     // "Glass mousepad"
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/glass.png"));
            }
            else if (LvPresetSurface.SelectedIndex == 7)     // "Metal mousepad"
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/metal.png"));
            }
            else
            {
                // myBitmapImage is still null here, so the next line also clears the image.
                ImgSurface.Visibility = Visibility.Hidden;
            }
            ImgSurface.Source = myBitmapImage;
        }
        /// <summary>
        /// Checking the box shows the calibration panels and resets the choice to the first preset
        /// with Low distance. Unchecking only hides the panels, so the selections stay in the
        /// controls.
        /// </summary>
        private void Calibration_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (BtnSave != null)
                BtnSave.IsEnabled = true;
            if (CkEnableSurfaceCalibration.IsChecked == true)
            {						// 选中
                CvCalibration.Visibility = System.Windows.Visibility.Visible;
                CvPresetSurface.Visibility = System.Windows.Visibility.Visible;
                // Overwrites any earlier choice; LoadSettings sets its own values after this
                // point.
                LvPresetSurface.SelectedIndex = 0;
                RBtnDistance_Low.IsChecked = true;
            }
            else
            {													// 未选中
                CvCalibration.Visibility = System.Windows.Visibility.Hidden;
                CvPresetSurface.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// Shared by the three distance radio buttons. The checked one sets the lift-off image, and
        /// its label turns white while the other two turn gray.
        /// </summary>
        private void Distance_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (BtnSave != null)
                BtnSave.IsEnabled = true;
            BitmapImage myBitmapImage;
            if (RBtnDistance_Low.IsChecked == true)
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/g_low.png"));
                LblLow.Foreground = Brushes.White;
                LblMiddle.Foreground = Brushes.Gray;
                LblHight.Foreground = Brushes.Gray;
                ImgLiftOffDistance.Source = myBitmapImage;
            }
            else if (RBtnDistance_Middle.IsChecked == true)
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/g_mid.png"));
                LblLow.Foreground = Brushes.Gray;
                LblMiddle.Foreground = Brushes.White;
                LblHight.Foreground = Brushes.Gray;
                ImgLiftOffDistance.Source = myBitmapImage;
            }
            else if (RBtnDistance_Hight.IsChecked == true)
            {
                myBitmapImage = new BitmapImage(new Uri(@"pack://siteoforigin:,,,/Resource_Evolve/Image/g_high.png"));
                LblLow.Foreground = Brushes.Gray;
                LblMiddle.Foreground = Brushes.Gray;
                LblHight.Foreground = Brushes.White;
                ImgLiftOffDistance.Source = myBitmapImage;
            }
        }

        /// <summary>
        /// Resets only the controls to calibration off, Low and the first preset; nothing reaches
        /// the device until Save is pressed.
        /// </summary>
        private void LoadDefaultUI()
        {
            CkEnableSurfaceCalibration.IsChecked = false;
            RBtnDistance_Low.IsChecked = true;
            LvPresetSurface.SelectedIndex = 0;
            CvPresetSurface.Visibility = System.Windows.Visibility.Hidden;
        }
        private void LoadDefault()
        {
            CkEnableSurfaceCalibration.IsChecked = false;						// 恢复选中
            RBtnDistance_Low.IsChecked = true;
        }
        private void SetCalibrationThreadProc()
        {
 
        }
        /// <summary>
        /// Writes the controls to the device. When calibration is off, it sends SetCalibration(255,
        /// 0, 0). When it is on, it sends type 0 with the surface code mapped from the list index,
        /// plus the distance code.
        /// </summary>
        private void SaveChanged()
        {
            if (CkEnableSurfaceCalibration.IsChecked == false)
            {             
                EvolveLibProtocol.getInstance().SetCalibration(255, 0, 0);
                EvolveLibProtocol.getInstance().SetProfile();
            }
            else
            {
                // Stays 0 (Low) if no distance button is checked.
                int iDistance = 0;
                if (RBtnDistance_Low.IsChecked == true)
                    iDistance = 0;
                else if (RBtnDistance_Middle.IsChecked == true)
                    iDistance = 1;
                else if (RBtnDistance_Hight.IsChecked == true)
                    iDistance = 2;
                m_iDistance = iDistance;
                // Reverse of the mapping in LoadSettings. For example, "Metal mousepad" (index 7)
                // at Mid sends SetCalibration(0, 5, 1). With no surface selected (-1), no
                // SetCalibration call is made, but SetProfile and the reload still run.
                if (LvPresetSurface.SelectedIndex == 0)
                {
                    EvolveLibProtocol.getInstance().SetCalibration(0, 7, iDistance);
                }
                else if (LvPresetSurface.SelectedIndex == 1)
                     EvolveLibProtocol.getInstance().SetCalibration(0, 8, iDistance);

                else if (LvPresetSurface.SelectedIndex == 2)
                    EvolveLibProtocol.getInstance().SetCalibration(0, 0, iDistance);
                else if (LvPresetSurface.SelectedIndex == 3)
                    EvolveLibProtocol.getInstance().SetCalibration(0, 1, iDistance);
                else if (LvPresetSurface.SelectedIndex == 4)
                    EvolveLibProtocol.getInstance().SetCalibration(0, 2, iDistance);
                else if (LvPresetSurface.SelectedIndex == 5)
                    EvolveLibProtocol.getInstance().SetCalibration(0, 3, iDistance);
                else if (LvPresetSurface.SelectedIndex == 6)
                    EvolveLibProtocol.getInstance().SetCalibration(0, 4, iDistance);
                else if (LvPresetSurface.SelectedIndex == 7)
                    EvolveLibProtocol.getInstance().SetCalibration(0, 5, iDistance);
                // SetProfile is called after SetCalibration in both branches.
                EvolveLibProtocol.getInstance().SetProfile();
            }
            // Reloads the settings through the protocol after every save.
            EvolveLibProtocol.getInstance().LoadingSettingsinfo();
        }
        #endregion

        #region protected_event

        /// <summary>
        /// A single handler for both buttons, told apart by comparing the sender with each button.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            if (((System.Windows.Controls.Button)sender) == BtnDefault)
            {							// Default按钮
                // Default only changes the controls, so Save is enabled to let the user write the
                // defaults to the device.
                BtnSave.IsEnabled = true;
                LoadDefaultUI();
            }
            else if (((System.Windows.Controls.Button)sender) == BtnSave)
            {					// Save按钮
                SaveChanged();
                // Disabled after saving until the next change.
                BtnSave.IsEnabled = false;
            }
        }

        #endregion
    }
}
