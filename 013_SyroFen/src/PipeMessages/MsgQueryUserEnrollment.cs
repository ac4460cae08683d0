/*
 * Returns the stored enrollment record for a user SID to a validated client. Execute parses the
 * request on a worker task, validates the calling process against the SID and checks the desktop
 * login entitlement. Inside Service.AccountLock for the SID it builds the reply with
 * GetUserEnrollmentResponse, which prefers the current user store and falls back to the legacy
 * one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using BILogging;
using CaltaBex;
using ZendaLix;
using ZendaLix.ServiceMessages;
using TelroRel;

using BIDB;

namespace SyroFen.PipeMessages 
{
    public class MsgQueryUserEnrollment
    {   
        /// <summary>
        /// Builds the response from whichever store holds the SID, checking the current store
        /// first. A read error from either store, or no entry in both, becomes an error result.
        /// </summary>
        static Result<QueryUserEnrollmentResponse, string> GetUserEnrollmentResponse(string userSid)
        {
            var userEntity = Service.ReadUserEntryBySID(userSid);
            if (userEntity.IsError)
            {
                return Result<QueryUserEnrollmentResponse, string>.NewError(userEntity.Error);
            }

            // Check if new user format.
            if (userEntity.Success != null)
            {
                // Current entries fill all five fields. The public key bytes are sent as Base64
                // text, so a 32-byte key becomes a 44-character string.
                var response = new QueryUserEnrollmentResponse(
                    userEntity.Success.SID, 
                    userEntity.Success.UPN, 
                    userEntity.Success.ProfileHandle, 
                    userEntity.Success.CredentialId, 
                    Convert.ToBase64String(userEntity.Success.PublicKey));
                return Result<QueryUserEnrollmentResponse, string>.NewResult(response);
            }
            
            // Check if legacy user format.
            var legacyUserEntity = Service.ReadLegacyUserEntryBySID(userSid);
            if (legacyUserEntity.IsError)
            {
                return Result<QueryUserEnrollmentResponse, string>.NewError(legacyUserEntity.Error);
            }

            // No entry for the user in either legacy or new formats.
            if(legacyUserEntity.Success == null)
            {
                // No enrollment in either format is reported as an error, not as an empty
                // response.
                return Result<QueryUserEnrollmentResponse, string>.NewError("Not enrolled");
            }

            // Legacy entries carry no UPN or credential id into the reply, so both are sent as
            // empty strings.
            var legacyResponse = new QueryUserEnrollmentResponse(
                legacyUserEntity.Success.SID, 
                "", 
                legacyUserEntity.Success.ProfileHandle, 
                "", 
                Convert.ToBase64String(legacyUserEntity.Success.PublicKey));
            return Result<QueryUserEnrollmentResponse, string>.NewResult(legacyResponse);            
        }

        static public void Execute(ServicePipeClient client, string type, Int64 context, string message)
        {
            Log.Write("Received QueryUserEnrollment from client: " + client.Handle.ToString());

            Task.Run(()=>
            {
                string error;

                // The full namespace selects the message type; inside SyroFen.PipeMessages the
                // short name would resolve to SyroFen.QueryUserEnrollment instead.
                var enrollment = ZendaLix.ServiceMessages.QueryUserEnrollment.FromJSON(message);
                if (enrollment == null)
                {
                    Log.Write($"Failed to parse QueryUserEnrollment Client: {client.Handle.ToString()}  Context: {context.ToString()} Message: '{message.ToString()}'");
                    client.WriteError("Failed to parse QueryUserEnrollment client.", context);
                    return;
                }

                if (!Service.Current.ValidateProcess(client, enrollment.SID, out error))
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

                // The store reads run inside the lock callback for the SID, and the reply is
                // written from there.
                Service.AccountLock.Lock(enrollment.SID, () =>
                {
                    var userEnrollment = GetUserEnrollmentResponse(enrollment.SID);
                    if (userEnrollment.IsError)
                    {
                        Log.Write($"Failed to get user enrollment status client: {client.Handle}    Error: {userEnrollment.Error}");
                        client.WriteError(userEnrollment.Error, context);
                        return;
                    }

                    var encodedResponse = QueryUserEnrollmentResponse.ToJSON(userEnrollment.Success);
                    // A null encoding is reported as an error instead of sending an empty success.
                    if (encodedResponse == null)
                    {
                        Log.Write($"Failed to json encode QueryUserEnrollmentResponse to client: {client.Handle}");
                        client.WriteError("Failed to json encode QueryUserEnrollmentResponse.", context);
                        return;
                    }
                    
                    Log.Write(LogMode.REMOTE, $"QueryUserEnrollment Succeeded. Client: '{client.Handle}' SID: '{enrollment.SID}'");
                    client.WriteSuccess("QueryUserEnrollmentResponse", encodedResponse, context);
                    return;
                });                
            });
        }
    }
}
