/*
 * Answers a pipe request about whether a user has an enrolled fingerprint, doing the work on a
 * background task. Execute parses the JSON message, checks the calling process against the
 * message's SID and then the desktop login entitlement. Only after these checks does it ask
 * GetBiometricVerifyResponse for the status. A failure at any step writes an error tagged with the
 * request context and stops. Success writes a JSON reply with the same context.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using BILogging;
using ZendaLix;
using ZendaLix.ServiceMessages;
using VelraNix;

namespace SyroFen.PipeMessages 
{
    public class MsgQueryBiometricVerify
    {

        /// <summary>
        /// Returns null with error set for any type other than fingerprint. Otherwise it returns
        /// true or false with error null. A reader that fails to initialize yields false rather
        /// than null, so the client gets a success reply saying not enrolled.
        /// </summary>
        static bool? GetBiometricVerifyResponse(BiometricType bioType, string userSid, out string error)
        {
            if(bioType != BiometricType.Fingerprint)
            {
                error = "Unhandled biometric type - " + bioType.ToString();
                return null;
            }

            var isEnrolled = false;

            var verifier = new BIFingerprintVerifier(Log.Write);
            if (verifier.Initialize(userSid))
            {
                isEnrolled = verifier.IsEnrolled;
            }
            else
            {
                Log.Write("Unable to initialize fingerprint reader");
            }

            error = null;
            return isEnrolled;
        }

        static public void Execute(ServicePipeClient client, string type, Int64 context, string message)
        {
            Log.Write("Received QueryBiometricVerify from client: " + client.Handle.ToString());

            // Execute returns at once and the pool thread does the work. The client only hears
            // back through WriteError or WriteSuccess carrying context, which lets it match the
            // reply to its request.
            Task.Run(()=>
            {
                var enrollment = QueryBiometricVerify.FromJSON(message);
                if (enrollment == null)
                {
                    Log.Write($"Failed to parse QueryBiometricVerify Client: {client.Handle.ToString()}  Context: {context.ToString()} Message: '{message.ToString()}'");
                    client.WriteError("Failed to parse QueryBiometricVerify client.", context);
                    return;
                }

                // Validation needs the SID taken from the parsed message, so parsing must come
                // first.
                if (!Service.Current.ValidateProcess(client, enrollment.SID, out var validateError))
                {
                    Log.Write("Failed to validate client: " + client.Handle.ToString() + "    Error: " + validateError);
                    client.WriteError(validateError, context);
                    return;
                }

                if (!Service.Current.Entitlements.IsDesktopLoginAllowed())
                {
                    Log.Write("Desktop Login is not enabled client: " + client.Handle.ToString());
                    client.WriteError("Desktop Login not enabled", context);
                    return;
                }


                string error;
                var isVerified = GetBiometricVerifyResponse(enrollment.BioType, enrollment.SID, out error);
                // Given the helper above, null arises only for an unhandled biometric type.
                if (!isVerified.HasValue)
                {
                    Log.Write("Failed to get status of Biometric to verify client: " + client.Handle.ToString() + "    Error: " + error);
                    client.WriteError(error, context);
                    return;
                }

                var queryResponse = new QueryBiometricVerifyResponse(isVerified.Value);
                var encodedResponse = QueryBiometricVerifyResponse.ToJSON(queryResponse);
                if (encodedResponse == null)
                {
                    Log.Write("Failed to json encode QueryBiometricVerifyResponse to client: " + client.Handle.ToString());
                    client.WriteError("Failed to json encode QueryBiometricVerifyResponse.", context);
                    return;
                }

                // Available holds the enrollment result from the helper, logged here alongside the
                // SID.
                Log.Write(LogMode.REMOTE, $"QueryBiometricVerify Succeeded. Client: '{client.Handle.ToString()}' SID: '{enrollment.SID.ToString()}' Response: '{queryResponse.Available.ToString()}'");
                client.WriteSuccess("QueryBiometricVerifyResponse", encodedResponse, context);
                return;
            });
        }
    }
}
