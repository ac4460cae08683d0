/*
 * Shows the application's credential list beside a card area whose content (credential details,
 * info, export or progress) follows a ViewMode. Assigning Mode swaps the card, resizes
 * ContentBorder and moves focus. On load the view hooks the main window's property-change events
 * and subscribes to the export and import stores, and those store states are turned into Mode
 * values. Credential and selection changes on the main window are relayed through
 * ParentPropertyChanging and ParentPropertyChanged. Handlers are detached before the list is
 * replaced and reattached afterwards, and unload undoes each hookup.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using KeyMaker.MainWindowViews.CredentialViews;
using KmLocalization;
using ALLATIA;
using MahApps.Metro.Controls;
using JalriTro;
using static KeyMaker.AppConfig;
using DalriLio;
using QuavaLin;
using Localization = KmLocalization.Localization;
using Microsoft.FSharp.Core;

namespace KeyMaker.MainWindowViews {
    /// <summary>
    /// Interaction logic for CredentialsView.xaml
    /// </summary>
    public partial class CredentialsView : MainWindowView, INotifyPropertyChanging {
        #region Constructors
        /// <summary>
        /// None and ImportProgress have no card in UpdateCurrentCard, so both leave the card area
        /// empty at the default size.
        /// </summary>
        public enum ViewMode {
            None,
            Credential,
            Info,
            Export,
            ExportV3,
            ExportProgress,
            ImportProgress
        }
        /// <summary>
        /// DefaultWidth and DefaultHeight size the card area in every mode except ExportV3 and
        /// ExportProgress.
        /// </summary>
        const int DefaultWidth = 340;
        const int DefaultHeight = 340;
        private double _dynamicWidth = DefaultWidth;
        private double _dynamicHeight = DefaultHeight;
        /// <summary>
        /// Holds the most recently constructed instance and is set to null again in
        /// ThemedUserControl_Unloaded.
        /// </summary>
        public static CredentialsView CurrentView;
        bool _ShowStatePopup = false;
        KeyMaker.MainWindowViews.CredentialViews.CardView _CurrentCard;
        ViewMode _Mode;
        private IDisposable _ExportSubscription;
        private IDisposable _ImportSubscription;
        private bool _isCredExtV1Enabled;

        public event PropertyChangingEventHandler PropertyChanging;

        public CredentialsView(MainWindow parent) : base(parent) {
            CurrentView = this;
            InitializeComponent();
            // Set the data context to the now initialized view
            DataContext = this;
            // AddCredential_Click reads this flag to choose the ImportDecision page over
            // ImportCode. The setter is private, and nothing in this class sets it to false.
            IsCredExtV1Enabled = true; //default to true until we know it's false
        }
        #endregion

        #region Properties
        public ICredential SelectedCredential => App.CurrentApplication.SelectedCredential;
        public ICredential[] Credentials => App.CurrentApplication.Credentials;
        /// <summary>
        /// An empty Credentials array still counts as having credentials. Only a missing
        /// application or a null array makes this false.
        /// </summary>
        private bool HasCredentials => App.CurrentApplication != null
                                       && App.CurrentApplication.Credentials != null;
        public bool ShowStatePopup {
            get => _ShowStatePopup;
            private set => SetProperty(ref _ShowStatePopup, value);
        }
        public KeyMaker.MainWindowViews.CredentialViews.CardView CurrentCard {
            get => _CurrentCard;
            private set => SetProperty(ref _CurrentCard, value);
        }
        public double DynamicWidth {
            get => _dynamicWidth;
            // The width goes straight onto ContentBorder rather than through a change
            // notification. DynamicHeight works the same way.
            set {
                _dynamicWidth = value;
                ContentBorder.Width = _dynamicWidth;
            }

        }

        public double DynamicHeight {
            get => _dynamicHeight;
            set {
                _dynamicHeight = value;
                ContentBorder.Height = _dynamicHeight;
            }

        }
        public bool IsCredExtV1Enabled {
            get => _isCredExtV1Enabled;
            private set => SetProperty(ref _isCredExtV1Enabled, value);
        }        
        public ViewMode Mode {
            get => _Mode;
            // SetProperty's result gates the card update, so assigning the current mode again
            // neither rebuilds the card nor moves focus.
            private set {
                if (SetProperty(ref _Mode, value))
                {
                    UpdateCurrentCard(value);
                }
            }
        }
        #endregion

        #region Methods
        private void UpdateCurrentCard(ViewMode mode)
        {

            // A card is reused only when the current one already has the requested type. For
            // example, going from Export to ExportProgress replaces the ExportView with a new
            // ExportV3ProgressView. Both the v1 Exporting state and the v3 progress state use that
            // progress card.
            CurrentCard = mode switch
            {
                ViewMode.Credential => CurrentCard as CredentialView ?? new CredentialView(this),
                ViewMode.Info => CurrentCard as InfoView ?? new InfoView(this),
                ViewMode.Export => CurrentCard as ExportView ?? new ExportView(this),
                ViewMode.ExportV3 => CurrentCard as ExportV3View ?? new ExportV3View(this),
                ViewMode.ExportProgress => CurrentCard as ExportV3ProgressView ?? new ExportV3ProgressView(this),
                _ => null
            };
            // ExportV3 and ExportProgress get 490 by 480. Any other mode, for example Info, gets
            // 340 by 340.
            var (width, height) = mode switch
            {
                ViewMode.ExportProgress or ViewMode.ExportV3 => (490, 480),//must be at least 480 height for all
                                                                            //content to be visible currently
                _ => (DefaultWidth, DefaultHeight),
            };
            DynamicWidth = width;
            DynamicHeight = height;
            FocusDirector.FocusElementByAction(FocusAction.ViewNavigation);
        }
        protected void NotifyPropertyChanging(string propertyName = "") {
            this.PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }
        /// <summary>
        /// Each call adds the handler again to every non-null credential, so calls must be paired
        /// with DetachEvents to avoid duplicate handlers.
        /// </summary>
        public void AttachEvents() {
            if (HasCredentials) {
                // Attach the property changed handler to all Credentials
                foreach (var credential in this.Credentials.Where(c => c != null)) {
                    credential.PropertyChanged += CredentialPropertyChanged;
                }
            }
        }
        public void DetachEvents() {
            if (HasCredentials) {
                // Detach the property changed handler to all Credentials
                foreach (var credential in this.Credentials.Where(x => x != null)) {
                    credential.PropertyChanged -= CredentialPropertyChanged;
                }
            }
        }
        public void OnCredentialsUpdating() {
            DetachEvents();
        }
        /// <summary>
        /// Reattaches handlers to the new array, refreshes the count label and rebinds the list. It
        /// then scrolls back to the previous selection if that selection is still present. With no
        /// credentials at all, it asks the main window store to navigate home.
        /// </summary>
        public void OnCredentialsUpdated() {
            AttachEvents();
            if (HasCredentials) {
                var credentials = this.Credentials;
                // The ID is captured before rebinding, so the selection can be looked up again in
                // the new data.
                var selectedCredentialID = SelectedCredential?.ID;
                var count = credentials.Length;
                // The localized function receives the count to produce a format string, and
                // string.Format then fills in that same count.
                var formatLocalized = Localization.credentialViewCount.Invoke(count);
                this.CredentialCount.Text = string.Format(formatLocalized, count);
                this.ListViewCredentials.ItemsSource = credentials;
                // The credential is looked up again by ID instead of reusing SelectedCredential,
                // so ScrollIntoView gets an item from the array now bound.
                var selectedCredential = App.CurrentApplication.GetCredential(selectedCredentialID);
                if (selectedCredential != null) {
                    this.ListViewCredentials.ScrollIntoView(selectedCredential);
                } else {
                    this.ShowStatePopup = false;
                }
            } else {
                NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
            }
        }
        /// <summary>
        /// After scrolling, the state popup is recomputed from SelectedCredential. Mode becomes
        /// Credential whenever the lookup finds a credential, which replaces any export card shown.
        /// </summary>
        public void OnSelectedCredentialUpdated() {
            if (HasCredentials) {
                var selectedCredentialID = SelectedCredential?.ID;
                var selectedCredential = App.CurrentApplication.GetCredential(selectedCredentialID);
                if (selectedCredential != null) {
                    this.ListViewCredentials.ScrollIntoView(selectedCredential);
                } else {
                    this.ShowStatePopup = false;
                }
                HandleCredentialNotification();
                // No match gives None, which empties the card area.
                Mode = selectedCredential == default
                    ? ViewMode.None
                    : ViewMode.Credential;
            }
        }
        public void ShowInfo() {
            Mode = ViewMode.Info;
        }
        public void ShowCredentials() {
            Mode = ViewMode.Credential;
        }
        /// <summary>
        /// Clicking or pressing a key on the already selected credential does nothing. An export
        /// still open in the card is cancelled before the new selection is sent.
        /// </summary>
        void SelectCredential(ICredential credential) {
            if (credential == null || credential == SelectedCredential) return;
            if (ParentWindow is MainWindow) {
                // Export and ExportProgress both send CancelExport, even though ExportProgress is
                // also used by the v3 progress state. Only ExportV3 sends CancelExportV3.
                if (Mode == ViewMode.Export || Mode == ViewMode.ExportProgress)
                {
                    NetMap.exportCredentialIStore.Send(ExportCredentialAction.CancelExport);
                }else if (Mode == ViewMode.ExportV3)
                {
                    NetMap.exportCredentialIStore.Send(ExportCredentialAction.CancelExportV3);
                }
            }
            // The store receives the credential's ID wrapped as an F# option, not the credential
            // object.
            NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(credential
                                          .ToOption()
                                          .Map(c => c.ID)));
        }
        private IDisposable SubscribeExportCredentialReducer()
        {
            return NetMap.exportCredentialIStore.SubscribeSkippingRepeats(state => {
                // Exporting maps to ExportProgress and ExportFinished maps to Export. ExportingV3
                // maps to ExportProgress for its ProgressView item and to ExportV3 otherwise.
                // Every other export state returns the card to Credential.
                Mode = state.Mode.Tag switch {
                    ExportCredentialMode.Tags.Exporting => ViewMode.ExportProgress,
                    ExportCredentialMode.Tags.ExportFinished => ViewMode.Export,
                    ExportCredentialMode.Tags.ExportingV3 => (state.Mode as ExportCredentialMode.ExportingV3)?.Item switch
                    {
                        ExportV3Mode.ProgressView => ViewMode.ExportProgress,
                        _ => ViewMode.ExportV3
                    },
                    _ => ViewMode.Credential
                };
            });
        }

        private IDisposable SubscribeImportCredentialReducer()
        {
            return NetMap.importCredentialsIStore.SubscribeSkippingRepeats(state => {
                // Only ProgressView maps to ImportProgress. Every other import state sets
                // Credential, so the export and import subscriptions both write Mode and whichever
                // emits last decides the card.
                Mode = state.Mode.Tag switch {
                    ImportCredentialsMode.Tags.ProgressView => ViewMode.ImportProgress,
                    //for non cred export side by side whenever mode is not the v3 mode, revert to the credential mode
                    _ => ViewMode.Credential
                };
            });
        }
        #endregion

        #region Events
        void ThemedUserControl_Loaded(object sender, RoutedEventArgs e) {
            // Parent handlers are attached before the list is filled, so later Credentials and
            // SelectedCredential changes reach this view.
            var parentWindow = MainWindow.Current;
            if (parentWindow != null) {
                parentWindow.PropertyChanged += ParentPropertyChanged;
                parentWindow.PropertyChanging += ParentPropertyChanging;
            }
            this.OnCredentialsUpdated();
            // The starting mode comes from the current selection once the list has been bound. The
            // store subscriptions are created afterwards and may reassign Mode.
            Mode = SelectedCredential == null
                ? ViewMode.None
                : ViewMode.Credential;
            _ExportSubscription = SubscribeExportCredentialReducer();
            _ImportSubscription = SubscribeImportCredentialReducer();

        }
        void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e) {
            // Subscriptions are disposed first, so store updates stop changing Mode while the view
            // tears down.
            _ExportSubscription?.Dispose();
            _ImportSubscription?.Dispose();
            CurrentView = null;
            var parentWindow = MainWindow.Current;
            if (parentWindow != null) {
                parentWindow.PropertyChanging -= ParentPropertyChanging;
                parentWindow.PropertyChanged -= ParentPropertyChanged;
            }
            // Handlers come off the credentials still bound, matching the AttachEvents done at
            // load.
            DetachEvents();
            // Only a finished v1 export is cancelled on unload. The progress and v3 modes send
            // nothing here.
            if (Mode == ViewMode.Export)
            {
                NetMap.exportCredentialIStore.Send(ExportCredentialAction.CancelExport);
            }
        }
        void ParentPropertyChanging(object sender, PropertyChangingEventArgs e) {
            switch (e.PropertyName) {
                case nameof(MainWindow.Credentials):
                    this.NotifyPropertyChanging(nameof(MainWindow.Credentials));
                    // Handlers are detached while the old array is still current, since
                    // AttachEvents will later run against the replacement.
                    this.OnCredentialsUpdating();
                    break;
                case nameof(MainWindow.SelectedCredential):
                    this.NotifyPropertyChanging(nameof(MainWindow.SelectedCredential));
                    break;
            }
        }
        void ParentPropertyChanged(object sender, PropertyChangedEventArgs e) {
            switch (e.PropertyName) {
                case nameof(MainWindow.Credentials):
                    this.NotifyPropertyChanged(nameof(MainWindow.Credentials));
                    // The change is forwarded under the same property name before the list is
                    // rebuilt.
                    this.OnCredentialsUpdated();
                    break;
                case nameof(MainWindow.SelectedCredential):
                    this.NotifyPropertyChanged(nameof(MainWindow.SelectedCredential));
                    // Selection changes update only scrolling, the popup and the mode. The list
                    // itself is not rebound.
                    this.OnSelectedCredentialUpdated();
                    break;
            }
        }

        void ViewPlatforms_Click(object sender, RoutedEventArgs e) {
            MainWindow.Current?.OnViewPlatforms();
        }
        void CredentialPropertyChanged(object source, PropertyChangedEventArgs args) {
            // track things that should force a redraw of the entire listview (which happens invisibly)
            if (args.PropertyName == nameof(ICredential.ImageLight) ||
               args.PropertyName == nameof(ICredential.ImageDark)) {
                this.InvalidateVisual();
            }
        }

        void AddCredentialCode_Click(object sender, RoutedEventArgs e) {
            NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCode));
            FocusDirector.FocusElementByAction(FocusAction.ViewNavigation);
        }

        void AddCredential_Click(object sender, RoutedEventArgs e) {
            // When the flag is on, the user first reaches a decision page. Otherwise the user goes
            // straight to code import.
            if (IsCredExtV1Enabled)
            {
                NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportDecision));
            }
            else
            {
                NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ImportCode));
            }
            FocusDirector.FocusElementByAction(FocusAction.ViewNavigation);
        }

        private void Instructions_Click(object sender, RoutedEventArgs e) {
            var credential = this.SelectedCredential;
            if (credential != null) {
                var deviceState = credential.State;
                // Deleted and Invalid each open their own knowledge base article. Active and any
                // other state do nothing, as does having no selection.
                switch (deviceState) {
                    case CredentialState.Deleted:
                        MainWindow.Current?.OnDisplayInstructions(Localization.knowledgebaseArticleDeviceDeletedState);
                        break;
                    case CredentialState.Invalid:
                        MainWindow.Current?.OnDisplayInstructions(Localization.knowledgebaseArticleInvalidState);
                        break;
                    case CredentialState.Active:
                    default:
                        break;
                }
            }
        }

        #endregion

        private void HandleCredentialNotification() {
            if (SelectedCredential == null) {
                this.ShowStatePopup = false;
                return;
            }
            var state = SelectedCredential.State;
            // Any state other than Active shows the popup, and a missing selection hides it.
            this.ShowStatePopup = state != CredentialState.Active;
        }

        private void ListViewCredentials_PreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Enter || e.Key == Key.Space) {
                // The row's credential is taken from the DataContext of the element that raised
                // the key. A source that is not a credential gives null, which SelectCredential
                // ignores.
                this.SelectCredential((e.OriginalSource as FrameworkElement)
                                              ?.DataContext as ICredential);
            }
        }

        private void ListViewCredentials_PreviewMouseDown(object sender, MouseButtonEventArgs e) {

            // Only the left button selects. Using the tunnelling preview event means the selection
            // is sent before the ListView handles the press.
            if (e.ChangedButton == MouseButton.Left) {
                this.SelectCredential((e.OriginalSource as FrameworkElement)
                                              ?.DataContext as ICredential);
            }
        }
    }
}
