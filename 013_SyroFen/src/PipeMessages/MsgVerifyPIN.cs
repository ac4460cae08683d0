using System;
using System.Linq;
using System.Threading.Tasks;
using CaltaBex;
using BIDB;
using ZendaLix.ServiceMessages;
using static SyroFen.CredentialProvider;
using ZendaLix;
using System.Net.Http;

namespace SyroFen.PipeMessages
{
    public class MsgVerifyPIN
    {
        private const BILogging.LogMode DebugLogMode = BILogging.LogMode.CP;

        /// <summary>
        /// Returns true or false for a match, or null with error set when the user can't be read or
        /// doesn't exist. The current table wins. The legacy table is consulted only when the
        /// current table has no entry, so a user not yet migrated can still verify.
        /// </summary>
        private static bool? GetVerifyPINResponse(string userSid, string PIN, out string error)
        {
            Result<UserEntry, string> result = Service.ReadUserEntryBySID(userSid);
            if (result.IsError)
            {
                BILogging.Log.Write("Unable to get user pin for SID:" + userSid + " Error:" + result.Error);
                error = "Unable to get user pin to verify against Error: " + result.Error;
                return null;
            }

            if (result.Success == null)
            {
                // Use the legacy lookup
                var legacyResult = Service.ReadLegacyUserEntryBySID(userSid);
                if (legacyResult.IsError)
                {
                    BILogging.Log.Write("Unable to get legacy user pin for SID:" + userSid + " Error:" + legacyResult.Error);
                    error = "Unable to get user pin to verify against Error: " + legacyResult.Error;
                    return null;
                }
                else if (legacyResult.Success == null)
                {
                    error = "user not found";
                    return null;
                }

                error = null;
                // String.Compare on two strings compares under the current culture; zero means
                // equal under that comparison.
                return String.Compare(legacyResult.Success.PIN, PIN) == 0;
            }


            error = null;
            return String.Compare(result.Success.PIN, PIN) == 0;
        }

        public static void Execute(ServicePipeClient client, string type, long context, string message)
        {
            BILogging.Log.Write("Received VerifyPIN from client: " + client.Handle.ToString());

            Task.Run(() => {

                var request = VerifyPIN.FromJSON(message);
                if (null == request) {
                    BILogging.Log.Write("Failed to parse VerifyPIN client: " + client.Handle.ToString());
                    client.WriteError("Failed to parse VerifyPIN client.", context);
                    return;
                }

                if (!Service.Current.ValidateProcess(client, request.SID, out string error)) {
                    BILogging.Log.Write("Failed to validate client: " + client.Handle.ToString() + "    Error: " + error);
                    client.WriteError(error, context);
                    return;
                }

                if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                {
                    BILogging.Log.Write("Desktop Login is not enabled client: " + client.Handle.ToString());
                    client.WriteError($"Desktop Login not enabled", context);
                    return;
                }

                // Runs under the same per-SID account lock as recovery-key validation, serializing
                // the two for one user.
                Service.AccountLock.Lock(request.SID, () => {
                    bool? validPIN = GetVerifyPINResponse(request.SID, request.PIN, out error);
                    if (!validPIN.HasValue) {
                        BILogging.Log.Write("Failed to verify the PIN client: " + client.Handle.ToString() + "    Error: " + error);
                        client.WriteError(error, context);
                        return;
                    }

                    var response = new VerifyPINResponse(validPIN.Value);
                    var payload = VerifyPINResponse.ToJSON(response);
                    // A null payload from the serializer is answered as an error rather than sent
                    // empty.
                    if (null == payload) {
                        BILogging.Log.Write("Failed to json encode VerifyPINResponse to client: " + client.Handle);
                        client.WriteError("Failed to json encode VerifyPINResponse.", context);
                        return;
                    }

                    BILogging.Log.Write(BILogging.LogMode.VERBOSE,
                        $"VerifyPINResponse Succeeded. Client: '{client.Handle}'" +
                        $" SID: '{request.SID}'" +
                        $" Response: '{response.ValidPIN}'");
                    client.WriteSuccess("VerifyPINResponse", payload, context);
                });
            });
        }
    }
}
