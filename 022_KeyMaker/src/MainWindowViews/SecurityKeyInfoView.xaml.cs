/*
 * A WPF view shows the security key currently inserted, tracking a shared DL2 state store while
 * the control is loaded. Each state update goes to gm. If exactly one key is present, gm publishes
 * it through CurrentKey, whose setter refreshes every binding derived from the key. gm then
 * redirects to the insert page or the setup page, or links the matching credential. Assigning
 * Credential recomputes whether the self-enroll menu items are enabled. Buttons and menu items
 * send navigation or popup actions to the main window store.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using JalriTro;
using CoreBridge;
using ALLATIA;
using QuavaLin;
using KmLocalization;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews
{
    /// <summary>
    /// Interaction logic for SecurityKeyInfoView.xaml
    /// </summary>
    public partial class SecurityKeyInfoView : MainWindowView
    {
        /// <summary>
        /// Holds the store subscription from Loaded so that Unloaded can dispose it.
        /// </summary>
        private IDisposable _Subscription = null;

        public SecurityKeyInfoView(MainWindow parent) : base(parent) { InitializeComponent(); DataContext = this; }

        private PivSecurityKeyData _currentKey = null;
        private QuavaLin.ICredential _credential = null;

        /// <summary>
        /// True only when a key is present and its upn is non-empty.
        /// </summary>
        private bool _isWDLKey 
        { 
            get
            {
                return CurrentKey != null && !String.IsNullOrEmpty(CurrentKey.upn);
            }
        }

        public string DisplayName { get { return CurrentKey?.userDisplayName ?? ""; } }

        public string UPNToDisplay { get { return CurrentKey?.upn ?? ""; } }

        public bool KeyModifiable { get { return CurrentKey?.modifiable ?? false; } }

        public string KeySerial { get { return CurrentKey?.serialNumber ?? ""; } }

        public string KeyVendor { get { return CurrentKey?.vendor ?? ""; } }

        public string KeyModel { get { return CurrentKey?.model ?? ""; } }

        public bool KeyContainsKey { get { return CurrentKey?.containsKey ?? false; } }

        /// <summary>
        /// Recomputed only through RefreshSelfEnrollEnabled; the two enroll tooltips read it.
        /// </summary>
        private bool IsSelfEnrollEnabled { get; set; }

        private void RefreshSelfEnrollEnabled()
        {
            // Starts from false, so a missing application or an unresolved credential ID leaves
            // self-enroll disabled.
            IsSelfEnrollEnabled = false;

            if (App.CurrentApplication != null)
            {
                string credentialID = null;
                // The assigned credential's ID takes priority. Without a credential, the ID is
                // looked up from the key's upn, tenantId and realmId.
                if (Credential != null)
                {
                    credentialID = Credential.ID;
                }
                else if (CurrentKey != null)
                {
                    credentialID = ModernDL.FindCredentialID(CurrentKey.upn, CurrentKey.tenantId, CurrentKey.realmId);
                }
                if (credentialID != null)
                {
                    IsSelfEnrollEnabled = ModernDL.IsWDLModernEnabledForSelfEnrollment(credentialID);
                }
            }
        }
        /// <summary>
        /// Called from the Credential setter, so menu enablement follows each credential change.
        /// </summary>
        private void UpdateUserEnrollEnabled()
        {
            RefreshSelfEnrollEnabled();
            MenuItemEnrollPasskey.IsEnabled = IsSelfEnrollEnabled;
            MenuItemResetSecurityKey.IsEnabled = IsSelfEnrollEnabled;
        }
        public string EnrollPasskeyToolTip
        {
            get
            {
                return IsSelfEnrollEnabled ? Localization.wdl2EnrollPasskeyToolTip : Localization.wdl2SelfEnrollDisabledToolTip;
            }
        }
        public string ResetSecurityKeyToolTip
        {
            get
            {
                return IsSelfEnrollEnabled ? Localization.wdl2ResetSecurityKeyToolTip : Localization.wdl2SelfEnrollDisabledToolTip;
            }
        }
        public string ResetPINToolTip
        {
            get
            {
                return Localization.wdl2ResetPINToolTip;
            }
        }
        public string KeyStatus 
        { 
            get 
            {
                // The order of checks decides the message. A non-modifiable key reports that
                // status even if it carries a upn. A modifiable key with a upn reports that upn
                // before the containsKey message. A null key, or a modifiable key with no upn and
                // containsKey false, falls through to the empty-key text.
                if (CurrentKey != null)
                {
                    if (!CurrentKey.modifiable)
                    {
                        return Localization.securityKeyInfoNotModifiable;
                    }
                    else if (_isWDLKey)
                    {
                        return String.Format(Localization.securityKeyInfoContainsWDLKey, CurrentKey.upn);
                    }
                    else if (CurrentKey.containsKey)
                    {
                        return Localization.securityKeyInfoContainsKey;
                    }
                }
                return Localization.securityKeyInfoEmptyKey;
            }
        }

        public PivSecurityKeyData CurrentKey 
        { 
            get
            {
                return _currentKey;
            }
            private set
            {
                // Reference comparison: assigning the same object raises no notifications.
                if (_currentKey != value)
                {
                    _currentKey = value;
                    // Each computed property that reads CurrentKey is notified here, because their
                    // getters have no change events of their own.
                    NotifyPropertyChanged("CurrentKey");
                    NotifyPropertyChanged("KeyModifiable");
                    NotifyPropertyChanged("KeySerial");
                    NotifyPropertyChanged("KeyVendor");
                    NotifyPropertyChanged("KeyModel");
                    NotifyPropertyChanged("KeyContainsKey");
                    NotifyPropertyChanged("KeyStatus");
                    NotifyPropertyChanged("UPNToDisplay");
                    NotifyPropertyChanged("DisplayName");
                }
            }
        }

        public ICredential Credential
        {
            get
            {
                return _credential;
            }
            set
            {
                // Only a different instance triggers notifications and recomputes menu enablement.
                if (_credential != value)
                {
                    _credential = value;
                    NotifyPropertyChanged("Credential");
                    NotifyPropertyChanged("UPNToDisplay");
                    UpdateUserEnrollEnabled();
                }
            }
        }

        /// <summary>
        /// Store callback for each DL2 state delivered by the subscription.
        /// </summary>
        private void gm(DL2State state)
        {
            // Copies the store's key map into a dictionary so it can be counted and its first
            // entry taken.
            var keys = System.Linq.Enumerable.ToDictionary(state.Keys, kvp => kvp.Key, kvp => kvp.Value);
            // Exactly one key is required. With zero keys, or with two keys inserted, the view
            // sends the insert-key page instead of choosing one.
            if (keys.Count != 1)
            {
                NavigateToInsert();
                return;
            }

            var kv = keys.First();

            CurrentKey = kv.Value;
            // Logs only after CurrentKey is assigned, because LogCurrentKey reads it without a
            // null check.
            LogCurrentKey();

            // A key without containsKey has not been set up, so control moves to the setup page.
            if (!CurrentKey.containsKey)
            {
                NavigateToSetup();
            }
            else
            {
                // Converts the F# option to a string, so an absent identity becomes null.
                string credentialID = Microsoft.FSharp.Core.FSharpOption<string>.get_IsSome(state.IdentityID) ? state.IdentityID.Value : null;
                if (credentialID != null)
                {
                    // Picks the first application credential whose IdentityID matches. If
                    // Credentials is null, or no credential matches, Credential becomes null.
                    Credential = App.CurrentApplication.Credentials?.FirstOrDefault(c => c.IdentityID == credentialID);
                }
            }
        }

        /// <summary>
        /// An optional message is shown as a warning box before the navigation action is sent.
        /// </summary>
        private void NavigateToInsert(string message = null)
        {
            if (message != null)
            {
                App.ShowMessageBox(message, MessageBoxButton.OK, MessageBoxImage.Warning, false);
            }
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.InsertSecurityKey));
        }

        private void NavigateToSetup(string message = null)
        {
            if (message != null)
            {
                App.ShowMessageBox(message, MessageBoxButton.OK, MessageBoxImage.Warning, false);
            }
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.SetupSecurityKey));
        }

        private void GoBack_Clicked(object sender, RoutedEventArgs e)
        {
            // Cancels the DL2 flow without a follow-up main window action.
            DL2Action action = DL2Action.NewCancel(FSharpOption<MainWindowAction>.None);
            NetMap.dl2IStore.Send(action);
        }

        private void SetUpKey_Clicked(object sender, RoutedEventArgs e)
        {
            NavigateToSetup();
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Seeds Credential from the application's selected credential before subscribing, so
            // menu enablement reflects it from the start.
            if (App.CurrentApplication != null)
            {
                if (App.CurrentApplication.SelectedCredential != null)
                {
                    Credential = App.CurrentApplication.SelectedCredential;
                }
            }

            // Replaces any earlier handle. Unloaded disposes the current one.
            _Subscription = NetMap.dl2IStore.SubscribeSkippingRepeats(gm);
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Nulling after dispose makes a second unload a no-op and lets a later Loaded
            // subscribe afresh.
            _Subscription?.Dispose();
            _Subscription = null;
        }

        private void LogCurrentKey()
        {
            // Writes one header line and then one indented line for each key attribute.
            BILogging.Log.Write("Security Key Inserted");
            BILogging.Log.Write("   UPN: " + CurrentKey.upn);
            BILogging.Log.Write("   Device ID: " + CurrentKey.deviceId);
            BILogging.Log.Write("   Vendor: " + CurrentKey.vendor);
            BILogging.Log.Write("   Model: " + CurrentKey.model);
            BILogging.Log.Write("   Fingerprint: " + CurrentKey.fingerprint);
            BILogging.Log.Write("   Serial Number: " + CurrentKey.serialNumber);
            BILogging.Log.Write($"   Modifiable: {CurrentKey.modifiable}");
            BILogging.Log.Write($"   Contains Key: {CurrentKey.containsKey}");
        }

        private void OptionsButton_Click(object sender, RoutedEventArgs e)
        {
            // Only a Button that has a ContextMenu is handled. Any other sender is ignored.
            Button buttonParent = sender as Button;
            if (buttonParent != null && buttonParent.ContextMenu != null)
            {
                // Anchors the menu to the button and opens it directly below.
                buttonParent.ContextMenu.PlacementTarget = buttonParent;
                buttonParent.ContextMenu.Placement = PlacementMode.Bottom;
                buttonParent.ContextMenu.IsOpen = true;
            }
        }

        private void ResetPIN_Click(object sender, RoutedEventArgs e)
        {
            // Sends the PIN reset page to the main window store.
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ResetSecurityKeyPIN));
        }

        private void DeletePasskey_Click(object sender, RoutedEventArgs e)
        {
            // Sends the reset confirmation popup rather than navigating to a page.
            NetMap.mainWindowIStore.Send(MainWindowAction.NewShowModalPopup(ModalPopup.ConfirmResetSecurityKey));
        }

        private void ResetSecurityKey_Click(object sender, RoutedEventArgs e)
        {
            // Shows the same confirmation popup through the main window store.
            NetMap.mainWindowIStore.Send(MainWindowAction.NewShowModalPopup(ModalPopup.ConfirmResetSecurityKey));
        }
    }
}
