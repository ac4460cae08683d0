/*
 * A PIN-entry view. When it loads, it checks the desktop login mode and picks the store to send
 * to: the new-PIN store when enrolling, or the edit-PIN store when editing settings. Fingerprint
 * info is shown only in the enrollment case. Each change to the password box rebuilds the rules
 * list from the current PIN. Next or Enter sends SetPIN with the password box's SecureString if
 * the PIN passes validation, and beeps if it does not. Cancel sends CancelPINCapture.
 */
namespace KeyMaker.MainWindowViews
{
    using DalriLio;
    using VelraNix;
    using ALLATIA;
    using JalriTro;
    using static DaldaBex.Store;
    using System;
    using System.Media;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class CreatePINView : MainWindowView
    {
        /// <summary>
        /// Stays null when the mode is missing or is neither Enrollment nor EditSettings, so the
        /// null-conditional sends below then do nothing.
        /// </summary>
        private IStore<Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.FSharpResult<SecureString, string>>, DLCapturePINAction> _IPINStore = null;
        private PINManagement _PIN;
        private bool _showFingerprintInfo = true;

        public CreatePINView(MainWindow parent) : base(parent)
        {
            this.InitializeComponent();
            this.DataContext = this;
        }

        public bool ShowFingerprintInfo
        {
            get => this._showFingerprintInfo;
            set => this.SetProperty(ref this._showFingerprintInfo, value, "ShowFingerprintInfo");
        }

        /// <summary>
        /// Depends on _PIN, which is created only in the Loaded handler.
        /// </summary>
        private void UpdateRules()
        {
            string pin;
            // Copies the secure PIN into an unmanaged buffer to get a plain string. The finally
            // block zeroes and frees that buffer even if the conversion throws.
            IntPtr valuePtr = Marshal.SecureStringToGlobalAllocUnicode(this.PIN.SecurePassword);
            try
            {
                pin = Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                if (valuePtr != IntPtr.Zero)
                    Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
            }
            var constraints = this._PIN.GetConstraints(pin);
            // The constraints returned for the current text become the rules list's items, so the
            // list is rebuilt on every password change.
            this.ListViewRules.ItemsSource = constraints;
        }

        private bool PinValid()
        {
            string pin;
            IntPtr valuePtr = Marshal.SecureStringToGlobalAllocUnicode(this.PIN.SecurePassword);
            try
            {
                pin = Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                if (valuePtr != IntPtr.Zero)
                    Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
            }
            // Uses the same conversion as UpdateRules, but returns the pass or fail result instead
            // of listing the constraints.
            return this._PIN.Validate(pin);
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.PIN.Focus();
            this._PIN = new PINManagement();
            this._PIN.CalculatePasswordBox(this.PIN);

            if (NetMap.DesktopLoginIStore.State.Mode.Exists())
            {
                // The fingerprint flag is set only in these two branches; in any other mode it
                // keeps its previous value, which starts as true.
                if (NetMap.DesktopLoginIStore.State.Mode.Value == DLMode.Enrollment)
                {
                    this._IPINStore = NetMap.DLNewPINIStore;
                    this.ShowFingerprintInfo = true;
                }
                else if (NetMap.DesktopLoginIStore.State.Mode.Value == DLMode.EditSettings)
                {
                    this._IPINStore = NetMap.DLEditPINIStore;
                    this.ShowFingerprintInfo = false;
                }
            }

            this.UpdateRules();
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void Next_Clicked(object sender, RoutedEventArgs e)
        {
            if (this.PinValid())
            {
                // Sends the password box's own SecureString, not the plain copy made for
                // validation.
                this._IPINStore?.Send(DLCapturePINAction.NewSetPIN(this.PIN.SecurePassword));
            }
            else
            {
                SystemSounds.Beep.Play();
            }
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            this._IPINStore?.Send(DLCapturePINAction.CancelPINCapture);
        }

        private void WindowsHello_Clicked(object sender, RoutedEventArgs e)
        {
            Biometric.ShowWindowsSettings(WindowsSettingsPage.pageWindowsHello);
        }

        private void PIN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter takes the same path as the Next button. Marking the event handled stops
                // further processing of that key.
                this.Next_Clicked(sender, e);
                e.Handled = true;
            }
        }

        private void PIN_PasswordChanged(object sender, RoutedEventArgs e)
        {
            this.UpdateRules();
        }
    }
}
