/*
 * Changes a user's smart card PIN at a pipe client's request and keeps the stored PIN in step with
 * the card. Execute parses the request, validates the calling process against the SID and checks
 * the desktop-login entitlement. It then does all account work inside Service.AccountLock for that
 * SID. A current user entry goes through the policy check, card reset, database write and
 * credential caching. When only a legacy entry exists, LegacyChangePIN decrypts the admin key with
 * the request's salt and runs the same card-then-database sequence. In both paths a failed
 * database write resets the card back to the old PIN.
 */
using System;
using BILogging;
using ZendaLix.ServiceMessages;
using CaltaBex;
using Newtonsoft.Json;

namespace SyroFen.PipeMessages {
    public class MsgChangePIN {
        private const LogMode DebugLogMode = LogMode.ChangePinDebugging;

        public static void Execute(ServicePipeClient client, string type, long context, string message) {
            Log.Write("Received ChangePIN from client: " + client.Handle);
            // The handler runs on a thread-pool task, so Execute returns as soon as the task is
            // queued. Every reply, including errors, is written from that task with the caller's
            // context value.
            System.Threading.Tasks.Task.Run(() => {
                try {
                    var request = ChangePIN.FromJSON(message);
                    if (request == null) {
                        Log.Write("Failed to parse ChangePIN client: " + client.Handle);
                        client.WriteError("Failed to parse ChangePIN client.", context);
                        return;
                    }
                    var validateError = "";
                    // ValidateProcess ties the connected client to the SID named in the request.
                    // Because this comes after parsing, an unparsable message is reported before
                    // any process check.
                    if (!Service.Current.ValidateProcess(client, request.SID, out validateError)) {
                        Log.Write("Failed to validate client: " + client.Handle + "    Error: " + validateError);
                        client.WriteError(validateError, context);
                        return;
                    }

                    if (!Service.Current.Entitlements.IsDesktopLoginAllowed()) {
                        Log.Write("Desktop Login is not enabled client: " + client.Handle);
                        client.WriteError("Desktop Login not enabled", context);
                        return;
                    }

                    // Every read or write of the user's entry and card happens inside this lock
                    // callback for the SID. A return inside the lambda only ends the callback.
                    Service.AccountLock.Lock(request.SID, () => {
                        var userResult = Service.ReadUserEntryBySID(request.SID);
                        if (userResult.IsError) {
                            Log.Write($"Failed to lookup user by SID '{request.SID}': {userResult.Error}");
                            client.WriteError($"Failed to lookup user: {userResult.Error}", context);
                            return;
                        }

                        var user = userResult.Success;
                        // A successful lookup can still yield no entry, and only then is the
                        // legacy store consulted. If no legacy entry exists either, the client is
                        // told User not found.
                        if (user == null) {
                            var legacyResult = Service.ReadLegacyUserEntryBySID(request.SID);
                            if (legacyResult.IsError) {
                                Log.Write($"Failed to lookup legacy user by SID '{request.SID}': {legacyResult.Error}");
                                client.WriteError($"Failed to lookup legacy user: {legacyResult.Error}", context);
                                return;
                            }

                            if (legacyResult.Success == null) {
                                Log.Write($"User not found '{request.SID}'");
                                client.WriteError("User not found", context);
                                return;
                            }
                            // The legacy path writes its own success or error reply, so the
                            // callback must return here without sending another.
                            LegacyChangePIN(client, context, request, legacyResult.Success);
                            return;
                        }

                        // Ensure request validates against current policy requirements
                        Result<bool, string> pinMatches = Service.ValidatePIN(request.PIN);
                        // An error from the policy check and a PIN that simply fails the policy
                        // get separate messages. Either one stops the change before the card is
                        // touched.
                        if(pinMatches.IsError) {
                            Log.Write($"Failed to change PIN. Error validating PIN against policy for user '{request.SID}': {pinMatches.Error}");
                            client.WriteError($"Failed to change PIN. Error validating PIN against policy: {pinMatches.Error}", context);
                            return;
                        }
                        if(pinMatches.Success == false) {
                            Log.Write($"Failed to change PIN. PIN does not validate against policy for change '{request.SID}'.");
                            client.WriteError($"Failed to change PIN. PIN does not validate against policy.", context);
                            return;
                        }

                        Log.Write($"Changing PIN for reader '{user.Reader}' for '{request.SID}'.");
                        // Convert.FromBase64String throws FormatException for input that is not
                        // valid Base64, which ends the change here before the card is reset.
                        var salt = Convert.FromBase64String(request.Salt);
                        // The card PIN is reset with the stored admin key before the database is
                        // updated, so a failed reset leaves both the card and the entry unchanged.
                        var setTemporaryPINError = TelroRel.VSC.ResetUserCardPin(user.Reader, request.PIN, user.AdminKey);
                        if (setTemporaryPINError.IsError) {
                            Log.Write("Failed ChangePIN client: " + client.Handle + "    Error: " + setTemporaryPINError.Error);
                            client.WriteError(setTemporaryPINError.Error, context);
                            return;
                        }

                        //store pin in db
                        var oldPIN = user.PIN;
                        // The old PIN is kept so the card can be reset back to it if the write
                        // below fails, restoring the match between card and entry.
                        user.PIN = request.PIN;
                        var writeResult = Service.WriteUserEntry(user);
                        if (writeResult.IsError) {
                            Log.Write($"Failed write PIN to DB for client '{client.Handle}': {writeResult.Error}");
                            Log.Write("Reverting user PIN.");
                            // A failed revert is only logged; the client still receives the
                            // original write error.
                            var revertPINResult = TelroRel.VSC.ResetUserCardPin(user.Reader, oldPIN, user.AdminKey);
                            if(revertPINResult.IsError) {
                                Log.Write("Failed revert PIN client: " + client.Handle + "    Error: " + revertPINResult.Error);
                            }
                            Log.Write("Successfully reverted user PIN.");
                            client.WriteError(writeResult.Error, context);
                            return;
                        }

                        Log.Write(LogMode.Verbose, "ChangePIN Succeeded. Client: " + client.Handle);

                        Log.Write(LogMode.Verbose, "Caching credential after PIN Change.");
                        // Caching uses the PIN just written, and its outcome never changes the
                        // reply, because CacheCredential only logs.
                        CacheCredential(request.SID, user.Domain, user.User, user.UPN, user.Reader, user.PIN);

                        client.WriteSuccess("Unit", "", context);
                    });
                } catch (Exception e) {
                    // Any exception caught here is logged in full, while the client only gets the
                    // exception message.
                    Log.Write(LogMode.Error, "ChangePIN Exception: " + e.ToString());
                    client.WriteError("Exception occurred in service: " + e.Message, context);
                }
            });
        }

