/*
 * Answers a client's query on whether an account is enrolled, where the account is named by SID,
 * by domain and user name, or by UPN. Execute parses the JSON request on a worker task and checks
 * the desktop login entitlement. When the request carries no SID, it resolves one through GetSID.
 * Then, inside Service.AccountLock for that SID, it looks the account up again, first in the
 * current enrollment store and then in the legacy SID store. Every outcome goes back to the pipe
 * client tagged with the caller's context value, either as a QueryAuthenticationUserResponse or as
 * an error string.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using BILogging;
using CaltaBex;
using ZendaLix;
using ZendaLix.ServiceMessages;
using TelroRel;
using Microsoft.Win32.SafeHandles;

namespace SyroFen.PipeMessages
{
    public class MsgQueryAuthenticationUser
    {   static public Result<BIDB.UserEntry, string> GetEnrollmentInfo(QueryAuthenticationUser enrollment)
        {
            // Picks one lookup key by precedence: a non-empty SID wins, then a non-empty Domain
            // paired with Username (null treated as ""), and only then the UPN. For example, a
            // request with an empty SID, Domain "CORP" and a UPN set is looked up by domain and
            // name, and its UPN is ignored.
            if (!String.IsNullOrEmpty(enrollment.SID))
            {
                return SyroFen.QueryUserEnrollment.GetEnrollmentBySid(enrollment.SID);
            }
            if(!String.IsNullOrEmpty(enrollment.Domain))
            {
                return SyroFen.QueryUserEnrollment.GetEnrollmentByDomainName(enrollment.Username ?? "", enrollment.Domain);
            }
            
            // Reached only when both SID and Domain are null or empty; Upn is passed as it is,
            // even if null.
            return SyroFen.QueryUserEnrollment.GetEnrollmentByUpn(enrollment.Upn);
        }
        /// <summary>
        /// Uses exactly the same key precedence as GetEnrollmentInfo but reads legacy SID entries,
        /// so both lookups agree on which request field identifies the account.
        /// </summary>
        static public Result<BIDB.SIDEntry, string> GetLegacyEnrollmentInfo(QueryAuthenticationUser enrollment)
        {
            if (!String.IsNullOrEmpty(enrollment.SID))
            {
                return Service.ReadSIDEntryBySID(enrollment.SID);
            }
            if(!String.IsNullOrEmpty(enrollment.Domain))
            {
                return Service.ReadSIDEntryByDomain(enrollment.Username ?? "", enrollment.Domain);
            }

            return Service.ReadSIDEntryByUPN(enrollment.Upn);
        }
        /// <summary>
        /// Tries the current store first and the legacy store only when the current one returns no
        /// entry. An error from either store stops the search and is passed on. A success holding
        /// null means neither store knows the account.
        /// </summary>
        static public Result<string, string> GetSID(QueryAuthenticationUser enrollment)
        {
            var res1 = GetEnrollmentInfo(enrollment);
            if (res1.IsError)
            {
                return Result<string, string>.NewError(res1.Error);
            }

            if(res1.Success == null)
            {
                var res2 = GetLegacyEnrollmentInfo(enrollment);
                if(res2.IsError)
                {
                    return Result<string, string>.NewError(res2.Error);
                }
                if(res2.Success == null)
                {
                    return Result<string, string>.NewResult(null);
                }

                return Result<string, string>.NewResult(res2.Success.SID);
            }
            else
            {
                return Result<string, string>.NewResult(res1.Success.SID);
            }
        }
        static public void Execute(ServicePipeClient client, string type, Int64 context, string message)
        {
            // Logging and queuing happen on the calling thread; everything else runs on the thread
            // pool, so Execute returns as soon as the work is queued.
            Log.Write("Received QueryAuthenticationUser from client: " + client.Handle.ToString());        

            Task.Run(()=>
            {
                try
                {                
                    // A null parse result is answered with an error, and no lookup is attempted.
                    var enrollment = QueryAuthenticationUser.FromJSON(message);
                    if (enrollment == null)
                    {
                        Log.Write($"Failed to parse QueryAuthenticationUser Client: {client.Handle.ToString()}  Context: {context.ToString()} Message: '{message.ToString()}'");
                        client.WriteError("Failed to parse QueryAuthenticationUser client.", context);
                        return;
                    }

                    Log.Write($"   SID: {enrollment.SID ?? ""}");
                    Log.Write($"   UPN: {enrollment.Upn ?? ""}");
                    Log.Write($"   User: {enrollment.Username ?? ""}");
                    Log.Write($"   Domain: {enrollment.Domain ?? ""}");

                    // The entitlement is checked before any store is read, so with login disabled
                    // every well-formed request gets the same error.
                    if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                    {
                        Log.Write("Desktop Login is not enabled client: " + client.Handle.ToString());
                        client.WriteError("Desktop Login not enabled", context);
                        return;
                    }

                    Log.Write($"Getting enrollment info for '{client.Handle}'.");
                    // Only a null SID triggers resolution; an empty string is kept as it is and
                    // becomes the lock key directly.
                    var sid = enrollment.SID;
                    if(sid == null)
                    {
                        var res = GetSID(enrollment);
                        if (res.IsError)
                        {
                            Log.Write($"Failed to get user enrollment SID for client '{client.Handle}': {res.Error}");
                            client.WriteError($"Failed to get user enrollment SID status: {res.Error}", context);
                            return;
                        }
                        else if(res.Success == null)
                        {
                            // Neither store has the account, so an empty "not enrolled" response
                            // is sent as a success rather than an error, and no lock is taken.
                            Log.Write($"SID info NOT found for '{client.Handle}'. Returning no entry.");
                            var noEntryResponse = new QueryAuthenticationUserResponse(false, 0, "", "", false);
                            Log.Write(LogMode.REMOTE, $"QueryAuthenticationUser succeeded with no entry. Client: '{client.Handle}' Enrollment: '{noEntryResponse.Enrolled}'  SID: '{noEntryResponse.SID}' ReaderName: '{noEntryResponse.ReaderName}'");
                            client.WriteSuccess("QueryAuthenticationUserResponse", QueryAuthenticationUserResponse.ToJSON(noEntryResponse), context);
                            return;
                        }
                        // From here sid serves only as the lock key; the lookups below still go by
                        // the request fields.
                        sid = res.Success;
                    }

                    // The lookups are repeated inside the AccountLock callback instead of reusing
                    // what GetSID read, so the reply is built from reads made while the lock for
                    // this SID is held.
                    Service.AccountLock.Lock(sid, () =>
                    {                    
                        var res = GetEnrollmentInfo(enrollment);
                        if (res.IsError)
                        {
                            Log.Write($"Failed to get user enrollment status client '{client.Handle}': {res.Error}");
                            client.WriteError($"Failed to get user enrollment status: {res.Error}", context);
                            return;
                        }
                        else if (res.Success != null)
                        {   
                            // This logs the request's SID, so it shows as empty when the SID was
                            // resolved through GetSID.
                            Log.Write($"Enrollment info found for '{client.Handle}' with SID '{enrollment.SID}'.");
                            // Any recovery keys at all set the flag: an entry with two keys gives
                            // true, and an empty array gives false.
                            bool hasRecoveryKeys = (res.Success.RecoveryKeys.Length != 0);
                            var qResponse = new QueryAuthenticationUserResponse(true, 0, res.Success.SID, res.Success.Reader, hasRecoveryKeys);
                            Log.Write(LogMode.REMOTE, $"QueryAuthenticationUser succeeded. Client: '{client.Handle}' Enrollment: '{qResponse.Enrolled}'  SID: '{qResponse.SID}' ReaderName: '{qResponse.ReaderName}'");
                            client.WriteSuccess("QueryAuthenticationUserResponse", QueryAuthenticationUserResponse.ToJSON(qResponse), context);
                            return;
                        }
                        else
                        {   
                            Log.Write($"Enrollment info NOT found for '{client.Handle}' with SID '{enrollment.SID}'. Checking for legacy info.");
                            
                            // The current store had no entry, so the legacy SID entry is read with
                            // the same key precedence.
                            var sidResult = GetLegacyEnrollmentInfo(enrollment);
                            if (sidResult.IsError)
                            {
                                Log.Write($"Failed to get legacy user enrollment status client '{client.Handle}': {sidResult.Error}");
                                client.WriteError($"Failed to get user enrollment status: {sidResult.Error}", context);
                                return;
                            }
                            if (sidResult.Success != null)
                            {
                                Log.Write($"Legacy enrollment info found for '{client.Handle}' with SID '{enrollment.SID}'.");

                                // The legacy SID entry supplies only the SID; the SID and reader
                                // name in the reply come from the legacy user entry read by that
                                // SID.
                                var legacyUserResult = Service.ReadLegacyUserEntryBySID(sidResult.Success.SID);
                                if (legacyUserResult.IsError)
                                {
                                    Log.Write($"Failed to get legacy user for client client '{client.Handle}': {legacyUserResult.Error}");
                                    client.WriteError($"Failed to get user enrollment status: {legacyUserResult.Error}", context);
                                    return;
                                }

                                // Legacy replies always report no recovery keys.
                                var qResponse = new QueryAuthenticationUserResponse(true, 0, legacyUserResult.Success.SID, legacyUserResult.Success.Reader, false);
                                Log.Write(LogMode.REMOTE, $"QueryAuthenticationUser legacy succeeded. Client: '{client.Handle}' Enrollment: '{qResponse.Enrolled}'  SID: '{qResponse.SID}' ReaderName: '{qResponse.ReaderName}'");
                                client.WriteSuccess("QueryAuthenticationUserResponse", QueryAuthenticationUserResponse.ToJSON(qResponse), context);
                                return;                                
                            }

                            Log.Write($"Legacy enrollment info NOT found for '{client.Handle}' with SID '{enrollment.SID}'. Returning no entry.");
                            var noEntryResponse = new QueryAuthenticationUserResponse(false, 0, "", "", false);
                            Log.Write(LogMode.REMOTE, $"QueryAuthenticationUser succeeded with no entry. Client: '{client.Handle}' Enrollment: '{noEntryResponse.Enrolled}'  SID: '{noEntryResponse.SID}' ReaderName: '{noEntryResponse.ReaderName}'");
                            client.WriteSuccess("QueryAuthenticationUserResponse", QueryAuthenticationUserResponse.ToJSON(noEntryResponse), context);
                            return;
                        }                        
                    });
                }
                catch (Exception ex)
                {   
                    // An exception that reaches here is sent to Sentry and logged in full, while
                    // the client gets a fixed message with no exception details.
                    Sentry.SentrySdk.CaptureException(ex);
                    Log.Write($"Unhandled Exception in  QueryAuthenticationUser. Handle: {client.Handle}. Exception: {ex}");
                    client.WriteError("Failed to get user enrollment status: internal error.", context);
                }
            });
        }
    }
}
