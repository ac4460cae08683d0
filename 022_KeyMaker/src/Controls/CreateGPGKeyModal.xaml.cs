/*
 * Collects a name, email, optional comment and optional expiration date for a new GPG key tied to
 * the current credential, then creates the key. On load, InitValues prefills the fields from the
 * credential and sets the expiration defaults. Create_Clicked validates the input and hands
 * PerformCreateKey and CreateCompleted to an in-progress window. PerformCreateKey returns a boxed
 * (bool, string) tuple that CreateCompleted unpacks to show an error toast or a success toast. On
 * success the dialog closes through the parent window.
 */
using KeyMaker.Controls;
using QuavaLin;
using BILogging;
using static EltaRio.Notifications;
using ALLATIA;
using KeyMaker.MainWindowViews;
using KmLocalization;
using JalriTro;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Localization = KmLocalization.Localization;

namespace KeyMaker.Controls
{
    /// <summary>
    /// Interaction logic for CreateGPGKeyModal.xaml
    /// </summary>
    public partial class CreateGPGKeyModal
    {
        private MainWindowView _parentWindow;
        private bool _dateEnabled;
        private DateTime _dateTimeMin;

        /// <summary>
        /// The credential is only stored here; it is first read in InitValues when the control
        /// loads.
        /// </summary>
        public CreateGPGKeyModal(MainWindowView parent, ICredential currentCredential)
        {
            InitializeComponent();
            DataContext = this;

            _parentWindow = parent;
            _currentCredential = currentCredential;
        }

        public string UserName { get; set; }
        public string Email { get; set; }
        public string TenantID { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// Supplies the ID passed to CreatePgpKey and the identity fields used to prefill the form.
        /// </summary>
        private ICredential _currentCredential { get; set; }

        /// <summary>
        /// Turns the date picker on or off. LifespanDays returns null whenever this is false.
        /// </summary>
        public bool ExpirationEnabled
        {
            get => _dateEnabled;
            set
            {
                _dateEnabled = value;
                ExpirationDate.IsEnabled = value;
                // The change is raised under the name "ExpirationDate", not "ExpirationEnabled".
                NotifyPropertyChanged("ExpirationDate");
            }
        }

        /// <summary>
        /// Days from today to the chosen expiration date, or null if expiration is off, no date is
        /// picked, or the date is before now. If the picked date is 365 days after today, the
        /// result is 365. Picking today gives null, because midnight today is earlier than
        /// DateTime.Now.
        /// </summary>
        private int? LifespanDays
        {
            get
            {
                int? result = null;
                if (ExpirationEnabled)
                {
                    // Dispatcher.Invoke runs the picker reads on the control's own thread, so this
                    // getter also works when called from another thread.
                    Dispatcher.Invoke(() =>
                    {
                        if (ExpirationDate.SelectedDate != null && ExpirationDate.SelectedDate >= DateTime.Now)
                        {
                            DateTime selectedDate = ExpirationDate.SelectedDate.Value.Date;
                            TimeSpan lifespan = selectedDate.Subtract(DateTime.Now.Date);
                            result = lifespan.Days;
                        }
                    });
                }
                return result;
            }
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            InitValues();
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            CloseDialog();
        }

        /// <summary>
        /// Checks run in this order, and the first failure shows an error toast and stops: missing
        /// user name, missing email, malformed email, then an expiration date earlier than
        /// tomorrow.
        /// </summary>
        private void Create_Clicked(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(UserName))
            {
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(Localization.pgpKeysErrorMissingUserName)));
                return;
            }

