/*
 * Main application window: it binds to itself as data context, shows one page and at most one
 * modal popup, and keeps both in line with state pushed from stores reached through NetMap.
 * Window_Loaded subscribes to the main window, application, toast, network and DL2 stores. Those
 * subscriptions feed properties such as IsRedesignEnabled, IsNetworkConnected and the key status.
 * Setting Mode or IsRedesignEnabled makes RefreshMainWindowPage pick a page from the classic or
 * redesign factory, and RefreshModalPopup reuses or replaces the open popup. Most menu and window
 * handlers send actions to a store rather than changing state directly, and ThemedWindow_Closed
 * disposes every subscription.
 */
using QuavaLin;
using DalriLio;
using BILogging;
using ALLATIA;
using CaltaBex;
using Microsoft.FSharp.Core;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shell;
using System.Windows.Threading;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using KmLocalization;
using JalriTro;
using static EltaRio.Basic;
using static EltaRio.Notifications;
using KmEnvironment;
using KmEnvironment.RemoteConfig;
using Microsoft.FSharp.Collections;
using GalreTo;
using KeyMaker.MainWindowViews;
using SelleTia;
using static CoreClient.HostMsg;
using CoreClient;
using CoreBridge;
using Application = System.Windows.Application;
using Brushes = System.Windows.Media.Brushes;
using Point = System.Windows.Point;
using EndPointVars = DorraFen.EndPointVars;
using HandleURLResult = QuavaLin.HandleURLResult;
using Rect = System.Windows.Rect;
using Win32 = CaltaBex.Win32;
using Localization = KmLocalization.Localization;

