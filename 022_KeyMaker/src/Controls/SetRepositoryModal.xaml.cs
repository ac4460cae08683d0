/*
 * Configures Git commit signing with the given GPG key, either for every repository or for one
 * chosen repository folder, and stores the choice in a repository info table. The static _previous
 * fields keep the last successful choices for the life of the process, so the next instance of
 * this dialog starts from them. Configure_Clicked runs VerifyConfigure, which checks for
 * gpg-bi.exe and, in single-repo mode, for a Git folder. It then runs PerformConfigure in an
 * in-progress window, and ConfigureCompleted unpacks the boxed (bool, string) result. On success
 * it updates the table, saves the state and closes the dialog.
 */
using KeyMaker.Controls;
using QuavaLin;
using BILogging;
using ALLATIA;
using KeyMaker.MainWindowViews;
using KmLocalization;
using JalriTro;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using static EltaRio.Notifications;
using Localization = KmLocalization.Localization;

namespace KeyMaker.Controls
{
    /// <summary>
    /// Interaction logic for SetRepositoryModal.xaml
    /// </summary>
    public partial class SetRepositoryModal
    {
        private readonly MainWindowView _parentWindow;

        private string _description = string.Empty;
        /// <summary>
        /// Both flags are always true and are passed unchanged to ConfigureGit and to the
        /// repository table.
        /// </summary>
        private readonly bool _setEmail = true;
        private readonly bool _setName = true;
        private string _gpgExePath = string.Empty;

        /// <summary>
        /// Shared by all instances. _previousSignOneRepo stays null until a configuration first
        /// succeeds, and RestorePreviousState uses that null to spot the first use.
        /// </summary>
        private static string _previousRepoPath;
        private static bool? _previousSignOneRepo;
        private static bool _previousAlwaysSign;

        private bool _signOneRepo;
        private string _repoPath;
        private bool _alwaysSign;

        public SetRepositoryModal(MainWindowView parent, GPGKey currentKey)
        {
            InitializeComponent();
            DataContext = this;

            _parentWindow = parent;
            CurrentKey = currentKey;
        }

        /// <summary>
        /// Built on first read and then cached in _description. The key name is wrapped in double
        /// quotes.
        /// </summary>
        public string ConfigureDescription
        {
            get
            {
                if (string.IsNullOrEmpty(_description))
                {
                    string keyLabelName = "\"" + CurrentKey.DisplayKeyName + "\"";
                    _description = string.Format(Localization.pgpKeysLabelConfigureRepoDescription, keyLabelName);
                }

                return _description;
            }
        }

        /// <summary>
        /// Derived from SignOneRepo, so the two are always opposites.
        /// </summary>
        public bool SignAllRepos
        {
            get
            {
                return !SignOneRepo;
            }
        }

        public bool SignOneRepo
        {
            get => _signOneRepo;

            set
            {
                _signOneRepo = value;
                NotifyPropertyChanged("SignOneRepo");
            }
        }

        public string RepoPath
        {
            get => _repoPath;

            set
            {
                // An empty string is stored as null, so an empty text box counts the same as no
                // path.
                _repoPath = value == string.Empty ? null : value;
                NotifyPropertyChanged("RepoPath");
            }
        }

        public bool AlwaysSign
        {
            get => _alwaysSign;

            set
            {
                SetProperty(ref _alwaysSign, value);
            }
        }

        private GPGKey CurrentKey { get; set; }

        /// <summary>
        /// Looks for gpg-bi.exe next to the running assembly. The path is cached only when the file
        /// exists, so while it is missing every read checks again, writes a log line and returns an
        /// empty string.
        /// </summary>
        private string GPGBIPath
        {
            get
            {
                if (string.IsNullOrEmpty(_gpgExePath))
                {
                    string gpgExePath = Assembly.GetExecutingAssembly().Location;
                    gpgExePath = Path.GetDirectoryName(gpgExePath);
                    gpgExePath = Path.Combine(gpgExePath, "gpg-bi.exe");
                    if (File.Exists(gpgExePath))
                    {
                        _gpgExePath = gpgExePath;
                    }
                    else
                    {
                        Log.Write(LogMode.Info, "Unable to find gpg-bi.exe in " + gpgExePath);
                    }
                }

                return _gpgExePath;
            }
        }

        /// <summary>
        /// Null in all-repos mode. Otherwise it is the typed or browsed path, which may also be
        /// null.
        /// </summary>
        private string RealRepoPath
        {
            get
            {
                if (SignAllRepos)
                {
                    return null;
                }

                return RepoPath;
            }
        }

        private bool IsRepoValid
        {
            get
            {
                if (SignAllRepos)
                {
                    return true;
                }
                else
                {
                    // In single-repo mode the path must be an existing folder that contains a
                    // ".git" subfolder.
                    return !string.IsNullOrEmpty(RealRepoPath) && Directory.Exists(RealRepoPath) && Directory.Exists(Path.Combine(RealRepoPath, ".git"));
                }
            }
        }