            if (string.IsNullOrEmpty(Email))
            {
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(Localization.pgpKeysErrorMissingEMailAddress)));
                return;
            }

            if (!IsValidEmail(Email))
            {
                string errorMsg = String.Format(Localization.pgpKeysErrorInvalidEMailAddress, this.Email);
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(errorMsg)));
                return;
            }

            // This date check runs even when expiration is disabled, because SelectedDate keeps
            // its default of one year ahead.
            if (ExpirationDate.SelectedDate != null && ExpirationDate.SelectedDate < _dateTimeMin)
            {
                string errorMsg = string.Format(Localization.pgpKeysInvalidExpirationDate, DateTime.Now.ToString("d"));
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(errorMsg)));
                return;
            }

            CreateKeyWithInProgressWindow();
        }

        private void CloseDialog()
        {
            // InvokeAsync queues the close on the parent's dispatcher, so this method returns
            // before the dialog is removed.
            _parentWindow.Dispatcher.InvokeAsync(() =>
            {
                _parentWindow.OnCloseDialog(this);
            });
        }

        private void CreateKeyWithInProgressWindow()
        {
            var inProgressWindow = new GenericInProgressWindow(_parentWindow.ParentWindow, ViewEmpty.ActualHeight, ViewEmpty.ActualWidth);
            inProgressWindow.Show();
            inProgressWindow.PerformAction(PerformCreateKey, CreateCompleted);
        }

        /// <summary>
        /// Returns a (success, error) tuple boxed as object. CreateCompleted casts it back to
        /// exactly (bool, string), so both methods must keep this shape. An empty or null error
        /// string counts as success. The key list is refreshed whether or not creation failed.
        /// </summary>
        private object PerformCreateKey()
        {
            CoreClient client = App.CurrentApplication.CoreClient;
            Log.Write(LogMode.Info, "Creating GPG Key");
            string err = client.CreatePgpKey(_currentCredential.ID, UserName, Email, Comment, LifespanDays);
            GPGKeys.RefreshAllKeys();
            return (string.IsNullOrEmpty(err), err);
        }

        private void CreateCompleted(object genericResult)
        {
            (bool success, string err) = ((bool, string))genericResult;
            if (!success)
            {
                string errorMsg = string.Format(Localization.pgpKeysErrorDuringCreate, err);
                Log.Write(LogMode.Error, errorMsg);
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(errorMsg)));
                return;
            }

            // The success message names the key by its comment, or by the user name if there is no
            // comment.
            string keyLabelName = string.IsNullOrEmpty(Comment) ? UserName : Comment;
            string successMsg = string.Format(Localization.pgpKeysTheKeyWasCreated, keyLabelName);
            Log.Write(LogMode.Info, successMsg);
            NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewSuccess(successMsg)));
            CloseDialog();
        }

        private void InitValues()
        {
            UserName = _currentCredential.IdentityDisplayName;
            Email = _currentCredential.IdentityEmailAddress;
            // Only the two credential versions handled here give a tenant value. Any other
            // credential type leaves TenantID null, which leads to the error log below.
            TenantID = _currentCredential switch
            {
                CredentialV0 v0 => v0.Handle,
                CredentialV1 v1 => v1.TenantID,
                _ => null
            };

            if (!_currentCredential.HasIdentity)
            {
                Log.Write(LogMode.Warn, "Can't find the user attached to the current credential");
            }

            if (string.IsNullOrEmpty(TenantID))
            {
                Log.Write(LogMode.Error, "Current credential is invalid.");
            }

            // The text boxes are enabled only when the credential has no value, so the user can
            // type one in.
            if (string.IsNullOrEmpty(UserName))
            {
                textboxUsername.IsEnabled = true;
                textboxUsername.Background = ThemeBrushes.Background;
            }

            if (string.IsNullOrEmpty(Email))
            {
                textboxEmail.IsEnabled = true;
                textboxEmail.Background = ThemeBrushes.Background;
            }

            ExpirationEnabled = false;
            // The expiration date defaults to one year from today. Dates before tomorrow are
            // hidden in the calendar and also rejected in Create_Clicked.
            ExpirationDate.SelectedDate = DateTime.Today.AddYears(1);
            _dateTimeMin = DateTime.Today.AddDays(1);
            ExpirationDate.DisplayDateStart = _dateTimeMin;

            // These are plain auto-properties that raise no change events themselves, so the
            // bindings are refreshed by hand after the values are set.
            NotifyPropertyChanged("UserName");
            NotifyPropertyChanged("Email");
            NotifyPropertyChanged("TenantID");
            NotifyPropertyChanged("Comment");
        }

        private bool IsValidEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
                return false;

            // Uses the DataAnnotations email check. The empty case is handled above and returns
            // false.
            return new System.ComponentModel.DataAnnotations.EmailAddressAttribute().IsValid(email);
        }
    }
}
