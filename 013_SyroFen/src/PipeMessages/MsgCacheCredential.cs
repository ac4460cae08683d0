/*
 * Caches a user's stored credential when a pipe client asks. Execute parses the request on a
 * thread-pool task and checks the calling process against the SID and the desktop-login
 * entitlement. It then calls PerformCacheCredential, which reads the reader and PIN from the user
 * entry and picks a caching path from the machine's directory join type. Each path goes through
 * CacheCredentialLoop, which keeps retrying a failed cache call until a time limit passes. The
 * outcome goes back to the client as an empty "Unit" success or as the error text, always with the
 * request's context.
 */
using BILogging;
using ZendaLix.ServiceMessages;
using ZendaLix;
using CaltaBex;
using BIDB;
using TelroRel;
using VelraNix;
using DorraFen.EndPointVars;
using DalriLio;
using TelleNex;
using Newtonsoft.Json;
using TalveLio;

using static TelroRel.ServiceStore;

namespace SyroFen.PipeMessages
{
    public class MsgCacheCredential
    {
        /// <summary>
        /// Milliseconds, because it is compared against differences of Environment.TickCount64.
        /// </summary>
        private const int CACHE_TIMEOUT = 36000;
        private const int CACHE_RETRY_TIMEOUT_MSEC = 5000;

        /// <summary>
        /// An empty upn selects caching by domain and any other value selects caching by UPN, the
        /// same choice on every pass. Each failure is logged and followed by a 5000 ms sleep, and
        /// the loop runs while fewer than 36000 ms have passed. With instant calls, tries fall at
        /// about 0, 5, ..., 35 s, eight in all, before the timeout error. The first pass always
        /// runs because start and now begin equal, so mode is set before any return.
        /// </summary>
        private static Result<Unit, string> CacheCredentialLoop(string sid, string domain, string user, string upn, string reader, string pin)
        {
            var start = Environment.TickCount64;
            var now = Environment.TickCount64;
            string mode = "";
            while (now - start < CACHE_TIMEOUT)
            {
                Result<Unit, string> result;
                if (string.IsNullOrEmpty(upn))
                {
                    mode = "by Domain";
                    result = Service.Current.CacheCredentialByDomain(sid, domain, user, reader, pin);
                }
                else
                {
                    mode = "by UPN";
                    result = Service.Current.CacheCredentialByUpn(sid, user, upn, reader, pin);
                }

                if (result.IsSuccess)
                {
                    Log.Write(LogMode.Info, "CacheCredential " + mode + " Succeeded.");
                    return Result<Unit, string>.NewResult(new Unit());
                }
                else
                {
                    Log.Write("Retrying Failed CacheCredential " + mode + " Error: " + result.Error);
                    // Blocks the thread-pool thread; the wait counts toward the timeout because
                    // now is read after the sleep.
                    Thread.Sleep(CACHE_RETRY_TIMEOUT_MSEC);
                    now = Environment.TickCount64;
                }
            }

            return Result<Unit, string>.NewError("cache credential " + mode + " timeout");
        }

        public static void Execute(ServicePipeClient client, string type, long context, string message)

        {
            Log.Write("Received CacheCredential from client: " + client.Handle.ToString());

            Task.Run(() =>
            {


                try
                {
                    var request = CacheCredential.FromJSON(message);
                    if (request == null)
                    {
                        Log.Write("Failed to parse CacheCredential client: " + client.Handle.ToString());
                        client.WriteError("Failed to parse CacheCredential client.", context);
                        return;
                    }

                    // The caller must pass validation for the SID named in the request before any
                    // stored credential is read.
                    if (!Service.Current.ValidateProcess(client, request.SID, out var validateError))
                    {
                        Log.Write("Failed to validate client: " + client.Handle.ToString() + "    Error: " + validateError);
                        client.WriteError(validateError, context);
                        return;
                    }

                    #region Licensed Check
                    if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                    {
                        Log.Write("Desktop Login is not enabled client: " + client.Handle.ToString());
                        client.WriteError("Desktop Login not enabled", context);
                        return;
                    }
                    #endregion

                    var resultA = PerformCacheCredential(request.SID);
                    if (resultA.IsSuccess)
                    {
                        // Success carries no payload: the "Unit" tag with an empty string is the
                        // whole reply.
                        client.WriteSuccess("Unit", "", context);
                    }
                    else
                    {
                        client.WriteError(resultA.Error, context);
                    }
                }
                catch (Exception e)
                {
                    Log.Write(LogMode.Error, "CacheCredential Exception: " + e.ToString());
                    client.WriteError("Exception occurred in service: " + e.Message, context);
                }
                return;
            });
        }

