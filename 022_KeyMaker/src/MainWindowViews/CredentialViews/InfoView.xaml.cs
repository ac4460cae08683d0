/*
 * Builds the grouped details shown for the selected credential. There are up to three sections:
 * the credential's own info, a desktop-login extensions section based on the credential store's
 * enrollment status, and device info with a Windows version title. PopulateDeviceInfo rebuilds
 * InfoGroups on every credential change, and the XAML binds to that collection through DataContext
 * = this. Filling the extensions section also stores the enrollment status in _EnrollStatus, which
 * Credential_Delete later passes to the delete call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DorviVan;
using EltaRio.Bio;
using QuavaLin;
using SelleTia;
using DalriLio;
using ALLATIA;
using DorraFen.EndPointVars;
using KmClient;
using KmLocalization;
using JalriTro;
using Microsoft.FSharp.Core;
using BILogging;
using Localization = KmLocalization.Localization;

namespace KeyMaker.MainWindowViews.CredentialViews
{
    public partial class InfoView : CardView
    {
        /// <summary>
        /// The LinkInfo row carries this key, and Link_Click matches it, so both places must use
        /// the same value.
        /// </summary>
        private const string EditDLSettings = "EditDesktopLoginSettings";
    
        /// <summary>
        /// Only GetExtensionsDetails writes this field, as a side effect while its sequence is
        /// enumerated.
        /// </summary>
        private EnrollmentStatus _EnrollStatus;
    
        public ObservableCollection<InfoGroup> InfoGroups { get; } = new ObservableCollection<InfoGroup>();

        public InfoView(CredentialsView parent) : base(parent)
        {
            InitializeComponent();
            DataContext = this;
        }

        private void Info_Done(object sender, RoutedEventArgs e)
        {
            MainWindow.Current?.ShowCredential();

            FocusDirector.FocusElementByAction(FocusAction.SelectedCredential);
        }
    
        protected override void OnCredentialChanged()
        {
            PopulateDeviceInfo();
        }
    
        private IEnumerable<InfoItem> GetExtensionsDetails()
        {
            // This is an iterator, so the reset runs only during enumeration (PopulateDeviceInfo's
            // ToArray). If the state, the selection or the status is missing, the value stays
            // Undefined.
            _EnrollStatus = EnrollmentStatus.Undefined;
            var extensionsState = NetMap.credentialsIStore.State;
            // All three must be present: the store state, its selected item and a readable
            // enrollment value. Otherwise the sequence is empty.
            if (OptionExtensions.Exists(extensionsState) && OptionExtensions.Exists(extensionsState.Value.Selected) &&
                OptionExtensions.TryGetValue(extensionsState.Value.Selected.Value.Enrollment, out EnrollmentStatus status))
            {
                if (status.Tag == EnrollmentStatus.Undefined.Tag)
                {
                    yield break;
                }

                // Stored only for a defined status; an undefined or absent status leaves the
                // value reset to Undefined above.
                _EnrollStatus = status;

                // Only NotEnrolled and AlreadyEnrolled produce a row. Any other defined status is
                // stored but adds nothing, so the extensions section is omitted.
                if (status == EnrollmentStatus.NotEnrolled)
                {
                    yield return new InfoItem(Localization.extensionsSubsectionTitleDesktopLogin, Localization.extensionsSubsectionDesktopLoginNotEnrolled);
                }
                else if (status == EnrollmentStatus.AlreadyEnrolled)
                {
                    var row = new LinkInfo(Localization.extensionsSubsectionDesktopLoginEnrolled, Localization.extensionsSubsectionDesktopLoginEditLink, EditDLSettings);
                    yield return new InfoItem(Localization.extensionsSubsectionTitleDesktopLogin, row);
                }
            }
        }
    
        private void PopulateDeviceInfo()
        {
            // Clearing first means each credential change replaces the groups instead of appending
            // to them.
            InfoGroups.Clear();

            var currentCredential = SelectedCredential?.GetInfo().ToArray() ?? Array.Empty<InfoItem>();
            // A section with no items is skipped, so only non-empty groups appear.
            if (currentCredential.Length > 0)
            {
                InfoGroup currentCredentialGroup = new InfoGroup(Localization.credentialInfoSectionTitleHeader, currentCredential);
                InfoGroups.Add(currentCredentialGroup);
            }

            var extensions = GetExtensionsDetails().ToArray() ?? Array.Empty<InfoItem>();
            if (extensions.Length > 0)
            {
                InfoGroup extensionsGroup = new InfoGroup(Localization.extensionsSectionTitleHeader, extensions);
                InfoGroups.Add(extensionsGroup);
            }
    
            var deviceInfo = ClientInfo.GetDeviceInfo(EndPointVars.ProductVersion, EndPointVars.KeyMakerRegistry);

            var deviceDetails = deviceInfo?.GetInfo().ToArray() ?? Array.Empty<InfoItem>();
            // Without device info there are no rows, so the major version is unused then.
            int winMajor = deviceInfo?.OsVersion.Major.Value ?? 0;
            // A major version of 10 with build 22000 or higher is shown as 11. For example, 10
            // with build "22631" gives "Windows 11", while "19045" or an unparsable build stays
            // "Windows 10".
            if (winMajor == 10 && int.TryParse(deviceInfo.OsVersion.Build.Value, out var buildNumber) && buildNumber >= 22000)
            {
                winMajor = 11;
            }
            IInfoRow osVersionTitle = new TextInfo($"Windows {winMajor:D}", false);

            // Only the item labelled exactly "OS Version" is rebuilt, with the Windows title row
            // placed before its existing rows. Every other item passes through unchanged.
            deviceDetails = deviceDetails
                            .Select(
                                (item) => item.Label == "OS Version" ? 
                                          new InfoItem(item.Label,
                                             new[] { osVersionTitle }.Concat(item.Rows).ToList()
                                                ) : item
                            ).ToArray();

            if (deviceDetails.Length > 0)
            {
                InfoGroup deviceGroup = new InfoGroup(Localization.deviceInfoSectionTitleHeader, deviceDetails);
                InfoGroups.Add(deviceGroup);
            }
        }
    
        private void Link_Click(object sender, RoutedEventArgs e)
        {
            // A sender that is not a ContentControl, or whose DataContext is not a LinkInfo,
            // reaches the null-link log branch.
            var link = (sender as ContentControl)?.DataContext as LinkInfo;
            if (link?.Link != null)
            {
                switch (link.Link)
                {
                    case EditDLSettings:
                        NetMap.applicationIStore.Send(ApplicationAction.NewEditDesktopLoginEnrollment(SelectedCredential.Handle));
                        break;
                    default:
                        Log.Write("InfoView:LinkClick Error handling link click. Link does not match DesktopLogin Settings.");
                        break;
                }
            }
            else
            {
                Log.Write("InfoView:LinkClick Error handling link click. Link object is NULL");
            }
        }

        private async void Credential_Delete(object sender, RoutedEventArgs e)
        {
            var app = App.CurrentApplication;
            var client = app.CoreClient;
            if (client != null)
            {
                // This passes the status stored during the last population, which is Undefined
                // when there was no extension info. Without a client, nothing happens.
                await client.DeletePasskeyAsync(SelectedCredential, _EnrollStatus);
            }
        }

        private void CardView_Loaded(object sender, RoutedEventArgs e)
        {
            OnLoaded();
        }

        private void CardView_Unloaded(object sender, RoutedEventArgs e)
        {
            OnUnloaded();
        }

        private void Copy_Clicked(object sender, RoutedEventArgs e)
        {
            // Copies the clicked button's content, as text, to the clipboard.
            Clipboard.SetText(((sender as Button).Content).ToString());
        }
    }
}
