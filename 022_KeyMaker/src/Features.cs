/*
 * Holds the client's feature-flag state, with most switches on by default, and refreshes it from a
 * map of active feature names to values. Refresh changes nothing unless the endpoint configuration
 * enables Optimizely. A flag counts as on when its key is present, whatever its value. Only the
 * auth transaction entry has its value parsed. After updating, Refresh returns the same two-entry
 * map that GetFlags builds, which pairs the PGP and secure fleet flags with their current state.
 */
using EltaRio;
using QuavaLin;
using static CoreClient.HostMsg;
using Newtonsoft.Json;

namespace KeyMaker
{
    public class Features
    {
        public bool IsSentryVerboseEnabled { get; private set; } = true;
        public double SentrySampleRate { get; private set; } = 0.1;
        public bool IsContinuousAuthEnabled { get; private set; } = true;
        /// <summary>
        /// Null until the first enabled Refresh, so that first Refresh always counts as a change
        /// and pushes its value to the secure fleet store, even when it is true; until then
        /// IsSecureFleetEnabled reports true.
        /// </summary>
        private bool? _isSecureFleetEnabledNullable = null;
        public bool IsSecureFleetEnabled => _isSecureFleetEnabledNullable ?? true;
        public bool IsTrustedSourceEnabled { get; private set; } = true;
        public bool IsSoftwareCryptoProviderEnabled { get; private set; } = false;

        public Dictionary<EltaRio.OptimizelyFlag, bool> GetFlags()
        {
            return new Dictionary<EltaRio.OptimizelyFlag, bool>()
            {
                { EltaRio.OptimizelyFlag.PgpEnabled , GPGKeys.IsFeatureFlagEnabled},
                { EltaRio.OptimizelyFlag.SecureFleetEnabled , IsSecureFleetEnabled }
            };
        }

        public Dictionary<EltaRio.OptimizelyFlag, bool> Refresh(IReadOnlyDictionary<string, string> features, ICredential? selectedCredential)
        {
            if (DorraFen.EndPointVars.EndPointVars.IsOptimizelyEnabled)
            {
                if (selectedCredential != null)
                {
                    // The PGP flag is only updated when a credential is selected; otherwise it
                    // keeps its previous value.
                    GPGKeys.IsFeatureFlagEnabled = features.ContainsKey("pgp_keys");
                }

                IsSentryVerboseEnabled = features.ContainsKey("verbose_sentry_transactions");
                if (features.TryGetValue("auth_transaction", out var authTransactionData))
                {
                    // The value is parsed as a JSON object of numbers; only "sample_rate" is read,
                    // and if it is absent the rate keeps its previous value (0.1 at first).
                    var dict = JsonConvert.DeserializeObject<Dictionary<string, double>>(authTransactionData);

                    if (dict.TryGetValue("sample_rate", out double sampleRate))
                    {
                        SentrySampleRate = sampleRate;
                    }
                }


                var isSecureFleetEnabled = features.ContainsKey("secure_fleet");
                // A bool compared with a null bool? is unequal, so the log and Send happen on the
                // first refresh and afterwards only when the flag flips.
                if (isSecureFleetEnabled != _isSecureFleetEnabledNullable)
                {
                    BILogging.Log.Write($"Optimizely flag for SecureFleetEnabled set to {isSecureFleetEnabled}");
                    _isSecureFleetEnabledNullable = isSecureFleetEnabled;
                    JalriTro.NetMap.secureFleetIStore.Send(JalriTro.SecureFleetAction.NewSetEnabled(isSecureFleetEnabled));
                }

                IsContinuousAuthEnabled = features.ContainsKey("continuous_auth");

                IsTrustedSourceEnabled = features.ContainsKey("trusted_authentication");

                IsSoftwareCryptoProviderEnabled = features.ContainsKey("software_crypto_provider");
            }

            return GetFlags();
        }
    }
}
