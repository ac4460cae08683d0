/*
 * Holds one identity credential's tenant, realm, identity, key and logo data. Nearly everything is
 * fixed at construction; only State and the two logo images can change afterwards. By default the
 * constructor starts logo loading at once: RefreshImages asks CredentialImages, tied to an
 * Authenticator.db path under the roaming AppData folder, to load each logo URL and hand back a
 * bitmap. The private image setters then raise PropertyChanged so bound UI can update. Equality
 * and hashing cover the nineteen stored data values but not the images, and GetInfo turns the
 * populated fields into localized label/value rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using QuavaLin;
using DorraFen.EndPointVars;
using KmLocalization;
using Localization = KmLocalization.Localization;

#nullable enable

namespace QuavaLin
{
    public class CredentialV1 : ICredential
    {
        public string ID { get; }
        public DateTime LocalCreated { get; }
        public DateTime LocalUpdated { get; }
        public string ApiBaseUrl { get; }
        public string TenantID { get; }
        public string TenantDisplayName { get; }
        /// <summary>
        /// Computed on every read by inserting TenantID into the localized tenant-ID template, so
        /// nothing is cached and it always follows TenantID.
        /// </summary>
        public string TenantDisplayInfo
        {
            get
            {
                return string.Format(Localization.secureFleetTenantID, TenantID);
            }
        }
        public string RealmID { get; }
        public string RealmDisplayName { get; }
        public string IdentityID { get; }
        public string IdentityDisplayName { get; }
        public string IdentityUserName { get; }
        public string IdentityEmailAddress { get; }
        public string KeyHandle { get; }
        /// <summary>
        /// The only public setter on the type; changing it changes the results of Equals and
        /// GetHashCode, but no PropertyChanged event is raised because it is a plain auto-property.
        /// </summary>
        public CredentialState State { get; set; }
        public DateTime Created { get; }
        public DateTime Updated { get; }
        public string LightLogoURL { get; }
        public string DarkLogoURL { get; }
        public string SupportURL { get; }

        /// <summary>
        /// Starts null and is filled only by the RefreshImages callback, which may run after the
        /// constructor has returned.
        /// </summary>
        private ImageSource _ImageDark;
        public ImageSource ImageDark
        {
            get
            {
                return _ImageDark;
            }
            private set
            {
                SetProperty(ref _ImageDark, value);
            }
        }

        private ImageSource _ImageLight;
        public ImageSource ImageLight
        {
            get
            {
                return _ImageLight;
            }
            private set
            {
                SetProperty(ref _ImageLight, value);
            }
        }

        public bool IsSecurityKey
        {
            get
            {
                // InternalKeyType is a default member of ICredential, and C# only reaches such a
                // member through an interface-typed reference; hence the cast on this.
                return ((ICredential)this).InternalKeyType == KeyType.SecurityKey;
            }
        }

        // ICredentialInfo
        public bool RealmIDEquals(string realmID)
        {
            // Ordinal comparison ignoring case, so "RealmA" and "realma" count as equal; RealmID
            // itself must be non-null, since Equals is called on it.
            return RealmID.Equals(realmID, StringComparison.OrdinalIgnoreCase);
        }

        public KeyType KeyType
        {
            get
            {
                return ((ICredential)this).InternalKeyType;
            }
        }

        // ICredential


        public string Name
        {
            get
            {
                return IdentityDisplayName;
            }
        }

        public string Handle { get; }

        public IEnumerable<string> ImageURLs
        {
            get
            {
                // Nulls are dropped before Distinct, so two null URLs give an empty sequence,
                // identical light and dark URLs give a single entry, and (a, null) gives just [a].
                return new string?[] { LightLogoURL, DarkLogoURL }.Where(x => x != null).Distinct()!;
            }
        }

        /// <summary>
        /// Evaluated once when the type initializes: roaming AppData, then the KeyMakerFolder name,
        /// then Authenticator.db. This is the path RefreshImages hands to CredentialImages.
        /// </summary>
        static readonly string ClientStoreDbPath = Path.Combine(
                      Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                      EndPointVars.KeyMakerFolder,
                      "Authenticator.db");

        /// <summary>
        /// Every argument is optional, so callers can set any subset. Missing strings stay null and
        /// missing timestamps become DateTime.MinValue, which Equals and GetInfo treat as real
        /// values; GetInfo prints MinValue as the created date. With refreshImages left true, logo
        /// loading starts before the constructor returns. Pass false to build an instance without
        /// touching the image store.
        /// </summary>
        public CredentialV1(
            string? id = null,
            DateTime? localCreated = null,
            DateTime? localUpdated = null,
            string? apiBaseUrl = null,
            string? tenantID = null,
            string? tenantDisplayName = null,
            string? realmID = null,
            string? realmDisplayName = null,
            string? identityID = null,
            string? identityDisplayName = null,
            string? identityUserName = null,
            string? identityEmailAddress = null,
            string? keyHandle = null,
            CredentialState state = CredentialState.Active,
            DateTime? created = null,
            DateTime? updated = null,
            string? lightLogoUrl = null,
            string? darkLogoUrl = null,
            string? supportUrl = null,
            bool refreshImages = true)
        {
            ID = id;
            LocalCreated = localCreated ?? DateTime.MinValue;
            LocalUpdated = localUpdated ?? DateTime.MinValue;
            ApiBaseUrl = apiBaseUrl;
            TenantID = tenantID;
            TenantDisplayName = tenantDisplayName;
            RealmID = realmID;
            RealmDisplayName = realmDisplayName;
            IdentityID = identityID;
            IdentityDisplayName = identityDisplayName;
            IdentityUserName = identityUserName;
            IdentityEmailAddress = identityEmailAddress;
            KeyHandle = keyHandle;
            State = state;
            Created = created ?? DateTime.MinValue;
            Updated = updated ?? DateTime.MinValue;
            LightLogoURL = lightLogoUrl;
            DarkLogoURL = darkLogoUrl;
            SupportURL = supportUrl;
            if (refreshImages)
                RefreshImages();
        }

        /// <summary>
        /// Fixed at true for every instance of this class.
        /// </summary>
        public bool HasIdentity { get; } = true;

        /// <summary>
        /// Each call requests both logos again, including null URLs. Each callback goes through a
        /// private setter, so PropertyChanged fires only when the delivered bitmap differs from the
        /// one already stored.
        /// </summary>
        public void RefreshImages()
        {
            var credentialImages = CredentialImages.GetInstance(ClientStoreDbPath);
            credentialImages.LoadImage(LightLogoURL, (bitmap) => this.ImageLight = bitmap);
            credentialImages.LoadImage(DarkLogoURL, (bitmap) => this.ImageDark = bitmap);
        }

        public IEnumerable<string> GetLogoURLs()
        {
            // Built exactly as ImageURLs: nulls removed, then duplicates collapsed.
            return new string?[] { LightLogoURL, DarkLogoURL }.Where(x => x != null).Distinct()!;
        }

        /// <summary>
        /// Yields rows lazily in a fixed order: tenant name, tenant ID, user display name, user
        /// name, email, each only when non-empty. The created time always comes last, formatted
        /// with the current culture's "f" pattern (full date, short time). An all-empty credential
        /// yields just that final row. Only the tenant ID row passes true to InfoItem.
        /// </summary>
        public IEnumerable<InfoItem> GetInfo()
        {
            if (!string.IsNullOrEmpty(TenantDisplayName))
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleTenantDisplayName, TenantDisplayName);
            if (!string.IsNullOrEmpty(TenantID))
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleTenantId, true, TenantID);

            if (!string.IsNullOrEmpty(IdentityDisplayName))
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleUserDisplayName, IdentityDisplayName);
            if (!string.IsNullOrEmpty(IdentityUserName))
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleUserName, IdentityUserName);
            if (!string.IsNullOrEmpty(IdentityEmailAddress))
                yield return new InfoItem(Localization.deviceInfoSubsectionTitleUserEmail, IdentityEmailAddress);

            yield return new InfoItem(Localization.infoSectionTitleCreatedAt, Created.ToString("f", CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Value equality over the nineteen stored fields, using ordinal string ==; the images,
        /// Handle and HasIdentity are ignored. Null, and any ICredential that is not a
        /// CredentialV1, compare unequal.
        /// </summary>
        public bool Equals(ICredential? rhs)
        {
            if (ReferenceEquals(this, rhs))
                return true;
            CredentialV1? rhs1 = rhs as CredentialV1;
            if (rhs1 is null)
                return false;
            return
                ID == rhs1.ID &&
                LocalCreated == rhs1.LocalCreated &&
                LocalUpdated == rhs1.LocalUpdated &&
                ApiBaseUrl == rhs1.ApiBaseUrl &&
                TenantID == rhs1.TenantID &&
                TenantDisplayName == rhs1.TenantDisplayName &&
                RealmID == rhs1.RealmID &&
                RealmDisplayName == rhs1.RealmDisplayName &&
                IdentityID == rhs1.IdentityID &&
                IdentityDisplayName == rhs1.IdentityDisplayName &&
                IdentityUserName == rhs1.IdentityUserName &&
                IdentityEmailAddress == rhs1.IdentityEmailAddress &&
                KeyHandle == rhs1.KeyHandle &&
                State == rhs1.State &&
                Created == rhs1.Created &&
                Updated == rhs1.Updated &&
                LightLogoURL == rhs1.LightLogoURL &&
                DarkLogoURL == rhs1.DarkLogoURL &&
                SupportURL == rhs1.SupportURL
            ;
        }

        public override bool Equals(object obj)
        {
            // A non-CredentialV1 argument becomes null here and so compares unequal.
            return Equals(obj as CredentialV1);
        }

        public override int GetHashCode()
        {
            // Hashes the same nineteen values Equals compares, so equal instances hash alike; the
            // value tuple nests past seven items but still combines every element. Because State
            // is settable and included, an instance's hash changes when State changes.
            return (
                ID,
                LocalCreated,
                LocalUpdated,
                ApiBaseUrl,
                TenantID,
                TenantDisplayName,
                RealmID,
                RealmDisplayName,
                IdentityID,
                IdentityDisplayName,
                IdentityUserName,
                IdentityEmailAddress,
                KeyHandle,
                State,
                Created,
                Updated,
                LightLogoURL,
                DarkLogoURL,
                SupportURL
            ).GetHashCode();
        }

        public static bool operator ==(CredentialV1? lhs, CredentialV1? rhs)
        {
            // Both null, or the same reference, gives true. A null left side with a non-null right
            // side gives false through the ?? fallback. Otherwise the typed Equals decides, which
            // also returns false for a null right side.
            if (ReferenceEquals(lhs, rhs))
                return true;
            return lhs?.Equals(rhs) ?? false;
        }
        public static bool operator !=(CredentialV1? lhs, CredentialV1? rhs)
        {
            return !(lhs == rhs);
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Through CallerMemberName, a call from the ImageLight setter reports "ImageLight". The
        /// field is written and the event raised only when object.Equals says the value changed,
        /// and the return value tells the caller which of the two happened.
        /// </summary>
        private bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            if (!object.Equals(field, value))
            {
                field = value;
                NotifyPropertyChanged(propertyName!);
                return true;
            }
            return false;
        }
    }
}
