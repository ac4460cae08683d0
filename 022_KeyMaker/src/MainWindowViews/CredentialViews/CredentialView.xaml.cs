/*
 * A card that shows the selected credential with its action links: export, desktop-login
 * enrollment or settings, security-key settings, GPG keys, a login URL button and a registration
 * popup. On load it starts the base class's selection subscription, registers UpdateLinks with
 * CredentialLinkMgr, and subscribes its own handler to the credentials store; unload undoes these
 * in reverse order. The store handler records the credential ID, state and enrollment status,
 * passes changed enrollment to CredentialLinkMgr, and asks it to update links for the current ID.
 * UpdateLinks applies only link states that match that ID. Click handlers send actions to the
 * stores or open dialogs.
 */
using QuavaLin;
using DalriLio;
using BILogging;
using ALLATIA;
using KmLocalization;
using JalriTro;
using Microsoft.FSharp.Core;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews.CredentialViews
{
    public partial class CredentialView : CardView
    {
        /// <summary>
        /// This is separate from the base class's private subscription, so two store subscriptions
        /// are live while the card is loaded.
        /// </summary>
        IDisposable? _Subscription;
        private string _legacyActionLabel = string.Empty;
        private bool _showLegacyAction = false;
        /// <summary>
        /// This is written only by UpdateLinks. Legacy_Click branches on it, so before the first
        /// link update it holds its default value.
        /// </summary>
        private LinkAction _legacyAction;
        private string _securityKeyLabel = string.Empty;
        private bool _showSecurityKey = false;
        /// <summary>
        /// This is also written only by UpdateLinks. SecurityKey_Click acts only when it equals
        /// SecurityKeySettings.
        /// </summary>
        private LinkAction _securityKeyAction;
        private bool _showMultipleDevicesPopup;
        private bool _isExportSupported;
        private bool _isExportEnabled;
        private string _gpgKeysLabel = Localization.pgpKeysTitle;
        /// <summary>
        /// The store handler sets this, and UpdateLinks drops any link state whose credentialID
        /// differs. Link states that arrive for a previously selected credential are therefore
        /// ignored.
        /// </summary>
        private string _currentCredentialID = string.Empty;
        private bool _showGPGKeys;
        public string LegacyActionLabel { get { return _legacyActionLabel; } set { SetProperty(ref _legacyActionLabel, value); } }
        public bool ShowLegacyAction { get { return _showLegacyAction; } set { SetProperty(ref _showLegacyAction, value); } }
        public string SecurityKeyLabel { get { return _securityKeyLabel; } set { SetProperty(ref _securityKeyLabel, value); } }
        public bool ShowSecurityKey { get { return _showSecurityKey; } set { SetProperty(ref _showSecurityKey, value); } }
        public bool ShowRegistrationPopup { get { return _showMultipleDevicesPopup; } set { SetProperty(ref _showMultipleDevicesPopup, value); } }
        /// <summary>
        /// OnCredentialChanged sets this from the credential's type: V0 and V1 credentials are
        /// supported unless the security-key rule applies.
        /// </summary>
        public bool IsExportSupported
        {
            get => _isExportSupported;
            private set => SetProperty(ref _isExportSupported, value);
        }
        /// <summary>
        /// This is true only while the selected credential is Active. Both OnCredentialChanged and
        /// UpdateCredentialsState set it.
        /// </summary>
        public bool IsExportEnabled
        {
            get => _isExportEnabled;
            private set { SetProperty(ref _isExportEnabled, value); }
        }

        /// <summary>
        /// This holds the last state the store handler saw, so a state change on the same
        /// credential still triggers a link update.
        /// </summary>
        private CredentialState _currentCredentialState;
        public CredentialView(CredentialsView parent) : base(parent)
        {
            InitializeComponent();

            // Bindings in the XAML resolve against this control's own properties.
            DataContext = this;
        }

        private void Credential_Info(object sender, RoutedEventArgs e)
        {
            MainWindow.Current?.ShowInfo();
            FocusDirector.FocusElementByAction(FocusAction.ActiveVisualDepth);
        }
        /// <summary>
        /// Only an Active credential is exported. A CredentialV0 sends an export request with its
        /// ID straight to the export store. A CredentialV1 opens the passkey export confirmation in
        /// code mode, with no code state yet. An Active credential of any other type only writes
        /// the first log line.
        /// </summary>
        private void Credential_Export(object sender, RoutedEventArgs e)
        {
            if (SelectedCredential != null)
            {
                if(SelectedCredential.State == CredentialState.Active)
                {
                    Log.Write("CredentialView: doing credential export on active certificate.");

                    CredentialV0? v0 = SelectedCredential as CredentialV0;
                    if (v0 != null)
                    {
                        NetMap.exportCredentialIStore.Send(ExportCredentialAction.NewRequestExport(v0.ID));
                        return;
                    }

                    CredentialV1? v1 = SelectedCredential as CredentialV1;
                    if (v1 != null)
                    {
                        var exportMode = ExportV3Mode.NewCodeMode(FSharpOption<ExportCodeState>.None);
                        NetMap.mainWindowIStore.Send(MainWindowAction.NewShowModalPopup(ModalPopup.NewExportPasskeyConfirm(exportMode, v1.ID)));
                        return;
                    }
                }
                else
                {
                    Log.Write("CredentialView: credential export skipped because credential was not active.");
                    return;
                }
            }
            else
            {
                Log.Write("CredentialView: credential export call failed because credential was null.");
            }
        }
        /// <summary>
        /// This runs as CredentialLinkMgr's show-links callback. It copies visibility flags, labels
        /// and link actions into bindable properties, and ignores states for a credential other
        /// than the current one.
        /// </summary>
        private void UpdateLinks(CredentialLinkState linkState)
        {
            if (linkState.credentialID != _currentCredentialID)
            {
                return;
            }
            var _ = CredentialLinkMgr.GetEnrollmentString(linkState.enrollmentStatus);

            Log.Write($"CredentialView:UpdateLinks ShowGPG: '{linkState.showGPGKeys}' GPGText: '{linkState.gpgKeysText}'"                                                                                   );
            Log.Write($"CredentialView:UpdateLinks ShowLegacyAction: '{linkState.showLegacyAction}' LegacyText: '{linkState.legacyText}' EnrollStatus: '{linkState.enrollmentStatus}'"                        );
            Log.Write($"CredentialView:UpdateLinks ShowSecurityKeyAction: '{linkState.showSecurityKey}' SecurityKeyText: '{linkState.securityKeyText}'"                                                    );

            // Set Local properties and update the card view accordingly
            ShowGPGKeys = linkState.showGPGKeys;
            GPGKeysLabel = linkState.gpgKeysText;

            ShowLegacyAction = linkState.showLegacyAction;
            ShowSecurityKey = linkState.showSecurityKey;

            LegacyActionLabel = linkState.legacyText;
            SecurityKeyLabel = linkState.securityKeyText;

            _legacyAction = linkState.legacyAction;
            _securityKeyAction = linkState.securityKeyAction;

            UpdateSeparator();
        }
        public string GPGKeysLabel { get { return _gpgKeysLabel; } private set { SetProperty(ref _gpgKeysLabel, value); } }
        public bool ShowGPGKeys { get { return _showGPGKeys; } private set { SetProperty(ref _showGPGKeys, value); } }
        /// <summary>
        /// The separator shows when at least one link is visible. For example, with only GPG keys
        /// shown the values are false || false || true, which gives true.
        /// </summary>
        public void UpdateSeparator()
        {
            ShowSeparator =
                ShowLegacyAction || ShowSecurityKey ||
                ShowGPGKeys;
        }

        private bool _separatorVisible = false;
        public bool ShowSeparator
        {
            get { return _separatorVisible; }
            set { SetProperty(ref _separatorVisible, value); }
        }
        private void GPGKeys_Click(object sender, RoutedEventArgs e)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.GPGKeys));
            FocusDirector.FocusElementByAction(FocusAction.ActiveVisualDepth);
        }
        /// <summary>
        /// For LegacyEnroll, the TPM check runs first and the WebView2 check second, and a failure
        /// in either stops enrollment. For LegacySettings, only the credential handle is sent. Any
        /// other action does nothing.
        /// </summary>
        private void Legacy_Click(object sender, RoutedEventArgs e)
        {
            // ordered if statement to allow early returns instead of indenting more lines
            if (_legacyAction == LinkAction.LegacyEnroll)
            {
                if(!IsTPMValid())
                {
                    return;
                }
                if(!CheckWebView2())
                {
                    return;
                }

                // start enrollment
                var selectedCredential = SelectedCredential;
                if (selectedCredential != null)
                {
                    Log.Write("Starting Legacy WDL enroll");
                    NetMap.applicationIStore.Send(ApplicationAction.NewEnrollInDesktopLogin(selectedCredential.Handle, selectedCredential.ID));
                }
                else
                {
                    Log.Write("CredentialView: Error starting Legacy WDL enroll. Credential is null");
                }
            }
            else if (_legacyAction == LinkAction.LegacySettings)
            {
                var selectedCredential = SelectedCredential;
                if (selectedCredential != null)
                {
                    Log.Write("Showing Legacy WDL settings (including unenroll options)");
                    NetMap.applicationIStore.Send(ApplicationAction.NewEditDesktopLoginEnrollment(selectedCredential.Handle));
                }
                else
                {
                    Log.Write("CredentialView: Error showing Legacy WDL settings. Credential is null");
                }
            }
        }
        /// <summary>
        /// The tuple's first item is the supported flag and the second is the version text. For
        /// example, (false, "") formats the TPMNotSupported message with TPMUnknownVersion, logs
        /// it, shows an error box and returns false.
        /// </summary>
        private bool IsTPMValid()
        {
            // check if we are using a new or unknown TPM, which is blocked on Windows platform
            Log.Write("CredentialView: User clicked 'Enroll in Desktop Login'. Verifying TPM version is supported.");
            var tpmVersion = TelroRel.TPM.IsTPMVersionSupported();
            var isTpmVersionOk = tpmVersion.Item1;
            var tpmVersionString = tpmVersion.Item2;
            if (!isTpmVersionOk)
            {
                string versionString = string.IsNullOrEmpty(tpmVersionString) ? Localization.TPMUnknownVersion : tpmVersionString;
                string message = string.Format(Localization.TPMNotSupported, versionString);
                Log.Write(message);
                App.ShowMessageBox(message, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// A missing main window counts as online. The result only chooses which install prompt
        /// text to show.
        /// </summary>
        private bool IsOnline()
        {
            if (MainWindow.Current == null || MainWindow.Current.IsNetworkConnected)
            {
                return true;
            }

            Log.Write("NOTE: User is offline.");
            return false;
        }
        /// <summary>
        /// This returns true at once when WebView2 is installed. Otherwise it looks for the bundled
        /// installer next to the executing assembly and returns false if the installer is absent or
        /// the user cancels the prompt. After OK, it runs the installer with /install and returns
        /// true once that process exits.
        /// </summary>
        private bool CheckWebView2()
        {
            var webView2VersionCheck = BINativeOps.NetWebView2.IsInstalled();
            if (webView2VersionCheck.Item1)
            {
                Log.Write("WebView2 is installed.");
            }
            else
            {
                if (!string.IsNullOrEmpty(webView2VersionCheck.Item2))
                {
                    Log.Write("WebView2 is not installed: " + webView2VersionCheck.Item2);
                }
                else
                {
                    Log.Write("WebView2 is not installed.");
                }

                // If the assembly directory is null, the empty string is used, and Combine then
                // yields the bare file name, resolved against the working directory.
                var webView2InstallerPath = System.IO.Path.Combine(
                    System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? "",
                    "MicrosoftEdgeWebview2Setup.exe");
                if (!System.IO.File.Exists(webView2InstallerPath))
                {
                    Log.Write("WebView2 installer not found at '" + webView2InstallerPath + "'. Enroll in Desktop Login canceled.");
                    App.ShowMessageBox(Localization.webView2InstallNotFound, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false; // exit enrollment
                }

                var promptStringMod = IsOnline() ? Localization.webView2InstallPrompt : Localization.webView2InstallOfflinePrompt;

                var result = App.ShowMessageBox(promptStringMod, MessageBoxButton.OKCancel, MessageBoxImage.Information);
                if (result == MessageBoxResult.Cancel)
                {
                    Log.Write("User chose to not install WebView2. Enroll in Desktop Login canceled.");
                    return false; // exit enrollment
                }

                Log.Write("Running WebView2 installer.");
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(
                    webView2InstallerPath,
                    "/install");
                // This blocks the calling thread until the installer process ends, and only then
                // does enrollment continue in Legacy_Click.
                p.WaitForExit();
                Log.Write("Finished installing WebView2. Continuing Enroll in Desktop Login");
            }
            return true;
        }
        /// <summary>
        /// Only SecurityKeySettings is handled. It sends a manage-credential action keyed by
        /// IdentityID, not by the credential ID.
        /// </summary>
        private void SecurityKey_Click(object sender, RoutedEventArgs e)
        {
            if (_securityKeyAction == LinkAction.SecurityKeySettings)
            {
                if (SelectedCredential != null)
                {
                    Log.Write("CredentialView: User clicked Security Key Settings link. Opening dialog");
                    NetMap.dl2IStore.Send(DL2Action.NewManageCredential(SelectedCredential.IdentityID));
                }
                else
                {
                    Log.Write("CredentialView: Error showing Security Key Settings link. Selected Credential is null");
                }
            }
        }
        /// <summary>
        /// Only changes to the two image properties cause a redraw; other credential property
        /// changes are ignored here.
        /// </summary>
        private void CredentialPropertyChanged(object? source, PropertyChangedEventArgs args)
        {
            switch(args.PropertyName)
            {
                case "ImageDark":
                case "ImageLight":
                    InvalidateVisual();
                    break;
            }
        }
        /// <summary>
        /// A null credential compares as not Active, so export is disabled when nothing is
        /// selected.
        /// </summary>
        protected void UpdateCredentialsState()
        {
            var hideControls = SelectedCredential?.State == CredentialState.Active? false : true;
            IsExportEnabled = !hideControls;
        }
        /// <summary>
        /// AttachEvents and DetachEvents run from the selection hooks, so the handler stays on the
        /// selected credential only. Detaching in OnCredentialChanging removes it from the outgoing
        /// instance before the field is replaced.
        /// </summary>
        public void AttachEvents()
        {
            if (SelectedCredential != null)
            {
                SelectedCredential.PropertyChanged += CredentialPropertyChanged;
            }
        }
        public void DetachEvents()
        {
            if(SelectedCredential != null)
            {
                SelectedCredential.PropertyChanged -= CredentialPropertyChanged;
            }
        }
        protected override void OnCredentialChanging()
        {
            DetachEvents();
        }
        protected override void OnCredentialChanged()
        {
            AttachEvents();
            // Enable and disable controls 
            IsExportSupported = SelectedCredential is CredentialV0 || SelectedCredential is CredentialV1;
            // Security-key credentials lose export support while the app-wide flag is set, even if
            // they are V0 or V1.
            if (SelectedCredential != null && SelectedCredential.IsSecurityKey && App.HideCredentialExtensionForSecurityKeys)
            {
                IsExportSupported = false;
            }
            if (SelectedCredential != null)
            {
                IsExportEnabled = SelectedCredential?.State == CredentialState.Active ? true : false;
                // This Invoke runs synchronously. The window is activated and made topmost here,
                // and the later Invoke clears Topmost, so the window comes to the front without
                // staying pinned above others.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var window = MainWindow.Current;
                    if (window != null)
                    {
                        window.Activate();
                        window.Topmost = true;
                        window.Focus();
                    }
                });
                var cred = SelectedCredential as CredentialV0;
                // The login URL button appears only for a V0 credential with a non-empty LoginUri.
                // Its caption is the localized prefix, a space, and the credential name.
                if (cred != null && !string.IsNullOrEmpty(cred.LoginUri))
                {
                    LoginUrlButton.Content = Localization.loginUrlButtonPrefix + " " + cred.Name;
                    LoginUrlButton.Visibility = Visibility.Visible;
                }
                else
                {
                    LoginUrlButton.Content = "";
                    LoginUrlButton.Visibility = Visibility.Collapsed;
                }

                Dispatcher.Invoke(() => {
                        // The popup reappears on each credential change for as long as the
                        // app-wide flag remains set.
                        ShowRegistrationPopup = App.IsRegistrationPopupNeeded;
                        var window = MainWindow.Current;
                        if (window != null)
                        {
                            window.Topmost = false;
                        }
                    });
            }
        }
        /// <summary>
        /// Closing the popup clears the app-wide flag, so later credential changes no longer reopen
        /// it. Button_Click and losing focus only hide it for now.
        /// </summary>
        private void RegPopup_Closed(object sender, EventArgs e)
        {
            App.IsRegistrationPopupNeeded = false;
            ShowRegistrationPopup = false;
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ShowRegistrationPopup = false;
        }
        private void LoginUrlButton_Click(object sender, RoutedEventArgs e)
        {
            var cred = SelectedCredential as CredentialV0 ;
            if (cred!=null) { 
                // With UseShellExecute set, the URI is opened by the operating system's default
                // handler instead of being run as a program.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(cred.LoginUri)
                {
                    UseShellExecute = true
                });
            }
        }
        /// <summary>
        /// A change in the credential ID, the state or the enrollment status sets needsUpdate. For
        /// example, switching from credential A to B stores B's ID first, so the link state that
        /// UpdateLink produces for B passes the ID filter in UpdateLinks. UpdateCredentialsState
        /// runs on every update that holds a non-null credential, changed or not.
        /// </summary>
        private void SubscribeReducer()
        {
            _Subscription = NetMap.credentialsIStore.SubscribeSkippingRepeats((state) =>
            {
                if (state.Exists() && state.Value.Selected.Exists())
                {
                    var selectedCredential = state.Value.Selected.Value;
                    if (selectedCredential.Credential != null)
                    {
                        // A missing enrollment becomes null, and that null is also stored in
                        // CredentialLinkMgr when it differs from the stored status.
                        var enrollmentState =
                            selectedCredential.Enrollment.Exists()
                                ? selectedCredential.Enrollment.Value
                                : (EnrollmentStatus?)null;
                        // we cannot evaluate "equal-ness" of the enrollment status objects, but we can use .NET Class
                        // Object Equality to see if the exact object we are holding has changed
                        var status = CredentialLinkMgr.GetEnrollmentStatus(selectedCredential.Credential.ID);
                        bool needsUpdate = false;
                        if (_currentCredentialID != selectedCredential.Credential.ID)
                        {
                            Log.Write(LogMode.DebugVerbose,
                                $"CredentialView:SubscribeReducer updating credential ID from '{_currentCredentialID}' " +
                                $"to '{selectedCredential.Credential.ID}'");
                            _currentCredentialID = selectedCredential.Credential.ID;
                            needsUpdate = true;
                        }
                        if (_currentCredentialState != selectedCredential.Credential.State)
                        {
                            Log.Write($"CredentialView:SubscribeReducer state for {selectedCredential.Credential.ID} " +
                                $"changing from '{_currentCredentialState}' to '{selectedCredential.Credential.State}'");
                            _currentCredentialState = selectedCredential.Credential.State;
                            needsUpdate = true;
                        }
                        if (status != enrollmentState) // also covers null comparison
                        {
                            var old = CredentialLinkMgr.GetEnrollmentString(status);
                            var cur = CredentialLinkMgr.GetEnrollmentString(enrollmentState);
                            Log.Write(LogMode.DebugVerbose,
                                $"CredentialView:SubscribeReducer updating enrollment status from '{old}' " +
                                $"to '{cur}' for credential ID '{selectedCredential.Credential.ID}'");
                            CredentialLinkMgr.SetEnrollmentStatus(selectedCredential.Credential.ID, enrollmentState);
                            needsUpdate = true;
                        }
                        UpdateCredentialsState();
                        if (needsUpdate) {
                            CredentialLinkMgr.UpdateLink(_currentCredentialID);
                        }
                    }
                }
            });
        }
        private void CardView_LostFocus(object sender, RoutedEventArgs e)
        {
            ShowRegistrationPopup = false;
        }
        /// <summary>
        /// The order is the base subscription first, then the link callback, then this view's own
        /// store subscription. Unloading reverses it.
        /// </summary>
        private void CardView_Loaded(object sender, RoutedEventArgs e)
        {
            OnLoaded();
            CredentialLinkMgr.SubscribeShowLinks(UpdateLinks);
            SubscribeReducer();
        }
        private void CardView_Unloaded(object sender, RoutedEventArgs e)
        {
            _Subscription?.Dispose();
            CredentialLinkMgr.UnsubscribeShowLinks(UpdateLinks);
            OnUnloaded();
        }
    }
}
