using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ALLATIA;
using CoreBridge;
using JalriTro;
using Localization = KmLocalization.Localization;
using Microsoft.FSharp.Core;

namespace KeyMaker.MainWindowViews
{
    /// <summary>
    /// Puts a desktop-login passkey on the one inserted security key: for the managed credential
    /// (self enrollment) or for the user named by an on-behalf-of scheme request.
    /// </summary>
    public partial class SetupSecurityKeyView : MainWindowView
    {
        private SecurityKeySetupState _State = SecurityKeySetupState.Setup;
        private DLEnrollPayload _payload;

        public SetupSecurityKeyView(MainWindow parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;
            LabelNewPIN.Text = Localization.wdl2NewPINLabel;
            LabelConfirmPIN.Text = Localization.enrollmentConfirmPIN;
            ButtonExit.Content = Localization.wdl2Exit;
            ButtonRetry.Content = Localization.editDLPINTryAgain;
            ButtonSetup.Content = Localization.setupKeyRegisterKeyButton;
        }

        /// <summary>
        /// Each state shows its own panel and button. Exit is disabled only while Loading, so it
        /// cannot run while the core writes the key.
        /// </summary>
        public SecurityKeySetupState State
        {
            get => _State;
            private set
            {
                SetProperty(ref _State, value);
                SetupPanel.Visibility = value == SecurityKeySetupState.Setup ? Visibility.Visible : Visibility.Collapsed;
                LoadingPanel.Visibility = value == SecurityKeySetupState.Loading ? Visibility.Visible : Visibility.Collapsed;
                ButtonSetup.Visibility = value == SecurityKeySetupState.Setup ? Visibility.Visible : Visibility.Collapsed;
                ButtonRetry.Visibility = value == SecurityKeySetupState.Failure ? Visibility.Visible : Visibility.Collapsed;
                ButtonExit.IsEnabled = value != SecurityKeySetupState.Loading;
            }
        }

        /// <summary>
        /// The PIN rule of the security key: 6 to 8 digits. Returns the message to show, or null.
        /// </summary>
        internal static string PinError(string pin)
        {
            // Digits are checked before length, so "12a" gets the numeric message. An empty PIN
            // passes this check and fails on length. Only ASCII 0-9 count as digits.
            if (!pin.All(char.IsAsciiDigit))
            {
                return Localization.wdl2PinMustBeNumeric;
            }
            // The range is inclusive: "123456" and "12345678" pass, while "12345" and "123456789"
            // fail.
            if (pin.Length < 6 || pin.Length > 8)
            {
                return Localization.wdl2PinMustBeBetween6And8Digits;
            }
            return null;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var state = NetMap.dl2IStore.State;
            // SchemeEnroll is an F# option, and its None is null at run time. With no request,
            // _payload stays null, which means self enrollment.
            _payload = state.SchemeEnroll != null ? state.SchemeEnroll.Value : null;
            LabelTitle.Text = _payload != null ? string.Format(Localization.wdl2SetupKeyFor, _payload.Upn) : Localization.wdl2SetupKey;
            // A PIN carried by the request is used as it is.
            bool askPin = _payload == null || !FSharpOption<string>.get_IsSome(_payload.Pin);
            LabelNewPIN.Visibility = LabelConfirmPIN.Visibility = askPin ? Visibility.Visible : Visibility.Collapsed;
            NewPIN.Visibility = ConfirmPIN.Visibility = askPin ? Visibility.Visible : Visibility.Collapsed;
            // Every load starts from the form, whatever state the view was left in.
            State = SecurityKeySetupState.Setup;
            LabelMessage.Text = "";
        }

        private async void Setup_Clicked(object sender, RoutedEventArgs e)
        {
            var keys = NetMap.dl2IStore.State.Keys;
            // With no key or several keys there is no single key to write, so the user is sent to
            // insert one.
            if (keys.Count != 1)
            {
                NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.InsertSecurityKey));
                return;
            }
            PivSecurityKeyData key = keys.First().Value;

