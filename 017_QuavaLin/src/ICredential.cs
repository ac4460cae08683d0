/*
 * Defines the shared shape of a credential shown in the UI: tenant, realm, identity and key data,
 * logo URLs and loaded images, info rows, change notification and value equality between
 * credentials.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

#nullable enable

namespace QuavaLin
{
    public interface ICredential : INotifyPropertyChanged, IEquatable<ICredential>, ICredentialInfo
    {
        public string Handle { get; }
        public string TenantDisplayName { get; }
        public string TenantDisplayInfo { get; }
        public string TenantID { get; }
        public string RealmID { get; }
        public new bool RealmIDEquals(string realmID);

        public bool HasIdentity { get; }
        public string IdentityID { get; }
        public string IdentityDisplayName { get; }
        public string IdentityUserName { get; }
        public string IdentityEmailAddress { get; }

        public CredentialState State { get; set; }

        public DateTime Created { get; }
        public string KeyHandle { get; }

        public ImageSource ImageLight { get; }
        public ImageSource ImageDark { get; }
        public string LightLogoURL { get; }
        public string DarkLogoURL { get; }
        public IEnumerable<string> ImageURLs { get; }

        public void RefreshImages();

        public IEnumerable<InfoItem> GetInfo();
        public new string Name { get; }

        public bool IsSecurityKey { get; }

        public KeyType KeyType { get; }

        /// <summary>
        /// A default interface member: implementers inherit it without declaring it, and it is
        /// reachable only through an ICredential reference, which is why CredentialV1 casts itself.
        /// It looks the key type up from ID on every read, with no caching.
        /// </summary>
        KeyType InternalKeyType
        {
            get
            {
                return CredentialInfo.GetKeyType(ID);
            }
        }
    }
}
