/*
 * Shows the details of one existing GPG key (user, email, comment, fingerprint, public key and
 * dates) and lets the user copy the fingerprint or public key, or delete the key. Each bound
 * property reads straight from the GPGKey passed to the constructor, and the Loaded handler tells
 * the bindings to refresh. Delete runs only after a modal prompt confirms it. The deletion then
 * runs through an in-progress window, using the same boxed (bool, string) result pattern as key
 * creation. On success the dialog closes through the parent window.
 */
using KeyMaker.Controls;
using QuavaLin;
using BILogging;
using ALLATIA;
using KeyMaker.MainWindowViews;
using KmLocalization;
using JalriTro;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static EltaRio.Notifications;
using Localization = KmLocalization.Localization;

namespace KeyMaker.Controls
{
    /// <summary>
    /// Interaction logic for ManageGPGKeyModal.xaml
    /// </summary>
    public partial class ManageGPGKeyModal
    {
        private MainWindowView _parentWindow;

        public ManageGPGKeyModal(MainWindowView parent, GPGKey currentKey)
        {
            InitializeComponent();
            DataContext = this;

            _parentWindow = parent;
            CurrentKey = currentKey;
        }

        /// <summary>
        /// Every bound property below reads through this key, so it must be set before the control
        /// loads.
        /// </summary>
        private GPGKey CurrentKey { get; set; }

        public string Username { get => CurrentKey.Username; }

        public string Comment { get => CurrentKey.Comment; }

        public bool ShowComment { get => !string.IsNullOrEmpty(CurrentKey.Comment); }

        public string Email { get => CurrentKey.Email; }

        public string Fingerprint { get => CurrentKey.Fingerprint; }

        /// <summary>
        /// Text shown in the view. Each double newline becomes a single newline, and one trailing
        /// newline is removed. For example, "A\n\nB\n" becomes "A\nB". Replace makes one pass, so
        /// "\n\n\n" becomes "\n\n".
        /// </summary>
        public string PublicKey 
        { 
            get
            {
                string str = CurrentKey.PublicKey.Replace("\n\n", "\n");
                if (str.EndsWith("\n"))
                {
                    str = str.Remove(str.Length - 1, 1);
                }
                return str;
            }
        }

        public string Created { get => CurrentKey.DisplayCreated; }

        public string Expires { get => CurrentKey.DisplayExpiration; }

        /// <summary>
        /// The getters read from CurrentKey and raise no events themselves, so every bound name is
        /// raised here once the control is loaded.
        /// </summary>
        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            NotifyPropertyChanged("Username");
            NotifyPropertyChanged("Comment");
            NotifyPropertyChanged("ShowComment");
            NotifyPropertyChanged("Email");
            NotifyPropertyChanged("Fingerprint");
            NotifyPropertyChanged("PublicKey");
            NotifyPropertyChanged("Created");
            NotifyPropertyChanged("Expires");
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            CloseDialog();
        }

        private void Delete_Clicked(object sender, RoutedEventArgs e)
        {
            if(ShowDeletePrompt())
            {
                DeleteKeyWithInProgressWindow();
            }
        }

        private void CopyFingerprint_Clicked(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(CurrentKey.Fingerprint);
            NetMap.toastIStore.Send(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewSuccess(Localization.genericClipboardCopy)));
        }

        private void CopyPublicKey_Clicked(object sender, RoutedEventArgs e)
        {
            // Copies the raw key text, not the trimmed PublicKey shown in the view.
            Clipboard.SetText(CurrentKey.PublicKey);
            NetMap.toastIStore.Send(ToastAction.NewShowToast(EltaRio.Notifications.Toast.NewSuccess(Localization.genericClipboardCopy)));
        }

        private void CloseDialog()
        {
            _parentWindow.Dispatcher.InvokeAsync(() =>
            {
                _parentWindow.OnCloseDialog(this);
            });
        }

        private bool ShowDeletePrompt()
        {
            DeleteGPGKeyPromptModal deletePrompt = new DeleteGPGKeyPromptModal(_parentWindow.ParentWindow, CurrentKey);
            // ShowDialog returns a nullable bool. A null result is treated as not confirmed, so
            // nothing is deleted.
            return deletePrompt.ShowDialog() ?? false;
        }

        private void DeleteKeyWithInProgressWindow()
        {
            var inProgressWindow = new GenericInProgressWindow(_parentWindow.ParentWindow, ViewEmpty.ActualHeight, ViewEmpty.ActualWidth);
            inProgressWindow.Show();
            inProgressWindow.PerformAction(PerformDeleteKey, DeleteCompleted);
        }

        /// <summary>
        /// Returns a boxed (bool, string) tuple that DeleteCompleted casts back. An empty or null
        /// error counts as success. The key list is refreshed in either case.
        /// </summary>
        private object PerformDeleteKey()
        {
            string err = App.CurrentApplication.CoreClient.DeletePgpKey(CurrentKey.Handle);
            GPGKeys.RefreshAllKeys();
            return (string.IsNullOrEmpty(err), err);
        }

        private void DeleteCompleted(object genericResult)
        {
            (bool success, string err) = ((bool, string))genericResult;
            if (!success)
            {
                string errorMsg = string.Format(Localization.pgpKeysErrorDuringDelete, err);
                Log.Write(LogMode.Error, errorMsg);
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(errorMsg)));
                return;
            }

            // CurrentKey still holds the display name after deletion, so it can be used in the
            // message.
            string successMsg = string.Format(Localization.pgpKeysTheKeyWasDeleted, CurrentKey.DisplayKeyName);
            Log.Write(LogMode.Info, successMsg);
            NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewSuccess(successMsg)));
            CloseDialog();
        }
    }
}
