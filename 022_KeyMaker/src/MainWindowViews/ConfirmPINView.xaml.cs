/*
 * Runs a WPF view where the user retypes a PIN and it is checked against the PIN already held in a
 * store. On load, the current login mode picks which store to use and which success message to
 * show, and the view subscribes to that store. OnStateChange converts each F# option/result state
 * into _State and refreshes the match indicators, which UpdatePINState also refreshes on every
 * keystroke. Next sends PINCaptured only when the typed PIN passes validation and equals the
 * stored one. Cancel and Retry send their own actions, and unloading drops the subscription.
 */
namespace KeyMaker.MainWindowViews
{
    using System;
    using System.Media;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows;
    using System.Windows.Input;
    using CaltaBex;
    using ALLATIA;
    using DalriLio;
    using Microsoft.FSharp.Core;
    using static DaldaBex.Store;
    using KmLocalization;
    using JalriTro;
    using Localization = KmLocalization.Localization;
    /// <summary>
    /// Interaction logic for ConfirmPINView.xaml
    /// </summary>
    public partial class ConfirmPINView : MainWindowView
    {
        /// <summary>
        /// Disposed on unload so this view stops receiving store state after it leaves the window.
        /// </summary>
        IDisposable _Subscription;
        /// <summary>
        /// Set in Loaded from the mode; stays null for any mode other than Enrollment or
        /// EditSettings, and then the subscription and every Send are skipped by the
        /// null-conditional calls.
        /// </summary>
        IStore<FSharpOption<FSharpResult<SecureString, string>>, DLCapturePINAction> _IPINStore;
        /// <summary>
        /// Created in Loaded, so PinValid only works after the view has loaded.
        /// </summary>
        PINManagement _PIN;

        public ConfirmPINView(MainWindow parent) : base(parent)
        {
            InitializeComponent();

            DataContext = this;
        }

        bool PinValid()
        {
            // Copies the typed PIN to unmanaged memory and reads it back as a managed string. The
            // finally block zeroes and frees the unmanaged copy even if the read throws, and then
            // the string goes to the PIN rules.
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(PIN.SecurePassword);
            string plainTextPIN;

            try
            {
                plainTextPIN = Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                if (ptr != IntPtr.Zero)
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(ptr);
                }
            }

            return _PIN.Validate(plainTextPIN);
        }

        string GetSecureString(SecureString pin)
        {
            // Uses the same copy, read and zero pattern as PinValid and returns the decoded text.
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(pin);
            string pinString = null;

            try
            {
                pinString = Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                if (ptr != IntPtr.Zero)
                {
                    Marshal.ZeroFreeGlobalAllocUnicode(ptr);
                }
            }

            return pinString;
        }

        bool CompareSecureStrings(SecureString a, SecureString b)
        {
            // Plain ordinal string equality on the decoded values, so two empty PINs count as
            // equal.
            return GetSecureString(a) == GetSecureString(b);
        }

        void UpdatePINState()
        {
            var pinsMatch = false;

            // A null or error state means there is no first PIN to compare, so it counts as a
            // mismatch: the do-not-match text shows and CheckPins stays hidden.
            if (_State != null && _State.IsSuccess)
            {
                pinsMatch = CompareSecureStrings(PIN.SecurePassword, _State.Success);
            }

            if (pinsMatch)
            {
                PinsMatch.Visibility = Visibility.Visible;
                PinsDoNotMatch.Visibility = Visibility.Collapsed;
                CheckPins.Visibility = Visibility.Visible;
            } else
            {
                PinsMatch.Visibility = Visibility.Collapsed;
                PinsDoNotMatch.Visibility = Visibility.Visible;
                CheckPins.Visibility = Visibility.Collapsed;
            }
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _PIN = new PINManagement();
            _PIN.CalculatePasswordBox(PIN);

            // With no mode set, no store is chosen, _State stays null, and the view can only ever
            // show a mismatch.
            if (JalriTro.NetMap.DesktopLoginIStore.State.Mode.Exists())
            {
                if (JalriTro.NetMap.DesktopLoginIStore.State.Mode.Value == DLMode.Enrollment)
                {
                    _IPINStore = NetMap.DLNewPINIStore;
                    InputSuccessMessage.Text = Localization.enrollmentPINMatchMessage;
                }
                else if (JalriTro.NetMap.DesktopLoginIStore.State.Mode.Value == DLMode.EditSettings)
                {
                    _IPINStore = NetMap.DLEditPINIStore;
                    InputSuccessMessage.Text = Localization.editPINMatchMessage;
                }
            }

            _Subscription = _IPINStore?.Subscribe(OnStateChange);

            PIN.Focus();

            // Sets the indicators once at load, before any PasswordChanged event has fired.
            UpdatePINState();
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Dropping the subscription stops later state changes from calling OnStateChange on
            // this view.
            _Subscription?.Dispose();
            Mouse.OverrideCursor = null;
        }

        private void Next_Clicked(object sender, RoutedEventArgs e)
        {
            // Next is rechecked on every click and Enter; an invalid or unmatched PIN only beeps
            // and sends no action.
            if (!PinValid() || _State == null || !_State.IsSuccess || !CompareSecureStrings(PIN.SecurePassword, _State.Success))
            {
                SystemSounds.Beep.Play();
                return;
            }

            _IPINStore?.Send(DLCapturePINAction.PINCaptured);
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            _IPINStore?.Send(DLCapturePINAction.CancelPINCapture);
        }

        private void Retry_Clicked(object sender, RoutedEventArgs e)
        {
            // Empties the typed PIN locally, then asks the store to reset the captured PIN.
            PIN.Clear();
            _IPINStore?.Send(DLCapturePINAction.ResetPIN);
        }

        private void PIN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Enter goes through the same checks as Next. Marking it handled stops the key
                // from being processed further.
                Next_Clicked(sender, e);
                e.Handled = true;
            }
        }

        private void PIN_PasswordChanged(object sender, RoutedEventArgs e)
        {
            UpdatePINState();
        }
        private Result<SecureString, string> _State;
        void OnStateChange(
            FSharpOption<
                FSharpResult<
                    SecureString,
                    string
                >
            > state)
        {
            // A null option is F# None, meaning no PIN is held. Some holds either Ok with the
            // first PIN or Error with a message, and each is mapped into _State.
            if (state != null)
            {
                if (state.Value.IsOk)
                {
                    _State = Result<SecureString, string>.NewResult(state.Value.ResultValue);
                } else
                {
                    _State = Result<SecureString, string>.NewError(state.Value.ErrorValue);
                }
            } else
            {
                _State = null;
            }
            // Compares right away, so a stored PIN that arrives after the user has typed updates
            // the indicators.
            UpdatePINState();
        }
    }
}
