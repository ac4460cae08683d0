/*
 * Card that shows the selected profile and its actions: delete, info, export, login URL and
 * desktop-login enrollment. Buttons act either through the core client fetched from the parent's
 * main window or by sending actions to NetMap stores. On each profile change, OnProfileChanged
 * hides the enrollment links and the delete button, may open a registration popup, and then pings
 * enrollment status on a background task. That task shows the matching link and the delete button
 * through the dispatcher. The _Enrolled flag set by the ping decides whether Profile_Delete sends
 * a rollback action before deleting.
 */
using ALLATIA;
using CaltaBex;
using KmLocalization;
using CoreClient = KeyMaker.CoreClient;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Media;
using System.Threading.Tasks;
using SyteZo;
using ZendaLix;
using SelleTia;
using SelleTia.Diagnostics;
using JalriTro;
using Sentry.Protocol;
using GalreTo;
using System.Windows.Media.Animation;
using KeyMaker.Controls.MainWindow;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews.ProfileViews
{
    public partial class ProfileView : CardView
    {
        /// <summary>
        /// This is null when the main window has no core client. In that case, delete reports
        /// failure and export does nothing.
        /// </summary>
        CoreClient _rustClient;
        /// <summary>
        /// Set true once the enrollment ping for the current profile reports Enrolled or
        /// EnrolledMissingPolicy, and reset to false on every profile change.
        /// </summary>
        private bool _Enrolled = false;

        public ProfileView(ProfilesView parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;

            _rustClient = (parent.ParentWindow as MainWindow).CoreClient;
        }

        void Profile_Delete(object sender, RoutedEventArgs e)
        {
            MixPanelEvent.Event("profile.delete.pressed");
            // The window is fetched once, so the confirm box and any error box both use it as
            // owner.
            var window = Window.GetWindow(this);
            var result = App.ShowMessageBox(window, Localization.deleteAlertBody, MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                // For an enrolled profile, a rollback action for its handle is sent before the
                // delete itself.
                if (_Enrolled)
                {
                    NetMap.DesktopLoginIStore.Send(DLAction.NewRollback(CurrentProfile.Handle));
                }

                MixPanelEvent.Event("profile.delete.confirm");
                // Without a client, the localized initialization error becomes the result, so the
                // failure branch below runs and shows the error box.
                var res = _rustClient != null ? _rustClient.DeleteProfile(CurrentProfile.Handle) : Localization.initializationErrorCoreClient;
                if (res != null) // != null failure; == null success
                {
                    MixPanelEvent.Event("profile.delete.failure");
                    App.ShowMessageBox(window, Localization.deleteCredentialFailure, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else { MixPanelEvent.Event("profile.delete.success"); }

                // The profile list is reloaded from the client after both success and failure, so
                // the store matches whatever the delete left behind. With no client, nothing is
                // reloaded.
                if (_rustClient != null)
                {
                    var dispatchUpdateProfiles = ApplicationAction.NewUpdateProfiles(_rustClient.GetAllProfiles());
                    NetMap.applicationIStore.Send(dispatchUpdateProfiles);
                }
            }
        }

        void Profile_Info(object sender, RoutedEventArgs e)
        {
            MixPanelEvent.Event("profile.info.pressed");
            (Window.GetWindow(this) as MainWindow).ShowInfo();
        }

        void Profile_Export(object sender, RoutedEventArgs e)
        {
            if (_rustClient != null)
            {
                var mainWindow = Window.GetWindow(this) as MainWindow;
                // Only one export may run at a time. A second request shows an error and leaves
                // the view mode unchanged.
                if (_rustClient.IsExporting())
                {
                    App.ShowMessageBox(mainWindow, Localization.exportInProgress, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Only the current profile is exported, so num_profiles is always 1 here.
                string[] profilesToExport = new string[1] { CurrentProfile.Handle };
                var properties = MixPanelEvent.CreateEvent();
                properties.Add("num_profiles", profilesToExport.Length);
                MixPanelEvent.Event("export.single", properties);

                // The mode switches to the progress card before the export starts, and that card's
                // cancel button switches it back.
                ParentView.Mode = ProfilesView.ViewMode.ExportProgress;
                _rustClient.ExportProfiles(profilesToExport);
            }
        }

        void Enroll_WDL(object sender, RoutedEventArgs e)
        {
            string handle = CurrentProfile.Handle;
            // The same handle is passed as both arguments of the enroll action.
            NetMap.applicationIStore.Send(ApplicationAction.NewEnrollInDesktopLogin(handle, handle));
        }

        void ProfilePropertyChanged(object source, PropertyChangedEventArgs args)
        {
            // Only an Image change matters here. It re-raises ProfileImage so bindings reload the
            // picture, then redraws the card.
            if (args.PropertyName == "Image")
            {
                NotifyPropertyChanged(nameof(ProfileImage));
                InvalidateVisual();
            }
        }

        protected void ShowEnrollButton(string targetHandle, bool show)
        {
            // The handle check lets late ping results be ignored: if the user has moved to another
            // profile, targetHandle no longer matches and the link is left alone. Hidden keeps the
            // link's layout space, so the card does not shift.
            if (CurrentProfile != null)
            {
                if (CurrentProfile.Handle == targetHandle)
                {
                    if (show) WDLEnrollLink.Visibility = Visibility.Visible;
                    else      WDLEnrollLink.Visibility = Visibility.Hidden;
                }
            }
        }

        protected void ShowAlreadyEnrolled(string targetHandle, bool show)
        {
            // This uses the same handle guard as ShowEnrollButton, so a stale ping cannot mark a
            // different profile as enrolled.
            if (CurrentProfile != null)
            {
                if (CurrentProfile.Handle == targetHandle)
                {
                    if (show) WDLAlreadyEnrolled.Visibility = Visibility.Visible;
                    else      WDLAlreadyEnrolled.Visibility = Visibility.Hidden;
                }
            }
        }

        protected void ShowDeleteButton(bool show)
        {
            if (show) ProfileDelete.Visibility = Visibility.Visible;
            else      ProfileDelete.Visibility = Visibility.Hidden;
        }

        protected override void OnProfileChanged()
        {
            if (CurrentProfile != null)
            {
                // Both enrollment links start hidden until the ping below decides which one, if
                // any, to show.
                ShowEnrollButton(CurrentProfile.Handle, false);
                ShowAlreadyEnrolled(CurrentProfile.Handle, false);

                // Invoke runs synchronously on the UI thread. Topmost is set true here and cleared
                // at the end of this block, which brings the main window to the front without
                // leaving it pinned above others.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    MainWindow mainWindow = Window.GetWindow(this) as MainWindow;
                    mainWindow.Activate();
                    mainWindow.Topmost = true;
                    mainWindow.Focus();
                });

                // The login button appears only for a non-empty LoginUri. It is labeled with the
                // localized prefix, a space, then the profile name.
                if (!string.IsNullOrEmpty(CurrentProfile.LoginUri))
                {
                    LoginUrlButton.Content = KmLocalization.Localization.loginUrlButtonPrefix + " " + CurrentProfile.Name;
                    LoginUrlButton.Visibility = Visibility.Visible;
                }
                else
                {
                    LoginUrlButton.Content = "";
                    LoginUrlButton.Visibility = Visibility.Hidden;
                }
                // The popup reopens on every profile change until RegPopup_Closed clears this
                // flag.
                if (App.IsRegistrationPopupNeeded)
                {
                    // The light theme gets a white popup with black text. Otherwise, one brush
                    // parsed from a hex color fills every part and the text is white.
                    if (Theme.Current.Light)
                    {
                        PopupPolygon.Stroke  = Brushes.White;
                        PopupPolygon.Fill    = Brushes.White;
                        PopupBorder.BorderBrush = Brushes.White;
                        PopupPanel.Background   = Brushes.White;
                        PopupTitle.Background   = Brushes.White;
                        PopupTitle.Foreground   = Brushes.Black;
                        PopupBody.Background    = Brushes.White;
                        PopupBody.Foreground    = Brushes.Black;
                        PopupDismiss.Background = Brushes.White;
                        PopupDismiss.Foreground = Brushes.Black;
                    }
                    else
                    {
                        SolidColorBrush popupColor = (SolidColorBrush)new BrushConverter().ConvertFrom("#4673D3");
                        PopupPolygon.Stroke = popupColor;
                        PopupPolygon.Fill = popupColor;
                        PopupBorder.BorderBrush = popupColor;
                        PopupPanel.Background = popupColor;
                        PopupTitle.Background = popupColor;
                        PopupTitle.Foreground = Brushes.White;
                        PopupBody.Background = popupColor;
                        PopupBody.Foreground = Brushes.White;
                        PopupDismiss.Background = popupColor;
                        PopupDismiss.Foreground = Brushes.White;
                    }
                    // Losing focus closes the popup, and that handler unsubscribes itself.
                    RegPopup.IsOpen = true; RegPopup.LostFocus += CardView_LostFocus;
                }

                Application.Current.Dispatcher.Invoke(() => { 
                    MainWindow mainWindow = Window.GetWindow(this) as MainWindow;
                    mainWindow.Topmost = false; 
                });
            }

            // These resets run even when there is no profile, so the delete button stays hidden
            // until a ping result or the no-TPM path shows it again.
            ShowDeleteButton(false);
            _Enrolled = false;

            // The ping runs off the UI thread, and every visual change it causes goes back through
            // BeginInvoke.
            Task.Run(() =>
            {
                if (CurrentProfile != null)
                {
                    // Without a TPM, no ping is made: the enroll links stay hidden and only the
                    // delete button comes back.
                    if (TPM.TPMAvailable)
                    {
                        var r = WDLEnrollment.Ping(CurrentProfile.Handle);
                        r.ContinueWith((result) =>
                        {
                            // Item1 is the handle the ping answered for. It is passed on so the
                            // Show methods can drop results for a profile that is no longer
                            // displayed.
                            string targetProfileHandle = result.Result.Item1;
                            switch (result.Result.Item2)
                            {
                                // Both enrolled cases set _Enrolled, so a later delete sends the
                                // rollback first.
                                case BIPingResponse.Enrolled:
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                                        ShowAlreadyEnrolled(targetProfileHandle, true);
                                    }));
                                    _Enrolled = true;
                                    break;

                                case BIPingResponse.EnrolledMissingPolicy:
                                    _Enrolled = true;
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                                        ShowAlreadyEnrolled(targetProfileHandle, true);
                                    }));
                                    break;

                                // To avoid flicker eliminating unwanted and untrue error states
                                // We will just hide the button in these cases.
                                case BIPingResponse.AlreadyEnrolled:
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                                        ShowEnrollButton(targetProfileHandle, false);
                                    }));
                                    break;

                                case BIPingResponse.Error:
                                    Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                                        ShowEnrollButton(targetProfileHandle, false);
                                    }));
                                    break;

                                // Only Success reveals the enroll link.
                                case BIPingResponse.Success:
                                    {
                                        Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                                            ShowEnrollButton(targetProfileHandle, true);
                                        }));
                                    }
                                    break;
                            }

                            // The delete button comes back after any ping result, including Error
                            // or a value that no case matches.
                            Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                                ShowDeleteButton(true);
                            }));
                        });
                    }
                    else
                    {
                        Application.Current.Dispatcher.BeginInvoke(new Action(() => {
                                ShowDeleteButton(true);
                            }));
                    }
                }
            });
        }

        private void RegPopup_Closed(object sender, EventArgs e)
        {
            // Clearing the flag stops later profile changes from reopening the popup. Removing the
            // handler here is harmless if CardView_LostFocus already removed it.
            App.IsRegistrationPopupNeeded = false; RegPopup.LostFocus -= CardView_LostFocus;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            RegPopup.IsOpen = false;
        }

        private void LoginUrlButton_Click(object sender, RoutedEventArgs e)
        {
            Uri loginUri;
            // Only absolute http or https URIs are launched. For example, a relative path or a
            // file: URI fails this check, and the click does nothing.
            if (Uri.TryCreate(CurrentProfile.LoginUri, UriKind.Absolute, out loginUri)
                && (loginUri.Scheme == Uri.UriSchemeHttps || loginUri.Scheme == Uri.UriSchemeHttp))
            {
                Process.Start(CurrentProfile.LoginUri);
            }
        }

        private void CardView_LostFocus(object sender, RoutedEventArgs e)
        {
            RegPopup.IsOpen = false;
            RegPopup.LostFocus -= CardView_LostFocus;
        }
    }
}