            string pin;
            // A PIN that comes with the request skips the local rule and the confirmation.
            if (_payload != null && FSharpOption<string>.get_IsSome(_payload.Pin))
            {
                pin = _payload.Pin.Value;
            }
            else
            {
                pin = NewPIN.Password;
                // The length and digit rule comes first. The confirmation is compared only once
                // the new PIN passes it.
                var error = PinError(pin) ?? (pin != ConfirmPIN.Password ? Localization.enrollmentPINNoMatch : null);
                if (error != null)
                {
                    LabelMessage.Text = error;
                    return;
                }
            }

            string subjectId, initiatorId, tenantId, realmId, displayName, upn;
            if (_payload != null)
            {
                subjectId = _payload.SubjectId;
                initiatorId = _payload.InitiatorId;
                tenantId = _payload.TenantId;
                realmId = _payload.RealmId;
                displayName = _payload.DisplayName;
                upn = _payload.Upn;
            }
            else
            {
                var identityId = NetMap.dl2IStore.State.IdentityID;
                var credential = identityId == null ? null : App.CurrentApplication?.Credentials?.FirstOrDefault(c => c.IdentityID == identityId.Value);
                // Self enrollment needs a credential for the store's identity, with self
                // enrollment enabled for it. Otherwise the view stops in Failure without calling
                // the core.
                if (credential == null || !ModernDL.IsWDLModernEnabledForSelfEnrollment(credential.ID))
                {
                    LabelMessage.Text = Localization.wdl2SelfEnrollDisabledToolTip;
                    State = SecurityKeySetupState.Failure;
                    return;
                }
                // In self enrollment the user enrolls themself, so subject and initiator are the
                // same identity.
                subjectId = credential.IdentityID;
                initiatorId = credential.IdentityID;
                tenantId = credential.TenantID;
                realmId = credential.RealmID;
                displayName = credential.IdentityDisplayName;
                upn = credential.IdentityUserName;
            }

            var client = App.CurrentApplication?.CoreClient;
            if (client == null)
            {
                LabelMessage.Text = Localization.wdl2KeySetupGenericError;
                State = SecurityKeySetupState.Failure;
                return;
            }

            // Loading is set before the await, so Setup and Exit stay locked until the call
            // returns.
            State = SecurityKeySetupState.Loading;
            LabelMessage.Text = Localization.wdl2RegisteringKey;
            bool onBehalf = _payload != null;
            // The core call blocks until the key is written, so it runs off the UI thread.
            string result = await Task.Run(() => client.ModernWDLEnroll("PIVKey", key.deviceId, subjectId, initiatorId, tenantId, realmId, displayName, upn, pin, onBehalf));
            // A null result means the key was written. Any other string is the error, which is
            // logged and shown under the failure message.
            if (result == null)
            {
                LabelMessage.Text = onBehalf ? Localization.wdl2KeySetupSuccessOnBehalf : Localization.wdl2KeySetupSuccess;
                State = SecurityKeySetupState.Success;
                // The key now holds a passkey: read it again from the core.
                ModernDL.GetKeysFromCore();
            }
            else
            {
                BILogging.Log.Write($"SetupSecurityKeyView: ModernWDLEnroll failed: {result}");
                LabelMessage.Text = Localization.wdl2KeySetupFailed + "\n" + result;
                State = SecurityKeySetupState.Failure;
            }
        }

        /// <summary>
        /// Retry keeps the request payload, so an on-behalf-of setup retries for the same user.
        /// </summary>
        private void Retry_Clicked(object sender, RoutedEventArgs e)
        {
            NewPIN.Clear();
            ConfirmPIN.Clear();
            LabelMessage.Text = "";
            State = SecurityKeySetupState.Setup;
        }

        private void Exit_Clicked(object sender, RoutedEventArgs e)
        {
            // An on-behalf-of request ends here, so the next scheme request is taken again.
            if (_payload != null)
            {
                ModernDL.ResetEnrollingOnBehalfOf();
            }
            NetMap.dl2IStore.Send(DL2Action.NewCancel(FSharpOption<MainWindowAction>.None));
        }
    }
}
