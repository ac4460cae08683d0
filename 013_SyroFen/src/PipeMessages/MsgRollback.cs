/*
 * Undoes a user's enrollment on request. After parsing, validating the calling process against the
 * SID and checking the desktop login entitlement, Execute takes Service.AccountLock for the SID
 * and reads the current user entry. It calls VSC.Rollback with the entry's InstanceID,
 * ContainerName and the client's PID, then deletes the entry. When the current store has no entry,
 * the same lock callback hands off to LegacyRollback, which does the same against the legacy user
 * entry and also deletes the SID entry. A failure at any step stops the sequence and is answered
 * with that step's error; success is answered with an empty Unit payload.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.IO.Pipes;

using TelroRel;
using BILogging;
using CaltaBex;
using ZendaLix;
using ZendaLix.ServiceMessages;
using BIDB;

namespace SyroFen.PipeMessages 
{
    public class MsgRollback
    {   
        /// <summary>
        /// Called by Execute from inside the AccountLock callback for rollback.SID; it takes no
        /// lock itself.
        /// </summary>
        static public void LegacyRollback(ServicePipeClient client, Int64 context, Rollback rollback)
        {
            var userResult = Service.ReadLegacyUserEntryBySID(rollback.SID);
            if(userResult.IsError)
            {
                Log.Write(LogMode.REMOTE, "Error reading legacy User Entry for sid '" + rollback.SID + "': " + userResult.Error);
                client.WriteError("Error reading user entry: " + userResult.Error, context);
                return;
            }
            if(userResult.Success == null)
            {
                Log.Write(LogMode.REMOTE, "No user entry found for sid '" + rollback.SID + "'.");
                client.WriteError("User not found.", context);
                return;
            }
            var user = userResult.Success;

            // VSC.Rollback runs before any entry is deleted, so if it fails, the entry with its
            // InstanceID and ContainerName is still there for another attempt.
            var rollbackResult = VSC.Rollback(Log.Write, user.InstanceID, user.ContainerName, client.PID);
            if (rollbackResult.IsError)
            {
                Log.Write("Failed Rollback client: " + client.Handle.ToString() + "    Error: " + rollbackResult.Error);
                client.WriteError(rollbackResult.Error, context);
                return;
            }

            // Deletions run in order, user entry first and then SID entry. A failure in the second
            // is reported to the client even though the first has already taken effect.
            var removeUserResult = Service.DeleteLegacyUserEntryBySID(rollback.SID);
            if(removeUserResult.IsError)
            {
                Log.Write(LogMode.REMOTE, "Error removing legacy user entry for sid '" + rollback.SID + "': " + removeUserResult.Error);
                client.WriteError("Error removing user entry: " + removeUserResult.Error, context);
                return;
            }

            var removeSIDResult = Service.DeleteSIDEntryBySID(rollback.SID);
            if(removeSIDResult.IsError)
            {
                Log.Write(LogMode.REMOTE, "Error removing sid user entry for sid '" + rollback.SID + "': " + removeSIDResult.Error);
                client.WriteError("Error removing user entry: " + removeSIDResult.Error, context);
                return;
            }

            Log.Write(LogMode.REMOTE, "Removed legacy user entry for sid  '" + rollback.SID + "'");
            Log.Write(LogMode.REMOTE, "Rollback Succeeded. Client: " + client.Handle.ToString());
            client.WriteSuccess("Unit", "", context);
        }

        static public void Execute(ServicePipeClient client, string type, Int64 context, string message)
        {
            Log.Write("Received Rollback from client: " + client.Handle.ToString());
            Task.Run(()=>
            {
                try {
                    // Get the SID to rollback.
                    var rollback = Rollback.FromJSON(message);
                    if (rollback == null)
                    {
                        Log.Write("Failed to parse Rollback client: " + client.Handle.ToString());
                        client.WriteError("Failed to parse Rollback client.", context);
                        return;
                    }

                    string error;
                    // Validation ties the request's SID to the calling client before any entry is
                    // read or changed.
                    if (!Service.Current.ValidateProcess(client, rollback.SID, out error))
                    {
                        Log.Write("Failed to validate client: " + client.Handle.ToString() + "    Error: " + error);
                        client.WriteError(error, context);
                        return;
                    }

                    if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                    {
                        Log.Write("Desktop Login is not enabled client: " + client.Handle.ToString());
                        client.WriteError("Desktop Login not enabled", context);
                        return;
                    }
                    // The read, rollback and deletion for this SID all run inside one lock
                    // callback, including the legacy fallback.
                    Service.AccountLock.Lock(rollback.SID, () =>
                    {
                        var userResult = Service.ReadUserEntryBySID(rollback.SID);
                        if(userResult.IsError)
                        {
                            Log.Write(LogMode.REMOTE, "Error reading User Entry for sid '" + rollback.SID + "': " + userResult.Error);
                            client.WriteError("Error reading user entry: " + userResult.Error, context);
                            return;
                        }
                        // No current entry means the legacy format is tried; its errors are
                        // reported by LegacyRollback, not here.
                        if(userResult.Success == null)
                        {
                            LegacyRollback(client, context, rollback);
                            return;
                        }
                        var user = userResult.Success;


                        // The identifiers come from the current record found above, and the
                        // client's PID is passed along with them.
                        var rollbackResult = VSC.Rollback(Log.Write, user.InstanceID, user.ContainerName, client.PID);
                        if (rollbackResult.IsError)
                        {
                            Log.Write("Failed Rollback client: " + client.Handle.ToString() + "    Error: " + rollbackResult.Error);
                            client.WriteError(rollbackResult.Error, context);
                            return;
                        }

                        var removeUserResult = Service.DeleteUserEntryBySID(rollback.SID);
                        if(removeUserResult.IsError)
                        {
                            Log.Write(LogMode.REMOTE, "Error removing User Entry for sid '" + rollback.SID + "': " + removeUserResult.Error);
                            client.WriteError("Error removing user entry: " + removeUserResult.Error, context);
                            return;
                        }

                        Log.Write(LogMode.REMOTE, "Removed User Entry for sid  '" + rollback.SID + "'");
                        Log.Write(LogMode.REMOTE, "Rollback Succeeded. Client: " + client.Handle.ToString());
                        client.WriteSuccess("Unit", "", context);
                    });
                }
                catch(Exception ex) {
                    // The exception's full text is logged as an error, while only its Message is
                    // sent to the client.
                    Log.Write(LogMode.ERROR, "Rollback Exception: " + ex.ToString());
                    client.WriteError("Exception occurred in service: " + ex.Message, context);
                }
            });
        }        
    }       
}
