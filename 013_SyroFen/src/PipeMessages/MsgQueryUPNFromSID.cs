/*
 * Looks up the UPN recorded for a user SID and sends it to a validated client. Execute parses the
 * request on a worker task, validates the calling process against the SID and checks the desktop
 * login entitlement. Inside Service.AccountLock for that SID it calls GetUPNFromSID, which reads
 * the current user store and falls back to the legacy one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using BILogging;
using CaltaBex;
using ZendaLix;
using ZendaLix.ServiceMessages;

using BIDB;

namespace SyroFen.PipeMessages 
{
    public class MsgQueryUPNFromSID
    {   
        /// <summary>
        /// Only current-format entries can yield a UPN. Every other path ends in an error result,
        /// so a caller can tell a legacy user from an unknown one only by the error text.
        /// </summary>
        static Result<string, string> GetUPNFromSID(string userSid)
        {   
            var userEntity = Service.ReadUserEntryBySID(userSid);
            if (userEntity.IsError)
            {
                return Result<string, string>.NewError(userEntity.Error);
            }

            // Check if new user format.
            if (userEntity.Success != null)
            {                
                // The stored UPN is returned as it is, so a current entry with a null UPN still
                // counts as success.
                return Result<string, string>.NewResult(userEntity.Success.UPN);
            }

            // Check if legacy user format.
            var legacyUserEntity = Service.ReadLegacyUserEntryBySID(userSid);
            if (legacyUserEntity.IsError)
            {
                return Result<string, string>.NewError(legacyUserEntity.Error);
            }

            // No entry for the user in either legacy or new formats.
            if (legacyUserEntity.Success == null)
            {
                return Result<string, string>.NewError("user not enrolled");
            }

            
            // A legacy entry exists, but this path reads no UPN from it, so the user is reported
            // with an error rather than with an empty UPN.
            return Result<string, string>.NewError("legacy user has no UPN");
        }

        static public void Execute(ServicePipeClient client, string type, Int64 context, string message)
        {
            Log.Write("Received QueryUPNFromSID from client: " + client.Handle.ToString());
            Task.Run(()=>
            {
                var enrollment = QueryUPNFromSID.FromJSON(message);
                if (enrollment == null)
                {
                    Log.Write($"Failed to parse QueryUPNFromSID Client: {client.Handle.ToString()}  Context: {context.ToString()} Message: '{message.ToString()}'");
                    client.WriteError("Failed to parse QueryUPNFromSID client.", context);
                    return;
                }

                string error;
                if (!Service.Current.ValidateProcess(client, enrollment.SID, out error))
                {
                    Log.Write("Failed to validate client: " + client.Handle.ToString() + "    Error: " + error);
                    client.WriteError(error, context);
                    return;
                }

                if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                {
                    Log.Write($"Desktop Login is not enabled client '{client.Handle}'");
                    client.WriteError("Desktop Login not enabled", context);
                    return;
                }

                // Store reads for the SID run inside the lock callback, and every outcome,
                // including failures, is answered from there.
                Service.AccountLock.Lock(enrollment.SID, () =>
                {
                    var userUPN = GetUPNFromSID(enrollment.SID);
                    if (userUPN.IsError)
                    {
                        Log.Write($"Failed to get user UPN client '{client.Handle}': {userUPN.Error}");
                        client.WriteError(userUPN.Error, context);
                        return;
                    }

                    var queryResponse = new QueryUPNFromSIDResponse(userUPN.Success);
                    var encodedResponse = QueryUPNFromSIDResponse.ToJSON(queryResponse);
                    // A null encoding is reported as an error instead of sending an empty success.
                    if (encodedResponse == null)
                    {
                        Log.Write($"Failed to json encode QueryUPNFromSIDResponse to client: {client.Handle}");
                        client.WriteError("Failed to json encode QueryUPNFromSIDResponse.", context);
                        return;
                    }

                    Log.Write(LogMode.REMOTE, $"QueryUPNFromSID Succeeded. Client: '{client.Handle}' SID: '{enrollment.SID}' UPN: '{queryResponse.UPN}'");
                    client.WriteSuccess("QueryUPNFromSIDResponse", encodedResponse, context);
                    return;
                });
            });
        }
    }
}
