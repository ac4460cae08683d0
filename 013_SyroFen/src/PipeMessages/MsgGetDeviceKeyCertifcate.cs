/*
 * Returns the certificate stored for this device's Azure AD device ID to a pipe client, on a
 * background task. The request must parse and the desktop-login entitlement must be present.
 * AzureADUtils.GetDeviceId then supplies the ID, and ServiceStore.GetAzureCertificate looks up the
 * certificate. The result is wrapped in a response object and written as JSON under the caller's
 * context.
 */
using BILogging;
using ZendaLix.ServiceMessages;
using TelroRel;
using CaltaBex;

namespace SyroFen.PipeMessages {
    public class MsgGetDeviceKeyCertifcate {
        public static void Execute(ServicePipeClient client, string type, long context, string message) {
            Log.Write($"Received GetDeviceKeyCertificate from client: {client.Handle}");
            System.Threading.Tasks.Task.Run(() => {
                try {
                    var request = GetDeviceKeyCertificate.FromJSON(message);
                    if (request == null) {
                        Log.Write($"Failed to parse GetDeviceKeyCertificate client: {client.Handle}");
                        client.WriteError("Failed to parse GetDeviceKeyCertificate.", context);
                        return;
                    }

                    if (!Service.Current.Entitlements.IsDesktopLoginAllowed()) {
                        Log.Write($"Desktop Login is not enabled client: {client.Handle}");
                        client.WriteError("Desktop Login is not enabled.", context);
                        return;
                    }

                    AzureADUtils.ReturnCode aadResult;
                    var deviceId = string.Empty;
                    aadResult = AzureADUtils.GetDeviceId(out deviceId);
                    // Any return code other than RC_Ok ends the request. The code itself is
                    // logged, while the client receives only a generic message.
                    if (aadResult != AzureADUtils.ReturnCode.RC_Ok) {
                        Log.Write($"Desktop Login is not enabled client: {client.Handle}  Error: {aadResult}");
                        client.WriteError($"Failed to get azure Device ID.", context);
                        return;
                    }

                    // The device ID read above is the only lookup key; beyond parsing
                    // successfully, the request's contents are not used.
                    var getCertResult = ServiceStore.GetAzureCertificate(deviceId);
                    if (getCertResult.IsError) {
                        Log.Write($"Failed to get device certificate for client: {client.Handle}  Error: {getCertResult.Error}");
                        client.WriteError($"Failed to get device certificate.", context);
                        return;
                    }

                    Log.Write($"Successfully retrieved device certificate for client: {client.Handle}");
                    client.WriteSuccess("GetDeviceKeyCertifcateResponse", GetDeviceKeyCertifcateResponse.ToJSON(new GetDeviceKeyCertifcateResponse(getCertResult.Success)), context);
                } catch (System.Exception e) {
                    // Exceptions, including any raised while encoding the response to JSON, are
                    // logged with full detail and reported to the client by message only.
                    Log.Write(LogMode.Error, "SignWithDeviceKey Exception: " + e.ToString());
                    client.WriteError("Internal exception occurred: " + e.Message + ".", context);
                }
            });
        }
    }
}
