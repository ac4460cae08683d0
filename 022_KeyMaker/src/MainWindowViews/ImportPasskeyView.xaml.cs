using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GalreTo;
using JalriTro;
using Localization = KmLocalization.Localization;
using Microsoft.FSharp.Core;

namespace KeyMaker.MainWindowViews
{
    /// <summary>
    /// Redesign import dialog: follows the import store's mode (camera, code, progress) and closes
    /// the popup once the import succeeds.
    /// </summary>
    public partial class ImportPasskeyView : ThemedUserControl, IModalPopupContent
    {
        private IModalPopup? _modalParent;
        private IDisposable? _Subscription;
        /// <summary>
        /// None until the first store state is handled.
        /// </summary>
        private ImportDialogMode _Mode = ImportDialogMode.None;
        /// <summary>
        /// Never null; a code mode without a code state shows as empty.
        /// </summary>
        private string _InputCode = "";
        private string? _ErrorMessage;

        public IModalPopup? ModalParent
        {
            get => _modalParent;
            set => SetProperty(ref _modalParent, value);
        }

        public ImportDialogMode Mode
        {
            get => _Mode;
            private set => SetProperty(ref _Mode, value);
        }

        public string InputCode
        {
            get => _InputCode;
            private set => SetProperty(ref _InputCode, value);
        }

        public string? ErrorMessage
        {
            get => _ErrorMessage;
            private set => SetProperty(ref _ErrorMessage, value);
        }

        public ImportPasskeyView()
        {
            InitializeComponent();
            DataContext = this;
            LabelEnterCode.Text = Localization.importLabelEnter9DigitCode;
            ButtonCamera.Content = Localization.importButtonScanQRCode;
            ButtonCode.Content = Localization.importButtonEnter9DigitCode;
            ButtonCancel.Content = Localization.importButtonCancel;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The dialog is opened to scan a code, so it starts at the camera.
            NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewSetMode(ImportCredentialsMode.CameraMode));
            // Repeats of the same state are skipped; the subscription lasts until the view
            // unloads.
            _Subscription = NetMap.importCredentialsIStore.SubscribeSkippingRepeats(OnImportStateChanged);
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            _Subscription?.Dispose();
            _Subscription = null;
            // The camera page is dropped with the view, so the next load builds a new one.
            CameraHost.Content = null;
        }

        private void OnImportStateChanged(ImportCredentialsState state)
        {
            // Cleared whenever the store holds no error, so an old message does not stay on
            // screen.
            ErrorMessage = state.Error != null ? MainWindow.TransformImportError(state.Error.Value) : null;
            switch (state.Mode)
            {
                case ImportCredentialsMode.CodeMode code:
                    InputCode = code.Item != null ? code.Item.Value.Code : "";
                    ShowMode(ImportDialogMode.Code);
                    break;
                case ImportCredentialsMode.ProgressView:
                    ShowMode(ImportDialogMode.Progress);
                    break;
                // Every panel is hidden before the popup closes.
                case ImportCredentialsMode.Success:
                    ShowMode(ImportDialogMode.None);
                    NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
                    break;
                // Camera mode and any other mode show the camera.
                default:
                    ShowMode(ImportDialogMode.Camera);
                    break;
            }
        }

        private void ShowMode(ImportDialogMode mode)
        {
            // Mode is set first, so bindings on Mode and the text input check see the new mode.
            Mode = mode;
            // The camera page scans QR codes and sends them to the import store.
            if (mode == ImportDialogMode.Camera)
            {
                // Only one camera page exists: it is kept across repeated camera states, and none
                // is built without a main window.
                if (CameraHost.Content == null && MainWindow.Current != null)
                {
                    CameraHost.Content = new ImportCameraView(MainWindow.Current);
                }
            }
            else
            {
                CameraHost.Content = null;
            }
            CodePanel.Visibility = mode == ImportDialogMode.Code ? Visibility.Visible : Visibility.Collapsed;
            ProgressPanel.Visibility = mode == ImportDialogMode.Progress ? Visibility.Visible : Visibility.Collapsed;
            // Each mode shows the button that switches to the other one; Progress and None show
            // neither.
            ButtonCamera.Visibility = mode == ImportDialogMode.Code ? Visibility.Visible : Visibility.Collapsed;
            ButtonCode.Visibility = mode == ImportDialogMode.Camera ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// As in ImportCodeView: a paste (Ctrl+V) sets the code from the clipboard, backspace drops
        /// the last character, any other character is appended.
        /// </summary>
        private void ThemedUserControl_TextInput(object sender, TextCompositionEventArgs e)
        {
            // Typing reaches the store only in code mode.
            if (Mode != ImportDialogMode.Code)
            {
                return;
            }
            // U+0016 is the control character that Ctrl+V produces.
            if (e.ControlText == "\u0016")
            {
                var text = Clipboard.GetText();
                if (string.IsNullOrEmpty(text))
                    return;
                // Keeps up to 9 letters or digits, upper-cased: "x7-k9" gives "X7K9".
                var final = new string(text.Where(char.IsLetterOrDigit).Take(9).ToArray()).ToUpperInvariant();
                NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewCode(ImportCodeAction.NewSet(final)));
                return;
            }
            foreach (var character in e.Text)
            {
                if (character == '\b')
                {
                    NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewCode(ImportCodeAction.DropLast));
                }
                else
                {
                    NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewCode(ImportCodeAction.NewAppend(character)));
                }
            }
            e.Handled = true;
        }

        private void CameraMode_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewSetMode(ImportCredentialsMode.CameraMode));
        }

        private void CodeMode_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewSetMode(
                ImportCredentialsMode.NewCodeMode(FSharpOption<ImportCodeState>.Some(ImportCodeReducer.mkImportCode))));
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            // Only the popup is closed; nothing is sent to the import store, unlike the export
            // dialog's Cancel.
            NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
        }
    }
}
