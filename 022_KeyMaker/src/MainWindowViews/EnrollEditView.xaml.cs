namespace KeyMaker.MainWindowViews
{
    using System.Linq;
    using System.Windows;
    using ALLATIA;
    using JalriTro;
    using Localization = KmLocalization.Localization;

    /// <summary>
    /// Desktop-login settings of an enrolled credential: change the PIN, edit fingerprints (both
    /// verify the current PIN first) or unenroll.
    /// </summary>
    public partial class EnrollEditView : MainWindowView
    {
        public EnrollEditView(MainWindow parent) : base(parent)
        {
            this.InitializeComponent();
            this.DataContext = this;
            this.LabelTitle.Text = Localization.editDLTitle;
            this.ButtonPIN.Content = Localization.editDLPINOption;
            this.ButtonFingerprints.Content = Localization.editDLFingerprintOption;
            this.ButtonUnenroll.Content = Localization.editDLUnenrollOption;
            this.ButtonDone.Content = Localization.iconTitleButtonDone;
        }

        private void EditPIN_Clicked(object sender, RoutedEventArgs e)
        {
            // The store picks the next step; this view changes nothing itself.
            NetMap.DesktopLoginIStore.Send(DLAction.NewEditSettingsAction(DLEditSettingsAction.BeginEditPIN));
        }

        private void EditFingerprints_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.DesktopLoginIStore.Send(DLAction.NewEditSettingsAction(DLEditSettingsAction.BeginEditFingerprints));
        }

        /// <summary>
        /// Unenrolls the credential whose settings are open, found by the handle of the edit state.
        /// </summary>
        private void Unenroll_Clicked(object sender, RoutedEventArgs e)
        {
            var handle = NetMap.DesktopLoginIStore.State.EditState.Handle;
            // The handle is an option: no handle, no current application or no matching credential
            // all end in the logged return below.
            var credential = handle == null ? null : App.CurrentApplication?.Credentials?.FirstOrDefault(c => c.Handle == handle.Value);
            if (credential == null)
            {
                BILogging.Log.Write("EnrollEditView: Unenroll failed, no credential for the edited handle.");
                return;
            }
            // Unenrollment goes to the application store, not to the desktop-login store the other
            // buttons use.
            NetMap.applicationIStore.Send(ApplicationAction.NewUnEnrollInDesktopLogin(credential.Handle, credential.ID));
        }

        private void Done_Clicked(object sender, RoutedEventArgs e)
        {
            // Done leaves the settings with the same Cancel action the start page sends.
            NetMap.DesktopLoginIStore.Send(DLAction.Cancel);
        }
    }
}
