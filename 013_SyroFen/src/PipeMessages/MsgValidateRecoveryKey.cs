using System;
using System.Linq;
using System.Threading.Tasks;
using CaltaBex;
using BIDB;
using ZendaLix.ServiceMessages;
using SyroFenLogic;
using TelroRel;
using TalveLio;
using System.Threading;

namespace SyroFen.PipeMessages
{
    class MsgValidateRecoveryKey
    {
        public static void Execute(ServicePipeClient client, string type, long context, string message)
        {
            BILogging.Log.Write("Received ValidateRecoveryKey from client: " + client.Handle.ToString());

            Task.Run(() => {
                try {
                    var request = ValidateRecoveryKey.FromJSON(message);
                    if (null == request)
                    {
                        BILogging.Log.Write("Failed to parse ValidateRecoveryKey client: " + client.Handle.ToString());
                        client.WriteError("Failed to parse ValidateRecoveryKey client.", context);
                        return;
                    }

                    if (!Service.Current.ValidateProcess(client, request.SID, out string error)) {
                        BILogging.Log.Write("Failed to validate client: " + client.Handle.ToString() + "    Error: " + error);
                        client.WriteError(error, context);
                        return;
                    }

                    if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                    {
                        BILogging.Log.Write("Desktop Login is not enabled client: " + client.Handle);
                        client.WriteError($"Desktop Login not enabled", context);
                        return;
                    }

                    // All reads and writes of the user's entry happen under the per-SID account
                    // lock. This keeps two attempts for one SID from interleaving their updates of
                    // RecoveryAttempts.
                    Service.AccountLock.Lock(request.SID, () =>
                    {
                        // Lookup user
                        Result<UserEntry, string> found = Service.ReadUserEntryBySID(request.SID);
                        if (found.IsError)
                        {
                            BILogging.Log.Write("Failed to lookup user by SID '" + request.SID + "': " + found.Error);
                            client.WriteError("Failed to lookup user: " + found.Error, context);
                            return;
                        }

                        UserEntry? user = found.Success;
                        if (user == null)
                        {
                            BILogging.Log.Write("User not found '" + request.SID + "'");
                            client.WriteError("User not found", context);
                            return;
                        }

                        // Ensure user state
                        if (user.RecoveryAttempts >= 5)
                        {
                            // At five or more attempts the key is not checked at all. The reply is
                            // a success message with a null result and zero attempts, distinct
                            // from both the valid and the invalid replies.
                            BILogging.Log.Write($"Too many recovery attempts by SID '{request.SID}': RecoveryAttempts {user.RecoveryAttempts}");
                            var successResponse = new ValidateRecoveryKeyResponse(null, 0u);
                            client.WriteSuccess("ValidateRecoveryKeyResponse", ZendaLix.ServiceMessages.ValidateRecoveryKeyResponse.ToJSON(successResponse), context);
                            return;
                        }

                        BILogging.Log.Write("Performing recovery key validation for '" + request.SID + "'.");

                        // Validate recoveryKey
                        if (!user.HasRecoveryKey(request.RecoveryKey))
                        {
                            BILogging.Log.Write(BILogging.LogMode.EXCEPTION, "Failed to recover PIN with invalid recovery key. Client: " + client.Handle);

                            // count the failed attempt
                            user.RecoveryAttempts = user.RecoveryAttempts + 1;
                            // A failed write here is only logged. The reply still reports the
                            // incremented count.
                            Result<Unit, string> updateRes = Service.WriteUserEntry(user);
                            if (updateRes.IsError)
                            {
                                BILogging.Log.Write("Failed to write user entry '" + request.SID + "': " + updateRes.Error);
                            }

                            // Crossing from 4 to 5 schedules the delayed reset once. Later
                            // requests stop at the check above before reaching this point.
                            if (user.RecoveryAttempts >= 5)
                            {
                                Service.DelayRecoveryKeyReset(user.Id, user.SID);
                            }

                            // generate response
                            var invalidRecoveryKeyResponse = new ValidateRecoveryKeyResponse(false, user.RecoveryAttempts);
                            BILogging.Log.Write(BILogging.LogMode.EXCEPTION,
                                "ValidateRecoveryKey Invalid recovery key. Client: " + client.Handle
                                + " : RecoveryAttempts " + user.RecoveryAttempts
                            );
                            client.WriteSuccess("ValidateRecoveryKeyResponse", ZendaLix.ServiceMessages.ValidateRecoveryKeyResponse.ToJSON(invalidRecoveryKeyResponse), context);
                            return;
                        }
                        else
                        {
                            // clear RecoveryAttempts
                            user.RecoveryAttempts = 0;
                            // A matching key clears the counter. A failed write is answered as an
                            // error, not as a valid result.
                            Result<Unit, string> updateRes = Service.WriteUserEntry(user);
                            if (updateRes.IsError)
                            {
                                BILogging.Log.Write("Failed write user entry to DB for client '" + client.Handle + "': " + updateRes.Error);
                                client.WriteError(updateRes.Error, context);
                                return;
                            }

                            // success validated
                            var validRecoveryKeyResponse = new ValidateRecoveryKeyResponse(true, null);
                            BILogging.Log.Write(BILogging.LogMode.VERBOSE, "ValidateRecoveryKey Succeeded. Client: " + client.Handle + " Valid recovery key");
                            client.WriteSuccess("ValidateRecoveryKeyResponse", ZendaLix.ServiceMessages.ValidateRecoveryKeyResponse.ToJSON(validRecoveryKeyResponse), context);
                            return;
                        }
                    });
                }
                catch (Exception e) {
                    BILogging.Log.Write(BILogging.LogMode.EXCEPTION, "PerformPINRecovery Exception: " + e.ToString());
                    client.WriteError("Exception occurred in service: " + e.Message, context);
                }
            });
        }
    }
}
