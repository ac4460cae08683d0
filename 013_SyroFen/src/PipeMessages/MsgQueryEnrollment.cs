/*
 * Reports whether the enrollment a client presents matches the one stored for a user SID. Execute
 * parses the request on a worker task, validates the calling process against that SID and checks
 * the desktop login entitlement. Then, inside Service.AccountLock for the SID, it runs
 * GetUserEnrollmentResponse and sends the resulting state back as a QueryEnrollmentResponse. The
 * current user store is read before the legacy one, and each store is matched on a different
 * field.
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
    public class MsgQueryEnrollment
    {
        /// <summary>
        /// Maps the VSC profile result onto BIEnrollmentState name for name; any value not listed
        /// falls back to NO_ENROLLMENT.
        /// </summary>
        protected static BIEnrollmentState ToEnrollmentState(VSC.EnrollmentProfileResult enrollment)
        {
            switch (enrollment)
            {
                case VSC.EnrollmentProfileResult.NO_ENROLLMENT:
                    return BIEnrollmentState.NO_ENROLLMENT;
                case VSC.EnrollmentProfileResult.VALID_ENROLLMENT:
                    return BIEnrollmentState.VALID_ENROLLMENT;
                case VSC.EnrollmentProfileResult.SYSTEM_NOT_PREPARED:
                    return BIEnrollmentState.SYSTEM_NOT_PREPARED;
                case VSC.EnrollmentProfileResult.WRONG_ENROLLMENT:
                    return BIEnrollmentState.WRONG_ENROLLMENT;

            }
            return BIEnrollmentState.NO_ENROLLMENT;
        }
        
        /// <summary>
        /// Returns null exactly when a store read fails, with error set to that store's message;
        /// otherwise error is null and one of three states is returned.
        /// </summary>
        static BIEnrollmentState? GetUserEnrollmentResponse(string userSid, string profileHandle, string credentialId, out string error)
        {
            var userEntity = Service.ReadUserEntryBySID(userSid);
            if (userEntity.IsError)
            {
                error = userEntity.Error;
                return null;
            }

            error = null;

            // Check if new user format.
            if (userEntity.Success != null)
            {
                // Current-format entries are matched on CredentialId alone, and profileHandle
                // plays no part. With a stored id "A", a request carrying "B" gives
                // WRONG_ENROLLMENT, not NO_ENROLLMENT. Two null ids compare equal.
                if(credentialId == userEntity.Success.CredentialId)
                {
                    return BIEnrollmentState.VALID_ENROLLMENT;
                }
                
                return BIEnrollmentState.WRONG_ENROLLMENT;
            }

            // Check if legacy user format.
            var legacyEntity = Service.ReadLegacyUserEntryBySID(userSid);
            if (legacyEntity.IsError)
            {
                error = legacyEntity.Error;
                return null;
            }

            // No entry for the user in either legacy or new formats.
            if (legacyEntity.Success == null)
            {
                return BIEnrollmentState.NO_ENROLLMENT;
            }

            // Legacy entries are matched on ProfileHandle alone; credentialId is ignored for them.
            if (profileHandle == legacyEntity.Success.ProfileHandle)
            {
                return BIEnrollmentState.VALID_ENROLLMENT;
            }
           
            return BIEnrollmentState.WRONG_ENROLLMENT;
        }

        static public void Execute(ServicePipeClient client, string type, Int64 context, string message)
        {
            Log.Write("Received QueryEnrollment from client: " + client.Handle.ToString());

            Task.Run(()=>
            {
                string error;

                var enrollment = QueryEnrollment.FromJSON(message);
                if (enrollment == null)
                {
                    Log.Write($"Failed to parse QueryEnrollment Client: {client.Handle.ToString()}  Context: {context.ToString()} Message: '{message.ToString()}'");
                    client.WriteError("Failed to parse QueryEnrollment client.", context);
                    return;
                }

                // ValidateProcess ties the request's SID to the calling client before any store is
                // read; its error text is forwarded to the client unchanged.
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


                // Both store reads for this SID, and the reply, happen inside the lock callback.
                Service.AccountLock.Lock(enrollment.SID, () =>
                {
                    var isEnrolled = GetUserEnrollmentResponse(enrollment.SID, enrollment.ProfileHandle, enrollment.CredentialId, out error);
                    if (isEnrolled == null)
                    {
                        Log.Write("Failed to get user enrollment status client: " + client.Handle.ToString() + "    Error: " + error);
                        client.WriteError(error, context);
                        return;
                    }

                    var queryResponse = new QueryEnrollmentResponse(isEnrolled.Value);
                    var encodedResponse = QueryEnrollmentResponse.ToJSON(queryResponse);
                    // A null encoding is reported as a failure instead of sending an empty
                    // success.
                    if (encodedResponse == null)
                    {
                        Log.Write("Failed to json encode QueryEnrollmentResponse to client: " + client.Handle.ToString());
                        client.WriteError("Failed to json encode QueryEnrollmentResponse.", context);
                        return;
                    }

                    Log.Write(LogMode.REMOTE, $"QueryEnrollment Succeeded. Client: '{client.Handle.ToString()}' SID: '{enrollment.SID.ToString()}' Enrollment: '{queryResponse.Enrollment.ToString()}'");
                    client.WriteSuccess("QueryEnrollmentResponse", encodedResponse, context);
                    return;
                });
                return;
            });
        }
    }
}
