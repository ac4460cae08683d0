/*
 * Represents one credential of the V0 realm: tenant, key and optional identity data set once by a
 * constructor, plus light and dark logo images filled in later. RefreshImages asks the shared
 * CredentialImages instance for the logo at LogoURL. When the callback arrives, it sets both
 * images to the same bitmap and raises PropertyChanged so bound views update. Equality compares
 * every stored value, the images by reference and the Chain and SSIDs arrays by content, and
 * GetHashCode mixes the same values. GetInfo turns the non-empty fields into display rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using DorraFen.EndPointVars;
using KmLocalization;

namespace QuavaLin
{
    public class CredentialV0 : ICredential
    {
        public string ID { get; }

        public string LogoURL { get; }
        public string TenantDisplayName { get; }
        public string TenantID { get => Handle; }
        public string RealmID { get => "V0"; }
        /// <summary>
        /// Returns true for every input, null included, so a V0 credential matches any realm it is
        /// asked about.
        /// </summary>
        public bool RealmIDEquals(string realmID)
        {
            return true;
        }
        /// <summary>
        /// Formats the localized tenant-ID text with Handle as its only argument.
        /// </summary>
        public string TenantDisplayInfo { get => string.Format(Localization.secureFleetTenantID, Handle); }
        public string Handle { get; }
        public string KeyHandle { get; }

        public string LoginUri { get; }
        public DateTime Created { get; }
        public CredentialState State { get; set; }

        /// <summary>
        /// Defaults to empty, but the longer constructors overwrite it with whatever array is
        /// passed.
        /// </summary>
        public string[] Chain { get; } = Array.Empty<string>();
        public int ChainLength { get => Chain.Length; }
        public bool HasIdentity { get; }
        public string IdentityID { get; }
        public string IdentityDisplayName { get; }
        public string IdentityUserName { get; }
        public string IdentityEmailAddress { get; }
        public string IdentityExternalID { get; }
        public string DeviceCredentialID { get; }
        /// <summary>
        /// Yields the logo URL alone, or nothing when LogoURL is null; an empty string is still
        /// yielded.
        /// </summary>
        public IEnumerable<string> ImageURLs { get => new string[] { LogoURL }.Where(x => x != null); }
        /// <summary>
        /// Uses the identity display name whenever an identity constructor was used, even if that
        /// name is null.
        /// </summary>
        public string Name { get => HasIdentity ? IdentityDisplayName : TenantDisplayName; }
        /// <summary>
        /// V0 has a single logo, so both themed URLs return LogoURL and both images receive the
        /// same bitmap.
        /// </summary>
        public string LightLogoURL { get => LogoURL; }
        public string DarkLogoURL { get => LogoURL; }

        public ImageSource ImageDark
        {
            get => _ImageDark;
            // The private setters go through SetProperty, which raises PropertyChanged only when
            // the stored reference changes.
            private set => SetProperty(ref _ImageDark, value);
        }
        public ImageSource ImageLight
        {
            get => _ImageLight;
            private set => SetProperty(ref _ImageLight, value);
        }
        /// <summary>
        /// Both this property and KeyType read the same InternalKeyType through the ICredential
        /// interface.
        /// </summary>
        public bool IsSecurityKey { get => (this as ICredential).InternalKeyType == KeyType.SecurityKey; }
        public KeyType KeyType { get => (this as ICredential).InternalKeyType; }

        /// <summary>
        /// One database path shared by every instance, Authenticator.db in a folder under the
        /// user's roaming application data. It is handed to CredentialImages on each RefreshImages
        /// call.
        /// </summary>
        private static readonly string ClientStoreDbPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), 
            EndPointVars.KeyMakerFolder, "Authenticator.db");

        private ImageSource _ImageDark;
        private ImageSource _ImageLight;

        /// <summary>
        /// Created takes the current local time, State keeps its default, Chain and SSIDs stay
        /// empty and HasIdentity is false. Image loading starts before the constructor returns.
        /// </summary>
        public CredentialV0(string id, string handle, string tenantName, string logo, string loginUrl)
        {
            ID = id;
            Handle = handle;
            TenantDisplayName = tenantName;
            LogoURL = logo;
            LoginUri = loginUrl;
            Created = DateTime.Now;

            RefreshImages();
        }

        /// <summary>
        /// Only this constructor sets the identity fields and sets HasIdentity to true, which
        /// switches Name to IdentityDisplayName.
        /// </summary>
        public CredentialV0(string id, string handle, string tenantName, string logo, string loginUrl, DateTime created, CredentialState state, string[] chain, string keyHandle, string rootFingerprint, string deviceCredentialID, string identityID, string identityDisplayName, string identityUserName, string identityEmailAddress, string identityExternalID, string[] ssids)
        {
            ID = id;
            Handle = handle;
            TenantDisplayName = tenantName;
            LogoURL = logo;
            LoginUri = loginUrl;
            Created = created;
            State = state;

            Chain = chain;
            KeyHandle = keyHandle;
            RootFingerprint = rootFingerprint;
            DeviceCredentialID = deviceCredentialID;

            IdentityID = identityID;
            IdentityDisplayName = identityDisplayName;
            IdentityUserName = identityUserName;
            IdentityEmailAddress = identityEmailAddress;
            IdentityExternalID = identityExternalID;
            HasIdentity = true;
            SSIDs = ssids;

            RefreshImages();
        }

        /// <summary>
        /// This matches the identity constructor without identity data, so HasIdentity stays false
        /// and the identity fields stay null.
        /// </summary>
        public CredentialV0(string id, string handle, string tenantName, string logo, string loginUrl, DateTime created, CredentialState state, string[] chain, string keyHandle, string rootFingerprint, string deviceCredentialID, string[] ssids)
        {
            ID = id;
            Handle = handle;
            TenantDisplayName = tenantName;
            LogoURL = logo;
            LoginUri = loginUrl;
            Created = created;
            State = state;

            Chain = chain;
            KeyHandle = keyHandle;
            RootFingerprint = rootFingerprint;
            DeviceCredentialID = deviceCredentialID;
            SSIDs = ssids;

            RefreshImages();
        }

        /// <summary>
        /// Will not load the images. Use only for testing purposes.
        /// </summary>
        public CredentialV0(bool mock, string id, string handle, string tenantName, string logo, string loginUrl, DateTime created, CredentialState state, string[] chain, string keyHandle, string rootFingerprint, string deviceCredentialID, string[] ssids)
        {
            // Because RefreshImages is not called, CredentialImages is never reached from here, so
            // no database file is opened and no download starts.
            ID = id;
            Handle = handle;
            TenantDisplayName = tenantName;
            LogoURL = logo;
            LoginUri = loginUrl;
            Created = created;
            State = state;

            Chain = chain;
            KeyHandle = keyHandle;
            RootFingerprint = rootFingerprint;
            DeviceCredentialID = deviceCredentialID;

            HasIdentity = false;
            SSIDs = ssids;
        }

        /// <summary>
        /// Triggers a download of the images in the background and updates the source properties once done.
        /// </summary>
        public void RefreshImages()
        {
            // load logo image

            CredentialImages.GetInstance(ClientStoreDbPath).LoadImage(LogoURL, (BitmapImage bitmap) =>
            {
                // The callback may arrive on the UI dispatcher through CredentialImages. The
                // reference check skips the updates when the same bitmap is delivered again.
                if (ImageLight != bitmap)
                {
                    ImageLight = bitmap;
                    ImageDark = bitmap;

                    NotifyPropertyChanged(nameof(ImageLight));
                    NotifyPropertyChanged(nameof(ImageDark));
                }
            });
        }

        /// <summary>
        /// Lazily yields rows in a fixed order and skips null or empty fields. The creation time is
        /// always the last row, formatted as full date with short time in the current culture.
        /// </summary>
        public IEnumerable<InfoItem> GetInfo()
        {
            if (!string.IsNullOrEmpty(TenantDisplayName))
            {
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleTenantDisplayName, TenantDisplayName);
            }

            if (!string.IsNullOrEmpty(Handle))
            {
                // Only the tenant ID row offers a copy button.
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleTenantId, showCopyButton: true, Handle);
            }

            if (!string.IsNullOrEmpty(IdentityDisplayName))
            {
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleUserDisplayName, IdentityDisplayName);
            }

            if (!string.IsNullOrEmpty(IdentityUserName))
            {
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleUserName, IdentityUserName);
            }

            if (!string.IsNullOrEmpty(IdentityEmailAddress))
            {
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleUserEmail, IdentityEmailAddress);
            }

            yield return new InfoItem(Localization.infoSectionTitleCreatedAt, Created.ToString("f", System.Globalization.CultureInfo.CurrentCulture));
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public bool Equals(ICredential rhs)
        {
            // The same reference is equal at once; null or any other ICredential type is unequal.
            if (object.ReferenceEquals(this, rhs))
            {
                return true;
            }

            if (rhs is not CredentialV0 other)
            {
                return false;
            }

            // Every stored value takes part, and the images compare by reference. Two credentials
            // with identical data therefore differ while only one of them has received its bitmap.
            return ID == other.ID &&
                TenantDisplayName == other.TenantDisplayName &&
                Handle == other.Handle &&
                KeyHandle == other.KeyHandle &&
                Created == other.Created &&
                LogoURL == other.LogoURL &&
                LoginUri == other.LoginUri &&
                RootFingerprint == other.RootFingerprint &&
                DeviceCredentialID == other.DeviceCredentialID &&
                IdentityID == other.IdentityID &&
                IdentityDisplayName == other.IdentityDisplayName &&
                IdentityUserName == other.IdentityUserName &&
                IdentityEmailAddress == other.IdentityEmailAddress &&
                IdentityExternalID == other.IdentityExternalID &&
                State == other.State &&
                ReferenceEquals(ImageLight, other.ImageLight) &&
                ReferenceEquals(ImageDark, other.ImageDark) &&
                AreArraysEquivalent(Chain, other.Chain) &&
                AreArraysEquivalent(SSIDs, other.SSIDs);
        }

        public override bool Equals(object obj)
        {
            // The cast sends null and non-CredentialV0 objects to the typed overload, where they
            // compare unequal.
            return Equals(obj as CredentialV0);
        }

        /// <summary>
        /// The hash mixes the same values Equals compares, so equal credentials give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            // Arrays hash by their contents, matching how Equals compares them.
            return (ID, TenantDisplayName, Handle, KeyHandle, Created, LogoURL, LoginUri, RootFingerprint, DeviceCredentialID, State, ImageLight, ImageDark, GetArrayHashCode(Chain), GetArrayHashCode(SSIDs), IdentityID, IdentityDisplayName, IdentityUserName, IdentityEmailAddress, IdentityExternalID).GetHashCode();
        }

        /// <summary>
        /// Folds element hashes with 17 and 31 and lets overflow wrap. Null gives 0, an empty array
        /// gives 17, and a one-item array gives 17*31 + h = 527 + h. So null and empty hash
        /// differently, just as AreArraysEquivalent treats them as unequal.
        /// </summary>
        private static int GetArrayHashCode<T>(T[] a)
        {
            if (a == null)
            {
                return 0;
            }

            unchecked
            {
                int hash = 17;
                foreach (T item in a)
                {
                    hash = hash * 31 + EqualityComparer<T>.Default.GetHashCode(item);
                }
                return hash;
            }
        }

        public static bool operator ==(CredentialV0 lhs, CredentialV0 rhs)
        {
            if (ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // This line is reached only when the references differ. A null lhs yields null, which
            // is not true, so null == non-null is false.
            return lhs?.Equals(rhs) == true;
        }

        public static bool operator !=(CredentialV0 lhs, CredentialV0 rhs) => !(lhs == rhs);

        private static bool AreArraysEquivalent<T>(T[] a, T[] b)
        {
            // The same reference, including null on both sides, is equal, and one null side is
            // unequal. Otherwise elements are compared in order with default equality.
            return ReferenceEquals(a, b) || (a != null && b != null && a.SequenceEqual(b));
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        private bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // The two-argument Equals here is object.Equals, so images compare by reference and
            // null equals null.
            if (!Equals(field, value))
            {
                field = value;
                NotifyPropertyChanged(propertyName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Defaults to empty; the full constructors replace it with the array they are given.
        /// </summary>
        public string[] SSIDs { get; } = Array.Empty<string>();

        public string RootFingerprint { get; }
    }
}