        /// <summary>
        /// Handles a change for a user found only in the legacy store. It is called from inside the
        /// account lock and writes exactly one reply on every path that returns normally.
        /// </summary>
        public static void LegacyChangePIN(
            ServicePipeClient client,
            long context,
            ChangePIN request,
            BIDB.LegacyUserEntry legacyEntry) {
            Log.Write($"Changing Legacy PIN for reader '{legacyEntry.Reader}' for '{request.SID}'.");
            var salt = Convert.FromBase64String(request.Salt);


            // Legacy entries need the request's salt to yield the admin key, so a decryption error
            // stops the change before the card is touched.
            var decryptedKeyResult = legacyEntry.DecryptedAdminKey(salt);
            if(decryptedKeyResult.IsError) {
                Log.Write("Failed to decrypt admin key for client: " + client.Handle + "    Error: " + decryptedKeyResult.Error);
                client.WriteError("Failed to decrupt admin key: " + decryptedKeyResult.Error, context);
                return;
            }

            var adminKey = decryptedKeyResult.Success;

            var setTemporaryPINError = TelroRel.VSC.ResetUserCardPin(legacyEntry.Reader, request.PIN, adminKey);
            if (setTemporaryPINError.IsError) {
                Log.Write("Failed ChangePIN client: " + client.Handle + "    Error: " + setTemporaryPINError.Error);
                client.WriteError(setTemporaryPINError.Error, context);
                return;
            }

            // Store the new PIN in legacy DB in case reset fails.
            var oldPIN = legacyEntry.PIN;
            // Same card-then-database order as the current path: the previous PIN is kept so the
            // card can be reset to it if the legacy write fails.
            legacyEntry.PIN = request.PIN;
            var legacyWriteResult = Service.WriteLegacyUserEntry(legacyEntry);
            if(legacyWriteResult.IsError) {
                Log.Write($"Failed write PIN to legacy DB for client '{client.Handle}': {legacyWriteResult.Error}");
                Log.Write("Reverting user PIN.");
                var revertPINResult = TelroRel.VSC.ResetUserCardPin(legacyEntry.Reader, oldPIN, adminKey);
                if(revertPINResult.IsError) {
                    Log.Write("Failed revert PIN client: " + client.Handle + "    Error: " + revertPINResult.Error);
                }
                Log.Write("Successfully reverted user PIN.");
                client.WriteError(legacyWriteResult.Error, context);
                return;
            }

            Log.Write(LogMode.Verbose, "ChangePIN for legacy profile succeeded. Client: " + client.Handle);
            // Unlike the current-entry path, no credential caching follows a legacy change.
            client.WriteSuccess("Unit", "", context);

        }
    

