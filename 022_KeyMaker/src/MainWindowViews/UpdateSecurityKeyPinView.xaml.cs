using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ALLATIA;
using JalriTro;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews
{
    /// <summary>
    /// Changes the PIN of the one inserted security key: the current PIN and the new one (twice)
    /// go to the core, which checks the current PIN on the key.
    /// </summary>
    public partial class UpdateSecurityKeyPinView : MainWindowView
    {
        private UpdateSecurityKeyPinState _State = UpdateSecurityKeyPinState.Update;

        public UpdateSecurityKeyPinView(MainWindow parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;
            LabelTitle.Text = Localization.wdl2ResetPIN;
            LabelOldPIN.Text = Localization.wdl2OldPINLabel;
            LabelNewPIN.Text = Localization.wdl2NewPINLabel;
            LabelConfirmPIN.Text = Localization.enrollmentConfirmPIN;
            ButtonBack.Content = Localization.wdl2GoBack;
            ButtonRetry.Content = Localization.editDLPINTryAgain;
            ButtonUpdate.Content = Localization.wdl2Continue;
        }

        /// <summary>
        /// As in the setup view, each state shows its own panel and button. Back is disabled only
        /// while Loading, so the page is not left during the core call.
        /// </summary>
        public UpdateSecurityKeyPinState State
        {
            get => _State;
            private set
            {
                SetProperty(ref _State, value);
                UpdatePanel.Visibility = value == UpdateSecurityKeyPinState.Update ? Visibility.Visible : Visibility.Collapsed;
                LoadingPanel.Visibility = value == UpdateSecurityKeyPinState.Loading ? Visibility.Visible : Visibility.Collapsed;
                ButtonUpdate.Visibility = value == UpdateSecurityKeyPinState.Update ? Visibility.Visible : Visibility.Collapsed;
                ButtonRetry.Visibility = value == UpdateSecurityKeyPinState.Failure ? Visibility.Visible : Visibility.Collapsed;
                ButtonBack.IsEnabled = value != UpdateSecurityKeyPinState.Loading;
            }
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            State = UpdateSecurityKeyPinState.Update;
            LabelMessage.Text = "";
            OldPIN.Focus();
        }

        private async void Update_Clicked(object sender, RoutedEventArgs e)
        {
            var keys = NetMap.dl2IStore.State.Keys;
            // The PIN change needs exactly one key. With none or several, the user is sent to
            // insert one.
            if (keys.Count != 1)
            {
                NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.InsertSecurityKey));
                return;
            }
            string deviceId = keys.First().Value.deviceId;
            // The current PIN is sent as typed, even when empty; the core checks it on the key.
            string oldPin = OldPIN.Password;
            string newPin = NewPIN.Password;
            // The new PIN follows the setup rule of 6 to 8 ASCII digits. The confirmation is
            // compared only after the new PIN passes.
            var error = SetupSecurityKeyView.PinError(newPin) ?? (newPin != ConfirmPIN.Password ? Localization.enrollmentPINNoMatch : null);
            if (error != null)
            {
                LabelMessage.Text = error;
                return;
            }
            var client = App.CurrentApplication?.CoreClient;
            if (client == null)
            {
                // Without a core client the view goes to Failure, where Retry clears the fields.
                LabelMessage.Text = Localization.wdl2PINSaveFailed;
                State = UpdateSecurityKeyPinState.Failure;
                return;
            }

            State = UpdateSecurityKeyPinState.Loading;
            LabelMessage.Text = Localization.wdl2KeepKeyPluggedIn;
            // The core call blocks until the key answers, so it runs off the UI thread.
            string result = await Task.Run(() => client.ModernWDLUpdatePIN(deviceId, oldPin, newPin));
            // Null means the key took the new PIN. Any other string is the error, which is logged
            // and shown.
            if (result == null)
            {
                LabelMessage.Text = Localization.wdl2PINSaved;
                State = UpdateSecurityKeyPinState.Success;
            }
            else
            {
                BILogging.Log.Write($"UpdateSecurityKeyPinView: ModernWDLUpdatePIN failed: {result}");
                LabelMessage.Text = Localization.wdl2PINSaveFailed + "\n" + result;
                State = UpdateSecurityKeyPinState.Failure;
            }
        }

        /// <summary>
        /// All three fields are cleared, the current PIN too, so a retry starts from empty.
        /// </summary>
        private void Retry_Clicked(object sender, RoutedEventArgs e)
        {
            OldPIN.Clear();
            NewPIN.Clear();
            ConfirmPIN.Clear();
            LabelMessage.Text = "";
            State = UpdateSecurityKeyPinState.Update;
        }

        private void GoBack_Clicked(object sender, RoutedEventArgs e)
        {
            // Back always returns to the key info page, wherever this view was opened from.
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.SecurityKeyInfo));
        }
    }
}
