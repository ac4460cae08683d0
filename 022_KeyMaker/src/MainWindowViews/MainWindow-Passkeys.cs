/*
 * Backs a WPF view that lists the application's credentials, narrows them with a case-insensitive
 * text filter and keeps the selection inside that filter. Selection changes are not stored locally
 * but sent as actions to a store. The view learns the outcome through the parent window's
 * PropertyChanged events, which it subscribes to on Loaded and drops on Unloaded. Each change to
 * the credential list rebuilds the filtered view and reapplies the filter, and an emptied list
 * sends a navigate-home action.
 */
using QuavaLin;
using DalriLio;
using ALLATIA;
using JalriTro;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.FSharp.Core;

namespace KeyMaker.MainWindowViews;

public partial class PasskeysView : MainWindowView
{
    /// <summary>
    /// Starts empty so every credential passes the filter until the user types.
    /// </summary>
    private string _filter = string.Empty;
    private Visibility _passkeysScrollBarVisibility = Visibility.Hidden;
   
    /// <summary>
    /// Falls back to an empty array so the collection view and FirstOrDefault never receive null.
    /// </summary>
    public ICredential[] Passkeys => App.CurrentApplication.Credentials ?? [];
    public ICredential SelectedPasskey
    {
        get => App.CurrentApplication.SelectedCredential;
        set
        {
            // Sends an action only when the value differs, so rebinding the same credential emits
            // nothing; the getter changes only after the store updates state and the parent raises
            // SelectedCredential.
            if (value != MainWindow.Current.SelectedCredential)
            {
                NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(value?.ID.ToOption()));
            }
        }
    }

    public ICollectionView FilteredPasskeys { get; private set; }

    public string Filter
    {
        get => _filter;
        set
        {
            // Refreshes only when SetProperty reports an actual change.
            if (SetProperty(ref _filter, value))
            {
                RefreshFilteredPasskeys();
            }
        }
    }

    public Visibility PasskeysScrollBarVisibility
    {
        get => _passkeysScrollBarVisibility;
        set => SetProperty(ref _passkeysScrollBarVisibility, value);
    }

    public PasskeysView(MainWindow parent) : base(parent)
    {
        InitializeComponent();

        DataContext = this;
    }

    /// <summary>
    /// Returns false for anything that is not an ICredential, including a null selection, and true
    /// for any credential while the filter is empty. Otherwise the filter and each field are
    /// lowercased with the current culture and matched as substrings: filter "Ali" becomes "ali"
    /// and matches a display name "Alice".
    /// </summary>
    private bool IsObjectIncludedInFilter(object o)
    {
        var culture = CultureInfo.CurrentCulture;
        var filter = Filter?.ToLower(culture);

        if (o is ICredential credentialInfo)
        {
            if (string.IsNullOrEmpty(filter))
            {
                return true;
            }

            IEnumerable<string?> searchContent;
            if (credentialInfo is CredentialV0 credential0)
            {
                // Credentials without an identity are searched by tenant name and handle, those
                // with one by tenant and identity names.
                if (!credential0.HasIdentity)
                {
                    searchContent = [credential0.TenantDisplayName, credential0.Handle];
                }
                else if (credential0 is { HasIdentity: true })
                {
                    searchContent = [credential0.TenantDisplayName, credential0.IdentityDisplayName, credential0.IdentityUserName];
                }
                else
                {
                    searchContent = Array.Empty<string>();
                }
            }
            else if (credentialInfo is CredentialV1 credential1)
            {
                searchContent = [credential1.TenantDisplayName, credential1.IdentityDisplayName, credential1.IdentityUserName];
            }
            else
            {
                // Unknown credential types have no searchable text, so any non-empty filter hides
                // them.
                searchContent = [];
            }

            // Comparing with true makes a null field count as no match.
            return searchContent.Any(value => value?.ToLower(culture).Contains(filter) == true);
        }

        return false;
    }

    private void UpdateFilteredPasskeysSource()
    {
        // The filter predicate is attached to the collection's default view, and the change is
        // announced before refreshing so bindings pick up the new view.
        FilteredPasskeys = CollectionViewSource.GetDefaultView(Passkeys);
        FilteredPasskeys.Filter = new Predicate<object>(IsObjectIncludedInFilter);
        NotifyPropertyChanged(nameof(FilteredPasskeys));
        RefreshFilteredPasskeys();
    }

    private void RefreshFilteredPasskeys()
    {
        // FilteredPasskeys stays null until the first rebuild, but Filter can be set before that.
        FilteredPasskeys?.Refresh();

        // A selection hidden by the filter is replaced by the first visible credential in list
        // order. If none match, the result is null and the selection is cleared.
        if (!IsObjectIncludedInFilter(SelectedPasskey))
        {
            var newSelectedPasskey = Passkeys.FirstOrDefault(IsObjectIncludedInFilter);
            if (newSelectedPasskey != SelectedPasskey)
            {
                NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(newSelectedPasskey?.ID.ToOption()));
            }
        }
    }

    private void SelectPasskey(ICredential? passkey)
    {
        // Ignores clicks on elements that are not credentials and re-selection of the current one.
        if (passkey is null || passkey == SelectedPasskey)
        {
            return;
        }

        NetMap.credentialsIStore.Send(CredentialsAction.NewSelectCredential(passkey.ToOption().Map(c => c.ID)));
    }

    private void OnPasskeysUpdated()
    {
        NotifyPropertyChanged(nameof(Passkeys));
        UpdateFilteredPasskeysSource();

        // Checked after the rebuild, so an empty list leaves this page.
        if (ParentWindow is MainWindow mainWindow
            && mainWindow.HasCredentials is false)
        {
            NetMap.mainWindowIStore.Send(MainWindowAction.NavigateHome);
        }
    }

    private void OnSelectedPasskeyUpdated()
    {
        NotifyPropertyChanged(nameof(SelectedPasskey));
    }

    private void ThemedUserControl_Loaded(object sender, RoutedEventArgs e)
    {
        if (ParentWindow is MainWindow mainWindow)
        {
            // The two calls catch up on state that changed while the view was unloaded.
            mainWindow.PropertyChanged += Parent_PropertyChanged;
            OnPasskeysUpdated();
            OnSelectedPasskeyUpdated();
        }
    }

    private void ThemedUserControl_Unloaded(object sender, RoutedEventArgs e)
    {
        if (ParentWindow is MainWindow mainWindow)
        {
            mainWindow.PropertyChanged -= Parent_PropertyChanged;
        }
    }

    private void Parent_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(MainWindow.Credentials))
        {
            OnPasskeysUpdated();
        }
        else if (e.PropertyName == nameof(MainWindow.SelectedCredential))
        {
            OnSelectedPasskeyUpdated();
        }
    }

    private void ScanCodeButton_Click(object sender, RoutedEventArgs e)
    {
        // Navigates to the credentials page first, then opens the import popup on it.
        NetMap.mainWindowIStore.Send(MainWindowAction.NewNavigate(MainWindowPage.Credentials));
        NetMap.mainWindowIStore.Send(MainWindowAction.NewShowModalPopup(ModalPopup.ImportPasskey));
    }

    private void ClearFilterButton_Click(object sender, RoutedEventArgs e)
    {
        Filter = string.Empty;
    }

    private void ListViewPasskeys_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key is Key.Enter or Key.Space)
        {
            // The credential is read from the DataContext of the element that raised the event.
            SelectPasskey((e.OriginalSource as FrameworkElement)?.DataContext as ICredential);
        }
    }

    private void ListViewPasskeys_PreviewMouseDown(object sender, MouseButtonEventArgs e)
    {
        if (e.ChangedButton == MouseButton.Left)
        {
            SelectPasskey((e.OriginalSource as FrameworkElement)?.DataContext as ICredential);
        }
    }
}

#region Passkeys
public record PasskeyTrustedDevice(string DeviceName, string Platform, bool IsMobileDevice)
{
    /// <summary>
    /// Joins the non-blank parts with ". ", so ("Laptop", "") gives "Laptop" and ("Laptop",
    /// "Desktop") gives "Laptop. Desktop".
    /// </summary>
    public string AutomationText { get; } = string.Join(". ", new[] { DeviceName, Platform }.Where(x => !string.IsNullOrWhiteSpace(x)));
}
#endregion