        /// <summary>
        /// Uses the machine's directory join type to decide how to refresh the cached credential
        /// for the new PIN. Failures are logged and never reach the client.
        /// </summary>
        private static void CacheCredential(string sid, string domain, string user, string upn, string reader, string pin) {

            // Determine if the machine is domain joined and if so, cache the credential
            Result<TelroRel.DirectoryJoinType, string> joinTypeResult = Service.Current.GetDirectoryJoinType();
            if (joinTypeResult.IsError) {
                Log.Write("Unable to determine machine join type in order to determine how to cache the credential");
                return;
            }

            bool cacheAttempted = false;
            // The join type is tested as a bit set, so a machine can match both branches below.
            // For example, 0x24 has bits 0x4 and 32 (0x20) set and caches by domain and by UPN,
            // while 0x1 matches neither and reaches the final log line.
            var joinType = (int)joinTypeResult.Success;
            // Check for any hybrid join
            const int dJoinHybridAdFlag = 0x4;
            if (dJoinHybridAdFlag == (joinType & dJoinHybridAdFlag)) {
                // Update the credential in case the smart card key has been re-generated. 
                cacheAttempted = true;
                var cachedDomainResult = Service.Current.CacheCredentialByDomain(sid, domain, user, reader, pin);
                if (cachedDomainResult.IsSuccess) {
                    Log.Write(LogMode.Verbose, $"Caching credential via domain {domain}\\{user}: Success");
                } else {
                    Log.Write(LogMode.Verbose, $"Failed to cache credential via domain {domain}\\{user}: {cachedDomainResult.Error}");
                }
            }

            // Check for Azure AD Join
            const int dJoinAzureAdHybridFlag = 32;
            if (dJoinAzureAdHybridFlag == (joinType & dJoinAzureAdHybridFlag)) {
                cacheAttempted = true;
                // Update the credential in case the smart card key has been re-generated. 
                var cachedUpnResult = Service.Current.CacheCredentialByUpn(sid, user, upn, reader, pin);
                if (cachedUpnResult.IsSuccess) {
                    Log.Write(LogMode.Verbose, $"Caching credential via upn {upn}: Success");
                } else {
                    Log.Write(LogMode.Verbose, $"Failed to cache credential via upn {upn}: {cachedUpnResult.Error}");
                }
            }

            // The flag is set by either branch whether or not its caching call succeeded, so this
            // only logs when neither tested bit was present.
            if (!cacheAttempted) {
                Log.Write(LogMode.Verbose, $"No credential caching was attempted since invalid join type");
            }
        }
    }
}
