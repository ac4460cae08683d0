/*
 * Carries a bare credential ID as a context object and maps a credential ID's prefix to its key
 * type.
 */
using System;

namespace QuavaLin
{
    public class CredentialContext : ICredentialInfo
    {
        public string ID { get; init; }

        public CredentialContext(string id)
        {
            ID = id;
        }
    }

    public static class CredentialInfo
    {
        public static KeyType GetKeyType(string credentialID)
        {
            // Prefixes are tested in order and case-sensitively: "pv01" gives SecurityKey, while
            // "PV01", null or an unmatched prefix gives Unknown.
            if (!string.IsNullOrEmpty(credentialID))
            {
                if (credentialID.StartsWith("cr"))
                {
                    return KeyType.Credential;
                }
                else if (credentialID.StartsWith("pv"))
                {
                    return KeyType.SecurityKey;
                }
                else if (credentialID.StartsWith("mk"))
                {
                    return KeyType.Managed;
                }
                else if (credentialID.StartsWith("pgp"))
                {
                    return KeyType.PGP;
                }
            }
            return KeyType.Unknown;
        }

    }
}
