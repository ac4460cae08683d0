/*
 * Shows a small popup menu for the tray icon, with its data context set to itself so the markup
 * can bind item texts, visibility and enabled states. It positions itself so its bottom-right
 * corner sits at the mouse cursor whenever its rendered size changes. It takes focus when loaded
 * and closes as soon as it loses focus. Each menu handler sends an action to a JalriTro.NetMap
 * store or calls UpdateMgr or App, then closes the menu. The IsClosing flag keeps the close and
 * deactivate paths from running twice.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.IO.Pipes;

using JalriTro;
using BILogging;
using KmLocalization;
using KmEnvironment;
using KmClient;
using CaltaBex;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Media;
using System.ComponentModel;
using GalreTo;
using Environment = System.Environment;
using Localization = KmLocalization.Localization;

namespace KeyMaker
{
    /// <summary>
    /// Interaction logic for ApplicationTrayMenuWindow.xaml
    /// </summary>
    public partial class ApplicationTrayMenuWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Set on the first OnClosing, so a Deactivated event raised after closing has started does
        /// not call Close again.
        /// </summary>
        private bool IsClosing;

        /// <summary>
        /// Windows 11 still reports major version 10 but uses build numbers from 22000 up, so the
        /// build is the deciding value.
        /// </summary>
        public bool IsWindows11 { get { return Environment.OSVersion.Version.Build >= 22000; } }
        public bool IsUpdatingDisabled
        { 
            // Read from the registry each time the binding asks, not cached.
            get { 
                return Registry.updatesDisabled(); 
            } 
        }

        public Visibility SendFeedbackVisibility
        {
            get { 
                if(!DorraFen.EndPointVars.EndPointVars.IsSentryEnabled)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible; 
            } 
        }

        /// <summary>
        /// True only when the feedback item is collapsed and updating is disabled.
        /// </summary>
        public bool HideSeparator { get { return !DorraFen.EndPointVars.EndPointVars.IsSentryEnabled && IsUpdatingDisabled; } }

        public bool ShouldShowProxyMenu { get { return App.ShouldShowProxyMenu; } }

        public string ProxyMenuText
        {
            get
            {
                return ProxyEnabled ? Localization.menuItemDisableAutoProxy : Localization.menuItemEnableAutoProxy;
            }
        }

        /// <summary>
        /// The getter asks App each time, so the label follows the current setting; the setter
        /// raises a change for ProxyMenuText so the label switches between the enable and disable
        /// texts.
        /// </summary>
        public bool ProxyEnabled
        {
            get { return App.IsAutomaticProxyEnabled(); }
            set
            {
                App.SetAutomaticProxyEnabled(value);
                NotifyPropertyChanged("ProxyMenuText");
            }
        }

        public ApplicationTrayMenuWindow()
        {
            InitializeComponent();
            this.DataContext = this;
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // Placement depends on the final width and height, so the menu is moved each time its
            // rendered size changes.
            MoveWindowToCursor(sizeInfo.NewSize);
        }

        #region Updates

        /// <summary>
        /// Default text shown until ApplicationWindow copies its own value in when it opens the
        /// menu.
        /// </summary>
        private string _updatesMenuText = Localization.mainWindowMenuCheckForUpdates;
        public string UpdatesMenuText
        {
            get { return _updatesMenuText; }
            set
            {
                _updatesMenuText = value;
                NotifyPropertyChanged("UpdatesMenuText");
            }
        }

        private bool _updateMenuEnabled = true;
        public bool UpdateMenuEnabled
        {
            get { return _updateMenuEnabled; }
            set
            {
                _updateMenuEnabled = value;
                NotifyPropertyChanged("UpdateMenuEnabled");
            }
        }

        #endregion



        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion


        private void MoveWindowToCursor(Size windowSize)
        {
            // Cursor.Position is in device pixels, while Left and Top are in device-independent
            // units, so the point goes through TransformFromDevice. Example: at 150% scaling, a
            // cursor at (1500, 900) becomes (1000, 600), and a 200 by 300 menu gets Left 800 and
            // Top 300, which puts its bottom-right corner at the cursor.
            System.Drawing.Point p = System.Windows.Forms.Cursor.Position;
            Point wpfPoint = new Point(p.X, p.Y);
            var transformMatrix = PresentationSource.FromVisual(this).CompositionTarget.TransformFromDevice;

            wpfPoint = transformMatrix.Transform(wpfPoint);

            this.Left = wpfPoint.X - windowSize.Width;
            this.Top = wpfPoint.Y - windowSize.Height;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Taking focus on load lets Window_Deactivated close the menu once the user clicks
            // somewhere else.
            Activate();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (!IsClosing)
            {
                IsClosing = true;
                base.OnClosing(e);
            }
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (!IsClosing)
            {
                // Closes the menu when it loses focus, unless a close is already under way.
                Close();
            }
        }

        private void Context_Open(object sender, RoutedEventArgs e)
        {
            Log.Write("ApplicationTrayMenuWindow:Context_Open Opening MainWindow");
            JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.NewMainWindow(JalriTro.MainWindowAction.Open));
            Close();
        }

        private void Context_CheckUpdates(object sender, RoutedEventArgs e)
        {
            UpdateMgr.UpdateMenuClicked();
            Close();
        }

        private void Context_SubmitError(object sender, RoutedEventArgs e)
        {
            Log.Write("ApplicationTrayMenuWindow:Context_SubmitError Opening MainWindow");
            JalriTro.NetMap.mainWindowIStore.Send(JalriTro.MainWindowAction.Open);
            // The main window is opened through its store first, and then MainWindow.Current is
            // asked for the error report form.
            MainWindow.Current.ShowErrorReportForm("Settings");
            Close();
        }

        private void Context_Shutdown(object sender, RoutedEventArgs e)
        {
            JalriTro.NetMap.applicationIStore.Send(JalriTro.ApplicationAction.ExitApplication);
            Close();
        }

        private void EnableProxy_Clicked(object sender, RoutedEventArgs e)
        {
            // Goes through the ProxyEnabled setter, so App is updated and the menu label
            // refreshes.
            ProxyEnabled = !ProxyEnabled;
        }
    }
}
