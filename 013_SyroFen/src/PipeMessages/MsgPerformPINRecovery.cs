/*
 * Resets a user's smart card PIN when the user presents one of their recovery keys, answering a
 * pipe client on a background task. After parsing, process validation against the SID and the
 * entitlement check, all work runs inside Service.AccountLock for that SID. The new PIN is checked
 * against policy, then the attempt counter and key are checked and the card PIN is reset. Finally
 * the entry is written with the counter cleared and the used key removed. Recovery outcomes, good
 * or bad, are sent as a PerformPINRecoveryResponse through WriteSuccess, while lookup, validation
 * and exception failures use WriteError. After a success the refreshed recovery keys are pushed to
 * the user's authenticator pipe clients.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using BILogging;
using ZendaLix.ServiceMessages;
using SyroFen;
using CaltaBex;

namespace SyroFen.PipeMessages {
    class MsgPerformPINRecovery {
        public static void Execute(ServicePipeClient client, string type, long context, string message) {
            Log.Write("Received PerformPINRecovery from client: " + client.Handle);
            System.Threading.Tasks.Task.Run(() => {
                try {
                    var request = PerformPINRecovery.FromJSON(message);
                    if (request == null) {
                        Log.Write("Failed to parse PerformPINRecovery client: " + client.Handle);
                        client.WriteError("Failed to parse PerformPINRecovery client.", context);
                        return;
                    }
                    var validateError = "";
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

                    Service.AccountLock.Lock(request.SID, () => {
                        var userResult = Service.ReadUserEntryBySID(request.SID);
                        if (userResult.IsError) {
                            Log.Write($"Failed to lookup user by SID '{request.SID}': {userResult.Error}");
                            client.WriteError($"Failed to lookup user: {userResult.Error}", context);
                            return;
                        }

                        var user = userResult.Success;
                        // A missing entry is final here; no legacy store is consulted.
                        if (user == null) {
                            Log.Write($"User not found '{request.SID}'");
                            client.WriteError("User not found", context);
                            return;
                        }

                        // Ensure request validates against current policy requirements
                        Result<bool, string> pinMatches = Service.ValidatePIN(request.NewPIN);
                        // The policy check runs before the attempt counter is read, so a PIN that
                        // fails policy neither uses nor counts as a recovery attempt.
                        if (pinMatches.IsError) {
                            Log.Write($"Failed to perform user recovery. Error validating PIN against policy for user '{request.SID}': {pinMatches.Error}");
                            client.WriteError($"Failed to perform user recovery. Error validating PIN against policy: {pinMatches.Error}", context);
                            return;
                        }
                        if (pinMatches.Success == false) {
                            Log.Write($"Failed to perform user recovery. PIN does not validate against policy for change '{request.SID}'.");
                            client.WriteError($"Failed to perform user recovery. PIN does not validate against policy.", context);
                            return;
                        }

                        Log.Write($"Performing PIN recovery for reader '{user.Reader}' for '{request.SID}'.");

                        // Five or more recorded failures block recovery before the key is checked,
                        // so the counter stops growing and the key list stays untouched. The
                        // refusal is sent as a normal response with success false.
                        if (user.RecoveryAttempts >= 5) {
                            var pinRecoveryFailedResponse = new PerformPINRecoveryResponse(false, "Too many recovery attempts.");
                            Log.Write(LogMode.Verbose, "Failed to perform PIN reset. Client: " + client.Handle + "SID '" + request.SID + "' Error: " + pinRecoveryFailedResponse.PinRecoveryError);
                            client.WriteSuccess("PerformPINRecoveryResponse", PerformPINRecoveryResponse.ToJSON(pinRecoveryFailedResponse), context);
                            return;
                        }


                        // A wrong key costs one attempt and the counter is written at once. A
                        // failed write is logged, but the client still gets the invalid-key
                        // response.
                        if (!user.HasRecoveryKey(request.RecoveryKey)) {
                            user.RecoveryAttempts++;
                            var recoveryWriteResult = Service.WriteUserEntry(user);
                            if (recoveryWriteResult.IsError) {
                                Log.Write("PerformPINRecovery Failed to write user entry for invalid recovery attempt. SID '" + request.SID + "': " + recoveryWriteResult.Error);
                            }

                            // Reached on the failure that takes the counter to 5, for example from
                            // 4 to 5. Later requests with the counter at 5 stop at the check
                            // above.
                            if (user.RecoveryAttempts >= 5) {
                                // Delay and reset the recoveryKeys
                                Service.DelayRecoveryKeyReset(user.Id, user.SID);
                            }

                            var pinRecoveryFailedResponse = new PerformPINRecoveryResponse(false, "Invalid recovery key");
                            Log.Write(LogMode.Error, "PerformPINRecovery Failed to perform PIN reset. Client: " + client.Handle + " : Error: " + pinRecoveryFailedResponse.PinRecoveryError);
                            client.WriteSuccess("PerformPINRecoveryResponse", PerformPINRecoveryResponse.ToJSON(pinRecoveryFailedResponse), context);
                            return;
                        }

                        // The card is reset before the entry is changed, so a failed reset leaves
                        // the counter, key list and stored PIN as they were.
                        var setPINError = TelroRel.VSC.ResetUserCardPin(user.Reader, request.NewPIN, user.AdminKey);
                        if (setPINError.IsError) {
                            var pinRecoveryFailedResponse = new PerformPINRecoveryResponse(false, "Failed performing PIN reset: " + setPINError.Error);
                            Log.Write(LogMode.Error, "PerformPINRecovery Failed to perform PIN reset. Client: " + client.Handle + "  Error: " + pinRecoveryFailedResponse.PinRecoveryError);
                            client.WriteSuccess("PerformPINRecoveryResponse", PerformPINRecoveryResponse.ToJSON(pinRecoveryFailedResponse), context);
                            return;
                        }

                        // reset the attempts to 0
                        user.RecoveryAttempts = 0;
                        // Remove the used recovery key
                        user.RemoveRecoveryKey(request.RecoveryKey);
                        //store pin in db
                        var oldPIN = user.PIN;
                        // The counter reset, key removal and new PIN are all saved by the single
                        // write below. The old PIN is kept so the card can be put back if that
                        // write fails.
                        user.PIN = request.NewPIN;
                        var writeResult = Service.WriteUserEntry(user);

                        // If the write fails, the in-memory changes are not saved. A successful
                        // card revert yields a failure response. A failed revert is sent as a
                        // service error, because the card and the stored PIN then no longer match.
                        if (writeResult.IsError) {
                            Log.Write($"Failed write new PIN to DB for client '{client.Handle}': {writeResult.Error}");
                            Log.Write("Reverting user PIN.");
                            var revertPINResult = TelroRel.VSC.ResetUserCardPin(user.Reader, oldPIN, user.AdminKey);
                            if (revertPINResult.IsError) {
                                Log.Write("PerformPINRecovery Failed to revert user PIN after database error. Error: " + revertPINResult.Error);
                                client.WriteError("Catastrophic error occurred in service: Failed to revert PIN after database error: " + revertPINResult.Error, context);
                                return;
                            }

                            Log.Write("User PIN reverted after database error. Error: " + writeResult.Error);
                            var pinRecoveryFailedResponse = new PerformPINRecoveryResponse(false, "Failed to perform PIN reset.  Error: " + writeResult.Error);
                            Log.Write(LogMode.Error, "PerformPINRecovery Failed to perform PIN reset. Client: " + client.Handle + " : Error " + pinRecoveryFailedResponse.PinRecoveryError);
                            client.WriteSuccess("PerformPINRecoveryResponse", PerformPINRecoveryResponse.ToJSON(pinRecoveryFailedResponse), context);
                            return;
                        }

                        var pinRecoverySucceededResponse = new PerformPINRecoveryResponse(true, null);

                        Log.Write(LogMode.Verbose, "PerformPINRecovery Succeeded. Client: " + client.Handle);
                        // The reply is written before the key sync, so a sync failure below is
                        // only logged and cannot change what the client was told.
                        client.WriteSuccess("PerformPINRecoveryResponse", PerformPINRecoveryResponse.ToJSON(pinRecoverySucceededResponse), context);

                        // Send the recoveryKeys to all the listening clients
                        var syncRecoveryKeysError = Service.FillRecoveryKeys(ref user);
                        // FillRecoveryKeys receives the user by reference to fill in its recovery
                        // keys. An error stops the push to clients.
                        if (syncRecoveryKeysError.IsError) {
                            Log.Write(LogMode.Error, $"Failed to fill recovery keys after PIN recovery for '{user.SID}': {syncRecoveryKeysError.Error}");
                            return;
                        }

                        // Every authenticator pipe client found for this SID receives the key
                        // list, profile handle and credential ID. With no matching clients,
                        // nothing is sent.
                        var matchingClients = Service.GetAuthenticatorPipeClients(user.SID);

                        foreach (var matchingClient in matchingClients) {
                            Log.Write(LogMode.Verbose, $"Client connection found for {user.SID}. PID: {matchingClient.PID}.  Path: {matchingClient.Path}. Sending new recovery key list.");
                            matchingClient.SendRecoveryKeys(user.RecoveryKeys, user.ProfileHandle, user.CredentialId);

                        }
                    });
                } catch (System.Exception e) {
                    // Exceptions thrown on the task are logged in full and reported to the client
                    // as a service error with the message only.
                    Log.Write(LogMode.Error, "PerformPINRecovery Exception: " + e.ToString());
                    client.WriteError("Exception occurred in service: " + e.Message, context);
                }
            });
        }

    }
}