        /// <summary>
        /// Public, and it does none of the pipe checks, so a caller other than Execute gets no
        /// process or entitlement validation. It returns errors instead of throwing, and any
        /// exception is turned into an error result.
        /// </summary>
        public static Result<Unit, string> PerformCacheCredential(string sid)
        {
            try
            {
                var userEntryGetResult = Service.ReadUserEntryBySID(sid);
                if (userEntryGetResult.IsError)
                {
                    Log.Write("Failed to lookup user entry for '" + sid + "'");
                    return Result<Unit, string>.NewError("Failed to lookup SID entry in database for user");
                }

                var userEntry = userEntryGetResult.Success;
                if (userEntry == null)
                {
                    Log.Write("No user found for '" + sid + "'");
                    return Result<Unit, string>.NewError("User not found in database");
                }

                string reader = userEntry.Reader;
                string pin = userEntry.PIN;

                var joinTypeRes = Service.Current.GetDirectoryJoinType();
                if (joinTypeRes.IsError)
                {
                    Log.Write("Unable to determine machine join type");
                    return Result<Unit, string>.NewError("Unable to determine machine join type - " + joinTypeRes.Error);
                }

                Result<Unit, string> result;

                // DOMAIN caches by domain and user, AZUREJOINED caches by UPN, and HYBRIDJOINED
                // runs both loops one after the other, which can double the time spent retrying.
                switch (joinTypeRes.Success)
                {
                    case TelroRel.DirectoryJoinType.DOMAIN:
                        Log.Write("Caching credential via domain:" + userEntry.Domain + "\\" + userEntry.User);
                        result = CacheCredentialLoop(sid, userEntry.Domain, userEntry.User, "", reader, pin);
                        break;
                    case TelroRel.DirectoryJoinType.AZUREJOINED:
                        Log.Write("Caching credential via upn:" + userEntry.UPN);
                        result = CacheCredentialLoop(sid, "", userEntry.User, userEntry.UPN, reader, pin);
                        break;
                    case TelroRel.DirectoryJoinType.HYBRIDJOINED:
                        Log.Write("Caching credential via domain:" + userEntry.Domain + "\\" + userEntry.User);
                        result = CacheCredentialLoop(sid, userEntry.Domain, userEntry.User, "", reader, pin);

                        Log.Write("Caching credential via upn:" + userEntry.UPN);
                        var result1 = CacheCredentialLoop(sid, "", userEntry.User, userEntry.UPN, reader, pin);
                        // Hybrid succeeds only when both loops succeed: a domain error is kept
                        // even if the UPN loop succeeds, and a UPN error replaces a domain
                        // success.
                        if (result.IsSuccess && result1.IsError)
                        {
                            result = result1;
                        }

                        break;
                    default:
                        Log.Write(LogMode.Error, "CacheCredential Error: Invalid directory join type");
                        result = Result<Unit, string>.NewError("Invalid directory join type");
                        break;
                }

                return result;
            }
            catch (Exception e)
            {
                Log.Write(LogMode.Error, "CacheCredential Exception: " + e.ToString());
                return Result<Unit, string>.NewError("Exception occurred in service: " + e.Message);
            }
        }
    }
}
