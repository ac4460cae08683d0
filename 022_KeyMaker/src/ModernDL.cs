/*
 * Handles on-behalf-of enrollment requests that arrive as JWT strings, and keeps the application's
 * credential database and the dl2IStore key dictionary in step with inserted PIV security keys.
 * HandleSchemeRequest claims a lock-guarded flag and moves to the UI thread. It parses the token
 * into a DLEnrollPayload, checks for a credential in the payload's tenant and realm, then opens
 * the main window and hands the payload to dl2IStore; the flag stays set until a failure path or
 * ResetEnrollingOnBehalfOf clears it. For security keys, InitSecurityKeyCallback registers
 * SecurityKeyCallback for connect events, while GetKeysFromCore pulls the whole key list; both
 * filter keys, compare them with the database and dictionary, clear and re-add PIV credentials
 * when they differ, and then ask credentialsIStore to refresh. Several entry points switch to the
 * UI thread through the dispatcher before touching the stores.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Threading;
using static EltaRio.Notifications;
using QuavaLin;
using CoreBridge;
using CoreClient;
using JalriTro;
using JalriTro.Actions;
using KmLocalization;
using Microsoft.FSharp.Core;
using Microsoft.FSharpLu.Json;
using Newtonsoft.Json;
using System;

namespace KeyMaker
{
    /// <summary>
    /// Holds no state besides the on-behalf-of enrollment flag and its lock; every other value is
    /// read from App.CurrentApplication, App.Globals or the NetMap stores on each call.
    /// </summary>
    static class ModernDL
    {
        /// <summary>
        /// Returns the ID of the credential to use for an on-behalf-of request, or null when the
        /// application, its credential list or any credential in the same tenant and realm is
        /// missing. TenantID and UPN compare ordinally ignoring case; realm matching is left to
        /// RealmIDEquals.
        /// </summary>
        public static string FindCredentialID(string upn, string tenantID, string realmID)
        {
            if (App.CurrentApplication == null)
            {
                BILogging.Log.Write(
                    $"ModernDL:FindCredentialId Error: Application is Null.");
                return null;
            }
            if (App.CurrentApplication.Credentials == null)
            {
                BILogging.Log.Write(
                    $"ModernDL:FindCredentialId Error: No credentials exist.");
                return null;
            }

            // Attempt to find a a matching credential, with credential.upn == upn && credential.TenantId == tenantId && credential.RealmId == realmId
            foreach (var credential in App.CurrentApplication.Credentials)
            {
                // First pass: an exact match on all three values wins, so a user with several
                // credentials in one tenant gets their own. Example: with credentials A (alice,
                // T1, R1) and B (bob, T1, R1), upn bob returns B even though A is enumerated
                // first.
                if (credential.TenantID.Equals(tenantID, StringComparison.OrdinalIgnoreCase) && 
                    credential.RealmIDEquals(realmID) && 
                    credential.IdentityUserName.Equals(upn, StringComparison.OrdinalIgnoreCase))
                {
                    BILogging.Log.Write($"ModernDL:FindCredentialId Found credential with same UPN: {upn} TenantID: {tenantID} and RealmID: {realmID} with ID: {credential.ID}");
                    return credential.ID;
                }
            }

            // If no match, attempt to find any credential with same tenant and realm
            ICredential credentialFound = null;
            // Fallback pass ignores the UPN and takes the first credential in enumeration order
            // whose tenant and realm match; in the example above, upn carol returns A.
            foreach (var credential in App.CurrentApplication.Credentials)
            {
                if (credential.TenantID.Equals(tenantID, StringComparison.OrdinalIgnoreCase) && credential.RealmIDEquals(realmID))
                {
                    credentialFound = credential;
                    break;
                }
            }

            if(credentialFound != null)
            {
                BILogging.Log.Write($"ModernDL:FindCredentialId Found credential with TenantID: {tenantID} and RealmID: {realmID}. Matching Credential ID: {credentialFound.ID}, Display Name: {credentialFound.IdentityDisplayName} Username: {credentialFound.IdentityUserName}");
                return credentialFound.ID;
            }
            else
            {
                // A null here is what makes IsWDLModernEnabledForOnBehalf report false and
                // HandleSchemeRequestOnMainThread show the no-credential error.
                BILogging.Log.Write($"ModernDL:FindCredentialId Didn't find matching credential with TenantId: {tenantID} and RealmId: {realmID}");
                return null;
            }
        }

        /// <summary>
        /// True exactly when FindCredentialID returns an ID, so any credential in the same tenant
        /// and realm qualifies even if its UPN differs from the request.
        /// </summary>
        public static bool IsWDLModernEnabledForOnBehalf(string upn, string tenantID, string realmID)
        {
            BILogging.Log.Write($"ModernDL:IsWDLModernEnabledForOnBehalf Starting");
            var credentialId = ModernDL.FindCredentialID(upn, tenantID, realmID);
            return credentialId != null;
        }

        /// <summary>
        /// Guards _isEnrollingOnBehalfOf so that the check and the write in SetEnrollingOnBehalfOf
        /// happen as one step across threads.
        /// </summary>
        private static object _lockEnrollOnBehalfOf = new object();
        /// <summary>
        /// True from the moment HandleSchemeRequest accepts a request until a failure path or
        /// ResetEnrollingOnBehalfOf clears it; while it is true, further scheme requests are
        /// dropped.
        /// </summary>
        private static bool _isEnrollingOnBehalfOf = false;

        /// <summary>
        /// Test-and-set: writes the flag and returns true only when the value changes. Example:
        /// with the flag false, passing true sets it and returns true; a second call with true
        /// returns false, which HandleSchemeRequest reads as a request already in progress.
        /// </summary>
        private static bool SetEnrollingOnBehalfOf(bool enrolling)
        {
            lock (_lockEnrollOnBehalfOf)
            {
                if (_isEnrollingOnBehalfOf == enrolling)
                {
                    return false;
                }
                _isEnrollingOnBehalfOf = enrolling;
                return true;
            }
        }

        /// <summary>
        /// Ends an on-behalf-of enrollment. On the UI thread it sends ResetSchemeEnroll to
        /// dl2IStore and then clears the flag, so a new scheme request can be accepted. Off the UI
        /// thread it calls itself through Dispatcher.Invoke, which blocks the caller until that run
        /// finishes.
        /// </summary>
        public static void ResetEnrollingOnBehalfOf()
        {
            var dispatcher = System.Windows.Application.Current.Dispatcher;
            if (!dispatcher.CheckAccess())
            {
                dispatcher.Invoke(() =>
                {
                    ResetEnrollingOnBehalfOf();
                });
            }
            else
            {
                NetMap.dl2IStore.Send(DL2Action.ResetSchemeEnroll);
                SetEnrollingOnBehalfOf(false);
            }
        }

        /// <summary>
        /// Entry point for an incoming scheme request. The flag is claimed before switching
        /// threads, so two near-simultaneous calls from different threads cannot both proceed; the
        /// loser only logs and returns.
        /// </summary>
        public static void HandleSchemeRequest(string request)
        {
            if (!SetEnrollingOnBehalfOf(true))
            {
                BILogging.Log.Write($"ModernDL:HandleSchemeRequest Warning: Enrolling On-Behalf-Of called while already enrolling. Returning immediately.");
                return;
            }

            // Invoke is synchronous, so this method returns only after the request has been
            // handled on the UI thread.
            var dispatcher = System.Windows.Application.Current.Dispatcher;
            if (!dispatcher.CheckAccess())
            {
                dispatcher.Invoke(() =>
                {
                    HandleSchemeRequestOnMainThread(request);
                });
            }
            else
            {
                HandleSchemeRequestOnMainThread(request);
            }
        }

        /// <summary>
        /// Expected to run on the UI thread. On success it leaves the flag set, since the
        /// enrollment continues in the dl2 store; each failure path shows an error toast and clears
        /// the flag itself so that the next request is accepted.
        /// </summary>
        public static void HandleSchemeRequestOnMainThread(string request)
        {
            // Set Login On Behalf Of State
            {
                BILogging.Log.Write($"ModernDL:HandleSchemeRequest Received Scheme Request (OnBehalfOf). Parsing payload.");
                // If successfully able to parse the payload 
                if (TryParseJwtPayload(request, out var payload))
                {
                    BILogging.Log.Write($"ModernDL:HandleSchemeRequest Parsed payload. UPN: {payload.Upn} DisplayName: {payload.DisplayName} TenantId: {payload.TenantId} RealmId: {payload.RealmId} InitiatorId: {payload.InitiatorId} Type: {payload.IssuanceType} CorrelationId: {payload.CorrelationId} SubjectId: {payload.SubjectId} Target: {payload.Target}");
                    // and if it is Modern WDL enrolled
                    if (IsWDLModernEnabledForOnBehalf(payload.Upn, payload.TenantId, payload.RealmId))
                    {
                        // The window is opened before the enroll action is sent, and it is brought
                        // to the front afterwards only if MainWindow.Current exists by then.
                        BILogging.Log.Write($"ModernDL:HandleSchemeRequest URL is a Desktop Login Enrollment. Opening MainWindow");
                        NetMap.mainWindowIStore.Send(MainWindowAction.Open);

                        BILogging.Log.Write($"ModernDL:HandleSchemeRequest Sending EnrollOnBehalfOf to WDL Modern store with payload object");
                        // The whole parsed payload, PIN included, goes to the store; the matched
                        // credential ID is not passed on.
                        NetMap.dl2IStore.Send(DL2Action.NewOnSchemeEnroll(payload));
                        if (MainWindow.Current != null)
                        {
                            MainWindow.Current.BringToFront();
                        }
                    }
                    else
                    {
                        // Reached when the token parsed but no credential shares its tenant and
                        // realm; the UPN alone never causes this branch.
                        NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(Localization.enrollOnBehalfNoCredentialError)));
                        BILogging.Log.Write($"ModernDL:HandleSchemeRequest Can't enroll on-behalf-of. Didn't find credential with matching tenant ID and realm ID");
                        SetEnrollingOnBehalfOf(false);
                    }
                }
                else
                {
                    NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(Localization.enrollOnBehalfParsingError)));
                    BILogging.Log.Write($"ModernDL:HandleSchemeRequest Error parsing payload from SchemeRequest");
                    SetEnrollingOnBehalfOf(false);
                }
            }
        }

        #region AUTHENTICATION TOKENS
        /// <summary>
        /// Decodes the compact JWT string with ReadJwtToken, which throws on malformed input. The
        /// claims are then round-tripped through JSON so that Newtonsoft can bind them to
        /// DLEnrollPayload. CompactUnionJsonConverter lets F# option and union members, such as
        /// Pin, deserialize from plain JSON values.
        /// </summary>
        private static DLEnrollPayload ParseJwtPayload(String jwtStr)
        {
            var handler = new JwtSecurityTokenHandler();
            var jsonToken = handler.ReadJwtToken(jwtStr);
 
            var serializerSettings = new JsonSerializerSettings();
            serializerSettings.Converters.Add(new CompactUnionJsonConverter(true, true));

            var payloadJson = JsonConvert.SerializeObject(jsonToken.Payload, Newtonsoft.Json.Formatting.Indented);
            var payload = JsonConvert.DeserializeObject<DLEnrollPayload>(payloadJson, serializerSettings);

            // Mask PIN before log out
            var payloadJsonMasked = payloadJson;
            // Masks the PIN in the logged text only; the returned payload keeps the real value.
            // Each quoted occurrence of the PIN string is replaced by asterisks of the same
            // length, e.g. "4821" becomes "****", and any other field holding exactly the same
            // quoted text is masked too.
            if (FSharpOption<string>.get_IsSome(payload.Pin))
            {
                string pinOriginal = payload.Pin.Value;
                string pinMasked = new string('*', pinOriginal.Length);
                payloadJsonMasked = payloadJson.Replace($"\"{pinOriginal}\"", $"\"{pinMasked}\"");
            }
            // The payload is logged only at Debug level.
            BILogging.Log.Write(BILogging.LogMode.Debug, $"ModernDL:ParseJwtPayload Parsed payload from JWT: {payloadJsonMasked}");
            
            return payload;
        }
        /// <summary>
        /// Wraps ParseJwtPayload so that any exception, from token reading or from JSON binding,
        /// becomes a false result with payload left null and the exception logged at Error level.
        /// </summary>
        public static bool TryParseJwtPayload(String jwtString, out DLEnrollPayload payload)
        {
            payload = null;
            try
            {
                payload = ParseJwtPayload(jwtString);
                return true;
            }
            catch (Exception e)
            {
                BILogging.Log.Write(BILogging.LogMode.Error, $"ModernDL:TryParseJwtPayload Error parsing payload from JWT: {e}");
                return false;
            }
        }
        #endregion

        #region PIV KEYS/SECURITY KEYS

        /// <summary>
        /// Builds a PivSecurityKeyData by setting three fields through reflection by name. GetField
        /// with no binding flags finds only public fields; if a name is absent, the ?. skips it and
        /// that field keeps its default value.
        /// </summary>
        public static PivSecurityKeyData CreateSecurityKeyData(string serialNumber, string upn, bool modifiable)
        {
            var securityKeyData = new PivSecurityKeyData();
            typeof(PivSecurityKeyData).GetField("serialNumber")?.SetValue(securityKeyData, serialNumber);
            typeof(PivSecurityKeyData).GetField("upn")?.SetValue(securityKeyData, upn);
            typeof(PivSecurityKeyData).GetField("modifiable")?.SetValue(securityKeyData, modifiable);
            return securityKeyData;
        }

        /// <summary>
        /// Factory-resets the single cached security key through CoreClient. Returns null on
        /// success; otherwise it returns a message: fixed text for a wrong key count or a missing
        /// application, or the error string from ModernWDLFactoryReset.
        /// </summary>
        public static string FactoryResetKey()
        {
            // The dictionary can only have a single key in cached for the time being
            var keyInDictionary = NetMap.dl2IStore.State.Keys;
            // The count comes from dl2IStore's key dictionary, not from Core; zero keys and two
            // keys both fail, e.g. two inserted keys produce the exactly-one message.
            if (keyInDictionary.IsEmpty || keyInDictionary.Count > 1)
            {
                BILogging.Log.Write($"ModernDL:FactoryResetKey Error: Invalid number of keys: {keyInDictionary.Count}");
                return "Exactly 1 security key should be inserted for a factory reset.";
            }
        
            // With exactly one entry, First() picks it; its deviceId identifies the key to Core.
            var keyData = keyInDictionary.AsEnumerable().First().Value;
        
            if (App.CurrentApplication == null)
            {
                BILogging.Log.Write($"ModernDL:FactoryResetKey Error: Application is Null.");
                return "Application is not initialized";
            
            }
            if (App.CurrentApplication.CoreClient == null)
            {
                BILogging.Log.Write($"ModernDL:FactoryReset Error: CoreClient is Null.");
                return "Application is not initialized";
            }
        
            BILogging.Log.Write($"ModernDL:FactoryResetKey Resetting security key.");
            var errorString = App.CurrentApplication.CoreClient.ModernWDLFactoryReset(keyData.deviceId);
            // Null from Core means success, and only then is the matching certificate removed from
            // the user's store.
            if(errorString == null)
            {
                BILogging.Log.Write($"ModernDL:FactoryResetKey success.");
                DeleteAssociatedCredential(keyData);
            }
            else
            {
                BILogging.Log.Write($"ModernDL:FactoryResetKey Received error when resetting key: {errorString}");
            }
            return errorString;
        }
        
        /// <summary>
        /// Removes the first certificate in the current user's personal store whose Thumbprint
        /// equals the key's fingerprint. The == comparison is ordinal and case-sensitive, and
        /// X509Certificate2.Thumbprint is upper-case hex, so a fingerprint in another case finds
        /// nothing and only a log line results.
        /// </summary>
        public static void DeleteAssociatedCredential(PivSecurityKeyData securityKeyData)
        {
            var found = false;
            
            BILogging.Log.Write($"ModernDL:DeleteAssociatedCredential Deleting Windows credential associated with security key. DistinguishedName: '{securityKeyData.distinguishedName}', UPN: '{securityKeyData.upn}', Fingerprint: '{securityKeyData.fingerprint}'");
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            // OpenExistingOnly makes Open throw rather than create the store if it does not exist;
            // ReadWrite is needed for Remove.
            store.Open(OpenFlags.ReadWrite | OpenFlags.OpenExistingOnly);
            foreach (var cert in store.Certificates)
            {
                if (cert.Thumbprint == securityKeyData.fingerprint)
                {
                    store.Remove(cert);
                    found = true;
                    BILogging.Log.Write($"ModernDL:DeleteAssociatedCredential Deleted matching Windows certificate.");
                    break;
                }
            }
            store.Close();

            if (!found)
            {
                BILogging.Log.Write($"ModernDL:DeleteAssociatedCredential Didn't find matching certificate to delete.");
            }
        }

        /// <summary>
        /// Registers SecurityKeyCallback with PivSecurityKey, optionally wiping PIV credentials
        /// first. Off the UI thread it re-runs itself through the dispatcher with the same argument
        /// and returns, so the clear, wipe and set steps all run on the UI thread.
        /// </summary>
        public static void InitSecurityKeyCallback(bool deletePivKeysFromDatabase = false)
        {
            if (App.CurrentApplication == null)
            {
                BILogging.Log.Write($"ModernDL:InitSecurityKeyCallback Error: Application is Null");
                return;
            }

            if (App.CurrentApplication.CoreClient == null)
            {
                BILogging.Log.Write($"ModernDL:InitSecurityKeyCallback Error: CoreClient is Null");
                return;
            }
            
            if (!App.CurrentApplication.Dispatcher.CheckAccess())
            {
                BILogging.Log.Write($"ModernDL:InitSecurityKeyCallback Calling again on MainThread");
                App.CurrentApplication.Dispatcher.Invoke(() =>
                {
                    InitSecurityKeyCallback(deletePivKeysFromDatabase);
                });
                return;
            }
                
            BILogging.Log.Write($"ModernDL:InitSecurityKeyCallback Clearing callback");
            // The return value of ClearPivKeysFromDB is ignored here, so the callback is still set
            // even when the wipe is refused during user verification.
            PivSecurityKey.ClearConnectedCallback();

            if (deletePivKeysFromDatabase)
            {
                ClearPivKeysFromDB();
            }
            
            BILogging.Log.Write($"ModernDL:InitSecurityKeyCallback Setting callback");
            PivSecurityKey.SetConnectedCallback(SecurityKeyCallback);
        }

        /// <summary>
        /// Unregisters only; the database and the dictionary are left as they are.
        /// </summary>
        public static void ClearSecurityKeyCallback()
        {
            PivSecurityKey.ClearConnectedCallback();
        }

        /// <summary>
        /// Asks credentialsIStore to reload credentials; it is skipped silently when the
        /// application or CoreClient is absent.
        /// </summary>
        static void RefreshCredentials()
        {
            if (App.CurrentApplication != null && App.CurrentApplication.CoreClient != null)
            {
                NetMap.credentialsIStore.Send(CredentialsAction.UpdateCredentials);
            }
        }

        /// <summary>
        /// Shared step for single and bulk adds. Every key that passes the filter is cached in
        /// dl2IStore under its serial number, even when it holds no DraraFen key. Only keys with
        /// containsWDLKey become a PIVKey credential in Core, and only those return true.
        /// </summary>
        private static bool AddValidPivKeyToDB(PivSecurityKeyData data)
        {
            if (ShouldFilterSecurityKey(data))
            {
                return false;
            }

            // Add key to local dictionary cache
            NetMap.dl2IStore.Send(DL2Action.NewAddKeyData(data.serialNumber, data));
            
            // Valid DraraFen key
            if (data.containsWDLKey)
            {
                BILogging.Log.Write($"ModernDL:AddPivKeyToDB Valid DraraFen Key. Adding to DB.");
                App.CurrentApplication.CoreClient.CreateCredentialV2(data.tenantId, data.realmId, data.upn, data.userDisplayName, data.userId, data.deviceId, CoreMsg.CredentialType.PIVKey);
                return true;
            }
        
            BILogging.Log.Write($"ModernDL:AddPivKeyToDB Not a valid DraraFen key.");
            return false;
        }
        /// <summary>
        /// Single-key add used by SecurityKeyCallback. It refuses while VerifyUser.WaitingForUser
        /// is set and shows an info toast, so a key inserted mid-authentication is neither cached
        /// nor stored.
        /// </summary>
        private static bool AddPivKeyToDB(PivSecurityKeyData data)
        {
            if (App.CurrentApplication == null)
            {
                BILogging.Log.Write($"ModernDl:AddPivKeyToDB Error: Application not initialized");
                return false;
            }
            if(App.CurrentApplication.CoreClient == null)
            {
                BILogging.Log.Write($"ModernDL:AddPivKeyToDB Error: CoreClient not initialized");
                return false;
            }
            
            if (VerifyUser.WaitingForUser)
            {
                BILogging.Log.Write($"ModernDL:AddPivKeyToDB WARNING: User tried to add a Security Key during Authentication");
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewInfo(Localization.securityKeyInsertDuringAuth)));
                return false;
            }
        
            return AddValidPivKeyToDB(data);
        }
        
        /// <summary>
        /// Bulk add used by GetKeysFromCore, with the same guards as AddPivKeyToDB plus a null
        /// check. Each key is tried in turn, and the result is true if at least one became a
        /// credential. Example: keys [filtered, cached-only, valid] give false, false, true, so the
        /// result is true.
        /// </summary>
        private static bool AddPivKeysToDB(PivSecurityKeyData[] keys)
        {
            if (App.CurrentApplication == null)
            {
                BILogging.Log.Write($"ModernDl:AddPivKeysToDB Error: Application not initialized");
                return false;
            }
            if (App.CurrentApplication.CoreClient == null)
            {
                BILogging.Log.Write($"ModernDL:AddPivKeysToDB Error: CoreClient not initialized");
                return false;
            }
            if (keys == null)
            {
                BILogging.Log.Write($"ModernDL:AddPivKeysToDB Error: No keys to add");
                return false;
            }

            if (VerifyUser.WaitingForUser)
            {
                BILogging.Log.Write($"ModernDL:AddPivKeysToDB WARNING: User tried to add a Security Key during Authentication");
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewInfo(Localization.securityKeyInsertDuringAuth)));
                return false;
            }
            
            bool anyValidKey = false;
            foreach (var key in keys)
            {
                if (AddValidPivKeyToDB(key))
                {
                    anyValidKey = true;
                }
            }
            return anyValidKey;
        }
        
        /// <summary>
        /// Scans App.CurrentApplication.Credentials for any IsSecurityKey entry and logs the
        /// outcome on every read; returns false when the application or its list is null.
        /// </summary>
        public static bool HasSecurityKeys
        {
            get
            {
                if (App.CurrentApplication != null &&
                     App.CurrentApplication.Credentials != null)
                {
                    foreach (var c in App.CurrentApplication.Credentials)
                    {
                        if (c.IsSecurityKey)
                        {
                            BILogging.Log.Write($"ModernDL:HasSecurityKeys One or more security keys exist in the database.");
                            return true;
                        }
                    }
                }
                
                BILogging.Log.Write($"ModernDL:HasSecurityKeys No security keys exist in the database.");
                return false;
            }
        }

        /// <summary>
        /// Removes every PIV key from both places this class tracks them: the dl2IStore dictionary
        /// and the PIVKey profiles in Core. It is refused with an error toast while user
        /// verification is pending, and false then means nothing was cleared.
        /// </summary>
        private static bool ClearPivKeysFromDB()
        {
            if (App.CurrentApplication == null)
            {
                BILogging.Log.Write($"ModernDl:ClearPivKeysFromDB Error: Application not initialized");
                return false;
            }
            if (App.CurrentApplication.CoreClient == null)
            {
                BILogging.Log.Write($"ModernDL:ClearPivKeysFromDB Error: CoreClient not initialized");
                return false;
            }
            if (VerifyUser.WaitingForUser)
            {
                BILogging.Log.Write($"ModernDL:ClearPivKeysFromDB Error: User tried to remove a Security Key during Authentication");
                NetMap.toastIStore.Send(ToastAction.NewShowToast(Toast.NewError(Localization.securityKeyRemoveDuringAuth)));
                return false;
            }

            // Clear Reducer Dictionary
            BILogging.Log.Write($"ModernDL:ClearPivKeysFromDB Security Keys exist in DB. Deleting.");
            NetMap.dl2IStore.Send(DL2Action.ClearAllKeys);
            App.CurrentApplication.CoreClient.DeleteAllProfiles(CoreMsg.CredentialType.PIVKey);
            return true;
        }

        /// <summary>
        /// Reacts to a connect or disconnect notification. Null data is handled as a disconnect. On
        /// connect, a key identical to the cached entry for its serial changes nothing; otherwise
        /// existing key credentials are cleared before the new key is added. Each step that fails
        /// returns early without refreshing credentials.
        /// </summary>
        private static void SecurityKeyCallback(PivSecurityKeyData data)
        {
            if (App.CurrentApplication == null)
            {
                BILogging.Log.Write($"ModernDL:SecurityKeyCallback Error: Application is null");
                return;
            }
            
            // Invoke blocks the notifying thread until the UI thread has processed the event.
            if (!App.CurrentApplication.Dispatcher.CheckAccess())
            {
                BILogging.Log.Write($"ModernDL:SecurityKeyCallback Calling again on MainThread");
                App.CurrentApplication.Dispatcher.Invoke(() =>
                {
                    SecurityKeyCallback(data);
                });
                return;
            }

            if (data != null && data.connected)
            {
                if (!KeyInDictionaryIsEqual(data))
                {
                    BILogging.Log.Write($"ModernDL:SecurityKeyCallback Key has been connected. Synchronizing database.");
                    if (HasSecurityKeys)
                    {
                        if (!ClearPivKeysFromDB())
                        {
                            return;
                        }
                    }
                        
                    if (!AddPivKeyToDB(data))
                    {
                        return;
                    }
                    RefreshCredentials();
                }
                else
                {
                    BILogging.Log.Write($"ModernDL:SecurityKeyCallback Key has been connected, but it's already in database.");
                }
            }
            else
            {
                // On disconnect every PIV credential is cleared, not only the one for this key's
                // serial, and the refresh happens only if the clear went through.
                if (HasSecurityKeys)
                {
                    BILogging.Log.Write($"ModernDL:SecurityKeyCallback Key has been diconnected. Clearing database.");
                    if (!ClearPivKeysFromDB())
                    {
                        return;
                    }
                    RefreshCredentials();
                }
                else
                {
                    BILogging.Log.Write($"ModernDL:SecurityKeyCallback Key has been disconncted. But database is already cleared.");
                }
            }
        }

        #endregion

        #region UTILITIES
        
        /// <summary>
        /// Decides whether modern desktop login applies to a credential, and
        /// App.Globals.WDLTypeViaRegistry takes priority. With a null or empty ID, that setting
        /// alone decides. Otherwise Modern gives true, Legacy gives false, and any other value
        /// defers to the credential's DesktopLoginEnrollmentType entitlement, where missing
        /// entitlements count as false.
        /// </summary>
        public static bool IsWDLModernEnabled(string credentialID)
        {
            if (string.IsNullOrEmpty(credentialID))
            {
                bool isModern = App.Globals.WDLTypeViaRegistry == WDLEnrollmentType.Modern;
                BILogging.Log.Write($"ModernDL:IsWDLModernEnabled {isModern}: Credential ID is empty. RegistryKey is set to {App.Globals.WDLTypeViaRegistry}");
                return isModern;
            }
    
            // Handle explicit overrides
            if (App.Globals.WDLTypeViaRegistry == WDLEnrollmentType.Modern)
            {
                BILogging.Log.Write($"ModernDL:IsWDLModernEnabled TRUE: RegitryKey is set to Modern.");
                return true;
            }

            if (App.Globals.WDLTypeViaRegistry == WDLEnrollmentType.Legacy)
            {
                BILogging.Log.Write($"ModernDL:IsWDLModernEnabled FALSE: RegistryKey is set to Legacy.");
                return false;
            }
            
            var entitlement = EntitlementsMgr.GetEntitlements(credentialID);
            bool found = false;
            if (entitlement == null)
            {
                BILogging.Log.Write($"ModernDL:IsWDLModernEnabled FALSE: Entitlements for {credentialID} are Null.");
            }
            else
            {
                found = entitlement.DesktopLoginEnrollmentType == WDLEnrollmentType.Modern;
                BILogging.Log.Write($"ModernDL:IsWDLModernEnabled {found}: DesktopLoginEntitlementType entitlement for {credentialID} is: {entitlement.DesktopLoginEnrollmentType}");
            }
            return found;
        }
        
        /// <summary>
        /// Requires both IsWDLModernEnabled and the cached DesktopLoginUserEnrollmentEnabled
        /// entitlement, so even a Modern registry setting gives false without that entitlement.
        /// This step reads GetCachedEntitlements, while IsWDLModernEnabled calls GetEntitlements.
        /// </summary>
        public static bool IsWDLModernEnabledForSelfEnrollment(string credentialId)
        {
            if (!IsWDLModernEnabled(credentialId))
            {
                return false;
            }
            
            var entitlements = EntitlementsMgr.GetCachedEntitlements(credentialId);
            var result = entitlements != null && entitlements.DesktopLoginUserEnrollmentEnabled;
 
            BILogging.Log.Write($"ModernDL:IsWDLModernEnabledForSelfEnrollment: {result}");
            return result;
        }
        
        /// <summary>
        /// True means drop the key. Null keys are dropped; a key is kept only when its deviceId
        /// contains one of two fixed vendor strings, compared ignoring case.
        /// </summary>
        private static bool ShouldFilterSecurityKey(PivSecurityKeyData key)
        {
            if (key == null)
            {
                return true;
            }

            if (key.deviceId.Contains("Yubico", StringComparison.OrdinalIgnoreCase) || key.deviceId.Contains("Yubikey", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            
            BILogging.Log.Write($"ModernDL:FilterSecurityKeys Filtering out non-Yubikey with device ID: {key.deviceId}");
            return true;
        }
     
        /// <summary>
        /// Returns the kept keys in their original order; null input gives an empty array, so
        /// callers always get a non-null array.
        /// </summary>
        private static PivSecurityKeyData[] FilterSecurityKeys(PivSecurityKeyData[] keysFromCore)
        {
            var our_array = new List<PivSecurityKeyData>();
            if (keysFromCore != null)
            {
                foreach (var key in keysFromCore)
                {
                    if (!ShouldFilterSecurityKey(key))
                    {
                        our_array.Add(key);
                    }
                }
            }

            return our_array.ToArray();
        }
        
        /// <summary>
        /// Pulls the full key list from PivSecurityKey on the UI thread and reconciles it with the
        /// database. If the filtered list already matches the database, only the dl2IStore
        /// dictionary is brought in line. Otherwise all PIV credentials are cleared, the keys are
        /// added again, and credentials are refreshed when either step did something.
        /// </summary>
        public static void GetKeysFromCore()
        {
            if (App.CurrentApplication == null)
            {
                BILogging.Log.Write($"ModernDL:GetKeysFromCore Error: Application is null");
                return;
            }
            
            if (!App.CurrentApplication.Dispatcher.CheckAccess())
            {
                BILogging.Log.Write($"ModernDL:GetKeysFromCore Running again on MainThread");
                App.CurrentApplication.Dispatcher.Invoke(() =>
                {
                    GetKeysFromCore();
                });
                return;
            }
            
            BILogging.Log.Write($"ModernDL:GetKeysFromCore Started getting Security Keys from Core");
            var response = PivSecurityKey.GetKeys();
            BILogging.Log.Write($"ModernDL:GetKeysFromCore Finished getting Security Keys from Core");

            // Item1 is the success flag and Item2 the key array; on failure nothing is changed.
            if (!response.Item1)
            {
                BILogging.Log.Write($"ModernDL:GetKeysFromCore Error: Unable to get security keys from core.");
                return;
            }

            var keys = FilterSecurityKeys(response.Item2);
            // The comparison uses the filtered list, so keys dropped by ShouldFilterSecurityKey
            // never count as missing from the database.
            if (IsDatabaseSynchronized(keys))
            {
                BILogging.Log.Write($"ModernDL:GetKeysFromCore Received key list from Core. Database is up-to-date.");
                SyncDictionary(keys);
                return;
            }

            bool clearedPivKeys = false;
            if (HasSecurityKeys)
            {
                clearedPivKeys = ClearPivKeysFromDB();
            }
            
            bool addedPivKeys = false;
            if (keys != null)
            {
                BILogging.Log.Write($"ModernDL:GetKeysFromCore Found {keys?.Length} keys");
                addedPivKeys = AddPivKeysToDB(keys);
            }
            else
            {
                BILogging.Log.Write($"ModernDL:GetKeysFromCore Found 0 keys.");
            }

            // A refresh happens if either the clear or the add succeeded; e.g. removing the last
            // key leaves nothing to add but still refreshes.
            if (addedPivKeys || clearedPivKeys)
            {
                BILogging.Log.Write($"ModernDL:GetKeysFromCore Refreshing Credentials");
                RefreshCredentials();
            }
        }
 
        /// <summary>
        /// Copies dl2IStore's key map into a new Dictionary on each call and looks it up by serial
        /// number; returns null when the serial is absent.
        /// </summary>
        public static PivSecurityKeyData GetKeyFromDictionary(string serialNumber)
        {
            var dictionary = NetMap.dl2IStore.State.Keys.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            if (dictionary != null && dictionary.ContainsKey(serialNumber))
            {
                return dictionary[serialNumber];
            }
            return null;
        }

        /// <summary>
        /// Compares a key from Core with the cached entry of the same serial using
        /// PivSecurityKeyData.Equals. A null key or a missing cached entry both count as not equal,
        /// which makes SecurityKeyCallback resynchronize.
        /// </summary>
        public static bool KeyInDictionaryIsEqual(PivSecurityKeyData key)
        {
            if (key == null)
            {
                BILogging.Log.Write($"ModernDL:KeyInDictionaryIsEqual False. Key from core is null.");
                return false;
            }

            var dbKey = GetKeyFromDictionary(key.serialNumber);
            if (dbKey == null)
            {
                BILogging.Log.Write($"ModernDL:KeyInDictionaryIsEqual False. Key in reducer is null.");
                return false;
            }

            var isEqual = key.Equals(dbKey);
            if (isEqual)
            {
                BILogging.Log.Write($"ModernDL:KeyInDictionaryIsEqual True. Found identical key in reducer.");
                return isEqual;
            }
            
            BILogging.Log.Write($"ModernDL:KeyInDictionaryIsEqual False. Key in reducer is different.");
            return isEqual;
        }
        
        /// <summary>
        /// Collects the credentials flagged IsSecurityKey; it never returns null and gives an empty
        /// list when the application or its credentials are missing.
        /// </summary>
        public static List<ICredential> GetKeysFromDatabase()
        {
            var dbKeys = new List<ICredential>();
            
            if (App.CurrentApplication != null &&
                App.CurrentApplication.Credentials != null)
            {
                foreach (var c in App.CurrentApplication.Credentials)
                {
                    if (c.IsSecurityKey)
                    {
                        dbKeys.Add(c);
                    }
                }
            }
            return dbKeys;
        }
        
        /// <summary>
        /// Finds the credential whose ID is "pv:" plus the device ID, compared ordinally and
        /// case-sensitively; e.g. deviceId "abc" matches ID "pv:abc" but not "PV:abc".
        /// </summary>
        public static ICredential GetKeyFromDatabase(string deviceId, List<ICredential> dbKeys)
        {
            if (dbKeys != null)
            {
                foreach (var key in dbKeys)
                {
                    if (key.ID == "pv:" + deviceId)
                    {
                        return key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Makes the dl2IStore dictionary mirror the given Core keys. It does nothing when they are
        /// already equal; otherwise it does a full clear followed by one AddKeyData per key, keyed
        /// by serial number.
        /// </summary>
        public static void SyncDictionary(PivSecurityKeyData[] coreKeys)
        {
            if (IsDictionarySynchronized(coreKeys))
            {
                BILogging.Log.Write($"ModernDL:SyncDictionary Reducer Dictionary is up-to-date. Exiting");
                return;
            }

            BILogging.Log.Write($"ModernDL:SyncDictionary Keys in reducer are different from Core. Synchronizing reducer keys with database.");
            NetMap.dl2IStore.Send(DL2Action.ClearAllKeys);
            if (coreKeys != null)
            {
                foreach (var key in coreKeys)
                {
                    NetMap.dl2IStore.Send(DL2Action.NewAddKeyData(key.serialNumber, key));
                }
            }
        }

        /// <summary>
        /// Null-aware comparison: two nulls are equal and one null is not; otherwise the comparison
        /// is culture-aware and case-insensitive.
        /// </summary>
        private static bool StringEquals(string a, string b)
        {
            if (a == null && b == null)
            {
                return true;
            }

            if (a == null || b == null)
            {
                return false;
            }

            return a.Equals(b, StringComparison.CurrentCultureIgnoreCase);
        }
        
        /// <summary>
        /// Field-by-field mapping between a Core key and its credential: the ID carries the "pv:"
        /// prefix, tenantId is stored in Handle, and IdentityID carries "user_id:". The first
        /// mismatch returns false. Unlike GetKeyFromDatabase, the ID check here ignores case.
        /// </summary>
        private static bool DatabaseKeyIsEqual(PivSecurityKeyData coreKey, ICredential dbKey)
        {
            if (!StringEquals("pv:" + coreKey.deviceId, dbKey.ID))
            {
                return false;
            }
            if (!StringEquals(coreKey.tenantId, dbKey.Handle))
            {
                return false;
            }
            if (!StringEquals(coreKey.userDisplayName, dbKey.IdentityDisplayName))
            {
                return false;
            }
            if (!StringEquals(coreKey.upn, dbKey.IdentityUserName))
            {
                return false;
            }
            if (!dbKey.RealmIDEquals(coreKey.realmId))
            {
                return false;
            }
            if (!StringEquals("user_id:" + coreKey.userId, dbKey.IdentityID))
            {
                return false;
            }
            return true;
        }
  
        /// <summary>
        /// True when the database's security-key credentials match the Core keys. Counts are
        /// compared first, with null treated as zero: 0 and 0 is in sync, 2 and 1 is not. With
        /// equal counts, each Core key must have a credential found by device ID whose fields all
        /// match.
        /// </summary>
        public static bool IsDatabaseSynchronized(PivSecurityKeyData[] coreKeys)
        {
            var dbKeys = GetKeysFromDatabase();
            int coreLength = (coreKeys == null ? 0 : coreKeys.Length);
            int dbLength = (dbKeys == null ? 0 : dbKeys.Count);

            BILogging.Log.Write($"ModernDL:IsDatabaseSynchronized Core key count: {coreLength}, DB key count: {dbLength}");
            if(dbLength == 0 && coreLength == 0)
            {
                BILogging.Log.Write($"ModernDL:IsDatabaseSynchronized Both Database and Core have 0 keys.");
                return true;
            }
            if (dbLength != coreLength)
            {
                BILogging.Log.Write($"ModernDL:IsDatabaseSynchronized Counts are different.");
                return false;
            }
            
            if (dbKeys == null || coreKeys == null)
            {
                BILogging.Log.Write($"ModernDL:IsDatabaseSynchronized Fatal error. Entry is Null.");
                return false;
            }

            foreach (var coreKey in coreKeys)
            {
                var dbKey = GetKeyFromDatabase(coreKey.deviceId , dbKeys);
                if (dbKey == null)
                {
                    BILogging.Log.Write($"ModernDL:IsDatabaseSynchronized Key '{coreKey.serialNumber}' isn't in database.");
                    return false;
                }

                if (!DatabaseKeyIsEqual(coreKey, dbKey))
                {
                    BILogging.Log.Write($"ModernDL:IsDatabaseSynchronized Key '{coreKey.serialNumber}' has different data in database.");
                    return false;
                }
            }

            BILogging.Log.Write($"ModernDL:IsDatabaseSynchronized Database is already synchronized");
            return true;
        }
        
        /// <summary>
        /// Same check for the dl2IStore dictionary: the entry count must equal the Core key count
        /// (null counts as zero), and each Core key's serial must be present with an entry equal
        /// under PivSecurityKeyData.Equals.
        /// </summary>
        public static bool IsDictionarySynchronized(PivSecurityKeyData[] coreKeys)
        {
            var dictionaryKeys = NetMap.dl2IStore.State.Keys.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            int coreLength = (coreKeys == null ? 0 : coreKeys.Length);

            BILogging.Log.Write($"ModernDL:IsDictionarySynchronized Core key count: {coreLength}, Reducer key count: {dictionaryKeys.Count}");
            if (dictionaryKeys.Count != coreLength)
            {
                BILogging.Log.Write($"ModernDL:IsDictionarySynchronized Counts are different.");
                return false;
            }

            if (coreKeys != null)
            {
                foreach (var coreKey in coreKeys)
                {
                    if (!dictionaryKeys.ContainsKey(coreKey.serialNumber))
                    {
                        BILogging.Log.Write($"ModernDL:IsDictionarySynchronized Key '{coreKey.serialNumber}' isn't in reducer.");
                        return false;
                    }

                    var dictKey = dictionaryKeys[coreKey.serialNumber];
                    if (!coreKey.Equals(dictKey))
                    {
                        BILogging.Log.Write($"ModernDL:IsDictionarySynchronized Key '{coreKey.serialNumber}' has different data in reducer.");
                        return false;
                    }
                }
            }

            BILogging.Log.Write($"ModernDL:IsDictionarySynchronized Reducer is already synchronized.");
            return true;
        }

        #endregion
    }
}
