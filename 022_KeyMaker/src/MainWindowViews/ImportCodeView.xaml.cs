/*
 * Lets the user type or paste an import code. Each keystroke goes to the import-credentials store
 * as an edit action, and the view shows whatever code, error and progress state the store then
 * holds. The view never edits InputCode directly: text input produces Set, Append or DropLast
 * actions, and the subscription opened on load writes the results into bindable properties. Cancel
 * returns to the home page, and the camera button switches to the camera import page.
 */
using GalreTo;
using ALLATIA;
using ALLATIA.WinApp;
using ALLATIA.WinApp.Md;
using ALLATIA.WinApp.UIUtilities;
using DalriLio;
using JalriTro;
using KmLocalization;
using Microsoft.FSharp.Core;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews
{
    public partial class ImportCodeView : MainWindowView
    {
        private string _InputCode = "";
        public string InputCode { get { return _InputCode; } private set { _ = SetProperty(ref _InputCode, value); } }
        private IDisposable? _Subscription;

        private string? _ErrorMessage = null;
        public string? ErrorMessage { get { return _ErrorMessage; } private set { _ = SetProperty(ref _ErrorMessage, value); } }

        private string _StatusMessage = string.Empty;
        public string StatusMessage { get { return _StatusMessage; } private set { _ = SetProperty(ref _StatusMessage, value); } }

        private bool _IsWaitingForProgress = false;
        public bool IsWaitingForProgress
        {
            get { return _IsWaitingForProgress; }
            private set
            {
                // StatusMessage is rebuilt only when the waiting flag actually changes, and it
                // embeds the current InputCode.
                if (SetProperty(ref _IsWaitingForProgress, value))
                {
                    StatusMessage = value ? string.Format(Localization.importCodeFilledAccessibilityText, InputCode) : string.Empty;
                }
            }
        }

        public ImportCodeView(MainWindow parent) : base(parent)
        {
            InitializeComponent();

            DataContext = this;
        }

        public override void OnWindowTextInput(TextCompositionEventArgs e)
        {
            string text;
            // This control text is treated as a paste: the clipboard contents replace the whole
            // code instead of being appended.
            if (e.ControlText == RawCharacterStrings.SYNCHRONOUS_IDLE)
            {
                text = Clipboard.GetText();
                if (string.IsNullOrEmpty(text))
                    return;
                // Keeps letters and digits only, at most 9 of them, upper-cased; for example,
                // clipboard text "ab-12 cd34ef" becomes "AB12CD34E".
                var final = new string(text.Where(Char.IsLetterOrDigit).Take(9).ToArray()).ToUpperInvariant();
                NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewCode(ImportCodeAction.NewSet(final)));
                return;
            }
            text = e.Text;
            // Typed text is not filtered here; each character becomes its own store action, sent
            // in order.
            foreach (var character in text)
            {
                if (character == RawCharacterStrings.BACKSPACE)
                {
                    NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewCode(ImportCodeAction.DropLast));
                }
                else
                {
                    NetMap.importCredentialsIStore.Send(ImportCredentialsAction.NewCode(ImportCodeAction.NewAppend(character)));
                }
            }
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _Subscription = NetMap.importCredentialsIStore.SubscribeSkippingRepeats(state =>
            {
                // States outside code mode, or code mode without data, leave all three properties
                // at their previous values.
                if (state.Mode is ImportCredentialsMode.CodeMode modeCode &&
                    modeCode.Item.TryGetValue(out var modeState))
                {
                    // Set before IsWaitingForProgress so that the status message formats the new
                    // code.
                    InputCode = modeState.Code;
                    // Any import error is turned into display text by
                    // MainWindow.TransformImportError, or null when there is no error.
                    ErrorMessage = state.Error.Map(MainWindow.TransformImportError).DefaultValue(null);
                    IsWaitingForProgress = modeState.Mode.IsWaitingForProgress;
                }
            });
        }

        /// <summary>
        /// Assumes Loaded ran first and created the subscription.
        /// </summary>
        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e) => _Subscription!.Dispose();

        private void ViewPlatforms_Click(object sender, RoutedEventArgs e) => MainWindow.Current?.OnViewPlatforms();

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
            FocusDirector.FocusElementByAction(FocusAction.Load);
        }

        private void CameraMode_Clicked(object sender, RoutedEventArgs e)
        {
            // After sending the navigation action, the Load focus action is applied again, as in
            // CancelButton_Click.
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCamera));
            FocusDirector.FocusElementByAction(FocusAction.Load);
        }
    }
}
