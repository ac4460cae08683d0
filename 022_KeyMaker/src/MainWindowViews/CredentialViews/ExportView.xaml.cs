/*
 * A card that shows the current export token. On load it starts the base selection subscription
 * and also subscribes to the export store. Each export state's Token, or null when there is none,
 * is copied into CurrentToken. Unload disposes the export subscription before the base one. The
 * copy button places the token on the clipboard and reports the result as a toast; Cancel sends
 * CancelExport to the export store.
 */
using static EltaRio.Notifications;
using DalriLio;
using ALLATIA;
using KmLocalization;
using JalriTro;
using System;
using System.Windows;
using Localization = KmLocalization.Localization;
using Microsoft.FSharp.Core;

namespace KeyMaker.MainWindowViews.CredentialViews
{
    public partial class ExportView : CardView
    {
        string? _CurrentToken;
        IDisposable? _ExportSubscription;

        public string? CurrentToken
        {
            get { return _CurrentToken; }
            private set { SetProperty(ref _CurrentToken, value); }
        }

        public ExportView(CredentialsView parent) : base(parent)
        {
            InitializeComponent();

            DataContext = this;
        }

        private IDisposable SubscribeExportCredentialReducer()
        {
            return NetMap.exportCredentialIStore.SubscribeSkippingRepeats((state) =>
            {
                // An empty option becomes null, which clears the displayed token.
                CurrentToken = state.Token.DefaultValue(null);
            });
        }
        private void Export_Cancel(object sender, RoutedEventArgs e)
        {
            NetMap.exportCredentialIStore.Send(ExportCredentialAction.CancelExport);
        }

        private void CardView_Loaded(object sender, RoutedEventArgs e)
        {
            OnLoaded();
            _ExportSubscription = SubscribeExportCredentialReducer();
        }
        private void CardView_Unloaded(object sender, RoutedEventArgs e)
        {
            _ExportSubscription?.Dispose();
            OnUnloaded();
        }

        private void CopyToken_Click(object sender, RoutedEventArgs e)
        {
            string? str = CurrentToken;
            // A null or empty token does nothing at all, so no toast is shown.
            if (!string.IsNullOrEmpty(str))
            {

                try
                {
                    // Clipboard access can throw. The catch turns any failure into an error toast
                    // that carries the exception's full text, instead of letting the handler fail.
                    Clipboard.SetText(str);
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewSuccess(Localization.genericClipboardCopy)));
                }
                catch (Exception ex)
                {
                    var toast = Toast.NewError(Localization.genericClipboardCopyFail).With(null, null, null, ex.ToString(), null, null, null);
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(toast));
                }
            }
        }
    }
}