        private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            RestorePreviousState();
        }

        private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Called only after a configuration succeeds, so a cancelled or failed attempt leaves the
        /// earlier state alone. RealRepoPath stores null when all repos were chosen.
        /// </summary>
        private void SaveState()
        {
            _previousRepoPath = RealRepoPath;
            _previousSignOneRepo = SignOneRepo;
            _previousAlwaysSign = AlwaysSign;
        }

        private void RestorePreviousState()
        {
            // On first use (_previousSignOneRepo is null) this gives no path, single-repo mode on,
            // and AlwaysSign on. After a save, the saved path, mode and AlwaysSign value come
            // back.
            RepoPath = _previousSignOneRepo == null ? null : _previousRepoPath;
            SignOneRepo = _previousSignOneRepo == null || _previousSignOneRepo.Value;
            AlwaysSign = _previousSignOneRepo == null || _previousAlwaysSign;
        }

        private void Cancel_Clicked(object sender, RoutedEventArgs e)
        {
            CloseDialog();
        }

        private void CloseDialog()
        {
            _parentWindow.Dispatcher.InvokeAsync(() =>
            {
                _parentWindow.OnCloseDialog(this);
            });
        }

        private void Configure_Clicked(object sender, RoutedEventArgs e)
        {
            if (VerifyConfigure())
            {
                ConfigureRepoWithInProgressWindow();
            }
        }

        private void Browse_Clicked(object sender, RoutedEventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // The path is taken only when the user confirms with OK and the chosen path is not
                // blank.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrWhiteSpace(dialog.SelectedPath))
                {
                    RepoPath = dialog.SelectedPath;
                    NotifyPropertyChanged("RepoPath");
                }
            }
        }

        /// <summary>
        /// Checks run in order: gpg-bi.exe must exist, then in single-repo mode a path must be
        /// given and must be a Git folder. Each failure shows its own error toast and returns
        /// false.
        /// </summary>
        private bool VerifyConfigure()
        {
            bool isValid = false;
            if (string.IsNullOrEmpty(GPGBIPath))
            {
                string errorMsg = "Unable to perform commit signing. gpg-bi.exe not installed";
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(errorMsg)));
            }
            else if (SignOneRepo)
            {
                if (string.IsNullOrEmpty(RealRepoPath))
                {
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(Localization.pgpKeysErrorMissingRepo)));
                }
                else if (!IsRepoValid)
                {
                    string errorMsg = string.Format(Localization.pgpKeysErrorInvalidRepo, RealRepoPath);
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(errorMsg)));
                }
                else
                {
                    isValid = true;
                }
            }
            else
            {
                isValid = true;
            }

            return isValid;
        }

        private void ConfigureRepoWithInProgressWindow()
        {
            var inProgressWindow = new GenericInProgressWindow(_parentWindow.ParentWindow, ViewEmpty.ActualHeight, ViewEmpty.ActualWidth);
            inProgressWindow.Show();
            inProgressWindow.PerformAction(PerformConfigure, ConfigureCompleted);
        }

        private object PerformConfigure()
        {
            // In all-repos mode RealRepoPath is null, and that is passed to ConfigureGit for the
            // repository path. The result is boxed as a (bool, string) tuple, and an empty error
            // means success.
            string err = App.CurrentApplication.CoreClient.ConfigureGit(RealRepoPath, CurrentKey.Fingerprint, GPGBIPath, AlwaysSign, _setEmail, _setName);
            return (string.IsNullOrEmpty(err), err);
        }

        private void ConfigureCompleted(object genericResult)
        {
            (bool success, string err) = ((bool, string))genericResult;
            if (!success)
            {
                string errorMsg = string.Format(Localization.pgpKeysErrorConfiguringRepo, err);
                Log.Write(LogMode.Error, errorMsg);
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(errorMsg)));
                return;
            }

            // The table update and SaveState run before the success message is built. Neither one
            // changes SignAllRepos or RealRepoPath.
            UpdateRepoTable();
            SaveState();
            string successMsg = SignAllRepos ? Localization.pgpKeysSuccessConfiguringAllRepo : string.Format(Localization.pgpKeysSuccessConfiguringRepo, RealRepoPath);
            Log.Write(LogMode.Info, successMsg);
            NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewSuccess(successMsg)));
            CloseDialog();
        }

        private void UpdateRepoTable()
        {
            // The table entry is keyed by the application's selected credential, not by anything
            // passed to this dialog.
            string credId = App.CurrentApplication.SelectedCredential.ID;

            using (var repoInfoTable = new RepositoryInfoTable())
            {
                // In all-repos mode the table gets an empty string, while ConfigureGit was given
                // null for the same case.
                string configuredRepoPath = SignAllRepos ? string.Empty : RepoPath;
                repoInfoTable.Add(credId, CurrentKey.Fingerprint, configuredRepoPath, AlwaysSign, _setEmail, _setName);
            }
        }
    }
}
