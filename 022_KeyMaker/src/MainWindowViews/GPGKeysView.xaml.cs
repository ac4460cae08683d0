/*
 * Lists the GPG keys of the currently selected credential. From this list the user can copy a
 * key's fingerprint or public key, create a key, set a key's repository or view its details. On
 * Loaded the main menu is hidden, the credential is taken from the application, and InitKeys shows
 * an in-progress window that runs GetKeysFromCore and then GetKeysCompleted, which fills Keys for
 * that credential. Dialogs are added to ViewEmpty while IsMainWindow dims the main controls, and
 * closing one re-reads the keys and restores full opacity. Row buttons and menu items share
 * CurrentKey, which is set from the clicked row.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using static EltaRio.Notifications;
using QuavaLin;
using GalreTo;
using ALLATIA;
using KeyMaker.Controls;
using KmLocalization;
using JalriTro;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews;

public partial class GPGKeysView : MainWindowView
{
    private ICredential? _credential;
    private GPGKey[]? _keys;
    private bool _isMainWindow;

    /// <summary>
    /// Set to the most recently constructed instance and never cleared here.
    /// </summary>
    public static GPGKeysView? Current;

    /// <summary>
    /// With no key array or zero keys the plural word is used, and exactly one key uses the
    /// singular. For three keys the format receives 3 and the plural word.
    /// </summary>
    public string GPGKeysCountLabel
    {
        get
        {
            var count = Keys == null ? 0 : Keys.Length;
            var postFix = count == 1 ? Localization.pgpKeysSingular : Localization.pgpKeysPlural;
            return string.Format(Localization.pgpKeysLabelKeysCount, count, postFix);
        }
    }

    public ICredential? Credential
    {
        get => _credential;
        // The handler moves from the old credential to the new one only when SetProperty reports a
        // change, so assigning the same credential does not subscribe twice. Setting null on
        // Unloaded detaches it.
        private set
        {
            var prev = _credential;
            if (SetProperty(ref _credential, value))
            {
                if (prev != null) { prev.PropertyChanged -= Credential_PropertyChanged; }
                if (_credential != null) { _credential.PropertyChanged += Credential_PropertyChanged; }
            }
        }
    }

    public GPGKey[]? Keys
    {
        get => _keys;
        set => SetProperty(ref _keys, value, nameof(Keys));
    }

    public GPGKey? CurrentKey { get; set; }

    public GPGKeysView(MainWindow parent)
        : base(parent)
    {
        InitializeComponent();
        DataContext = this;
        Current = this;
    }

    private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Starts undimmed and hides the main menu while this view is shown; Unloaded shows the
        // menu again.
        IsMainWindow = true;
        MainWindow.Current?.ShowMainMenu(false);
        InitCredential();

        InitKeys();
    }

    private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
    {
        MainWindow.Current?.ShowMainMenu(true);
        Credential = null;
    }

    private void InitCredential()
    {
        Credential = App.CurrentApplication.SelectedCredential;
    }

    private void Credential_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only image changes trigger a redraw, and other credential properties are ignored.
        if (e.PropertyName == "ImageLight" || e.PropertyName == "ImageDark")
        {
            InvalidateVisual();
        }
    }

    private void InitKeys()
    {
        // Clearing Keys before loading shows an empty list with a zero count while the in-progress
        // window runs.
        Keys = new GPGKey[] { };
        RefreshWindow();
        var window = new GenericInProgressWindow(ParentWindow);
        window.Show();
        window.PerformAction(GetKeysFromCore, GetKeysCompleted);
    }

    /// <summary>
    /// Loads keys into GPGKeys. The return value is unused because GetKeysCompleted reads the keys
    /// itself.
    /// </summary>
    private object? GetKeysFromCore()
    {
        GPGKeys.LoadAllKeys();
        return null;
    }

    private void GetKeysCompleted(object? genericResult)
    {
        // When no credential is selected, a null ID is passed to GetKeys as is.
        var credentialId = Credential?.ID;

        Keys = GPGKeys.GetKeys(credentialId);
        RefreshWindow();
    }

    private void RefreshWindow()
    {
        ListViewKeys.ItemsSource = Keys;
        // Only a null array shows the empty label. An empty array keeps the list visible with no
        // rows.
        if (Keys == null) {
            ListViewKeys.Visibility = Visibility.Hidden;
            EmptyListLabel.Visibility = Visibility.Visible;
        }
        else
        {
            ListViewKeys.Visibility = Visibility.Visible;
            EmptyListLabel.Visibility = Visibility.Hidden;
        }

        // The count label is computed, so its change must be raised here after Keys changes.
        NotifyPropertyChanged(nameof(GPGKeysCountLabel));
    }

    private void Back_Clicked(object sender, RoutedEventArgs e)
    {
        MainWindow.Current?.ShowMainMenu(true);
        NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
        FocusDirector.FocusElementByAction(FocusAction.MainMenuSelectIdentity);
    }

    private void Create_Clicked(object sender, RoutedEventArgs e)
    {
        ShowCreateKey();
    }

    private void CopyFingerprint_Clicked(object sender, RoutedEventArgs e)
    {
        CalculateCurrentKey(sender);
        if (CurrentKey != null)
        {
            Clipboard.SetText(CurrentKey.Fingerprint);
            NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewSuccess(Localization.genericClipboardCopy)));
        }
    }

    private void CopyPublicKey_Clicked(object sender, RoutedEventArgs e)
    {
        CalculateCurrentKey(sender);
        if (CurrentKey != null)
        {
            Clipboard.SetText(CurrentKey.PublicKey);
            NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewSuccess(Localization.genericClipboardCopy)));
        }
    }

    private void CalculateCurrentKey(object sender)
    {
        CurrentKey = null;
        // Requires sender to be a Button inside a list row. ContainerFromElement finds that row's
        // ListBoxItem, whose content is the key shown in it. CurrentKey stays null if that content
        // is not a GPGKey.
        var listItem = (ListBoxItem)ListViewKeys.ContainerFromElement((Button)sender);
        var dataContext = listItem.Content;
        if (dataContext is GPGKey)
        {
            CurrentKey = dataContext as GPGKey;
        }
    }

    /// <summary>
    /// Each dialog is placed in ViewEmpty, and the list stays dimmed until OnCloseDialog runs.
    /// </summary>
    private void ShowCreateKey()
    {
        var dialog = new CreateGPGKeyModal(this, Credential);
        ViewEmpty.Children.Add(dialog);
        IsMainWindow = false;
        FocusDirector.FocusElementByAction(FocusAction.KeyRepositoryFirstTextInput);
    }
    private void ShowSetRepository()
    {
        var dialog = new SetRepositoryModal(this, CurrentKey);
        ViewEmpty.Children.Add(dialog);
        IsMainWindow = false;
        FocusDirector.FocusElementByAction(FocusAction.KeyRepositoryFirstTextInput);
    }

    private void ShowViewDetails()
    {
        var dialog = new ManageGPGKeyModal(this, CurrentKey);
        ViewEmpty.Children.Add(dialog);
        IsMainWindow = false;
        FocusDirector.FocusElementByAction(FocusAction.KeyRepositoryFirstTextInput);
    }

    public override void OnCloseDialog(ThemedUserControl dialog)
    {
        ViewEmpty.Children.Remove(dialog);
        // Re-reads the credential's keys from what GPGKeys already holds, without another core
        // load, so changes made in the dialog appear.
        GetKeysCompleted(null); // Update
        IsMainWindow = true;
        FocusDirector.FocusElementByAction(FocusAction.KeyRepositoryFirstTextInput);
    }

    public bool IsMainWindow
    {
        get => _isMainWindow;
        // Opacity is 1.0 when the list is active and 0.5 while a dialog is open. The change is
        // raised on every assignment, even when the value is unchanged.
        set
        {
            _isMainWindow = value;
            var opacity = value ? 1.0 : 0.5;
            KeyCountText.Opacity = opacity;
            BackButton.Opacity = opacity;
            CreateButton.Opacity = opacity;
            ListViewKeys.Opacity = opacity;
            NotifyPropertyChanged(nameof(IsMainWindow));
        }
    }

    private void ListItem_ButtonClick(object sender, RoutedEventArgs e)
    {
        // Opens the row's context menu at its button, then records the row's key so the menu items
        // act on it.
        if (sender is Button { ContextMenu: not null } btn)
        {
            btn.ContextMenu.PlacementTarget = btn;
            btn.ContextMenu.IsOpen = true;
        }

        CalculateCurrentKey(sender);
    }

    private void SetRepository_MenuClick(object sender, RoutedEventArgs e)
    {
        // Menu items do nothing when no key has been recorded.
        if (CurrentKey != null)
        {
            ShowSetRepository();
        }
    }

    private void ShowViewDetails_MenuClick(object sender, RoutedEventArgs e)
    {
        if (CurrentKey != null)
        {
            ShowViewDetails();
        }
    }
    private void ListKeys_SelectionChanged(object sender, RoutedEventArgs e)
    {
        // A selection that is not a GPGKey, including a cleared selection, leaves CurrentKey
        // unchanged.
        var dataContext = ListViewKeys.SelectedItem;
        if(dataContext is GPGKey)
        {
            CurrentKey = dataContext as GPGKey;
        }
    }
}
