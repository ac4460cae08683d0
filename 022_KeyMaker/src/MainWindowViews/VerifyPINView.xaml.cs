namespace KeyMaker.MainWindowViews
{
    using System;
    using System.Media;
    using System.Windows;
    using System.Windows.Input;
    using ALLATIA;
    using JalriTro;
    using Localization = KmLocalization.Localization;
    using Microsoft.FSharp.Core;

    /// <summary>
    /// Asks for the current desktop-login PIN before its settings change. The store checks it and
    /// comes back to this page with PINVerified false when it does not match.
    /// </summary>
    public partial class VerifyPINView : MainWindowView
    {
        private IDisposable _Subscription;

        public VerifyPINView(MainWindow parent) : base(parent)
        {
            this.InitializeComponent();
            this.DataContext = this;
            this.LabelTitle.Text = Localization.editDLVerifyPIN;
            this.InputError.Text = Localization.editDLIncorrectPIN;
            this.ButtonCancel.Content = Localization.flowDLCancel;
            this.ButtonNext.Content = Localization.wdl2Next;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.PIN.Focus();
            // The result comes back through the store, not from Send, so the view listens while it
            // is loaded. Unloaded disposes the listener.
            this._Subscription = NetMap.DesktopLoginIStore.Subscribe(state =>
            {
                var verified = state.EditState.PINVerified;
                // None (not checked yet) and Some true keep the error hidden. Only Some false
                // shows it and clears the field for another try.
                bool failed = FSharpOption<bool>.get_IsSome(verified) && !verified.Value;
                this.InputError.Visibility = failed ? Visibility.Visible : Visibility.Collapsed;
                if (failed)
                {
                    this.PIN.Clear();
                    this.PIN.Focus();
                }
            });
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this._Subscription?.Dispose();
        }

        private void Next_Clicked(object sender, RoutedEventArgs e)
        {
            // An empty PIN is never sent; the view beeps instead.
            if (this.PIN.SecurePassword.Length == 0)
            {
                SystemSounds.Beep.Play();
                return;
            }
            NetMap.DesktopLoginIStore.Send(DLAction.NewEditSettingsAction(DLEditSettingsAction.NewVerifyPIN(this.PIN.SecurePassword)));
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.DesktopLoginIStore.Send(DLAction.Cancel);
        }

        private void PIN_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts as Next. Handled keeps the key from going any further.
            if (e.Key == Key.Enter)
            {
                this.Next_Clicked(sender, e);
                e.Handled = true;
            }
        }
    }
}
