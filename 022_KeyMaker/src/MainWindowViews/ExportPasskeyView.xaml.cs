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
    /// Redesign export dialog: follows the V3 export of the export store (camera, code, progress),
    /// as ExportV3View does on the card, and closes the popup once the export succeeds.
    /// </summary>
    public partial class ExportPasskeyView : ThemedUserControl, IModalPopupContent
    {
        private IModalPopup? _modalParent;
        private IDisposable? _Subscription;
        /// <summary>
        /// Starts empty, not null, so the code box has text before the store sends a code.
        /// </summary>
        private string? _InputCode = "";
        private string? _credentialID;

        public IModalPopup? ModalParent
        {
            get => _modalParent;
            set => SetProperty(ref _modalParent, value);
        }

        public string? InputCode
        {
            get => _InputCode;
            private set => SetProperty(ref _InputCode, value);
        }

        public ExportPasskeyView()
        {
            InitializeComponent();
            DataContext = this;
            LabelTitle.Text = Localization.exportV3Title;
            LabelEnterCode.Text = Localization.exportLabelTypeInCode;
            ButtonCamera.Content = Localization.exportLabelScanQrUsingCamera;
            ButtonCode.Content = Localization.exportV3EnterActionButton;
            ButtonCancel.Content = Localization.exportV3CancelButton;
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The subscription is kept only while the view is loaded; repeats of the same state
            // are skipped.
            _Subscription = NetMap.exportCredentialIStore.SubscribeSkippingRepeats(OnExportStateChanged);
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            _Subscription?.Dispose();
            _Subscription = null;
            // The camera page is dropped as well, so the next load builds a new one.
            CameraHost.Content = null;
        }

        private void OnExportStateChanged(ExportCredentialState state)
        {
            // The store's id wins; without it the selected credential's ID is used, which may be
            // null. The mode buttons send this value.
            _credentialID = state.Id != null ? state.Id.Value : App.CurrentApplication?.SelectedCredential?.ID;
            var v3 = (state.Mode as ExportCredentialMode.ExportingV3)?.Item;
            // The code is copied only when the code state is present; otherwise the last code
            // shown stays.
            if (v3 is ExportV3Mode.CodeMode codeMode && codeMode.Item != null)
            {
                InputCode = codeMode.Item.Value.Code;
            }
            // Success closes the popup, but the rest of this method still runs for this state.
            if (v3 != null && v3.IsSuccess)
            {
                NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
            }
            bool camera = v3 != null && v3.IsCameraMode;
            // Built only once while the camera mode lasts, so repeated camera states keep the same
            // page; without a main window none is built.
            if (camera && CameraHost.Content == null && MainWindow.Current != null)
            {
                // The camera page scans the QR code shown by the other device.
                CameraHost.Content = new ExportCameraView(MainWindow.Current);
            }
            else if (!camera)
            {
                CameraHost.Content = null;
            }
            bool code = v3 != null && v3.IsCodeMode;
            CodePanel.Visibility = code ? Visibility.Visible : Visibility.Collapsed;
            ProgressPanel.Visibility = v3 != null && v3.IsProgressView ? Visibility.Visible : Visibility.Collapsed;
            // Each mode offers the button that switches to the other one; progress and the
            // remaining modes show neither.
            ButtonCamera.Visibility = code ? Visibility.Visible : Visibility.Collapsed;
            ButtonCode.Visibility = camera ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// As in ExportV3View: Ctrl+V sets the code from the clipboard, backspace drops the last
        /// character, any other character is appended.
        /// </summary>
        private void ThemedUserControl_TextInput(object sender, TextCompositionEventArgs e)
        {
            // Typing is taken only while the code panel shows.
            if (CodePanel.Visibility != Visibility.Visible)
            {
                return;
            }
            // U+0016 is the control character that Ctrl+V produces.
            if (e.ControlText == "\u0016")
            {
                var text = Clipboard.GetText();
                if (string.IsNullOrEmpty(text))
                    return;
                // Keeps letters and digits only, at most 9, upper-cased: "ab-12 3" becomes
                // "AB123".
                var code = new string(text.Where(char.IsLetterOrDigit).Take(9).ToArray()).ToUpperInvariant();
                NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewCode(ExportCodeAction.NewSet(code)));
                return;
            }
            // Each character is sent on its own; no length limit is applied here.
            foreach (var c in e.Text)
            {
                if (c == '\b')
                {
                    NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewCode(ExportCodeAction.DropLast));
                }
                else
                {
                    NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewCode(ExportCodeAction.NewAppend(c)));
                }
            }
            e.Handled = true;
        }

        private void CameraMode_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewNavigateExportV3(ExportV3Mode.CameraMode, _credentialID));
        }

        private void CodeMode_Clicked(object sender, RoutedEventArgs e)
        {
            NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewNavigateExportV3(
                ExportV3Mode.NewCodeMode(FSharpOption<ExportCodeState>.Some(ExportCodeReducer.mkExportCode)), _credentialID));
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            // Cancel stops the export in the store as well as closing the popup.
            NetMap.exportCredentialIStore.Send(ExportCredentialAction.CancelExportV3);
            NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
        }
    }
}
