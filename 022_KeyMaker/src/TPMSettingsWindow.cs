/*
 * Dialog for the software secure-store setting: when loaded, its checkbox is filled from the
 * registry value read by TPM.ReadForceSoftware. OK copies the checkbox into
 * ForceSoftwareSecureStore and closes with a true DialogResult, while Cancel closes with false.
 * The window is its own data context, so change notifications from its properties update the bound
 * controls.
 */
using System.Windows;
using SelleTia;
using System.Windows.Controls.Primitives;
using DorraFen.EndPointVars;
using GalreTo;

namespace KeyMaker {
    public partial class TPMSettingsWindow : ThemedWindow
    {
        private bool _EnableSoftwareSetting;
        /// <summary>
        /// Stays false unless OK is clicked, so callers should read it only after a true
        /// DialogResult.
        /// </summary>
        private bool _ForceSoftwareSecureStore = false;
        private Visibility _ProfilesErrorVisibility;
        public bool ForceSoftwareSecureStore
        {
            get { return _ForceSoftwareSecureStore; }
        }

        public bool EnableSoftwareSetting
        {
            get { return _EnableSoftwareSetting; }
            set 
            {
                _EnableSoftwareSetting = value;

                // Allowing the setting hides the profiles error, and disallowing it shows the
                // error.
                if (value)
                {
                    this.ProfilesErrorVisibility = Visibility.Collapsed;
                }
                else
                {
                    this.ProfilesErrorVisibility = Visibility.Visible;
                }

                NotifyPropertyChanged("EnableSoftwareSetting");
            }
        }

        public Visibility ProfilesErrorVisibility
        {
            get { return _ProfilesErrorVisibility; }
            set
            {
                _ProfilesErrorVisibility = value;
                NotifyPropertyChanged("ProfilesErrorVisibility");
            }
        }
        

        public TPMSettingsWindow()
        {
            InitializeComponent();
            this.DataContext = this;

            // Enabled only when the application has no credentials; otherwise the error is
            // visible.
            EnableSoftwareSetting = !App.CurrentApplication.HasCredentials;
        }
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // A null (indeterminate) checkbox state counts as false.
            _ForceSoftwareSecureStore = SoftwareSetting.IsChecked.GetValueOrDefault();
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void ThemedWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.SoftwareSetting.IsChecked = TPM.ReadForceSoftware(EndPointVars.KeyMakerRegistry);
        }
    }
}
