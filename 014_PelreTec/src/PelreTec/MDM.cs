/*
 * Reads device identifiers from the local machine registry and returns F# options or strings.
 * Registry keys are opened through usingMaybe, which turns a missing key (null) into None and
 * disposes every opened key once its callback returns. The enrollment lookup walks the subkeys
 * under SOFTWARE\Microsoft\Enrollments and stops at the first one that yields a value. The
 * agent-id lookup reads one binary value and formats it as lowercase hex, or returns an empty
 * string.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.Win32;

namespace PelreTec
{
    public static partial class MDM
    {
        /// <summary>
        /// In F#, None is represented as null, so a null resource short-circuits to None without
        /// running the action.
        /// </summary>
        internal static Microsoft.FSharp.Core.FSharpOption<TResult> usingMaybe<T, TResult>(T resource, Func<T, Microsoft.FSharp.Core.FSharpOption<TResult>> action) where T : class, IDisposable
        {
            var wrapped = resource != null ? Microsoft.FSharp.Core.FSharpOption<T>.Some(resource) : null;
            if (wrapped == null)
            {
                return null;
            }

            // The key is disposed after action returns, so the action must finish using it and
            // must not keep a reference to it.
            using var isome = wrapped.Value;
            return action(isome);
        }

        public static Microsoft.FSharp.Core.FSharpOption<string> getIntuneManagedDeviceProperty(string keyName)
        {
            return usingMaybe<RegistryKey, string>(
                Registry.LocalMachine?.OpenSubKey(@"SOFTWARE\Microsoft\Enrollments"),
                baseKey =>
                {
                    var subNames = baseKey.GetSubKeyNames();

                    // TryPick evaluates the subkeys in order and returns the first Some, so later
                    // enrollments are never opened once one matches.
                    return Microsoft.FSharp.Collections.SeqModule.TryPick(FuncConvert.FromFunc<string, Microsoft.FSharp.Core.FSharpOption<string>>(subName =>
                    {
                        return usingMaybe<RegistryKey, string>(
                            baseKey.OpenSubKey(subName),
                            regKey =>
                            {
                                var providerId = regKey.GetValue("ProviderID");
                                // The match is an exact ordinal comparison; a missing ProviderID
                                // or a non-string value yields None, and the next subkey is tried.
                                if (providerId is string provider && string.Equals(provider, "MS DM Server"))
                                {
                                    return usingMaybe<RegistryKey, string>(
                                        regKey.OpenSubKey(@"DMClient\MS DM Server"),
                                        new KeyValueLookup(keyName).Invoke);
                                }

                                return null;
                            });
                    }), subNames);
                });
        }
        
        public static string getCrowdStrikeAgentId()
        {
            // If this key or its AG value is absent, the method returns an empty string instead of
            // None.
            var regKey = Registry.LocalMachine?.OpenSubKey(@"SYSTEM\CrowdStrike\{9b03c1d9-3138-44ed-9fae-d9f4c034b88d}\{16e0423f-7058-48c9-a204-725362b67639}\Default");
            Microsoft.FSharp.Core.FSharpOption<object> id = null;
            if (regKey != null)
            {
                var list = regKey.GetValueNames();
                if (Microsoft.FSharp.Collections.SeqModule.Exists(FuncConvert.FromFunc<string, bool>(f => string.Equals(f, "AG")), list))
                {
                    var agIdBytes = regKey.GetValue("AG");
                    if (agIdBytes != null)
                    {
                        id = Microsoft.FSharp.Core.FSharpOption<object>.Some(agIdBytes);
                    }
                }
            }

            if (id == null)
            {
                return "";
            }

            // The cast throws if AG is not binary data; for example, the bytes 0x0A 0xFF become
            // "0A-FF" and then "0aff".
            var hexString = BitConverter.ToString((byte[])id.Value);
            return hexString.Replace("-", "").ToLower();
        }

        [Serializable]
        internal sealed partial class KeyValueLookup : FSharpFunc<RegistryKey, Microsoft.FSharp.Core.FSharpOption<string>>
        {
            /// <summary>
            /// This is the value name that the lookup uses against the DMClient\MS DM Server subkey
            /// it receives.
            /// </summary>
            public string keyName;

            internal KeyValueLookup(string keyName)
            {
                this.keyName = keyName;
            }
        }
    }
}
