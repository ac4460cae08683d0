/*
 * Shows the progress of a credential import that produces a token, URL and timeout (the V3
 * import). While the control is loaded, it copies each state from the import-credentials store
 * into bindable properties. Loading opens the store subscription and unloading disposes it, so the
 * view only follows the store while it is on screen. Closing sends a cancel action to the store.
 * The copy button puts the current token on the clipboard and reports the outcome as a toast.
 */
using static EltaRio.Notifications;
using GalreTo;
using ALLATIA;
using ALLATIA.WinApp;
using ALLATIA.WinApp.Md;
using ALLATIA.WinApp.UIUtilities;
using KmLocalization;
using JalriTro;
using Microsoft.FSharp.Core;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews
{
    public partial class GenerateCodeView : MainWindowView
    {
        public enum ViewMode
        {
            None,        // are we not showing a QR code but don't have a reason to show a spinner
            Loading,     // some loading action is in-process, show the spinner
            Ready        // QR code is ready and available to see. 
        }

        private string? _Token = null;
        public string? Token { get { return _Token; } private set { _ = SetProperty(ref _Token, value); } }

        private string? _Url = null;
        public string? Url { get { return _Url; } private set { _ = SetProperty(ref _Url, value); } }

        private int _Timeout = 0;
        public int Timeout { get { return _Timeout; } private set { _ = SetProperty(ref _Timeout, value); } }

        private IDisposable? _Subscription;

        private ViewMode _Mode = ViewMode.None;
        public ViewMode Mode
        {
            get { return _Mode; }
            private set
            {
                if (SetProperty(ref _Mode, value))
                {
                    NotifyPropertyChanged(nameof(Mode));
                }
            }
        }

        public GenerateCodeView(MainWindow parent) : base(parent)
        {
            InitializeComponent();

            DataContext = this;
        }
        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _Subscription = NetMap.importCredentialsIStore.SubscribeSkippingRepeats(state =>
            {
                // Empty store options become null or zero, which the bindings read as no token, no
                // URL or no timeout.
                Token = state.Token.DefaultValue(null);
                Url = state.Url.DefaultValue(null);
                Timeout = state.Timeout.DefaultValue(0);
                
                // Only the Loading and Ready status tags get their own view mode; every other
                // status falls back to None.
                Mode = state.StatusV3.Tag switch
                {
                    ImportV3Status.Tags.Loading => ViewMode.Loading,
                    ImportV3Status.Tags.Ready => ViewMode.Ready,
                    _ => ViewMode.None
                };
            });
        }
        /// <summary>
        /// The null-conditional covers an unload that happens before any subscription was made.
        /// </summary>
        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e) => _Subscription?.Dispose();
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // The store is told to cancel first, then the focus director applies its Load focus
            // action.
            NetMap.importCredentialsIStore.Send(ImportCredentialsAction.CancelImportV3);
            FocusDirector.FocusElementByAction(FocusAction.Load);
        }
        private void CopyToken_Click(object sender, RoutedEventArgs e)
        {
            string? value = Token;
            // A null or empty token does nothing: there is no clipboard write and no toast.
            if (!string.IsNullOrEmpty(value))
            {
                // Clipboard access can throw when another process holds the clipboard, so the
                // failure becomes an error toast instead of escaping the click handler.
                try
                {
                    Clipboard.SetText(value);
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewSuccess(Localization.genericClipboardCopy)));
                }
                catch (Exception exception)
                {
                    // The full exception text is the fourth argument of With, and every other
                    // argument is null.
                    var exceptionMsg = Toast.NewError(Localization.genericClipboardCopyFail)
                        .With(null, null, null, FSharpOption<string>.Some(exception.ToString()), null, null, null);
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(exceptionMsg));
                }
            }
        }
    }
}