namespace KeyMaker
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : ThemedWindow, INotifyPropertyChanging
	{
		/// <summary>
		/// Set in the constructor and cleared to null in ThemedWindow_Closed, so code outside the
		/// window can reach the live instance and must expect null once it has closed.
		/// </summary>
		public static MainWindow? Current = null;

		/// <summary>
		/// Store subscriptions are created in Window_Loaded and kept so ThemedWindow_Closed can
		/// dispose them.
		/// </summary>
		private IDisposable? _Subscription;
		private IDisposable? _RemoteConfigSubscription;
		private IDisposable? _ToastSubscription;
		private IDisposable? _NetworkSubscription;
		private IDisposable? _DL2Subscription;
		private string _Channel = "";
		private string? _KeyStatus;

		/// <summary>
		/// A plain auto-property, so bindings only see a new value because UpdateShadowOpacity
		/// raises PropertyChanged for it by name.
		/// </summary>
		public double ShadowOpacity { get; set; }

		private MainWindowView? _CurrentView;

		/// <summary>
		/// Changed only through RefreshMainWindowPage; SetProperty raises the change notification
		/// that makes bindings show the new page.
		/// </summary>
		public MainWindowView? CurrentView 
		{
			get => _CurrentView;
			private set => SetProperty(ref _CurrentView, value);
		}
		
		private IModalPopup? _CurrentModal;
		/// <summary>
		/// Changed only in RefreshModalPopup, which closes the previous popup before replacing it.
		/// </summary>
		public IModalPopup? CurrentModal
		{
			get => _CurrentModal;
			private set => SetProperty(ref _CurrentModal, value);
		}

		/// <summary>
		/// Holds a null! placeholder until UpdateChannel assigns a real brush at load. The property
		/// raises no notification itself, so UpdateChannel raises it explicitly.
		/// </summary>
		public Brush BrushChannel { get; set; } = null!;
		/// <summary>
		/// Raises PropertyChanging and PropertyChanged on every assignment, even when the value is
		/// unchanged.
		/// </summary>
		public string Channel
		{
			get { return _Channel; }
			set
			{
				NotifyPropertyChanging("Channel");
				_Channel = value;
				NotifyPropertyChanged("Channel");
			}
		}

		/// <summary>
		/// These two brushes are assigned only by UpdateSecurityKeyStatus when one or more keys are
		/// present. Each has its change notification raised there by hand.
		/// </summary>
		public Brush BrushKeyStatus { get; set; } = null!;
		public Brush BrushKeyStatusAccent { get; set; } = null!;
		public string? KeyStatus
		{
			get { return _KeyStatus; }
			set
			{
				NotifyPropertyChanging("KeyStatus");
				_KeyStatus = value;
				NotifyPropertyChanged("KeyStatus");
			}
		}

		/// <summary>
		/// Starts collapsed; only the remote config subscription changes it, and only once the
		/// config counts as cached.
		/// </summary>
		private Visibility _TPMVisibility = Visibility.Collapsed;
		public Visibility TPMSettingsVisibility
		{
			get { return _TPMVisibility; }
			set
			{
				NotifyPropertyChanging("TPMSettingsVisibility");
				_TPMVisibility = value;
				NotifyPropertyChanged("TPMSettingsVisibility");
			}
		}

		/// <summary>
		/// The initial text comes from localization. A caller replaces it through SetProperty.
		/// </summary>
		private string _updateMenuText = KmLocalization.Localization.mainWindowMenuCheckForUpdates;
		public string UpdateMenuText
		{
			get { return _updateMenuText; }
			set => SetProperty(ref _updateMenuText, value);
		}

		private bool _updateMenuEnabled = true;
		public bool UpdateMenuEnabled
		{
			get { return _updateMenuEnabled; }
			set => SetProperty(ref _updateMenuEnabled, value);
		}

		/// <summary>
		/// Recomputed from the registry on every read and never announced as changed, so a binding
		/// picks up a new value only when it reads the property again.
		/// </summary>
		public Visibility UpdateVisibility
		{
			get
			{
				return KmEnvironment.Registry.updatesDisabled() == false
						? Visibility.Visible
						: Visibility.Collapsed;
			}
		}

		public Visibility SendFeedbackVisibility
		{
			get {
				return (EndPointVars.EndPointVars.IsSentryEnabled ?Visibility.Visible :Visibility.Collapsed );
			}
		}

		public bool ShouldShowProxyMenu
		{
			get { return App.ShouldShowProxyMenu; }
		}

		/// <summary>
		/// Has no backing field and is derived from ProxyEnabled; the ProxyEnabled setter raises
		/// this property's notifications for it.
		/// </summary>
		public string ProxyMenuText
        {
			get { return (ProxyEnabled ?KmLocalization.Localization.menuItemDisableAutoProxy :KmLocalization.Localization.menuItemEnableAutoProxy ); }
        }

		/// <summary>
		/// Keeps no local state: both read and write go to App. The setter notifies ProxyMenuText
		/// rather than ProxyEnabled so the menu label flips between its enable and disable text.
		/// </summary>
		public bool ProxyEnabled
        {
			get { return App.IsAutomaticProxyEnabled(); }

			set
			{
				NotifyPropertyChanging("ProxyMenuText");
				App.SetAutomaticProxyEnabled(value);
				NotifyPropertyChanged("ProxyMenuText");
			}
        }

		/// <summary>
		/// Both taskbar values are driven by SetTaskBarState.
		/// </summary>
		private TaskbarItemProgressState _taskBarProgressState;
		public TaskbarItemProgressState TaskBarProgressState
		{
			get => _taskBarProgressState;
			set => SetProperty(ref _taskBarProgressState, value);
		}

		private ImageSource? _taskBarOverlay;
		public ImageSource? TaskBarOverlay
		{
			get => _taskBarOverlay;
			set => SetProperty(ref _taskBarOverlay, value);
		}

		/// <summary>
		/// Credentials, HasCredentials and SelectedCredential pass straight through to
		/// App.CurrentApplication. CurrentApplication_PropertyChanged re-raises their notifications
		/// under this window's names.
		/// </summary>
		public ICredential[] Credentials
		{
			get { return App.CurrentApplication.Credentials; }
		}

		public bool HasCredentials
		{
			get { return App.CurrentApplication.HasCredentials; }
		}

		public ICredential? SelectedCredential
		{
			get { return App.CurrentApplication.SelectedCredential; }
		}

		public event PropertyChangingEventHandler? PropertyChanging;

		/// <summary>
		/// Follows the application store's ApplicationRedesign flag, set from
		/// SubscribeRemoteConfigReducer.
		/// </summary>
		private bool _IsRedesignEnabled = false;
		public bool IsRedesignEnabled
		{
			get { return _IsRedesignEnabled; }
			set
			{
				// Acts only when SetProperty reports a change. It swaps the theme and resize mode,
				// restores the fixed 900x550 size for classic, then rebuilds the page so the
				// factory matches the design. For example, a credential list page becomes a
				// PasskeysView when the redesign turns on. If _Mode is still unset, the rebuild
				// yields no view and the false result is ignored here.
				if (SetProperty(ref _IsRedesignEnabled, value))
				{
					if (_IsRedesignEnabled)
					{
						Themes.Instance.Current = Themes.Redesign;
						ResizeMode = ResizeMode.CanResize;
					}
					else
					{
						Themes.Instance.Current = Themes.Classic;
						ResizeMode = ResizeMode.NoResize;
						// set back to classic size
						Width = 900;
						Height = 550;
					}
					RefreshMainWindowPage();
				}
			}
		}

		/// <summary>
		/// Starts true and notifies only on an actual change, so repeated network states with the
		/// same value stay silent.
		/// </summary>
		private bool _IsNetworkConnected = true;
		public bool IsNetworkConnected
		{
			get { return _IsNetworkConnected; }
			set
			{
				if (_IsNetworkConnected != value)
				{
					NotifyPropertyChanging("IsNetworkConnected");
					_IsNetworkConnected = value;
					NotifyPropertyChanged("IsNetworkConnected");
				}
			}
		}

		/// <summary>
		/// Watches video capture devices; it is created and given its handlers in the constructor.
		/// </summary>
		private DeviceWatcher _CameraWatcher;

		protected void NotifyPropertyChanging(string propertyName = "")
		{
			PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
		}

		/// <summary>
		/// Stays null until the first assignment. Reading Mode before then logs the access and
		/// throws, so code that may run early reads _Mode instead, as RefreshMainWindowPage does.
		/// </summary>
		private int? _Mode = null;
		public int Mode
		{
			get
			{
				if (!_Mode.HasValue)
				{
					Log.Write("MainWindow.Mode was accessed but was null.");
					throw new NullReferenceException("_Mode was null");
				}
				return _Mode.Value;
			}
			set
			{
				// The field is assigned before the refresh so RefreshMainWindowPage builds the
				// page for the new value. If no factory knows the value, the setter throws
				// ArgumentOutOfRangeException, and by then _Mode already holds the bad value and
				// CurrentView is null.
				if (_Mode != value)
				{
					_Mode = value;
					if (!RefreshMainWindowPage())
					{
						Log.Write("Invalid page passed to MainWindow.Mode.");
						throw new ArgumentOutOfRangeException("Invalid page passed to MainWindow.Mode.");
					}
				}
			}
		}

		public void ShowErrorReportForm(string Context)
		{
			// The next line uses ErrorReportView.Current with a null-forgiving operator, so it
			// relies on this Navigate send having produced that view by the time Send returns.
			NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.ErrorReport));
			ErrorReportView.Current!.Context = Context;
			FocusDirector.FocusElementByAction(FocusAction.Custom);
		}

		/// <summary>
		/// A new WindowInteropHelper is built on each read. The handle is zero until the native
		/// window exists, which is why callers compare it with IntPtr.Zero before using it.
		/// </summary>
		public nint Handle
		{
			get
			{
				var windowHelper = new WindowInteropHelper(this);
				return windowHelper.Handle;
			}
		}

		/// <summary>
		/// Holds the app icon's bounds in window coordinates. Window_Loaded fills it in, and
		/// ThemedWindow_MouseDown uses it to decide between opening the system menu and dragging
		/// the window.
		/// </summary>
		private Rect _AppIconRect = new Rect();
		public MainWindow()
		{
			// Current is published before InitializeComponent, so the static reference is already
			// set while the XAML content is being created.
			Current = this;
			InitializeComponent();

			// Binding to itself makes every XAML binding resolve against this window's properties.
			DataContext = this;

			// Set Window icon
			Icon = App.CurrentApplication.ApplicationIcon;
			
			// Enable Camera Watcher
			_CameraWatcher = DeviceInformation.CreateWatcher(DeviceClass.VideoCapture);
			_CameraWatcher.Added += new TypedEventHandler<DeviceWatcher, DeviceInformation>(OnDeviceAdded);
			_CameraWatcher.Removed += new TypedEventHandler<DeviceWatcher, DeviceInformationUpdate>(OnDeviceRemoved);
			_CameraWatcher.Stopped += new TypedEventHandler<DeviceWatcher, object>(OnDeviceStopped);
			_CameraWatcher.Updated += new TypedEventHandler<DeviceWatcher, DeviceInformationUpdate>(OnDeviceUpdated);
			_CameraWatcher.EnumerationCompleted += new TypedEventHandler<DeviceWatcher, object>(OnEnumerationCompleted);

			// The Themes instance handlers move the per-theme handler from the old theme to the
			// new one whenever Current changes. The per-theme handler is attached here to the
			// theme active at construction.
			Themes.Instance.PropertyChanged += OnThemesPropertyChanged;
			Themes.Instance.PropertyChanging += OnThemesPropertyChanging;
			Themes.Instance.Current.PropertyChanged += OnCurrentThemePropertyChanged;
			ShadowOpacity = 0;
			// Registers the Ctrl+R and F5 refresh shortcuts.
			AddKeyboardShortcuts();
		}

        private void OnDeviceAdded(DeviceWatcher watcher, DeviceInformation info)
        {
        }

        private void OnDeviceRemoved(DeviceWatcher watcher, object o)
        {
        }

        private void OnDeviceStopped(DeviceWatcher watcher, object o)
        {
		}

		private void OnDeviceUpdated(DeviceWatcher watcher, DeviceInformationUpdate update)
		{
		}

		private void OnEnumerationCompleted(DeviceWatcher watcher, object o)
		{
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Converts the icon's top-left corner into window coordinates; this needs completed
			// layout, which is why it runs on Loaded rather than in the constructor.
			Point pos = AppIcon.TransformToAncestor(this).Transform(new Point(0, 0));
			_AppIconRect.X = pos.X;
			_AppIconRect.Y = pos.Y;
			_AppIconRect.Width = AppIcon.ActualWidth;
			_AppIconRect.Height = AppIcon.ActualHeight;

			FixMenuOrientation();

			// Subscriptions must be made after window live, the UI Context will be be there before window created
			SubscribeReducer();
			SubscribeRemoteConfigReducer();
			SubscribeInlineToastReducer();
			SubscribeNetworkReducer();
			SubscribeDL2Reducer();
			// The device credentials already held by the application seed the data collection menu
			// at load.
			HostMsg.SecureFleetCredential[]? credentials = App.CurrentApplication._SecureFleetCredentials;

			DisplayDeviceDataCollectionMenu(credentials);
			DeveloperMenu.Init(Handle);

			// Hide minimize button, as the window cannot recover from minimized state.
			if (Handle != IntPtr.Zero)
			{
				var windowLong = Win32.GetWindowLong(Handle, Win32.GWL_STYLE);
				// AND-ing the style with the complement of WS_MINIMIZEBOX clears only that bit and
				// keeps every other style flag.
				Win32.SetWindowLong(Handle, Win32.GWL_STYLE, windowLong & ~Win32.WS_MINIMIZEBOX);
			}
			UpdateShadowOpacity();
			UpdateChannel();
			// This is attached only after load, so application property changes raised earlier are
			// not relayed.
			App.CurrentApplication.PropertyChanged += CurrentApplication_PropertyChanged;

			UpdateMgr.ShowInstallStatus();
		}

		private void CurrentApplication_PropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			// A change to the credential set also cancels any export in progress, as the
			// credential being exported may no longer be listed.
			if (e.PropertyName == nameof(App.Credentials))
			{
				NetMap.exportCredentialIStore.Send(ExportCredentialAction.CancelExport);
				NotifyPropertyChanged(nameof(Credentials));
			}
			else if (e.PropertyName == nameof(App.HasCredentials))
			{
				NotifyPropertyChanged(nameof(HasCredentials));
			}
			else if (e.PropertyName == nameof(App.SelectedCredential))
			{
				NotifyPropertyChanged(nameof(SelectedCredential));
			}
		}

		public void UpdateChannel()
		{
			// Parses the channel color string into a brush. The channel badge is hidden only when
			// the channel name is exactly "production".
			BrushChannel = new SolidColorBrush((Color)ColorConverter.ConvertFromString(EndPointVars.EndPointVars.ChannelColor)!);
			ChannelView.Visibility =  EndPointVars.EndPointVars.Channel == "production" ? Visibility.Collapsed : Visibility.Visible;
			Channel = EndPointVars.EndPointVars.ChannelDisplayName;
			// Channel raises its own notification, but BrushChannel has none, so it is raised
			// here.
			NotifyPropertyChanged("BrushChannel");
		}

		public void UpdateSecurityKeyStatus(Dictionary<string, PivSecurityKeyData> keys)
		{
			// The number of keys picks the badge. One key shows the success "detected" status and
			// more than one shows the warning "multiple keys" status. Zero hides the badge and
			// clears the text, leaving the old brushes in place.
			if (keys.Count == 1)
			{
				KeyStatusView.Visibility = Visibility.Visible;
				KeyStatus = KmLocalization.Localization.wdl2StatusKeyDetected;
				// The brushes are read from ThemeBrushes on each call, so calling this again after
				// a theme switch picks up the new theme's colours.
				BrushKeyStatus = ThemeBrushes.Success;
				BrushKeyStatusAccent = ThemeBrushes.SuccessAccent;
				NotifyPropertyChanged("BrushKeyStatus");
				NotifyPropertyChanged("BrushKeyStatusAccent");
			}
			else if(keys.Count > 1)
			{
				KeyStatusView.Visibility = Visibility.Visible;
				KeyStatus = KmLocalization.Localization.wdl2StatusMultipleKeys;
				BrushKeyStatus = ThemeBrushes.Warning;
				BrushKeyStatusAccent = ThemeBrushes.WarningAccent;
				NotifyPropertyChanged("BrushKeyStatus");
				NotifyPropertyChanged("BrushKeyStatusAccent");
			}
			else // count == 0
			{
				KeyStatusView.Visibility = Visibility.Hidden;
				KeyStatus = null;
			}
		}

		public void SetTaskBarState(IconMgr.IconType type)
		{
			// Only the three listed icon types change anything; any other value leaves the overlay
			// and progress state as they were.
			switch (type)
			{
				case IconMgr.IconType.Normal:
					Log.Write("SetTaskBarState to Normal: Turn off overlay");
					TaskBarOverlay = null;
					TaskBarProgressState = TaskbarItemProgressState.None;
					break;
				case IconMgr.IconType.FoundUpdate:
					Log.Write("SetTaskBarState to FoundUpdate: Add FoundUpdate overlay");
					var bitmap = IconMgr.FoundUpdateBitmap;
					// The overlay image is rebuilt from the FoundUpdate bitmap's HBITMAP on every
					// call.
					TaskBarOverlay = Imaging.CreateBitmapSourceFromHBitmap(bitmap.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
					TaskBarProgressState = TaskbarItemProgressState.None;
					break;
				case IconMgr.IconType.Busy:
					Log.Write("SetTaskBarState to Busy: Turn off overlay. Turn ON progress.");
					TaskBarOverlay = null;
					TaskBarProgressState = TaskbarItemProgressState.Indeterminate;
					break;
			}
		}

		private void UpdateThemeBrushes()
		{
			// Takes a snapshot of the keys in the current DL2 store state and reruns the status
			// logic, so the key badge brushes match the newly active theme.
			var keys = JalriTro.NetMap.dl2IStore.State.Keys.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
			UpdateSecurityKeyStatus(keys);
		}

		private void UpdateShadowOpacity()
		{
			// A light theme gets a 0.3 shadow; any other theme gets none.
			ShadowOpacity = Themes.Instance.Current.IsLight ? .3 : 0;
			NotifyPropertyChanged("ShadowOpacity");
		}

		private void SubscribeReducer()
		{
			// Main window state changes are routed to OnMainWindowStateChanged.
			_Subscription = JalriTro.NetMap.mainWindowIStore.SubscribeSkippingRepeats(OnMainWindowStateChanged);
		}

		private void SubscribeRemoteConfigReducer()
		{
			_RemoteConfigSubscription = NetMap.applicationIStore.Subscribe(state =>
			{
				var isRemoteConfigCached = false;
				// A DownloadedFile start carries its own cached flag. A ReadFromCachedFile or
				// FailedToDownloadFile start counts as cached only if the session or latest update
				// flag is set. Any other start type leaves the flag false, and the TPM menu
				// visibility is then left unchanged.
				if (state.RemoteConfig.Config.clientStartType is RemoteConfigClientStartType.DownloadedFile df)
				{
					isRemoteConfigCached = df.Item;
				}
				else if (state.RemoteConfig.Config.clientStartType is var rcst && (rcst.IsReadFromCachedFile || rcst.IsFailedToDownloadFile))
				{
					isRemoteConfigCached = state.RemoteConfig.Config.sessionUpdated || state.RemoteConfig.Config.latestUpdated;
				}
				if (isRemoteConfigCached)
				{
					if (App.CurrentApplication.Features.IsSoftwareCryptoProviderEnabled)
						TPMSettingsVisibility = Visibility.Visible;
					else
						TPMSettingsVisibility = Visibility.Collapsed;
				}
				// Applied on every application state emission, whatever the remote config says;
				// the setter ignores unchanged values.
				IsRedesignEnabled = state.ApplicationRedesign;
			});

		}

		private void SubscribeInlineToastReducer()
		{
			_ToastSubscription = NetMap.toastIStore.Subscribe(state =>
			{
				var items = state.InlineToast.Items;
				var mode = state.InlineToast.Mode;
				// The mode is copied on every emission. The toast content is replaced only when
				// there are items and the mode is not hidden, so hiding keeps the last toast
				// assigned.
				InlineToast.Mode = mode;

				if (!items.IsEmpty && !mode.IsHidden)
				{
					InlineToast.Toast = items.Head!;
				}
			});
		}
		private void SubscribeNetworkReducer()
        {
			_NetworkSubscription = NetMap.networkIStore.Subscribe(state =>
			{
				// The network state may carry no value, in which case the connection flag keeps
				// its previous setting.
				if(state.TryGetValue(out var networkState))
                {
					IsNetworkConnected = networkState.IsConnected;
                }
			});
        }
		private void SubscribeDL2Reducer()
		{
			_DL2Subscription = NetMap.dl2IStore.SubscribeSkippingRepeats(state => {		
				// The store's key collection is copied into a Dictionary because
				// UpdateSecurityKeyStatus takes one.
				var keys = state.Keys.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
				UpdateSecurityKeyStatus(keys);
			});
		}

		private void FixMenuOrientation()
		{
			// Reads a non-public static field of SystemParameters through reflection. When
			// MenuDropAlignment reports true, it forces the field to false so menus drop with the
			// non-right-aligned placement. If the field is not found, nothing happens.
			FieldInfo? menuAlignment = typeof(SystemParameters).GetField("_menuDropAlignment", BindingFlags.NonPublic | BindingFlags.Static);
			Action setAlignmentValue = () =>
			{
				if (SystemParameters.MenuDropAlignment && menuAlignment != null)
				{
					menuAlignment.SetValue(null, false);
				}
			};
			setAlignmentValue();
			// The value is applied again whenever a SystemParameters property changes, as the
			// system setting can set the alignment back.
			SystemParameters.StaticPropertyChanged += (sender, e) => setAlignmentValue();

		}

		// called by MainWindow.Window_Loaded
		public void DisplayDeviceDataCollectionMenu(HostMsg.SecureFleetCredential[]? credentials)
		{
			// Null or empty input hides the menu and returns. Otherwise the menu is cleared and
			// rebuilt, with one numbered submenu per credential counted from 1. For example, two
			// credentials give tenant entries labelled 1 and 2. Each submenu has disabled rows for
			// the created date, tenant ID and realm ID, followed by an unregister item.
			if (credentials == null || credentials.Length == 0)
			{
				Log.Write($"MainWindow SecureFleet: No Device Credentials. Hiding Device Data Collection menu.");
				_deviceDataMenu.Visibility = Visibility.Collapsed;
				return;
			}

			_deviceDataMenu.Visibility = Visibility.Visible;
			_deviceDataMenu.Items.Clear();

			int deviceCredentialCount = 1;
			Log.Write($"MainWindow SecureFleet: Found {credentials.Length} device credentials");

			foreach (var deviceCredential in credentials)
			{
				var tenantItem = new MenuItem { Header = string.Format(KmLocalization.Localization.secureFleetTenantNumber, deviceCredentialCount) };
				_deviceDataMenu.Items.Add(tenantItem);

				var createdItem = new MenuItem();
				// If parsing fails under the current culture, the date falls back to
				// DateTime.MinValue and is still shown, formatted with the "f" full date and short
				// time pattern.
				var dateTimeResult = DateTime.MinValue;
				try
				{
					dateTimeResult = DateTime.Parse(deviceCredential.created, System.Globalization.CultureInfo.CurrentCulture);
				}
				catch (Exception ex)
				{
					Log.Write("MainWindow SecureFleet: Error parsing created date. Use DateTime.Min. Error: " + ex.Message);
				}
				var created = dateTimeResult.ToString("f");
				createdItem.Header = string.Format(KmLocalization.Localization.secureFleetCreated, created);
				createdItem.IsEnabled = false;
				tenantItem.Items.Add(createdItem);

				var tenantIdItem = new MenuItem { Header = string.Format(KmLocalization.Localization.secureFleetTenantID, deviceCredential.tenant_id), IsEnabled = false };
				tenantItem.Items.Add(tenantIdItem);

				var realmIdItem = new MenuItem { Header = string.Format(KmLocalization.Localization.secureFleetRealmID, deviceCredential.realm_id), IsEnabled = false };
				tenantItem.Items.Add(realmIdItem);

				// The credential rides on Tag so StopCollecting_Click can recover which one to
				// delete.
				var unregisterItem = new MenuItem { Header = KmLocalization.Localization.secureFleetUnregister, Tag = deviceCredential };
				unregisterItem.Click += StopCollecting_Click;
				tenantItem.Items.Add(unregisterItem);

				Log.Write($"MainWindow SecureFleet: Credential {deviceCredentialCount}: CredId: '{deviceCredential.id}' TenantId: '{deviceCredential.tenant_id}' RealmId: '{deviceCredential.realm_id}' Created: '{created}'");

				deviceCredentialCount++;
			}
		}

		private void StopCollecting_Click(object sender, RoutedEventArgs e)
		{
			// Recovers the credential from the clicked item's Tag. The delete action is sent by
			// credential id only after the user answers Yes.
			var item = sender as MenuItem;
			var deviceCredential = item!.Tag as HostMsg.SecureFleetCredential;

			var title = KmLocalization.Localization.secureFleetDeleteAlertTitle;
			var text = string.Format(KmLocalization.Localization.secureFleetDeleteAlertSubtitle, deviceCredential!.tenant_id, deviceCredential.realm_id);
			var answer = MessageBox.Show(text, title, MessageBoxButton.YesNo, MessageBoxImage.Question);
			if (answer == MessageBoxResult.Yes)
			{
				NetMap.secureFleetIStore.Send(SecureFleetAction.NewDeleteCredential(deviceCredential.id));
			}
		}



		public static string TransformImportError(ErrorType error)
		{
			// Network and unknown token errors map directly to a message. A Generic error is
			// matched on its text: "PolicyDenied" and "DuplicateCredential" are case-sensitive,
			// while "Duplicate credential" is case-insensitive. For example, "found a DUPLICATE
			// CREDENTIAL" gets the duplicate message, and any other Generic text gets the generic
			// import failure. An ErrorType not listed returns an empty string.
			var message = "";
			if (error == ErrorType.UnknownToken)
			{
				message = KmLocalization.Localization.importFailureWithUnknownToken;
			}
			else if (error == ErrorType.NetworkConnectionTimeout)
			{
				message = KmLocalization.Localization.networkErrorConnectionTimeout;
			}
			else if (error == ErrorType.NetworkConnectionUnavailable)
			{
				message = KmLocalization.Localization.networkErrorServiceUnavailable;
			}
			else if (error is ErrorType.Generic generic)
			{
				var exception = generic.Item;
				if (exception.Contains("PolicyDenied"))
				{
					message = KmLocalization.Localization.coreFailureResultPolicyDenied;
				}
				else if (exception.Contains("DuplicateCredential") || exception.Contains("Duplicate credential", StringComparison.OrdinalIgnoreCase))
				{
					message = KmLocalization.Localization.importDuplicateCredentialError;
				}
				else
				{
					message = KmLocalization.Localization.importGenericFailure;
				}
			}
			
			
			return message;
		}
		public void ExportComplete(string? error)
		{
			// show custom error message from core
			var ignoredErrors = new[] { "BiometricsCanceled", "Aborted" };
			// A null error raises no toast. Errors containing BiometricsCanceled or Aborted are
			// also silent. Among the rest, "connectionTimeout" is checked before
			// "serviceUnavailable", and anything else gets the generic export failure.
			if (error != null && !ignoredErrors.Any(error.Contains))
			{
				if (error.Contains("connectionTimeout"))
				{
					NetMap.toastIStore.Send(
						ToastAction.NewShowToast(Toast.NewError(KmLocalization.Localization.networkErrorConnectionTimeout)));
				}
				else if (error.Contains("serviceUnavailable"))
				{
					NetMap.toastIStore.Send(
						ToastAction.NewShowToast(Toast.NewError(KmLocalization.Localization.networkErrorServiceUnavailable)));
				}
				else
				{
					NetMap.toastIStore.Send(
						ToastAction.NewShowToast(Toast.NewError(KmLocalization.Localization.exportGenericFailure)));
				}
			}
			// Whatever the outcome, the credential display is shown again.
			ShowCredential();
		}
		public void HandleURLRegistration(HandleURLResult result)
		{
			// In the error path, the toast depends only on ShouldSendToast. Registration error
			// types other than None and UnableToCheck open the registration error page. Any other
			// error returns home unless the RegistrationOverwrite page is showing. That check
			// reads Mode, which throws if no page was ever set.
			if (result.ResultType == ResultType.Error)
			{
				if (result.ShouldSendToast)
				{
					NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(result.LocalizedMessage)));
				}
				if (result.RegistrationErrorType != RegistrationErrorType.None &&
					result.RegistrationErrorType != RegistrationErrorType.UnableToCheck)
				{
					NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.RegistrationError));
					// Relies on the Navigate send having created RegistrationErrorView.Current
					// before these assignments.
					RegistrationErrorView.Current!.Error = result.RegistrationErrorType;
					RegistrationErrorView.Current!.ErrorMessage = result.ErrorMessage;
					FocusDirector.FocusElementByAction(FocusAction.Custom);
				}
				else
				{
					if (Mode != MainWindowPage.RegistrationOverwrite.Tag)
					{
                        NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
					}
				}
			}
			else if (result.ResultType == ResultType.Success)
			{
				var credentialInfo = result.CredentialInfo;
				var newCredName = credentialInfo != null ? App.CurrentApplication.GetCredentialName(credentialInfo.ID) : null;
				// The registration popup flag is set only for Register and is cleared for every
				// other successful URL type.
				App.IsRegistrationPopupNeeded = 
						result.URLType == HandleURLType.Register;
				if (
					result.URLType == HandleURLType.Register ||
					result.URLType == HandleURLType.Refresh
					)
				{
					Log.Write("MainWindow:HandleURLRegistration Registered Credential with ID: " + credentialInfo?.ID + ", Name: " + newCredName);
					NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
					// A credential is only selected when credential info was returned.
					if (credentialInfo != null)
					{
						NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(credentialInfo.ID.ToOption()));
					}
				}
				else {
					Log.Write("Error: Authentication URL handled by HandleURLRegistration");
					}

				// A custom message toast is shown on success whatever the URL type.
				if (!string.IsNullOrEmpty(result.CustomMessage))
				{
					NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewInfo(result.CustomMessage)));
				}
			}
		}

		/// <summary>
		/// Both calls do nothing when no CredentialsView is current.
		/// </summary>
		public void ShowInfo() => CredentialsView.CurrentView?.ShowInfo();
		public void ShowCredential() => CredentialsView.CurrentView?.ShowCredentials();
		private MainWindowView? CreateMainViewClassic(int? mode)
		{
			// Maps the page tag to a view, creating a new one each time. The exception is
			// CredentialList and ExportCredential, which reuse the current CredentialsView so
			// moving between those two keeps the same instance. A null or unknown mode returns
			// null, which the Mode setter turns into an exception.
			MainWindowView? view = null;
			if (mode == MainWindowPage.Onboarding.Tag)
			{
				view = new OnboardingView(this);
			}
			else if (mode == MainWindowPage.CredentialList.Tag || mode == MainWindowPage.ExportCredential.Tag)
			{
				view = CurrentView as CredentialsView ?? new CredentialsView(this);
			}
			else if (mode == MainWindowPage.ExportCameraView.Tag)
			{
				view = new ExportCameraView(this);
			}
			else if (mode == MainWindowPage.ImportCameraView.Tag)
			{
				view = new ImportCameraView(this);
			}
			else if (mode == MainWindowPage.ImportCode.Tag)
			{
				view = new ImportCodeView(this);
			}
			else if (mode == MainWindowPage.ImportWating.Tag)
			{
				view = new ImportProgressView(this);
			}
			else if (mode == MainWindowPage.ImportResult.Tag)
			{
				view = new ImportDecisionView(this);
			}
			else if (mode == MainWindowPage.GenerateCode.Tag)
			{
				view = new GenerateCodeView(this);
			}
			else if (mode == MainWindowPage.ErrorReport.Tag)
			{
				view = new ErrorReportView(this);
			}
			else if (mode == MainWindowPage.RegistrationProgress.Tag)
			{
				view = new RegistrationProgressView(this);
			}
			else if (mode == MainWindowPage.RegistrationError.Tag)
			{
				view = new RegistrationErrorView(this);
			}
			else if (mode == MainWindowPage.EnrollStartView.Tag)
			{
				view = new EnrollStartView(this);
			}
			else if (mode == MainWindowPage.EnrollEditView.Tag)
			{
				view = new EnrollEditView(this);
			}
			else if (mode == MainWindowPage.VerifyPIN.Tag)
			{
				view = new VerifyPINView(this);
			}
			else if (mode == MainWindowPage.CreatePIN.Tag)
			{
				view = new CreatePINView(this);
			}
			else if (mode == MainWindowPage.ConfirmPIN.Tag)
			{
				view = new ConfirmPINView(this);
			}
			else if (mode == MainWindowPage.EnrollInProgress.Tag)
			{
				view = new EnrollInProgressView(this);
			}
			else if (mode == MainWindowPage.EnrollCaching.Tag)
			{
				view = new EnrollCachingView(this);
			}
			else if (mode == MainWindowPage.EnrollError.Tag)
			{
				view = new EnrollErrorView(this);
			}
			else if (mode == MainWindowPage.EnrollCachingError.Tag)
			{
				view = new EnrollCachingErrorView(this);
			}
			else if (mode == MainWindowPage.EnrollSuccess.Tag)
			{
				view = new EnrollSuccessView(this);
			}
			else if (mode == MainWindowPage.FingerprintSelection.Tag)
			{
				view = new FingerprintSelectionView(this);
			}
			else if (mode == MainWindowPage.FingerprintScan.Tag)
			{
				view = new FingerprintScanView(this);
			}
			else if (mode == MainWindowPage.ManageGPGKeys.Tag)
			{
				view = new GPGKeysView(this);
			}
			else if (mode == MainWindowPage.InsertSecurityKey.Tag)
			{
				view = new InsertSecurityKeyView(this);
			}
			else if (mode == MainWindowPage.SecurityKeyInfo.Tag)
			{
				view = new SecurityKeyInfoView(this);
			}
			else if (mode == MainWindowPage.SetupSecurityKey.Tag)
			{
				view = new SetupSecurityKeyView(this);
			}
			else if (mode == MainWindowPage.UpdateSecurityKeyPin.Tag)
			{
				view = new UpdateSecurityKeyPinView(this);
			}
			return view;
		}

		private MainWindowView? CreateMainViewRedesign(int? mode)
        {
			// The credential list, both import pages and export share one PasskeysView, which is
			// reused if it is already current. For example, going from CredentialList to
			// ImportCode keeps the same PasskeysView, whereas the classic factory would create an
			// ImportCodeView. Every other page falls back to the classic factory.
			MainWindowView? view = null;
			if (mode == MainWindowPage.CredentialList.Tag ||
				mode == MainWindowPage.ImportCameraView.Tag ||
				mode == MainWindowPage.ImportCode.Tag ||
				mode == MainWindowPage.ImportWating.Tag ||
				mode == MainWindowPage.ExportCredential.Tag)
			{
				view = CurrentView as PasskeysView ?? new PasskeysView(this);
			}
			else
            {
				view = CreateMainViewClassic(mode);
            }
			return view;
		}

		private IModalPopup? CreateModalPopup(ModalPopup? popupInfo)
		{
			// A null input gives no modal. Cases are tested in order and each picks overlay or
			// window hosting; a Progress popup passes its text to the spinner. A case not listed
			// returns null, and RefreshModalPopup then closes any open modal.
			IModalPopup? modal = null;

			if(popupInfo != null)
			{
				if(popupInfo.IsExportPasskeyConfirm)
				{
					modal = GetOrCreateModal<ExportConfirmDialog>(ModalOverlay.Create, () => new ExportConfirmDialog());
				}
				else if(popupInfo.IsExportPasskey)
				{
					modal = GetOrCreateModal<ExportPasskeyView>(ModalWindow.Create, () => new ExportPasskeyView());
				}
				else if(popupInfo.IsImportPasskey)
				{
					modal = GetOrCreateModal<ImportPasskeyView>(ModalWindow.Create, () => new ImportPasskeyView());
				}
				else if(popupInfo.IsSimulateKeyInsert)
				{
					modal = GetOrCreateModal<SimulateKeyInsertDialog>(ModalOverlay.Create, () => new SimulateKeyInsertDialog());
				}
				else if (popupInfo.IsConfirmResetSecurityKey)
				{
					modal = GetOrCreateModal<ConfirmResetSecurityKey>(ModalOverlay.Create, () => new ConfirmResetSecurityKey(null));
				}
				else if(popupInfo is ModalPopup.Progress progress)
				{
					modal = GetOrCreateModal<ProgressSpinnerView>(ModalOverlay.Create, () => new ProgressSpinnerView(progress.Item));
				}
			}

			return modal;
		}

		// Reuse the current modal when it already hosts content of the requested type
		private IModalPopup GetOrCreateModal<T>(Func<T, IModalPopup> createPopup, Func<T> createContent)
		{
			// When the open modal already hosts content of type T, the same popup is returned and
			// the content factory is not called. RefreshModalPopup then sees no change, so a
			// second Progress request while a spinner is showing keeps that spinner instance.
			if (CurrentModal?.ModalContent is T)
			{
				return CurrentModal;
			}
			return createPopup(createContent());
		}

		private void RefreshModalPopup(ModalPopup? modalPopupInfo)
		{
			// The comparison below is by reference, so a reused modal from GetOrCreateModal leaves
			// everything untouched.
			var newModal = CreateModalPopup(modalPopupInfo);

			// if they are the same or we are already closing it
			if (newModal != CurrentModal)
			{
				CurrentModal?.Close();

				CurrentModal = newModal;

				if(CurrentModal != null)
				{
					if(CurrentModal is ModalWindow modalWindow)
					{
						// The window modal is owned by this window, and ShowDialog is posted
						// through BeginInvoke so its blocking loop starts after the current
						// handler returns. The early return skips the focus redirect, which only
						// overlays and a closed popup get.
						modalWindow.Owner = this;

						Dispatcher.BeginInvoke(() => modalWindow?.ShowDialog());
						return;
					}
				}
				FocusDirector.FocusElementByAction(FocusAction.Custom);
			}
		}
		private bool RefreshMainWindowPage()
		{
			// Passes the nullable _Mode rather than Mode, so an unset page gives a null view
			// instead of an exception. The return value says whether any view was produced.
			var currentView = IsRedesignEnabled ? CreateMainViewRedesign(this._Mode) : CreateMainViewClassic(this._Mode);
			CurrentView = currentView;
			return CurrentView != null;
		}

		

		private void ThemedWindow_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// A double click is left unhandled so TitleBar_MouseDoubleClick can act on it.
			if (e.ClickCount == 2)
			{
				e.Handled = false;
				return;
			}

			if (e.LeftButton == MouseButtonState.Pressed)
			{
				Point pos = e.GetPosition(this);
				// A left press inside the icon bounds opens the system menu at the cursor;
				// anywhere else it drags the window.
				if (_AppIconRect.Contains(pos))
				{
					Point screenPos = this.PointToScreen(pos);
					if (Handle != IntPtr.Zero)
					{
						IntPtr hMenu = Win32.GetSystemMenu(Handle, false);
						// With TPM_RETURNCMD, the chosen command id is returned instead of posted,
						// and 0 means the menu was dismissed. A nonzero id is sent back as
						// WM_SYSCOMMAND so the window carries out the command.
						int cmd = Win32.TrackPopupMenu(hMenu, Win32.TPM_RETURNCMD | Win32.TPM_LEFTBUTTON, (int)screenPos.X, (int)screenPos.Y, 0, Handle, IntPtr.Zero);
						if (cmd != 0)
						{
							Win32.SendMessage(Handle, Win32.WM_SYSCOMMAND, cmd, IntPtr.Zero);
						}
					}
				}
				else
				{
					this.DragMove();
				}
			}
		}

		private void TitleBar_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Only the redesign toggles maximize, since the classic design runs with NoResize.
			if (IsRedesignEnabled && e.ChangedButton == MouseButton.Left)
			{
				WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
			}
		}

		private void ThemedWindow_TextInput(object sender, TextCompositionEventArgs e)
		{
			// Typed text is forwarded to the current page, if there is one.
			if (_CurrentView != null)
			{
				_CurrentView.OnWindowTextInput(e);
			}
		}

		private void Close_Clicked(object sender, RoutedEventArgs e)
		{
			NetMap.mainWindowIStore.Send(MainWindowAction.Close);
		}

		private void EnableProxy_Clicked(object sender, RoutedEventArgs e)
        {
			// Goes through the property so the menu text notification fires.
			ProxyEnabled = !ProxyEnabled;
        }

		private void AppIcon_Clicked(object sender, RoutedEventArgs e)
		{
			// Shows the same system menu as a click on the icon region, at the current mouse
			// position.
			if (Handle != IntPtr.Zero)
			{
				Point buttonPos = Mouse.GetPosition(this);
				Point screenPos = this.PointToScreen(buttonPos);
				IntPtr hMenu = Win32.GetSystemMenu(Handle, false);
				int cmd = Win32.TrackPopupMenu(hMenu, Win32.TPM_RETURNCMD | Win32.TPM_LEFTBUTTON, (int)screenPos.X, (int)screenPos.Y, 0, Handle, IntPtr.Zero);
				if (cmd != 0)
				{
					Win32.SendMessage(Handle, Win32.WM_SYSCOMMAND, cmd, IntPtr.Zero);
				}
			}
		}

		/*** Top Bar Menu Items ***/
		public void ShowMainMenu(bool show)
		{
            _mainMenu.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
		}

		protected void MenuItemAbout_Click(object sender, RoutedEventArgs e)
		{
			OnAbout();
		}

		protected void MenuItemGenerateLogs_Click(object sender, RoutedEventArgs e)
		{
			OnGenerateLogs();
		}

		public void CheckForUpdates()
		{
			// Reuses the click handler with null arguments; the handler does not read them.
			MenuItemUpdate_Click(null!, null!);
		}

		protected void MenuItemUpdate_Click(object sender, RoutedEventArgs e)
		{
			UpdateMgr.UpdateMenuClicked();
		}

		public void RefreshPasskeys()
        {
			MenuItemRefresh_Click(null!, null!);
        }

		protected void MenuItemRefresh_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// A progress modal is shown for the duration of the refresh, and the finally block
				// closes it even if the refresh throws. Ctrl+R and F5 also reach this handler
				// through the command binding.
				NetMap.mainWindowIStore.Send(MainWindowAction.NewShowModalPopup(ModalPopup.NewProgress(Localization.credentialRefreshing)));
				App.CurrentApplication?.RefreshPasskeys();
			}
			finally
			{
				NetMap.mainWindowIStore.Send(MainWindowAction.CloseModalPopup);
			}
		}

		protected void MenuItemReport_Click(object sender, RoutedEventArgs e)
		{
			OnReportIssue();
		}

		protected void MenuItemClose_Click(object sender, RoutedEventArgs e)
		{
			NetMap.mainWindowIStore.Send(MainWindowAction.Close);
		}

		protected void MenuItemTPMSettings_Click(object sender, RoutedEventArgs e)
		{
			TPMSettingsWindow dialog = new TPMSettingsWindow();
			dialog.Owner = this;
			var registryLocation = EndPointVars.EndPointVars.KeyMakerRegistry;
			// The previous setting is read before the dialog opens. Only an accepted dialog with a
			// changed value writes anything: turning it on sets the flag, and turning it off
			// clears it using the secure store database path from the core config.
			bool previousForceSoftware = TPM.ReadForceSoftware(registryLocation);
			if (dialog.ShowDialog() == true)
			{
				if (previousForceSoftware != dialog.ForceSoftwareSecureStore)
				{
					if (dialog.ForceSoftwareSecureStore)
					{
						TPM.SetForceSoftware(registryLocation);
					}
					else
					{
						CoreConfig coreConfig = KmEnvironment.Environment.CoreConfig.Value;
						TPM.ClearForceSoftware(registryLocation, coreConfig.SecureStoreDbPath);
					}
				}
			}
		}

		public void OnViewPlatforms()
		{
			// UseShellExecute lets the shell open the URL with its registered handler rather than
			// treating it as an executable.
			Process.Start(new ProcessStartInfo(EndPointVars.EndPointVars.KeyMakerDownloadURL) { UseShellExecute = true });
		}

		public void OnDisplayInstructions(string url)
		{
			Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
		}

		public void OnAbout()
		{
			Window w = new AboutWindow();
			w.Owner = this;
			w.ShowDialog();
		}

		public void OnGenerateLogs()
		{
			NetMap.mainWindowIStore.Send(MainWindowAction.NewGenerateLogs(GenerateLogsEvent.StartGenerateLogs));
		}

		public void OnReportIssue()
		{
			ShowErrorReportForm("Settings");
		}

		private void OnThemesPropertyChanging(object? sender, PropertyChangingEventArgs e)
		{
			// The handler is detached from the outgoing theme before the switch, and
			// OnThemesPropertyChanged attaches it to the incoming one. Together they keep only the
			// active theme's IsLight changes reaching this window.
			if (e.PropertyName == nameof(Themes.Instance.Current))
			{
				((Themes)sender!).Current.PropertyChanged -= OnCurrentThemePropertyChanged;
			}
		}

		private void OnThemesPropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(Themes.Instance.Current))
			{
				((Themes)sender!).Current.PropertyChanged += OnCurrentThemePropertyChanged;
				// A theme switch updates the shadow straight away.
				UpdateShadowOpacity();
			}
		}

		private void OnCurrentThemePropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			// A light/dark change updates both the shadow and the key status brushes.
			if (e.PropertyName == nameof(Themes.Instance.Current.IsLight))
			{
				UpdateShadowOpacity();
				UpdateThemeBrushes();
			}
		}

		public void OnClose()
		{
			// The current page can stop the close by returning false from OnPreCloseDialog.
			if(_CurrentView != null && !_CurrentView.OnPreCloseDialog(_CurrentView))
			{
				return;
			}
			NetMap.mainWindowIStore.Send(MainWindowAction.Close);
		}

		// OnActivated
		private void ThemedWindow_Activated(object sender, EventArgs e)
		{
			// Each time the window is activated, the application store is asked to check the
			// clipboard.
			NetMap.applicationIStore.Send(ApplicationAction.CheckClipboard);
		}

		private void AddKeyboardShortcuts()
        {
			var refreshCommand = new RoutedCommand();
			refreshCommand.InputGestures.Add(new KeyGesture(Key.R, ModifierKeys.Control));
			refreshCommand.InputGestures.Add(new KeyGesture(Key.F5));
			// Ctrl+R and F5 are bound to the same handler as the refresh menu item.
			CommandBindings.Add(new CommandBinding(refreshCommand, MenuItemRefresh_Click));
		}

		// OnClosed
		private void ThemedWindow_Closed(object sender, EventArgs e)
		{
			// Every store subscription is disposed and nulled, then Current is cleared and any
			// export in progress is cancelled.
			_Subscription?.Dispose();
			_Subscription = null;
			_RemoteConfigSubscription?.Dispose();
			_RemoteConfigSubscription = null;
			_ToastSubscription?.Dispose();
			_ToastSubscription = null;
			_NetworkSubscription?.Dispose();
			_NetworkSubscription = null;
			_DL2Subscription?.Dispose();
			_DL2Subscription = null;
			Current = null;
			NetMap.exportCredentialIStore.Send(ExportCredentialAction.CancelExport);
		}

		/// <summary>
		/// Brings to application to the front.
		/// </summary>
		public void BringToFront()
		{
			// Raise the window
			if (!IsActive)
			{
				// Setting Topmost to true and then straight back to false lifts the window above
				// others without leaving it always on top.
				Activate();
			}
			Topmost = true;
			Topmost = false;

			// Focus the window if it is not focused
			Dispatcher.BeginInvoke(DispatcherPriority.Input, () =>
			{
				// Focus is deferred at Input priority so it runs after pending activation work has
				// been processed.
				if (!IsFocused)
					Focus();
			});
		}
	}
}
