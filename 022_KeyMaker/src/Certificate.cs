/*
 * Creates or reuses a named ECDSA P-256 key in the Windows software key storage provider. It also
 * builds a self-signed P-256 certificate and adds it to the current user's personal store under a
 * given friendly name. Both methods return null on every path.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace KeyMaker
{
    public static class Certificate
    {
        public static string? CreateKSPCertificate(string handle)
        {
            CngProvider ksp = CngProvider.MicrosoftSoftwareKeyStorageProvider;
            // A named key persists in the provider, so a later call with the same handle opens the
            // stored key instead of creating a new one.
            if (!CngKey.Exists(handle, ksp))
            {
                // Plaintext export has to be allowed when the key is created, or the unencrypted
                // PKCS#8 export below is refused for this key.
                CngKeyCreationParameters creationParams = new()
                {
                    ExportPolicy = CngExportPolicies.AllowPlaintextExport,
                    KeyCreationOptions = CngKeyCreationOptions.None,
                    Provider = ksp,
                };
                CngKey k = CngKey.Create(CngAlgorithm.ECDsaP256, handle, creationParams);
                // The private key is exported as an unencrypted PKCS#8 blob, then rendered as
                // multi-line text by AsnEncodedData.Format; the opened key in the other branch
                // gets the same treatment.
                byte[] curvePrivateKeyPrefix = k.Export(CngKeyBlobFormat.Pkcs8PrivateBlob);
                AsnEncodedData asn = new AsnEncodedData (curvePrivateKeyPrefix);
                string pem = asn.Format (true);
            }
            else
            {
                CngKey existingKey = CngKey.Open(handle, ksp);
                byte[] curvePrivateKeyPrefix = existingKey.Export(CngKeyBlobFormat.Pkcs8PrivateBlob);
                AsnEncodedData asn = new AsnEncodedData (curvePrivateKeyPrefix);
                string pem = asn.Format (true);
            }

            return null;


        }

        public static string? CreateCertificate(string handle)
        {
            // This key starts in memory; the certificate is reloaded with a persisted key set, so
            // the store keeps a usable pair after Add.
            ECDsa tempKey = ECDsa.Create();
            // A key size of 256 selects the NIST P-256 curve for this key.
            tempKey.KeySize = 256;

            // The extensions mark the certificate as a critical end-entity (non-CA) with no
            // path-length limit, and restrict its critical key usage to signing and key
            // encipherment.
            CertificateRequest certReq = new("CN = KeyMaker Certificate; L = KeyMaker Certificate", tempKey, HashAlgorithmName.SHA256)
            {
                CertificateExtensions =
                {
                    new X509BasicConstraintsExtension(false,
                        false,
                        0,
                        true),
                    new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature |
                        X509KeyUsageFlags.KeyEncipherment,
                        true),
                }
            };
            // The start time is two seconds in the past so the certificate already counts as valid
            // when used at once, and it expires fifteen years later.
            X509Certificate2 c = X509CertificateLoader.LoadPkcs12(certReq.CreateSelfSigned(DateTimeOffset.UtcNow.AddSeconds(-2),
                                            DateTimeOffset.UtcNow.AddYears(15)).Export(X509ContentType.Pfx),
                                     null, X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.UserKeySet);

            c.FriendlyName = handle;

            X509Store store = new(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(c);

            return null;
        }
    }
}
